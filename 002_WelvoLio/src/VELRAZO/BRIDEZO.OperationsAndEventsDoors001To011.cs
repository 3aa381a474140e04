/*
 * Exposes door commands and per-door state events to Crestron RAD programming on the partial class
 * BRIDEZO. Each per-door operation first checks Licence.Iset, calling Licence.Log() and returning
 * when it is false. It then resolves the door number against the shared doors collection by
 * ReportingID and passes an IRApiControlDoor request to the shared hardware object. The response
 * is written through DebugPrint under the calling method's name, while LockAllDoors skips the
 * lookup and uses one hardware call. The events are plain Action delegates, six per door for doors
 * 1 to 10 and four for door 11, each tagged with IsSupported naming a matching HasPermissionDoor
 * member.
 */
using System;
using WelvoLio;
using Newtonsoft.Json;
using System.Linq;
using Crestron.RAD.Common.Attributes.Programming;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using InnerRangeHardware;
using InnerRangeHardware.Entity;


namespace VELRAZO
{
    public partial class BRIDEZO
    {
        /// <summary>
        /// Asks the hardware to grant access at one door chosen by its reporting number. Min and
        /// Max declare the accepted range 1 to Metadata.DoorCount; because attribute arguments must
        /// be constants, Metadata.DoorCount is a compile-time constant. The body does not repeat
        /// the range check and relies on the lookup below, so a number that matches no ReportingID
        /// returns without sending anything.
        /// </summary>
        [ProgrammableOperation("Grant Access")]
        public void GrantAccess([Display("Door number"), Min(1), Max(Metadata.DoorCount)]int doorNo)
        {
            // The licence gate runs before the lookup and before any hardware call, so when
            // Licence.Iset is false the only effect is Licence.Log() and no request is sent.
            if (!Licence.Iset) { Licence.Log(); return; }

            // Doors are matched by EntityInfo.ReportingID, not by their position in doors. For
            // example, doorNo 3 picks the door whose ReportingID is 3 even if it sits first in the
            // collection. If doors is null, the ?. yields null. If two doors share a ReportingID,
            // FirstOrDefault takes the first one in enumeration order.
            var door = doors?.FirstOrDefault(x => x.EntityInfo.ReportingID == doorNo);
            // An unknown door number or a null doors collection ends the call quietly, with
            // nothing sent and nothing logged.
            if(door == null)
            {
                return;
            }
            // The door's Id is passed both as the target argument and as Entity inside the request
            // body, and DoorControlType selects the action. The other per-door operations build
            // this same request and differ only in DoorControlType and, for the timed case,
            // TimeSecs.
            var res = hardware.SetDoorActivity(door.EntityInfo.Id,
                new IRApiControlDoor { Type = IRApiActivityType.Door, DoorControlType = DoorControlTypes.GrantAccess, Entity = door.EntityInfo.Id });
            // Both the response message and its result are logged under this method's name. The ?.
            // after res means a null res interpolates as empty text instead of being dereferenced.
            DebugPrint($"Response message: {res?.Result.Response.Message}; Result: {res?.Result.Response.Result}", nameof(GrantAccess));

        }
        /// <summary>
        /// Sends an Unlock request for the door whose ReportingID equals doorNo, after the same
        /// licence gate and lookup as GrantAccess.
        /// </summary>
        [ProgrammableOperation("Unlock the door")]
        public void UnlockDoor([Display("Door number"), Min(1), Max(Metadata.DoorCount)]int doorNo)
        {
            if (!Licence.Iset) { Licence.Log(); return; }

            var door = doors?.FirstOrDefault(x => x.EntityInfo.ReportingID == doorNo);
            if (door == null)
            {
                // As in GrantAccess, no door match means the unlock is silently skipped.
                return;
            }
            var res = hardware.SetDoorActivity(door.EntityInfo.Id,
                new IRApiControlDoor { Type = IRApiActivityType.Door, DoorControlType = DoorControlTypes.Unlock, Entity = door.EntityInfo.Id });
            // Only the response message is logged here, not the result field that GrantAccess also
            // writes.
            DebugPrint(res.Result.Response.Message, nameof(UnlockDoor));
        }
        /// <summary>
        /// Sends a DoorControlTypes.Lock request for one door found by ReportingID. A missing
        /// licence or an unmatched door number leaves the door untouched and logs nothing about the
        /// door.
        /// </summary>
        [ProgrammableOperation("Lockout the door")]
        public void LockoutDoor([Display("Door number"), Min(1), Max(Metadata.DoorCount)]int doorNo)
        {
            if (!Licence.Iset) { Licence.Log(); return; }

            var door = doors?.FirstOrDefault(x => x.EntityInfo.ReportingID == doorNo);
            if (door == null)
            {
                return;
            }
            var res = hardware.SetDoorActivity(door.EntityInfo.Id,
                new IRApiControlDoor { Type = IRApiActivityType.Door, DoorControlType = DoorControlTypes.Lock, Entity = door.EntityInfo.Id });
            // The log entry carries only the response message, tagged with LockoutDoor so it can
            // be told apart from the other door commands.
            DebugPrint(res.Result.Response.Message, nameof(LockoutDoor));
        }
        /// <summary>
        /// Sends an UnlockWithTimer request for one door, carrying time as TimeSecs. Unlike doorNo,
        /// time has no Min or Max attribute, so any int given is copied unchanged into the request.
        /// For example, doorNo 2 with time 30 produces a request for door 2's Id with TimeSecs 30.
        /// </summary>
        [ProgrammableOperation("Timed lockout the door")]
        public void TimedUnlock([Display("Door number"), Min(1), Max(Metadata.DoorCount)]int doorNo, int time)
        {
            if (!Licence.Iset) { Licence.Log(); return; }

            var door = doors?.FirstOrDefault(x => x.EntityInfo.ReportingID == doorNo);
            if (door == null)
            {
                return;
            }
            // The same request shape as the other door operations, with TimeSecs as the only extra
            // field set.
            var res = hardware.SetDoorActivity(door.EntityInfo.Id,
                new IRApiControlDoor { Type = IRApiActivityType.Door, DoorControlType = DoorControlTypes.UnlockWithTimer, Entity = door.EntityInfo.Id, TimeSecs = time });
            DebugPrint(res.Result.Response.Message, nameof(TimedUnlock));
        }
        /// <summary>
        /// Locks doors through a single hardware call, so it needs neither a door number nor the
        /// doors collection and still sends its request when doors is null. Only the licence gate
        /// can stop it.
        /// </summary>
        [ProgrammableOperation("Lock all doors")]
        public void LockAllDoors()
        {
            if (!Licence.Iset) { Licence.Log(); return; }
            var res = hardware.SetLockAllDoors();
            // The response message is logged under LockAllDoors, following the same pattern as the
            // per-door operations.
            DebugPrint(res.Result.Response.Message, nameof(LockAllDoors));
        }


