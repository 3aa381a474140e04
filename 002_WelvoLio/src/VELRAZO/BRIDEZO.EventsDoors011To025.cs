/*
 * Declares parameterless programmable events for door numbers 11 through 25 as part of BRIDEZO.
 * Each event carries a display label and an IsSupported gate that names a HasPermissionDoorNN
 * member of the class with OperationType.Publish. All events for one door share that door's gate.
 * Doors 12 to 24 each get six events: Unlocked, Locked, Opened, Closed, Forced and Held Open. The
 * list opens with door 11's Forced and Held Open and closes with door 25's Unlocked through
 * Forced. Nothing here raises the events, and a subscriber receives no data, so only the event
 * that fired tells it the door and the condition.
 */
using System;
using Crestron.RAD.Common.BasicDriver;
using Crestron.SimplSharp;
using Crestron.RAD.Common.Enums;
using Crestron.RAD.Common.Transports;
using Crestron.RAD.Common.Interfaces;

using Crestron.RAD.Common.Attributes.Programming;
using Newtonsoft.Json;
using WelvoLio;

namespace VELRAZO
{
    public partial class BRIDEZO
    {
        //Triggers
        [ProgrammableEvent("Door 11 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor11), OperationType.Publish)]
        public event System.Action DoorForced11;

        /// <summary>
        /// Shares the HasPermissionDoor11 gate with DoorForced11 above, so both events hang on the
        /// same member. Because the gate is given with nameof, the compiler checks it. Renaming
        /// that member in another part of BRIDEZO updates this attribute, and deleting it fails the
        /// build instead of leaving a stale string.
        /// </summary>
        [ProgrammableEvent("Door 11 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor11), OperationType.Publish)]
        public event System.Action DoorHeldOpen11;

        /// <summary>
        /// Door 12 starts the full six-event block in a fixed order. Adding or copying a door means
        /// changing the number in three places: the label, the nameof target and the event name. A
        /// mismatch such as label "Door 12" with HasPermissionDoor13 still compiles, but it gates
        /// the event on the wrong door.
        /// </summary>
        [ProgrammableEvent("Door 12 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor12), OperationType.Publish)]
        public event System.Action DoorUnlocked12;

        /// <summary>
        /// Locked and Unlocked are two events rather than one event with a flag, because
        /// System.Action carries no argument. A handler that needs the current lock state must
        /// remember which of the two fired last.
        /// </summary>
        [ProgrammableEvent("Door 12 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor12), OperationType.Publish)]
        public event System.Action DoorLocked12;

        /// <summary>
        /// Opened and Closed form a second pair, declared apart from the lock pair. Nothing in
        /// these declarations ties the two pairs together, so any sequence between them comes only
        /// from where they are raised.
        /// </summary>
        [ProgrammableEvent("Door 12 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor12), OperationType.Publish)]
        public event System.Action DoorOpened12;

        [ProgrammableEvent("Door 12 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor12), OperationType.Publish)]
        public event System.Action DoorClosed12;

        /// <summary>
        /// Unlike the four events above, Forced and Held Open have no opposite event in this list.
        /// A program that consumes them gets no signal from these declarations that the condition
        /// has ended.
        /// </summary>
        [ProgrammableEvent("Door 12 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor12), OperationType.Publish)]
        public event System.Action DoorForced12;

        [ProgrammableEvent("Door 12 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor12), OperationType.Publish)]
        public event System.Action DoorHeldOpen12;

        /// <summary>
        /// A field-like event stays null until a handler is attached. Code that raises
        /// DoorUnlocked13 inside BRIDEZO must guard for this, for example with
        /// DoorUnlocked13?.Invoke(). Otherwise firing with no subscribers throws
        /// NullReferenceException.
        /// </summary>
        [ProgrammableEvent("Door 13 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor13), OperationType.Publish)]
        public event System.Action DoorUnlocked13;

        [ProgrammableEvent("Door 13 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor13), OperationType.Publish)]
        public event System.Action DoorLocked13;

        [ProgrammableEvent("Door 13 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor13), OperationType.Publish)]
        public event System.Action DoorOpened13;

        [ProgrammableEvent("Door 13 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor13), OperationType.Publish)]
        public event System.Action DoorClosed13;

        [ProgrammableEvent("Door 13 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor13), OperationType.Publish)]
        public event System.Action DoorForced13;

        [ProgrammableEvent("Door 13 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor13), OperationType.Publish)]
        public event System.Action DoorHeldOpen13;

        /// <summary>
        /// The ?.Invoke form reads the delegate field once. If another thread removes the last
        /// handler between the check and the call, the raise still does not end up calling through
        /// null.
        /// </summary>
        [ProgrammableEvent("Door 14 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor14), OperationType.Publish)]
        public event System.Action DoorUnlocked14;

        [ProgrammableEvent("Door 14 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor14), OperationType.Publish)]
        public event System.Action DoorLocked14;

        [ProgrammableEvent("Door 14 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor14), OperationType.Publish)]
        public event System.Action DoorOpened14;

        [ProgrammableEvent("Door 14 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor14), OperationType.Publish)]
        public event System.Action DoorClosed14;

        [ProgrammableEvent("Door 14 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor14), OperationType.Publish)]
        public event System.Action DoorForced14;

        [ProgrammableEvent("Door 14 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor14), OperationType.Publish)]
        public event System.Action DoorHeldOpen14;

        /// <summary>
        /// The label string is what users see, and it is independent of the C# identifier. Renaming
        /// DoorUnlocked15 leaves the label "Door 15 Unlocked" as it is, while editing the label
        /// changes only the visible text.
        /// </summary>
        [ProgrammableEvent("Door 15 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor15), OperationType.Publish)]
        public event System.Action DoorUnlocked15;

        [ProgrammableEvent("Door 15 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor15), OperationType.Publish)]
        public event System.Action DoorLocked15;

        [ProgrammableEvent("Door 15 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor15), OperationType.Publish)]
        public event System.Action DoorOpened15;

        [ProgrammableEvent("Door 15 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor15), OperationType.Publish)]
        public event System.Action DoorClosed15;

        [ProgrammableEvent("Door 15 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor15), OperationType.Publish)]
        public event System.Action DoorForced15;

        [ProgrammableEvent("Door 15 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor15), OperationType.Publish)]
        public event System.Action DoorHeldOpen15;

        /// <summary>
        /// The first IsSupported argument is always nameof(BRIDEZO), the type that holds the gate.
        /// For nameof(HasPermissionDoor16) to compile, that member must be reachable from BRIDEZO.
        /// </summary>
        [ProgrammableEvent("Door 16 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor16), OperationType.Publish)]
        public event System.Action DoorUnlocked16;

        [ProgrammableEvent("Door 16 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor16), OperationType.Publish)]
        public event System.Action DoorLocked16;

        [ProgrammableEvent("Door 16 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor16), OperationType.Publish)]
        public event System.Action DoorOpened16;

        [ProgrammableEvent("Door 16 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor16), OperationType.Publish)]
        public event System.Action DoorClosed16;

        [ProgrammableEvent("Door 16 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor16), OperationType.Publish)]
        public event System.Action DoorForced16;

        [ProgrammableEvent("Door 16 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor16), OperationType.Publish)]
        public event System.Action DoorHeldOpen16;

        /// <summary>
        /// A plain raise runs handlers synchronously on the raising thread, in subscription order.
        /// A slow handler on DoorUnlocked17 delays the code that raised it. An exception in one
        /// handler propagates to the raiser and skips the handlers after it.
        /// </summary>
        [ProgrammableEvent("Door 17 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor17), OperationType.Publish)]
        public event System.Action DoorUnlocked17;

        [ProgrammableEvent("Door 17 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor17), OperationType.Publish)]
        public event System.Action DoorLocked17;

        [ProgrammableEvent("Door 17 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor17), OperationType.Publish)]
        public event System.Action DoorOpened17;

        [ProgrammableEvent("Door 17 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor17), OperationType.Publish)]
        public event System.Action DoorClosed17;

        [ProgrammableEvent("Door 17 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor17), OperationType.Publish)]
        public event System.Action DoorForced17;

        [ProgrammableEvent("Door 17 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor17), OperationType.Publish)]
        public event System.Action DoorHeldOpen17;

        /// <summary>
        /// Each event is multicast. Subscribing the same handler twice makes it run twice per
        /// raise, and one -= removes only one of those subscriptions.
        /// </summary>
        [ProgrammableEvent("Door 18 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor18), OperationType.Publish)]
        public event System.Action DoorUnlocked18;

        [ProgrammableEvent("Door 18 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor18), OperationType.Publish)]
        public event System.Action DoorLocked18;

        [ProgrammableEvent("Door 18 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor18), OperationType.Publish)]
        public event System.Action DoorOpened18;

        [ProgrammableEvent("Door 18 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor18), OperationType.Publish)]
        public event System.Action DoorClosed18;

        [ProgrammableEvent("Door 18 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor18), OperationType.Publish)]
        public event System.Action DoorForced18;

        [ProgrammableEvent("Door 18 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor18), OperationType.Publish)]
        public event System.Action DoorHeldOpen18;

        /// <summary>
        /// Every IsSupported attribute in this list uses OperationType.Publish, and door 19's
        /// events do the same. Only the gate name changes from door to door.
        /// </summary>
        [ProgrammableEvent("Door 19 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor19), OperationType.Publish)]
        public event System.Action DoorUnlocked19;

        [ProgrammableEvent("Door 19 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor19), OperationType.Publish)]
        public event System.Action DoorLocked19;

        [ProgrammableEvent("Door 19 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor19), OperationType.Publish)]
        public event System.Action DoorOpened19;

        [ProgrammableEvent("Door 19 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor19), OperationType.Publish)]
        public event System.Action DoorClosed19;

        [ProgrammableEvent("Door 19 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor19), OperationType.Publish)]
        public event System.Action DoorForced19;

        [ProgrammableEvent("Door 19 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor19), OperationType.Publish)]
        public event System.Action DoorHeldOpen19;

        /// <summary>
        /// Identifiers put the number last (DoorUnlocked20), while labels put it after "Door" (Door
        /// 20 Unlocked). A text search for one door must match both forms.
        /// </summary>
        [ProgrammableEvent("Door 20 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor20), OperationType.Publish)]
        public event System.Action DoorUnlocked20;

        [ProgrammableEvent("Door 20 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor20), OperationType.Publish)]
        public event System.Action DoorLocked20;

        [ProgrammableEvent("Door 20 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor20), OperationType.Publish)]
        public event System.Action DoorOpened20;

        [ProgrammableEvent("Door 20 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor20), OperationType.Publish)]
        public event System.Action DoorClosed20;

        [ProgrammableEvent("Door 20 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor20), OperationType.Publish)]
        public event System.Action DoorForced20;

        [ProgrammableEvent("Door 20 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor20), OperationType.Publish)]
        public event System.Action DoorHeldOpen20;

        /// <summary>
        /// Attributes only add metadata for whatever reads them by reflection. In C#, subscribing
        /// to or raising DoorUnlocked21 works the same whatever HasPermissionDoor21 holds.
        /// </summary>
        [ProgrammableEvent("Door 21 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor21), OperationType.Publish)]
        public event System.Action DoorUnlocked21;

        [ProgrammableEvent("Door 21 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor21), OperationType.Publish)]
        public event System.Action DoorLocked21;

        [ProgrammableEvent("Door 21 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor21), OperationType.Publish)]
        public event System.Action DoorOpened21;

        [ProgrammableEvent("Door 21 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor21), OperationType.Publish)]
        public event System.Action DoorClosed21;

        [ProgrammableEvent("Door 21 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor21), OperationType.Publish)]
        public event System.Action DoorForced21;

        [ProgrammableEvent("Door 21 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor21), OperationType.Publish)]
        public event System.Action DoorHeldOpen21;

        /// <summary>
        /// Because these are public events, code outside BRIDEZO can only add or remove handlers.
        /// Only BRIDEZO's own code can invoke DoorUnlocked22 or clear its handler list.
        /// </summary>
        [ProgrammableEvent("Door 22 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor22), OperationType.Publish)]
        public event System.Action DoorUnlocked22;

        [ProgrammableEvent("Door 22 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor22), OperationType.Publish)]
        public event System.Action DoorLocked22;

        [ProgrammableEvent("Door 22 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor22), OperationType.Publish)]
        public event System.Action DoorOpened22;

        [ProgrammableEvent("Door 22 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor22), OperationType.Publish)]
        public event System.Action DoorClosed22;

        [ProgrammableEvent("Door 22 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor22), OperationType.Publish)]
        public event System.Action DoorForced22;

        [ProgrammableEvent("Door 22 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor22), OperationType.Publish)]
        public event System.Action DoorHeldOpen22;

        /// <summary>
        /// These are instance events, so each BRIDEZO object keeps its own handler lists. A handler
        /// attached to door 23 on one instance never fires for another instance.
        /// </summary>
        [ProgrammableEvent("Door 23 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor23), OperationType.Publish)]
        public event System.Action DoorUnlocked23;

        [ProgrammableEvent("Door 23 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor23), OperationType.Publish)]
        public event System.Action DoorLocked23;

        [ProgrammableEvent("Door 23 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor23), OperationType.Publish)]
        public event System.Action DoorOpened23;

        [ProgrammableEvent("Door 23 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor23), OperationType.Publish)]
        public event System.Action DoorClosed23;

        [ProgrammableEvent("Door 23 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor23), OperationType.Publish)]
        public event System.Action DoorForced23;

        [ProgrammableEvent("Door 23 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor23), OperationType.Publish)]
        public event System.Action DoorHeldOpen23;

        /// <summary>
        /// Door 24 is the last door in this list with all six events, Unlocked through Held Open.
        /// </summary>
        [ProgrammableEvent("Door 24 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor24), OperationType.Publish)]
        public event System.Action DoorUnlocked24;

        [ProgrammableEvent("Door 24 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor24), OperationType.Publish)]
        public event System.Action DoorLocked24;

        [ProgrammableEvent("Door 24 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor24), OperationType.Publish)]
        public event System.Action DoorOpened24;

        [ProgrammableEvent("Door 24 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor24), OperationType.Publish)]
        public event System.Action DoorClosed24;

        [ProgrammableEvent("Door 24 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor24), OperationType.Publish)]
        public event System.Action DoorForced24;

        [ProgrammableEvent("Door 24 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor24), OperationType.Publish)]
        public event System.Action DoorHeldOpen24;

        /// <summary>
        /// Door 25 declares five events, from Unlocked through Forced, each gated on
        /// HasPermissionDoor25.
        /// </summary>
        [ProgrammableEvent("Door 25 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor25), OperationType.Publish)]
        public event System.Action DoorUnlocked25;

        [ProgrammableEvent("Door 25 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor25), OperationType.Publish)]
        public event System.Action DoorLocked25;

        [ProgrammableEvent("Door 25 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor25), OperationType.Publish)]
        public event System.Action DoorOpened25;

        [ProgrammableEvent("Door 25 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor25), OperationType.Publish)]
        public event System.Action DoorClosed25;

        /// <summary>
        /// DoorForced25 is the final declaration. A new event added after it follows the same
        /// pattern of label, IsSupported gate and parameterless Action.
        /// </summary>
        [ProgrammableEvent("Door 25 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor25), OperationType.Publish)]
        public event System.Action DoorForced25;
    }
}
