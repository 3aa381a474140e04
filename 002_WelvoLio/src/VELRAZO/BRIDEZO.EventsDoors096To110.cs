/*
 * Declares 85 parameterless Action events on the partial class BRIDEZO, for doors 96 to 110, and
 * tags each one with a ProgrammableEvent label and an IsSupported attribute. Every event of door N
 * passes nameof(HasPermissionDoorN) with OperationType.Publish, so all events of one door share
 * one gate, and that name must resolve to a member of BRIDEZO or the class does not compile.
 * Within a door the order is always Unlocked, Locked, Opened, Closed, Forced, Held Open. Door 96
 * appears here with only its Forced and Held Open events, and door 110 with its first five.
 * Raising any of these events needs a null check, because a field-like event with no handlers is
 * null.
 */
using Crestron.RAD.Common.Interfaces;
using Crestron.RAD.Common.Attributes.Programming;
using WelvoLio;
using System;
using LC.Debugger;

namespace VELRAZO
{
	public partial class BRIDEZO
	{
        /// <summary>
        /// Nothing derives the door number from one literal to another. When a block is copied,
        /// "Door 96 Forced", DoorForced96 and nameof(HasPermissionDoor96) must all be changed
        /// together, or the label, the name and the gate will point at different doors.
        /// </summary>
        [ProgrammableEvent("Door 96 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor96), OperationType.Publish)]
        public event Action DoorForced96;

        [ProgrammableEvent("Door 96 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor96), OperationType.Publish)]
        public event Action DoorHeldOpen96;

        /// <summary>
        /// Door 97 starts the first full six-event group. A handler added with DoorUnlocked97 +=
        /// handler gets no arguments, because the type is Action. A handler shared by several doors
        /// must capture the door itself, for example a lambda that closes over the value 97.
        /// </summary>
        [ProgrammableEvent("Door 97 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor97), OperationType.Publish)]
        public event Action DoorUnlocked97;

        [ProgrammableEvent("Door 97 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor97), OperationType.Publish)]
        public event Action DoorLocked97;

        [ProgrammableEvent("Door 97 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor97), OperationType.Publish)]
        public event Action DoorOpened97;

        [ProgrammableEvent("Door 97 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor97), OperationType.Publish)]
        public event Action DoorClosed97;

        [ProgrammableEvent("Door 97 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor97), OperationType.Publish)]
        public event Action DoorForced97;

        [ProgrammableEvent("Door 97 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor97), OperationType.Publish)]
        public event Action DoorHeldOpen97;

        /// <summary>
        /// All six door 98 events name HasPermissionDoor98. If that member is renamed without
        /// updating these references, nameof fails at compile time rather than passing a stale
        /// string, and the whole group is affected at once.
        /// </summary>
        [ProgrammableEvent("Door 98 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor98), OperationType.Publish)]
        public event Action DoorUnlocked98;

        [ProgrammableEvent("Door 98 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor98), OperationType.Publish)]
        public event Action DoorLocked98;

        [ProgrammableEvent("Door 98 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor98), OperationType.Publish)]
        public event Action DoorOpened98;

        [ProgrammableEvent("Door 98 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor98), OperationType.Publish)]
        public event Action DoorClosed98;

        [ProgrammableEvent("Door 98 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor98), OperationType.Publish)]
        public event Action DoorForced98;

        [ProgrammableEvent("Door 98 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor98), OperationType.Publish)]
        public event Action DoorHeldOpen98;

        /// <summary>
        /// Event names put the state first and the number last (DoorLocked99), while labels put the
        /// number first ("Door 99 Locked"). Searching for one door by number therefore needs both
        /// patterns.
        /// </summary>
        [ProgrammableEvent("Door 99 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor99), OperationType.Publish)]
        public event Action DoorUnlocked99;

        [ProgrammableEvent("Door 99 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor99), OperationType.Publish)]
        public event Action DoorLocked99;

        [ProgrammableEvent("Door 99 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor99), OperationType.Publish)]
        public event Action DoorOpened99;

        [ProgrammableEvent("Door 99 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor99), OperationType.Publish)]
        public event Action DoorClosed99;

        [ProgrammableEvent("Door 99 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor99), OperationType.Publish)]
        public event Action DoorForced99;

        [ProgrammableEvent("Door 99 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor99), OperationType.Publish)]
        public event Action DoorHeldOpen99;

        /// <summary>
        /// From door 100 on, the suffix has three digits and names are not padded. A text search
        /// for DoorOpened10 also matches DoorOpened100 through DoorOpened109.
        /// </summary>
        [ProgrammableEvent("Door 100 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor100), OperationType.Publish)]
        public event Action DoorUnlocked100;

        [ProgrammableEvent("Door 100 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor100), OperationType.Publish)]
        public event Action DoorLocked100;

        [ProgrammableEvent("Door 100 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor100), OperationType.Publish)]
        public event Action DoorOpened100;

        [ProgrammableEvent("Door 100 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor100), OperationType.Publish)]
        public event Action DoorClosed100;

        [ProgrammableEvent("Door 100 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor100), OperationType.Publish)]
        public event Action DoorForced100;

        [ProgrammableEvent("Door 100 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor100), OperationType.Publish)]
        public event Action DoorHeldOpen100;

        /// <summary>
        /// Each event is a multicast delegate. Several subscribers to DoorLocked101 run in the
        /// order they were added. An exception thrown by one handler stops the later ones unless
        /// the code raising the event walks GetInvocationList itself.
        /// </summary>
        [ProgrammableEvent("Door 101 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor101), OperationType.Publish)]
        public event Action DoorUnlocked101;

        [ProgrammableEvent("Door 101 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor101), OperationType.Publish)]
        public event Action DoorLocked101;

        [ProgrammableEvent("Door 101 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor101), OperationType.Publish)]
        public event Action DoorOpened101;

        [ProgrammableEvent("Door 101 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor101), OperationType.Publish)]
        public event Action DoorClosed101;

        [ProgrammableEvent("Door 101 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor101), OperationType.Publish)]
        public event Action DoorForced101;

        [ProgrammableEvent("Door 101 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor101), OperationType.Publish)]
        public event Action DoorHeldOpen101;

        /// <summary>
        /// Outside BRIDEZO these events can only be subscribed with += or removed with -=. Only
        /// code inside the class can invoke DoorOpened102 or set it to null.
        /// </summary>
        [ProgrammableEvent("Door 102 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor102), OperationType.Publish)]
        public event Action DoorUnlocked102;

        [ProgrammableEvent("Door 102 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor102), OperationType.Publish)]
        public event Action DoorLocked102;

        [ProgrammableEvent("Door 102 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor102), OperationType.Publish)]
        public event Action DoorOpened102;

        [ProgrammableEvent("Door 102 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor102), OperationType.Publish)]
        public event Action DoorClosed102;

        [ProgrammableEvent("Door 102 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor102), OperationType.Publish)]
        public event Action DoorForced102;

        [ProgrammableEvent("Door 102 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor102), OperationType.Publish)]
        public event Action DoorHeldOpen102;

        /// <summary>
        /// Lock state and door state are split into separate events rather than one event with a
        /// state argument. A listener that wants both lock changes of door 103 must subscribe to
        /// DoorUnlocked103 and DoorLocked103 separately.
        /// </summary>
        [ProgrammableEvent("Door 103 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor103), OperationType.Publish)]
        public event Action DoorUnlocked103;

        [ProgrammableEvent("Door 103 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor103), OperationType.Publish)]
        public event Action DoorLocked103;

        [ProgrammableEvent("Door 103 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor103), OperationType.Publish)]
        public event Action DoorOpened103;

        [ProgrammableEvent("Door 103 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor103), OperationType.Publish)]
        public event Action DoorClosed103;

        [ProgrammableEvent("Door 103 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor103), OperationType.Publish)]
        public event Action DoorForced103;

        [ProgrammableEvent("Door 103 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor103), OperationType.Publish)]
        public event Action DoorHeldOpen103;

        /// <summary>
        /// Availability is decided per door, not per kind of event: all six door 104 entries share
        /// one IsSupported condition. These attributes cannot publish DoorOpened104 while hiding
        /// DoorForced104.
        /// </summary>
        [ProgrammableEvent("Door 104 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor104), OperationType.Publish)]
        public event Action DoorUnlocked104;

        [ProgrammableEvent("Door 104 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor104), OperationType.Publish)]
        public event Action DoorLocked104;

        [ProgrammableEvent("Door 104 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor104), OperationType.Publish)]
        public event Action DoorOpened104;

        [ProgrammableEvent("Door 104 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor104), OperationType.Publish)]
        public event Action DoorClosed104;

        [ProgrammableEvent("Door 104 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor104), OperationType.Publish)]
        public event Action DoorForced104;

        [ProgrammableEvent("Door 104 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor104), OperationType.Publish)]
        public event Action DoorHeldOpen104;

        /// <summary>
        /// Removing a handler from DoorClosed105 with -= when it was never added does nothing and
        /// raises no error. An inline lambda cannot be removed later unless it was stored in a
        /// variable, because two separately written lambdas are different delegates.
        /// </summary>
        [ProgrammableEvent("Door 105 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor105), OperationType.Publish)]
        public event Action DoorUnlocked105;

        [ProgrammableEvent("Door 105 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor105), OperationType.Publish)]
        public event Action DoorLocked105;

        [ProgrammableEvent("Door 105 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor105), OperationType.Publish)]
        public event Action DoorOpened105;

        [ProgrammableEvent("Door 105 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor105), OperationType.Publish)]
        public event Action DoorClosed105;

        [ProgrammableEvent("Door 105 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor105), OperationType.Publish)]
        public event Action DoorForced105;

        [ProgrammableEvent("Door 105 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor105), OperationType.Publish)]
        public event Action DoorHeldOpen105;

        /// <summary>
        /// The ProgrammableEvent text is only a label. Changing "Door 106 Held Open" leaves
        /// subscribers alone, but renaming DoorHeldOpen106 breaks every subscriber compiled against
        /// the old name.
        /// </summary>
        [ProgrammableEvent("Door 106 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor106), OperationType.Publish)]
        public event Action DoorUnlocked106;

        [ProgrammableEvent("Door 106 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor106), OperationType.Publish)]
        public event Action DoorLocked106;

        [ProgrammableEvent("Door 106 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor106), OperationType.Publish)]
        public event Action DoorOpened106;

        [ProgrammableEvent("Door 106 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor106), OperationType.Publish)]
        public event Action DoorClosed106;

        [ProgrammableEvent("Door 106 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor106), OperationType.Publish)]
        public event Action DoorForced106;

        [ProgrammableEvent("Door 106 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor106), OperationType.Publish)]
        public event Action DoorHeldOpen106;

        /// <summary>
        /// A subscribed delegate holds a reference to its target. A long-lived BRIDEZO instance
        /// therefore keeps every subscriber to door 107's events reachable until that subscriber
        /// removes its handler.
        /// </summary>
        [ProgrammableEvent("Door 107 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor107), OperationType.Publish)]
        public event Action DoorUnlocked107;

        [ProgrammableEvent("Door 107 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor107), OperationType.Publish)]
        public event Action DoorLocked107;

        [ProgrammableEvent("Door 107 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor107), OperationType.Publish)]
        public event Action DoorOpened107;

        [ProgrammableEvent("Door 107 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor107), OperationType.Publish)]
        public event Action DoorClosed107;

        [ProgrammableEvent("Door 107 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor107), OperationType.Publish)]
        public event Action DoorForced107;

        [ProgrammableEvent("Door 107 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor107), OperationType.Publish)]
        public event Action DoorHeldOpen107;

        /// <summary>
        /// Handlers run on whichever thread raises DoorUnlocked108. Since Action returns nothing,
        /// the caller cannot learn from the event whether any handler acted.
        /// </summary>
        [ProgrammableEvent("Door 108 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor108), OperationType.Publish)]
        public event Action DoorUnlocked108;

        [ProgrammableEvent("Door 108 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor108), OperationType.Publish)]
        public event Action DoorLocked108;

        [ProgrammableEvent("Door 108 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor108), OperationType.Publish)]
        public event Action DoorOpened108;

        [ProgrammableEvent("Door 108 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor108), OperationType.Publish)]
        public event Action DoorClosed108;

        [ProgrammableEvent("Door 108 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor108), OperationType.Publish)]
        public event Action DoorForced108;

        [ProgrammableEvent("Door 108 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor108), OperationType.Publish)]
        public event Action DoorHeldOpen108;

        /// <summary>
        /// Door 109 is the last group here with all six events, and DoorHeldOpen109 is the final
        /// Held Open event declared in this file.
        /// </summary>
        [ProgrammableEvent("Door 109 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor109), OperationType.Publish)]
        public event Action DoorUnlocked109;

        [ProgrammableEvent("Door 109 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor109), OperationType.Publish)]
        public event Action DoorLocked109;

        [ProgrammableEvent("Door 109 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor109), OperationType.Publish)]
        public event Action DoorOpened109;

        [ProgrammableEvent("Door 109 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor109), OperationType.Publish)]
        public event Action DoorClosed109;

        [ProgrammableEvent("Door 109 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor109), OperationType.Publish)]
        public event Action DoorForced109;

        [ProgrammableEvent("Door 109 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor109), OperationType.Publish)]
        public event Action DoorHeldOpen109;

        /// <summary>
        /// Door 110 ends the range with Unlocked through Forced. Each of these five events is
        /// gated, like its neighbors, on its own door member, HasPermissionDoor110.
        /// </summary>
        [ProgrammableEvent("Door 110 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor110), OperationType.Publish)]
        public event Action DoorUnlocked110;

        [ProgrammableEvent("Door 110 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor110), OperationType.Publish)]
        public event Action DoorLocked110;

        [ProgrammableEvent("Door 110 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor110), OperationType.Publish)]
        public event Action DoorOpened110;

        [ProgrammableEvent("Door 110 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor110), OperationType.Publish)]
        public event Action DoorClosed110;

        /// <summary>
        /// DoorForced110 is the last declaration. Attributes apply to one declaration each, so any
        /// event added after it gets a label and an IsSupported gate only if both attributes are
        /// written out in full, as in the groups above.
        /// </summary>
        [ProgrammableEvent("Door 110 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor110), OperationType.Publish)]
        public event Action DoorForced110;

	}
}