        #region Door 1
        /// <summary>
        /// Door 1 events are six Action events named for the states unlocked, locked, opened,
        /// closed, forced and held open. Each IsSupported attribute names HasPermissionDoor1
        /// through nameof, so that member must exist in BRIDEZO for this file to compile.
        /// </summary>
        [ProgrammableEvent("Door 1 Unlocked")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor1), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)]public event Action DoorUnlocked1;
        [ProgrammableEvent("Door 1 Locked")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor1), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)]public event Action DoorLocked1;
        [ProgrammableEvent("Door 1 Opened")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor1), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)]public event Action DoorOpened1;
        [ProgrammableEvent("Door 1 Closed")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor1), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)]public event Action DoorClosed1;
        [ProgrammableEvent("Door 1 Forced")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor1), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)]public event Action DoorForced1;
        [ProgrammableEvent("Door 1 Held Open")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor1), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)]public event Action DoorHeldOpen1;

        #endregion Door 1
        #region Door 2
        /// <summary>
        /// Door 2 repeats the door 1 set with the number changed in three places: the event names,
        /// the display labels and the HasPermissionDoor2 member. When copying a block for another
        /// door, all three must change together, or an event ends up tied to a different door's
        /// support member.
        /// </summary>
        [ProgrammableEvent("Door 2 Unlocked")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor2), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorUnlocked2;
        [ProgrammableEvent("Door 2 Locked")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor2), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorLocked2;
        [ProgrammableEvent("Door 2 Opened")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor2), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorOpened2;
        [ProgrammableEvent("Door 2 Closed")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor2), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorClosed2;
        [ProgrammableEvent("Door 2 Forced")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor2), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorForced2;
        [ProgrammableEvent("Door 2 Held Open")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor2), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorHeldOpen2;
        #endregion Door 2
        #region Door 3
        /// <summary>
        /// For door 3, the ProgrammableEvent text and the field name carry the same door number and
        /// state. Both must be edited together so the label and the event stay matched.
        /// </summary>
        [ProgrammableEvent("Door 3 Unlocked")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor3), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorUnlocked3;
        [ProgrammableEvent("Door 3 Locked")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor3), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorLocked3;
        [ProgrammableEvent("Door 3 Opened")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor3), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorOpened3;
        [ProgrammableEvent("Door 3 Closed")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor3), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorClosed3;
        [ProgrammableEvent("Door 3 Forced")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor3), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorForced3;
        [ProgrammableEvent("Door 3 Held Open")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor3), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorHeldOpen3;
        #endregion Door 3
        #region Door 4
        /// <summary>
        /// Door 4 events are parameterless Action delegates, so a handler learns which door and
        /// state fired only from the event it is attached to, not from any argument.
        /// </summary>
        [ProgrammableEvent("Door 4 Unlocked")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor4), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorUnlocked4;
        [ProgrammableEvent("Door 4 Locked")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor4), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorLocked4;
        [ProgrammableEvent("Door 4 Opened")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor4), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorOpened4;
        [ProgrammableEvent("Door 4 Closed")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor4), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorClosed4;
        [ProgrammableEvent("Door 4 Forced")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor4), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorForced4;
        [ProgrammableEvent("Door 4 Held Open")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor4), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorHeldOpen4;
        #endregion Door 4
        #region Door 5
        /// <summary>
        /// Door 5 events pass the fully qualified OperationType.Event to IsSupported, marking each
        /// entry as an event rather than an operation.
        /// </summary>
        [ProgrammableEvent("Door 5 Unlocked")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor5), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorUnlocked5;
        [ProgrammableEvent("Door 5 Locked")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor5), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorLocked5;
        [ProgrammableEvent("Door 5 Opened")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor5), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorOpened5;
        [ProgrammableEvent("Door 5 Closed")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor5), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorClosed5;
        [ProgrammableEvent("Door 5 Forced")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor5), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorForced5;
        [ProgrammableEvent("Door 5 Held Open")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor5), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorHeldOpen5;
        #endregion Door 5
        #region Door 6
        /// <summary>
        /// Door 6 events are each tied through IsSupported to HasPermissionDoor6, in the same way
        /// as the doors above.
        /// </summary>
        [ProgrammableEvent("Door 6 Unlocked")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor6), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorUnlocked6;
        [ProgrammableEvent("Door 6 Locked")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor6), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorLocked6;
        [ProgrammableEvent("Door 6 Opened")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor6), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorOpened6;
        [ProgrammableEvent("Door 6 Closed")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor6), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorClosed6;
        [ProgrammableEvent("Door 6 Forced")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor6), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorForced6;
        [ProgrammableEvent("Door 6 Held Open")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor6), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorHeldOpen6;
        #endregion Door 6
        #region Door 7
        /// <summary>
        /// Door 7 uses the same six states, with HasPermissionDoor7 named in every attribute.
        /// </summary>
        [ProgrammableEvent("Door 7 Unlocked")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor7), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorUnlocked7;
        [ProgrammableEvent("Door 7 Locked")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor7), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorLocked7;
        [ProgrammableEvent("Door 7 Opened")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor7), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorOpened7;
        [ProgrammableEvent("Door 7 Closed")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor7), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorClosed7;
        [ProgrammableEvent("Door 7 Forced")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor7), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorForced7;
        [ProgrammableEvent("Door 7 Held Open")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor7), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorHeldOpen7;
        #endregion Door 7
        #region Door 8
        /// <summary>
        /// Door 8 follows the same pattern, each event tied to HasPermissionDoor8.
        /// </summary>
        [ProgrammableEvent("Door 8 Unlocked")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor8), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorUnlocked8;
        [ProgrammableEvent("Door 8 Locked")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor8), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorLocked8;
        [ProgrammableEvent("Door 8 Opened")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor8), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorOpened8;
        [ProgrammableEvent("Door 8 Closed")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor8), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorClosed8;
        [ProgrammableEvent("Door 8 Forced")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor8), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorForced8;
        [ProgrammableEvent("Door 8 Held Open")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor8), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorHeldOpen8;
        #endregion Door 8
        #region Door 9
        /// <summary>
        /// Door 9 follows the same pattern, with HasPermissionDoor9 as the support member named for
        /// all six events.
        /// </summary>
        [ProgrammableEvent("Door 9 Unlocked")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor9), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorUnlocked9;
        [ProgrammableEvent("Door 9 Locked")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor9), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorLocked9;
        [ProgrammableEvent("Door 9 Opened")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor9), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorOpened9;
        [ProgrammableEvent("Door 9 Closed")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor9), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorClosed9;
        [ProgrammableEvent("Door 9 Forced")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor9), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorForced9;
        [ProgrammableEvent("Door 9 Held Open")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor9), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorHeldOpen9;
        #endregion Door 9
        #region Door 10
        /// <summary>
        /// Door 10 has the two-digit number in both the labels and the field names, for example
        /// "Door 10 Unlocked" and DoorUnlocked10.
        /// </summary>
        [ProgrammableEvent("Door 10 Unlocked")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor10), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action  DoorUnlocked10;
        [ProgrammableEvent("Door 10 Locked")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor10), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorLocked10;
        [ProgrammableEvent("Door 10 Opened")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor10), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorOpened10;
        [ProgrammableEvent("Door 10 Closed")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor10), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorClosed10;
        [ProgrammableEvent("Door 10 Forced")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor10), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorForced10;
        [ProgrammableEvent("Door 10 Held Open")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor10), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorHeldOpen10;

        #endregion Door 10
        #region Door 11
        /// <summary>
        /// Door 11 declares four events (unlocked, locked, opened and closed), all tied to
        /// HasPermissionDoor11.
        /// </summary>
        [ProgrammableEvent("Door 11 Unlocked")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor11), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorUnlocked11;
        [ProgrammableEvent("Door 11 Locked")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor11), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorLocked11;
        [ProgrammableEvent("Door 11 Opened")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor11), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorOpened11;
        [ProgrammableEvent("Door 11 Closed")][IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor11), Crestron.RAD.Common.Attributes.Programming.OperationType.Event)] public event Action DoorClosed11;
        #endregion Door 11
    }
}
