/*
 * Exposes a door-access controller as a Crestron extension device with per-door properties, events
 * and commands. The constructor builds properties and translations for each door slot from 1 to
 * Metadata.DoorCount and starts a poll timer; Connect opens a hardware session from the protocol's
 * address and credentials, subscribes to its monitor updates and loads the door list. The timer
 * and Connect reload door state without raising events, while monitor updates go through the same
 * UpdateDoorStatus with events enabled. UpdateDoorStatus keeps per-door transition flags in a
 * dictionary and copies them through six shared fields, so an event fires only when a door enters
 * a state. Commands from DoCommand or the LockDoor operation look up a loaded door by reporting ID
 * and send it a door activity request.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Threading.Tasks;
using System.Timers;
using Crestron.RAD.Common.Attributes.Programming;
using Crestron.RAD.Common.Interfaces;
using Crestron.RAD.Common.Interfaces.ExtensionDevice;
using Crestron.RAD.DeviceTypes.ExtensionDevice;
using LC.Debugger;
using WelvoLio;
using System.Text.RegularExpressions;
using System.Runtime.CompilerServices;
using static LC.Debugger.LCDebugger;
using Newtonsoft.Json;

namespace VELRAZO
{
    [Obfuscation(Feature = "all", ApplyToMembers = true)]
    public partial class BRIDEZO : LcBaseExtension, ICloudConnected, ISerial, IDisposable, IDebugContext
    {
        #region Property

        #region Internal state
        /// <summary>
        /// These six backing fields are a working copy for one door at a time: UpdateDoorStatus
        /// loads a door's saved flags into them, changes them and stores them back. Between calls
        /// they hold the flags of whichever door was processed last.
        /// </summary>
        private bool _openInternalState;
        private bool _closeInternalState;
        private bool _lockInternalState;
        private bool _unlockInternalState;
        private bool _forceInternalState;
        private bool _heldOpenInternalState;
        /// <summary>
        /// Saved transition flags per door, keyed by reporting ID, each array ordered lock, unlock,
        /// open, close, forced, held open. A door with no entry starts as six false flags.
        /// </summary>
        private readonly Dictionary<int, bool[]> doorInternalStates = new Dictionary<int, bool[]>();

        /// <summary>
        /// The six properties form three pairs (open/close, lock/unlock, forced/held open) in which
        /// setting one sets its partner to the opposite. For example, setting OpenInternalState to
        /// true while it is false stores true, then sets CloseInternalState to false; if that
        /// changes it, the setter sets OpenInternalState back to true, which is equal and returns.
        /// The equality check at the top of each setter ends that recursion.
        /// </summary>
        public bool OpenInternalState
        {
            get => _openInternalState;
            set
            {
                if (_openInternalState == value)
                    return;

                _openInternalState = value;
                CloseInternalState = !_openInternalState;
            }
        }

        public bool CloseInternalState
        {
            get => _closeInternalState;
            set
            {
                if (_closeInternalState == value)
                    return;

                _closeInternalState = value;
                OpenInternalState = !_closeInternalState;
            }
        }

        public bool LockInternalState
        {
            get => _lockInternalState;
            set
            {
                if (_lockInternalState == value)
                    return;

                _lockInternalState = value;
                UnlockInternalState = !_lockInternalState;
            }
        }

        public bool UnlockInternalState
        {
            get => _unlockInternalState;
            set
            {
                if (_unlockInternalState == value)
                    return;

                _unlockInternalState = value;
                LockInternalState = !_unlockInternalState;
            }
        }

        /// <summary>
        /// The pairing makes forced and held open opposites whenever either is set through a
        /// property; UpdateDoorStatus clears both through the backing fields when neither state
        /// applies.
        /// </summary>
        public bool ForceInternalState
        {
            get => _forceInternalState;
            set
            {
                if (_forceInternalState == value)
                    return;

                _forceInternalState = value;
                HeldOpenInternalState = !_forceInternalState;
            }
        }

        public bool HeldOpenInternalState
        {
            get => _heldOpenInternalState;
            set
            {
                if (_heldOpenInternalState == value)
                    return;

                _heldOpenInternalState = value;
                ForceInternalState = !_heldOpenInternalState;
            }
        }
        #endregion

        #region Debug
        /// <summary>
        /// Set by OnHardwareDebugUpdated. DebugPrint has an empty body, so neither value changes
        /// output in this class.
        /// </summary>
        public int DebugLevel { get; set; }
        public bool DebugEnabled { get; set; }
        #endregion

        #endregion

        #region Variables
        /// <summary>
        /// Null until Connect creates it; GetDoorsMetadata then leaves doors null.
        /// </summary>
        private InnerRangeHardware.Hardware hardware;
        /// <summary>
        /// Door list sorted by reporting ID, replaced on each metadata load. Null until the first
        /// load succeeds and again after a load with no hardware or no summary.
        /// </summary>
        private List<InnerRangeHardware.Entity.Door> doors;
        /// <summary>
        /// System.Timers.Timer raises Elapsed on a thread-pool thread, so polling can run alongside
        /// monitor updates and commands.
        /// </summary>
        readonly System.Timers.Timer pollTimer;
        readonly IDebugger crestronConsoleDebugger;
        #endregion

        #region Construction

        /// <summary>
        /// The parameterless constructor builds a standalone driver with an empty hash; the hash
        /// overload marks the driver as a platform child.
        /// </summary>
        public BRIDEZO() : this("BRIDEZO", false, string.Empty)
        {
        }

        public BRIDEZO(string hash) : this("BRIDEZO", true, hash)
        {
        }

        private BRIDEZO(string productId, bool isPlatformChild, string hash)
            : base(productId, isPlatformChild, hash)
        {

            // create console debugger and specify a cap for the console debug level.
            crestronConsoleDebugger = new CrestronConsoleDebugger { MaximumLevel = 4 };

            // The order is needed: attributes and properties must exist before the timer can fire,
            // since GetDoorsMetadata writes to the per-door properties.
            UserInterface = new MainUi();

            // Removes the two common attributes named in AdjustAttributes before the device
            // definition is built.
            AdjustAttributes();

            // Creates every per-door property up front, so later code checks
            // Properties.ContainsKey to decide whether a reporting ID has a slot.
            CreateDeviceDefinition();

            // The poll runs every 5 minutes. The timer starts before Connect,
            // so a tick before then calls GetDoorsMetadata with no hardware and clears the door
            // list.
            pollTimer = new System.Timers.Timer() { Interval = Metadata.PollTimerMilliseconds, Enabled = false };
            // Each tick reloads the whole door summary; see PollTimer_Elapsed.
            pollTimer.Elapsed += PollTimer_Elapsed;
            pollTimer.Start();

            // The device reports itself connected from construction, before Connect has opened a
            // hardware session.
            Connected = true;
        }
        #endregion

        #region Methods
        /// <summary>
        /// The objectId argument is dropped; the value is stored through the base overload that
        /// takes only the property key.
        /// </summary>
        protected override IOperationResult SetDriverPropertyValue<T>(string objectId, string propertyKey, T value)
        {
            return base.SetDriverPropertyValue(propertyKey, value);
        }

        /// <summary>
        /// Turning hardware debug on also sets DebugLevel to 1; turning it off leaves DebugLevel as
        /// it was and only clears DebugEnabled.
        /// </summary>
        protected override void OnHardwareDebugUpdated(bool hardwareDebug)
        {
            DebugPrint($"Device Debug State Changed: {hardwareDebug}", nameof(OnHardwareDebugUpdated));
            if (hardwareDebug)
                DebugLevel = 1;
            DebugEnabled = hardwareDebug;
        }

        /// <summary>
        /// Connect reads address and credentials from the LCBaseProtocol created here, so Init must
        /// run first; the protocol takes its settings from DriverData.
        /// </summary>
        protected override void Init()
        {
            ConnectionTransport = new LCBaseTransport();
            DeviceProtocol = new LCBaseProtocol(ConnectionTransport, 1);
            DeviceProtocol.Initialize(DriverData);
        }

        public override void Connect()
        {
            // With no saved settings, or settings saved without an ID (the licence key attribute
            // saves them before Connect), a new unique ID is created and saved; later runs load
            // that saved copy.
            var settings = GetDriverSettings();
            if (settings != null)
            {
                BaseDriverSettings = settings as DriverSettings;
            }
            if (string.IsNullOrEmpty(BaseDriverSettings.UniqueID))
            {
                BaseDriverSettings.UniqueID = Guid.NewGuid().ToString();
                saveDriverSettings(BaseDriverSettings);
            }

            // Skipped when DeviceProtocol is not an LCBaseProtocol, in which case no hardware
            // session is made and doors stays as it was.
            if (DeviceProtocol is LCBaseProtocol _protocol)
            {
                try
                {
                    // Each Connect creates a new hardware object with a fresh GUID, asking it to
                    // monitor the e911Exits set.
                    hardware = new InnerRangeHardware.Hardware(_protocol.Ipaddress, _protocol.Username, _protocol.Password, LcdLogger, InnerRangeHardware.Entity.MonitorRequired.e911Exits, Guid.NewGuid().ToString());

                    // Subscribes before loading the summary, so monitor updates can be handled as
                    // soon as the session exists.
                    hardware.MonitorUpdated += Hardware_MonitorUpdated;

                    CurrentHardwareName = $"IP {_protocol.Ipaddress}";
                    // Loads doors and their current state without raising events; a failure here
                    // is caught below and base.Connect still runs.
                    GetDoorsMetadata();
                }
                catch (Exception e)
                {
                    LcdLogger.Exception(e, "Exception in Hardware Login ");
                }
            }

            try
            {
                base.Connect();
            }
            catch (Exception e)
            {
                LcdLogger.Exception(e, "Exception in Hardware Refresh ");
            }
        }

        /// <summary>
        /// Returns the base result at once; the door request itself runs on a thread-pool task, so
        /// the caller never waits on the hardware.
        /// </summary>
        protected override IOperationResult DoCommand(string command, string[] parameters)
        {
            // This allows to continue the synchronous execution
            // so that the logic of the processor won't halt
            _ = Task.Run(() => DoCommandCallback(new
            {
                Command = command,
                Parameters = parameters
            }));

            return base.DoCommand(command, parameters);
        }

        /// <summary>
        /// Reads the command and parameter array from the anonymous object passed by DoCommand.
        /// Each case parses the first parameter as a door number (a failed parse leaves 0), finds
        /// the loaded door with that reporting ID and sends a SetDoorActivity action of the
        /// matching control type. A missing door, an empty parameter list, a null request result or
        /// an unknown command all end in CommandNotImplemented.
        /// </summary>
        private object DoCommandCallback(dynamic data)
        {
            string localCommand = data.Command as string;
            string[] localParameters = data.Parameters as string[];

            DebugPrint("Initiating request...", nameof(DoCommandCallback));
            switch (localCommand)
            {
                case Metadata.LockDoorCommand:
                    if (localParameters?.Length > 0)
                    {
                        _ = int.TryParse(localParameters[0], out int doorNo);

                        // doors is null until door metadata has loaded, so a command that comes in
                        // before Connect succeeds finds no door.
                        var door = doors?.FirstOrDefault(x => x.EntityInfo.ReportingID == doorNo);

                        if (door == null) return new OperationResult(OperationResultCode.CommandNotImplemented);

                        DebugPrint($"Locking the door no #{door.EntityInfo.ReportingID}", nameof(DoCommandCallback));

                        // The entity ID, not the reporting ID, addresses the door on the hardware;
                        // the reporting ID only selects the door from the list.
                        var requestDesc = hardware.SetDoorActivity(door.EntityInfo.Id, new InnerRangeHardware.Entity.IRApiControlDoor
                        {
                            Type = InnerRangeHardware.Entity.IRApiActivityType.Action,
                            DoorControlType = InnerRangeHardware.Entity.DoorControlTypes.Lock,
                            Entity = door.EntityInfo.Id
                        });

                        DebugPrint($"Response message: {requestDesc?.Result.Response.Message}; Result: {requestDesc?.Result.Response.Result}", nameof(DoCommandCallback));

                        // Success means a request description came back; the hardware's own result
                        // is only written to the debug output above.
                        if (requestDesc != null)
                            return new OperationResult(OperationResultCode.Success);
                    }
                    break;
                case Metadata.UnlockDoorCommand:
                    if (localParameters?.Length > 0)
                    {
                        _ = int.TryParse(localParameters[0], out int doorNo);

                        var door = doors?.FirstOrDefault(x => x.EntityInfo.ReportingID == doorNo);

                        if (door == null) return new OperationResult(OperationResultCode.CommandNotImplemented);

                        DebugPrint($"Locking the door no #{door.EntityInfo.ReportingID}", nameof(DoCommandCallback));

                        // Same request as the lock case with the Unlock control type.
                        var requestDesc = hardware.SetDoorActivity(door.EntityInfo.Id, new InnerRangeHardware.Entity.IRApiControlDoor
                        {
                            Type = InnerRangeHardware.Entity.IRApiActivityType.Action,
                            DoorControlType = InnerRangeHardware.Entity.DoorControlTypes.Unlock,
                            Entity = door.EntityInfo.Id
                        });

                        DebugPrint($"Response message: {requestDesc?.Result.Response.Message}; Result: {requestDesc?.Result.Response.Result}", nameof(DoCommandCallback));

                        if (requestDesc != null)
                            return new OperationResult(OperationResultCode.Success);
                    }
                    break;
                case Metadata.GrantAccessCommand:
                    if (localParameters?.Length > 0)
                    {
                        _ = int.TryParse(localParameters[0], out int doorNo);

                        var door = doors?.FirstOrDefault(x => x.EntityInfo.ReportingID == doorNo);

                        if (door == null) return new OperationResult(OperationResultCode.CommandNotImplemented);

                        DebugPrint($"Granting Access to the door no #{door.EntityInfo.ReportingID}", nameof(DoCommandCallback));

                        // Same request shape with the GrantAccess control type.
                        var requestDesc = hardware.SetDoorActivity(door.EntityInfo.Id, new InnerRangeHardware.Entity.IRApiControlDoor
                        {
                            Type = InnerRangeHardware.Entity.IRApiActivityType.Action,
                            DoorControlType = InnerRangeHardware.Entity.DoorControlTypes.GrantAccess,
                            Entity = door.EntityInfo.Id
                        });

                        DebugPrint($"Response message: {requestDesc?.Result.Response.Message}; Result: {requestDesc?.Result.Response.Result}", nameof(DoCommandCallback));

                        if (requestDesc != null)
                            return new OperationResult(OperationResultCode.Success);
                    }
                    break;
            }

            return new OperationResult(OperationResultCode.CommandNotImplemented);
        }

        private void AdjustAttributes()
        {
            RemoveUserAttribute("LC_Common_Key_HardwareId");
            RemoveUserAttribute("LC_Common_Key_EnableFeedback");
        }

        /// <summary>
        /// Replaces doors with the hardware summary sorted by reporting ID, then updates each
        /// door's properties. Doors whose reporting ID has no property slot (outside 1 to
        /// Metadata.DoorCount) are skipped. With no hardware or no summary it returns before
        /// Commit, so nothing is published.
        /// </summary>
        private void GetDoorsMetadata()
        {
            var doorsMetadata = hardware?.GetDoorsSummary();

            doors = doorsMetadata?.Result.Doors.Values.OrderBy(x => x.EntityInfo.ReportingID).ToList();

            if (doors == null) return;

            foreach (var door in doors)
            {
                DebugPrint("Door name: " + door.EntityInfo.Name, nameof(GetDoorsMetadata));

                var doorNumber = door.EntityInfo.ReportingID;

                if (!Properties.ContainsKey($"doorStateKey{doorNumber}") || !Properties.ContainsKey($"doorStatusText{doorNumber}"))
                {
                    DebugPrint($"{doorNumber} doesn't match with ID in door list. Skipping...", nameof(GetDoorsMetadata));
                    continue;
                }

                // Marks the door slot as present; slots never seen keep the false default from
                // CreateDeviceDefinition.
                SetValueToProperty($"doorStateKey{door.EntityInfo.ReportingID}", true);

                SetValueToProperty($"doorNameKey{door.EntityInfo.ReportingID}", door.EntityInfo.Name);

                // The door's state is read at load time without raising events, because
                // triggerEvent stays false. It still updates the door's transition flags.
                var doorState = (InnerRangeHardware.Entity.DoorPublicState)door.CurrentState;

                // UpdateDoorStatus runs before the permission check, so its status texts and saved
                // flags are written even for a door the check below then marks as without
                // permission.
                UpdateDoorStatus(doorState, doorNumber);

                // check if door has permission
                if (!door.Permissions.Contains("8"))
                {
                    SetValueToProperty($"doorStatusText{doorNumber}",
                        "^noHavePermission");
                    SetValueToProperty($"doorCloseOpenStatusText{doorNumber}",
                        "^noHavePermission");

                    SetValueToProperty($"permissionButtonsStateKey{doorNumber}", false);

                    continue;
                }

                SetValueToProperty($"permissionButtonsStateKey{doorNumber}", true);
            }

            // Publishes all property changes made in the loop at once.
            Commit();
        }

        /// <summary>
        /// For each slot from 1 to Metadata.DoorCount, adds status texts, the door number, a
        /// default name, button and layout flags. The ^-prefixed defaults match keys registered in
        /// translationsDictionary below, for example ^idle and the en-US key idle, "No data".
        /// </summary>
        private void CreateDeviceDefinition()
        {
            PropertyValue<string> tileIcon = CreateProperty<string>(new PropertyDefinition("tileIcon", null, DevicePropertyType.String));
            tileIcon.Value = "icDoorOpen";
            Properties["tileIcon"] = tileIcon;
            for (int door = 1; door <= Metadata.DoorCount; door++)
            {
                #region String properties
                AddStringProperty($"doorStatusText{door}", "^idle");
                AddStringProperty($"doorCloseOpenStatusText{door}", "^idle");
                AddStringProperty($"doorForcedHeldOpenStatusText{door}", "^idle");
                AddStringProperty($"doorLockedOutStatusText{door}", "^idle");

                // Holds the slot number as a string, e.g. "3" for slot 3.
                AddStringProperty($"DoorNoParameter{door}", $"{door}");
                AddStringProperty($"doorNameKey{door}", $"Door {door}");
                #endregion

                #region Buttons state key
                // Slots start hidden until GetDoorsMetadata finds a door with that reporting ID.
                AddBoolProperty($"doorStateKey{door}", false);
                AddBoolProperty($"permissionButtonsStateKey{door}", false);
                #endregion

                #region Door layout keys
                AddBoolProperty($"doorLayoutStatusForcedHeldOpenVisibilityKey{door}", false);
                AddBoolProperty($"doorLayoutLockedOutStatusVisibilityKey{door}", false);
                // Action buttons start visible and are hidden only while a door reports LockedOut.
                AddBoolProperty($"actionButtonsVisibilityKey{door}", true);

                #endregion
            }

            // Translation
            translationsDictionary.AddTranslation("en-US", "doorNo", "Door %s");
            translationsDictionary.AddTranslation("en-US", "doorStatus", "Door Status");
            translationsDictionary.AddTranslation("en-US", "status", "Status");
            translationsDictionary.AddTranslation("en-US", "actions", "Actions");
            translationsDictionary.AddTranslation("en-US", "lock", "Lock");
            translationsDictionary.AddTranslation("en-US", "unlock", "Unlock");
            translationsDictionary.AddTranslation("en-US", "grantaccess", "Grant Access");
            translationsDictionary.AddTranslation("en-US", "idle", "No data");
            translationsDictionary.AddTranslation("en-US", "locked", "Locked");
            translationsDictionary.AddTranslation("en-US", "unlocked", "Unlocked");
            translationsDictionary.AddTranslation("en-US", "stateNotSupported", "Current state is not supported");
            translationsDictionary.AddTranslation("en-US", "noHavePermission", "Do not have a permission");
            translationsDictionary.AddTranslation("en-US", "open", "Open");
            translationsDictionary.AddTranslation("en-US", "close", "Close");
            translationsDictionary.AddTranslation("en-US", "forced", "Forced");
            translationsDictionary.AddTranslation("en-US", "heldOpen", "Held Open");
            translationsDictionary.AddTranslation("en-US", "lockedOut", "Locked Out");
        }

        /// <summary>
        /// Handles a single-door monitor update. An update whose reporting ID is null or has no
        /// property slot is ignored, since every created key ends in a slot number. A door that is
        /// in the loaded list but lacks the "8" permission entry is ignored; a door not in the
        /// list, or any door while doors is null, is still processed. The state is applied with
        /// events enabled and then committed.
        /// </summary>
        private void Hardware_MonitorUpdated(object sender, InnerRangeHardware.EventArg.InnerRangeMonitorEventArgs e)
        {
            DebugPrint("Hardware MonitorEntityStates Update occurred", nameof(Hardware_MonitorUpdated));
            DebugPrint(e.ID, nameof(Hardware_MonitorUpdated));
            DebugPrint(e.data.ToString(), nameof(Hardware_MonitorUpdated));

            var reportingId = e?.data.ReportingId;

            if (!Properties.ContainsKey($"doorStateKey{reportingId}") || !Properties.ContainsKey($"doorStatusText{reportingId}"))
            {
                DebugPrint($"{reportingId} doesn't match with ID in door list. Skipping...", nameof(Hardware_MonitorUpdated));
                return;
            }

            if (doors != null)
            {
                var door = doors.FirstOrDefault(x => x.EntityInfo.ReportingID == reportingId);

                if (door != null && !door.Permissions.Contains("8"))
                {
                    DebugPrint("Do not have a permission, skipping...", nameof(Hardware_MonitorUpdated));
                    return;
                }
            }

            var state = e.data?.PublicState;

            var doorState = (InnerRangeHardware.Entity.DoorPublicState)state;

            UpdateDoorStatus(doorState, reportingId.Value, true);

            Commit();
        }

        /// <summary>
        /// The lock on the instance keeps two calls from interleaving their load, change and save
        /// of the six shared fields. The state is a set of flags, checked as three groups plus
        /// LockedOut; within a group the first matching flag wins, so a state with both Locked and
        /// Unlocked counts as Locked. Example for a door with no saved flags and state Locked plus
        /// Open with triggerEvent true: the locked and opened events fire, and [true, false, true,
        /// false, false, false] is saved; the same state again fires nothing, while a later
        /// Unlocked fires the unlocked event.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void UpdateDoorStatus(InnerRangeHardware.Entity.DoorPublicState stateEnum, int reportingId, bool triggerEvent = false)
        {
            // Loads the door's saved flags into the shared backing fields directly, bypassing the
            // paired setters so that all six values are copied as saved.
            var flags = doorInternalStates.TryGetValue(reportingId, out var saved) ? saved : new bool[6];
            (_lockInternalState, _unlockInternalState, _openInternalState, _closeInternalState, _forceInternalState, _heldOpenInternalState) = (flags[0], flags[1], flags[2], flags[3], flags[4], flags[5]);
            var stateValue = ((int)stateEnum).ToString();
            DebugPrint($"Trigger event: {triggerEvent}", nameof(UpdateDoorStatus));
            DebugPrint("State value: " + stateValue, nameof(UpdateDoorStatus));
            DebugPrint("State enum: " + stateEnum, nameof(UpdateDoorStatus));
            DebugPrint("Reporting ID: " + reportingId, nameof(UpdateDoorStatus));

            // An event fires only on a transition: when triggerEvent is set and this door's flag
            // for that state was not already on. Each door keeps its own flags.
            if (stateEnum.HasFlag(InnerRangeHardware.Entity.DoorPublicState.Locked))
            {
                SetValueToProperty($"doorStatusText{reportingId}", "^locked");

                if (triggerEvent && !LockInternalState)
                    TriggerEvent(reportingId, Metadata.LockedRegex);

                LockInternalState = true;
            }
            else if (stateEnum.HasFlag(InnerRangeHardware.Entity.DoorPublicState.Unlocked))
            {
                SetValueToProperty($"doorStatusText{reportingId}", "^unlocked");

                if (triggerEvent && !UnlockInternalState)
                    TriggerEvent(reportingId, Metadata.UnlockedRegex);

                UnlockInternalState = true;
            }
            else
            {
                // When neither lock flag is set both are cleared through the backing fields, the
                // only way both members of a pair can be false; the next Locked or Unlocked then
                // counts as a transition.
                SetValueToProperty($"doorStatusText{reportingId}", "^stateNotSupported");
                _lockInternalState = false;
                _unlockInternalState = false;
            }

            if (stateEnum.HasFlag(InnerRangeHardware.Entity.DoorPublicState.Open))
            {
                SetValueToProperty($"doorCloseOpenStatusText{reportingId}", "^open");

                if (triggerEvent && !OpenInternalState)
                    TriggerEvent(reportingId, Metadata.OpenedRegex);

                OpenInternalState = true;
            }
            else if (stateEnum.HasFlag(InnerRangeHardware.Entity.DoorPublicState.Closed))
            {
                SetValueToProperty($"doorCloseOpenStatusText{reportingId}", "^close");

                if (triggerEvent && !CloseInternalState)
                    TriggerEvent(reportingId, Metadata.ClosedRegex);

                CloseInternalState = true;
            }
            else
            {
                SetValueToProperty($"doorCloseOpenStatusText{reportingId}", "^stateNotSupported");
                _openInternalState = false;
                _closeInternalState = false;
            }

            // Door forced instead of "HeldOpen" and less precise
            if (stateEnum.HasFlag(InnerRangeHardware.Entity.DoorPublicState.DoorForced))
            {
                SetValueToProperty($"doorForcedHeldOpenStatusText{reportingId}", "^forced");
                SetValueToProperty($"doorLayoutStatusForcedHeldOpenVisibilityKey{reportingId}", true);

                if (triggerEvent && !ForceInternalState)
                    TriggerEvent(reportingId, Metadata.ForcedRegex);

                ForceInternalState = true;
            }
            else if (stateEnum.HasFlag(InnerRangeHardware.Entity.DoorPublicState.DoorHeldOpen))
            {
                SetValueToProperty($"doorForcedHeldOpenStatusText{reportingId}", "^heldOpen");
                SetValueToProperty($"doorLayoutStatusForcedHeldOpenVisibilityKey{reportingId}", true);

                if (triggerEvent && !HeldOpenInternalState)
                    TriggerEvent(reportingId, Metadata.HeldOpenRegex);

                HeldOpenInternalState = true;
            }
            else
            {
                // Only the visibility flag is cleared here; doorForcedHeldOpenStatusText keeps its
                // last text while hidden.
                SetValueToProperty($"doorLayoutStatusForcedHeldOpenVisibilityKey{reportingId}", false);
                _heldOpenInternalState = false;
                _forceInternalState = false;
            }

            // Locked out
            if (stateEnum.HasFlag(InnerRangeHardware.Entity.DoorPublicState.LockedOut))
            {
                SetValueToProperty($"doorLockedOutStatusText{reportingId}", "^lockedOut");
                SetValueToProperty($"doorLayoutLockedOutStatusVisibilityKey{reportingId}", true);

                SetValueToProperty($"actionButtonsVisibilityKey{reportingId}", false);
            }
            else
            {
                SetValueToProperty($"doorLayoutLockedOutStatusVisibilityKey{reportingId}", false);

                SetValueToProperty($"actionButtonsVisibilityKey{reportingId}", true);
            }

            // Stores a new array each time, so the saved flags for this door reflect exactly what
            // this call decided.
            doorInternalStates[reportingId] = new[] { _lockInternalState, _unlockInternalState, _openInternalState, _closeInternalState, _forceInternalState, _heldOpenInternalState };
        }

        /// <summary>
        /// Polling reloads door state without raising events, but it still updates the saved flags,
        /// so a change seen first by a poll no longer fires an event when a monitor update reports
        /// it.
        /// </summary>
        private void PollTimer_Elapsed(object sender, ElapsedEventArgs e)
        {
            GetDoorsMetadata();
        }

        #region Triggering events
        /// <summary>
        /// Finds the event to raise by reflection: scans the public events of this type for names
        /// matching regexPattern, takes the first run of digits in the name and compares it to the
        /// door number. The first match has its delegate read from the private instance field of
        /// the same name and invoked as an Action; the loop then stops. Numbers from 0 to
        /// Metadata.DoorCount pass the range check, and a pattern with no matching event does
        /// nothing.
        /// </summary>
        private void TriggerEvent(int? number, string regexPattern)
        {
            if (number < 0 || number > Metadata.DoorCount)
            {
                DebugPrint($"Door number {number} is out of range.", nameof(TriggerEvent));
                return;
            }
            foreach (var @event in GetType().GetEvents())
            {
                if (Regex.IsMatch(@event.Name, regexPattern))
                {
                    // Only the first digit run counts, so a name with two numbers is judged by the
                    // first; a name with no digits gives an empty string, which matches no door
                    // number.
                    string match = Regex.Match(@event.Name, @"\d+").Value;
                    if (match == number.ToString())
                    {
                        var eventFieldInfo = GetType().GetField(@event.Name, BindingFlags.Instance | BindingFlags.NonPublic);
                        ((Action)eventFieldInfo?.GetValue(this))?.Invoke();
                        break;
                    }
                }
            }
        }

        #endregion

        /// <summary>
        /// Registers the key through the base one-argument overload, then sets its value; a null
        /// value is stored as an empty string.
        /// </summary>
        private void AddStringProperty(string key, string value)
        {
            AddStringProperty(key);
            SetValueToProperty(key, value ?? string.Empty);
        }

        private void AddBoolProperty(string key, bool value)
        {
            AddBoolProperty(key);
            SetValueToProperty(key, value);
        }

        /// <summary>
        /// The body is empty, so every DebugPrint call in this class produces no output; the caller
        /// name is filled in by CallerMemberName when not passed.
        /// </summary>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        void DebugPrint(string message, [CallerMemberName] string callerName = "")
        {
        }

        #region Commands
        /// <summary>
        /// Programmable operation limited to door numbers 1 to Metadata.DoorCount by its
        /// attributes. It does nothing but log when Licence.Iset is false, and returns silently
        /// when no loaded door has that reporting ID.
        /// </summary>
        [ProgrammableOperation("Lock the door")]
        public void LockDoor([Display("Door number"), Min(1), Max(Metadata.DoorCount)] int doorNo)
        {
            if (!Licence.Iset)
            {
                Licence.Log();
                return;
            }

            var door = doors?.FirstOrDefault(x => x.EntityInfo.ReportingID == doorNo);

            if (door == null) return;

            // Sent on the calling thread, unlike DoCommand, which hands the request to a
            // background task.
            var requestDesc = hardware.SetDoorActivity(door.EntityInfo.Id, new InnerRangeHardware.Entity.IRApiControlDoor
            {
                Type = InnerRangeHardware.Entity.IRApiActivityType.Action,
                DoorControlType = InnerRangeHardware.Entity.DoorControlTypes.Lock,
                Entity = door.EntityInfo.Id
            });

            DebugPrint(requestDesc.Result.Response.Message, nameof(LockDoor));
        }
        #endregion
        #endregion
    }
}
