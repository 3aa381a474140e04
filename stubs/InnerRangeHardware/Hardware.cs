// Stand-in for the access-control panel's client library (InnerRangeHardware) and for the panel itself.
// It simulates one panel whose login and doors come from the JSON file named by INNERRANGE_PANEL_FILE
// (default: panel.json beside this library). The file is the panel's state: controls are written back
// to it, and a door state edited in it while the program runs is reported as a monitor update.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using InnerRangeHardware.Entity;
using InnerRangeHardware.EventArg;
using Lcd.Logging.Abstractions;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;

namespace InnerRangeHardware.Entity
{
    [Flags]
    public enum DoorPublicState { Locked = 1, Unlocked = 2, Open = 4, Closed = 8, DoorForced = 16, DoorHeldOpen = 32, LockedOut = 64 }

    public enum DoorControlTypes { Lock, Unlock, GrantAccess, UnlockWithTimer }

    public enum IRApiActivityType { Action, Door }

    public enum MonitorRequired { e911Exits }

    public class EntityInfo
    {
        public string Id { get; set; }
        public int ReportingID { get; set; }
        public string Name { get; set; }
    }

    public class Door
    {
        public EntityInfo EntityInfo { get; set; }
        public List<string> Permissions { get; set; } = new List<string>();
        public int CurrentState { get; set; }
    }

    public class IRApiControlDoor
    {
        public IRApiActivityType Type { get; set; }
        public DoorControlTypes DoorControlType { get; set; }
        public string Entity { get; set; }
        public int TimeSecs { get; set; }
    }

    public class DoorsSummary
    {
        public Dictionary<string, Door> Doors { get; set; }
    }

    public class ApiResponse
    {
        public string Message { get; set; }
        public string Result { get; set; }
    }

    public class ControlResult
    {
        public ApiResponse Response { get; set; }
    }
}

namespace InnerRangeHardware.EventArg
{
    public class MonitorData
    {
        public int ReportingId { get; set; }
        public DoorPublicState? PublicState { get; set; }
        public override string ToString() => $"Door {ReportingId}: {PublicState}";
    }

    public class InnerRangeMonitorEventArgs : EventArgs
    {
        public string ID { get; set; }
        public MonitorData data { get; set; }
    }
}

namespace InnerRangeHardware
{
    /// <summary>A door as the panel's data file holds it.</summary>
    internal class PanelDoor
    {
        public string Id { get; set; }
        public int ReportingID { get; set; }
        public string Name { get; set; }
        [JsonConverter(typeof(StringEnumConverter))]
        public DoorPublicState State { get; set; }
        public List<string> Permissions { get; set; } = new List<string>();
    }

    internal class PanelData
    {
        public string Username { get; set; }
        public string Password { get; set; }
        public List<PanelDoor> Doors { get; set; } = new List<PanelDoor>();
    }

    public class Hardware : IDisposable
    {
        /// <summary>Seconds a granted door stays unlocked.</summary>
        private const int GrantAccessSeconds = 5;
        private readonly string file;
        private readonly ILog log;
        private readonly object panelLock = new object();
        private readonly Timer watcher;
        private PanelData panel;
        private DateTime lastWrite;

        public event EventHandler<InnerRangeMonitorEventArgs> MonitorUpdated;

        public Hardware(string address, string user, string password, ILog logger, MonitorRequired monitor, string id)
        {
            if (address != "127.0.0.1" && address != "localhost")
                throw new HttpRequestException($"Panel at {address} is unreachable");
            var setting = Environment.GetEnvironmentVariable("INNERRANGE_PANEL_FILE");
            file = string.IsNullOrWhiteSpace(setting) ? Path.Combine(AppContext.BaseDirectory, "panel.json") : setting;
            log = logger;
            panel = Read();
            if (panel.Username != user || panel.Password != password)
                throw new UnauthorizedAccessException("Panel login failed: wrong user name or password");
            watcher = new Timer(_ => CheckFile(), null, 500, 500);
        }

        private PanelData Read()
        {
            var time = File.GetLastWriteTimeUtc(file);
            var data = JsonConvert.DeserializeObject<PanelData>(File.ReadAllText(file));
            lastWrite = time;
            return data;
        }

        /// <summary>Reports each door whose state was changed in the data file from outside.</summary>
        private void CheckFile()
        {
            var changed = new List<PanelDoor>();
            lock (panelLock)
            {
                if (File.GetLastWriteTimeUtc(file) == lastWrite) return;
                PanelData current;
                try { current = Read(); }
                catch (Exception) { return; }
                foreach (var door in current.Doors)
                    if (panel.Doors.FirstOrDefault(d => d.Id == door.Id)?.State != door.State)
                        changed.Add(door);
                panel = current;
            }
            changed.ForEach(Raise);
        }

        private void Raise(PanelDoor door)
        {
            log?.Event(LogEventLevel.Information, $"Panel: door {door.ReportingID} is {door.State}");
            MonitorUpdated?.Invoke(this, new InnerRangeMonitorEventArgs { ID = door.Id, data = new MonitorData { ReportingId = door.ReportingID, PublicState = door.State } });
        }

        /// <summary>Sets the door's lock state, saves the panel and reports the change.</summary>
        private void SetLock(PanelDoor door, bool locked)
        {
            lock (panelLock)
            {
                door.State = (door.State & ~(DoorPublicState.Locked | DoorPublicState.Unlocked)) | (locked ? DoorPublicState.Locked : DoorPublicState.Unlocked);
                // Written whole and then moved over the file, so no reader sees it half written.
                File.WriteAllText(file + ".tmp", JsonConvert.SerializeObject(panel, Formatting.Indented));
                File.Move(file + ".tmp", file, true);
                lastWrite = File.GetLastWriteTimeUtc(file);
            }
            Raise(door);
        }

        private static ControlResult Answer(string result, string message) => new ControlResult { Response = new ApiResponse { Result = result, Message = message } };

        public Task<DoorsSummary> GetDoorsSummary()
        {
            lock (panelLock)
                return Task.FromResult(new DoorsSummary
                {
                    Doors = panel.Doors.ToDictionary(d => d.Id, d => new Door
                    {
                        EntityInfo = new EntityInfo { Id = d.Id, ReportingID = d.ReportingID, Name = d.Name },
                        Permissions = d.Permissions.ToList(),
                        CurrentState = (int)d.State
                    })
                });
        }

        public Task<ControlResult> SetDoorActivity(string id, IRApiControlDoor control)
        {
            PanelDoor door;
            lock (panelLock) door = panel.Doors.FirstOrDefault(d => d.Id == id && d.Id == control.Entity);
            if (door == null) return Task.FromResult(Answer("Failure", $"No door {id}"));
            switch (control.DoorControlType)
            {
                case DoorControlTypes.Lock:
                    SetLock(door, true);
                    break;
                case DoorControlTypes.Unlock:
                    SetLock(door, false);
                    break;
                default:
                    var seconds = control.DoorControlType == DoorControlTypes.GrantAccess ? GrantAccessSeconds : control.TimeSecs;
                    SetLock(door, false);
                    Task.Delay(TimeSpan.FromSeconds(seconds)).ContinueWith(_ => SetLock(door, true));
                    break;
            }
            return Task.FromResult(Answer("Success", $"{control.DoorControlType} {door.Name}"));
        }

        public Task<ControlResult> SetLockAllDoors()
        {
            List<PanelDoor> doors;
            lock (panelLock) doors = panel.Doors.ToList();
            doors.ForEach(d => SetLock(d, true));
            return Task.FromResult(Answer("Success", $"Locked {doors.Count} doors"));
        }

        public void Dispose()
        {
            watcher?.Dispose();
        }
    }
}
