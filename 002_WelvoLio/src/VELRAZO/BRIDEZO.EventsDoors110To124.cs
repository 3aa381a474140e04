/*
 * Declares parameterless Action events that report door states for doors 110 to 124 as part of the
 * BRIDEZO partial class. Each declaration has a ProgrammableEvent attribute holding the label
 * shown to programmers. Each also has an IsSupported attribute that names a BRIDEZO property,
 * HasPermissionDoor followed by the declaration's own door number. Door 110 appears here with its
 * held-open event alone, while each door from 111 through 124 has six events in a fixed order:
 * unlocked, locked, opened, closed, forced, held open. The events carry no arguments, so the door
 * and the state are known only from which event fires, and no code here raises them.
 */
using System;
using Crestron.RAD.Common.Interfaces;
using Crestron.RAD.Common.Attributes.Programming;
using WelvoLio;
using static LC.Debugger.LCDebugger;


namespace VELRAZO
{
    public partial class BRIDEZO
    {
        /// <summary>
        /// Each declaration writes the door number in three places: the label, the property name
        /// and the event name. Nothing checks that the three agree, so for door 110 all three must
        /// read 110.
        /// </summary>
        [ProgrammableEvent("Door 110 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor110", OperationType.Property)]
        public event Action DoorHeldOpen110;
        /// <summary>
        /// Door 111 begins the first full six-event block. As a field-like event, DoorUnlocked111
        /// stays null until a handler attaches. Code that raises it therefore needs a null check or
        /// ?.Invoke to avoid a NullReferenceException when nobody has subscribed.
        /// </summary>
        [ProgrammableEvent("Door 111 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor111", OperationType.Property)]
        public event Action DoorUnlocked111;
        /// <summary>
        /// Locked follows Unlocked in every block. Keeping the same order for each door makes a
        /// skipped or misnumbered declaration easy to spot when blocks are compared side by side.
        /// </summary>
        [ProgrammableEvent("Door 111 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor111", OperationType.Property)]
        public event Action DoorLocked111;
        /// <summary>
        /// By their labels, Opened and Closed describe the door's position, apart from the lock
        /// state reported by Unlocked and Locked. A subscriber that tracks both needs handlers on
        /// both pairs.
        /// </summary>
        [ProgrammableEvent("Door 111 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor111", OperationType.Property)]
        public event Action DoorOpened111;
        [ProgrammableEvent("Door 111 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor111", OperationType.Property)]
        public event Action DoorClosed111;
        /// <summary>
        /// Forced names the same HasPermissionDoor111 property as door 111's routine lock and
        /// position events, so all six events of a door share one condition rather than having one
        /// each.
        /// </summary>
        [ProgrammableEvent("Door 111 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor111", OperationType.Property)]
        public event Action DoorForced111;
        [ProgrammableEvent("Door 111 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor111", OperationType.Property)]
        public event Action DoorHeldOpen111;
        /// <summary>
        /// This shows what goes wrong when a block is copied. If door 111's block is pasted here
        /// and only the event names are changed to 112, every event stays tied to
        /// HasPermissionDoor111 and keeps the label "Door 111 …", though the names say 112.
        /// </summary>
        [ProgrammableEvent("Door 112 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor112", OperationType.Property)]
        public event Action DoorUnlocked112;
        [ProgrammableEvent("Door 112 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor112", OperationType.Property)]
        public event Action DoorLocked112;
        [ProgrammableEvent("Door 112 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor112", OperationType.Property)]
        public event Action DoorOpened112;
        [ProgrammableEvent("Door 112 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor112", OperationType.Property)]
        public event Action DoorClosed112;
        [ProgrammableEvent("Door 112 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor112", OperationType.Property)]
        public event Action DoorForced112;
        [ProgrammableEvent("Door 112 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor112", OperationType.Property)]
        public event Action DoorHeldOpen112;
        /// <summary>
        /// The first IsSupported argument, "BRIDEZO", is a string literal the compiler does not
        /// check against the class. The same holds for the property name, so each stays correct
        /// only while the class and property keep these exact names.
        /// </summary>
        [ProgrammableEvent("Door 113 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor113", OperationType.Property)]
        public event Action DoorUnlocked113;
        [ProgrammableEvent("Door 113 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor113", OperationType.Property)]
        public event Action DoorLocked113;
        [ProgrammableEvent("Door 113 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor113", OperationType.Property)]
        public event Action DoorOpened113;
        [ProgrammableEvent("Door 113 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor113", OperationType.Property)]
        public event Action DoorClosed113;
        [ProgrammableEvent("Door 113 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor113", OperationType.Property)]
        public event Action DoorForced113;
        [ProgrammableEvent("Door 113 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor113", OperationType.Property)]
        public event Action DoorHeldOpen113;
        /// <summary>
        /// Each full block adds six members. Door 110's single event plus fourteen full doors from
        /// 111 to 124 gives 1 + 14 × 6 = 85 events in this part of the class.
        /// </summary>
        [ProgrammableEvent("Door 114 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor114", OperationType.Property)]
        public event Action DoorUnlocked114;
        [ProgrammableEvent("Door 114 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor114", OperationType.Property)]
        public event Action DoorLocked114;
        [ProgrammableEvent("Door 114 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor114", OperationType.Property)]
        public event Action DoorOpened114;
        [ProgrammableEvent("Door 114 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor114", OperationType.Property)]
        public event Action DoorClosed114;
        [ProgrammableEvent("Door 114 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor114", OperationType.Property)]
        public event Action DoorForced114;
        [ProgrammableEvent("Door 114 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor114", OperationType.Property)]
        public event Action DoorHeldOpen114;
        /// <summary>
        /// Action takes no parameters, so a handler learns only that this event fired. A single
        /// method meant to serve several doors needs a separate lambda per event, each passing the
        /// door number, to know which door raised it.
        /// </summary>
        [ProgrammableEvent("Door 115 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor115", OperationType.Property)]
        public event Action DoorUnlocked115;
        [ProgrammableEvent("Door 115 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor115", OperationType.Property)]
        public event Action DoorLocked115;
        [ProgrammableEvent("Door 115 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor115", OperationType.Property)]
        public event Action DoorOpened115;
        [ProgrammableEvent("Door 115 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor115", OperationType.Property)]
        public event Action DoorClosed115;
        [ProgrammableEvent("Door 115 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor115", OperationType.Property)]
        public event Action DoorForced115;
        [ProgrammableEvent("Door 115 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor115", OperationType.Property)]
        public event Action DoorHeldOpen115;
        /// <summary>
        /// Field-like events get compiler-generated add and remove accessors that swap the delegate
        /// atomically. Subscribing or unsubscribing from several threads at once therefore does not
        /// drop handlers.
        /// </summary>
        [ProgrammableEvent("Door 116 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor116", OperationType.Property)]
        public event Action DoorUnlocked116;
        [ProgrammableEvent("Door 116 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor116", OperationType.Property)]
        public event Action DoorLocked116;
        [ProgrammableEvent("Door 116 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor116", OperationType.Property)]
        public event Action DoorOpened116;
        [ProgrammableEvent("Door 116 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor116", OperationType.Property)]
        public event Action DoorClosed116;
        [ProgrammableEvent("Door 116 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor116", OperationType.Property)]
        public event Action DoorForced116;
        [ProgrammableEvent("Door 116 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor116", OperationType.Property)]
        public event Action DoorHeldOpen116;
        /// <summary>
        /// The label "Door 117 Unlocked" is what programmers see, while DoorUnlocked117 is the name
        /// code subscribes to. Renaming one without the other makes the label and the member
        /// disagree.
        /// </summary>
        [ProgrammableEvent("Door 117 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor117", OperationType.Property)]
        public event Action DoorUnlocked117;
        [ProgrammableEvent("Door 117 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor117", OperationType.Property)]
        public event Action DoorLocked117;
        [ProgrammableEvent("Door 117 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor117", OperationType.Property)]
        public event Action DoorOpened117;
        [ProgrammableEvent("Door 117 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor117", OperationType.Property)]
        public event Action DoorClosed117;
        [ProgrammableEvent("Door 117 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor117", OperationType.Property)]
        public event Action DoorForced117;
        [ProgrammableEvent("Door 117 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor117", OperationType.Property)]
        public event Action DoorHeldOpen117;
        /// <summary>
        /// When a multicast Action is invoked directly, handlers run in the order they were
        /// attached. An exception thrown by one handler stops the handlers after it from running.
        /// </summary>
        [ProgrammableEvent("Door 118 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor118", OperationType.Property)]
        public event Action DoorUnlocked118;
        [ProgrammableEvent("Door 118 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor118", OperationType.Property)]
        public event Action DoorLocked118;
        [ProgrammableEvent("Door 118 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor118", OperationType.Property)]
        public event Action DoorOpened118;
        [ProgrammableEvent("Door 118 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor118", OperationType.Property)]
        public event Action DoorClosed118;
        [ProgrammableEvent("Door 118 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor118", OperationType.Property)]
        public event Action DoorForced118;
        [ProgrammableEvent("Door 118 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor118", OperationType.Property)]
        public event Action DoorHeldOpen118;
        /// <summary>
        /// Door 119's Unlocked event begins its block in the same way as every door from 111 on,
        /// with the property name HasPermissionDoor119 matching the number in both the label and
        /// the event name.
        /// </summary>
        [ProgrammableEvent("Door 119 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor119", OperationType.Property)]
        public event Action DoorUnlocked119;
        [ProgrammableEvent("Door 119 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor119", OperationType.Property)]
        public event Action DoorLocked119;
        [ProgrammableEvent("Door 119 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor119", OperationType.Property)]
        public event Action DoorOpened119;
        [ProgrammableEvent("Door 119 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor119", OperationType.Property)]
        public event Action DoorClosed119;
        [ProgrammableEvent("Door 119 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor119", OperationType.Property)]
        public event Action DoorForced119;
        [ProgrammableEvent("Door 119 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor119", OperationType.Property)]
        public event Action DoorHeldOpen119;
        /// <summary>
        /// Door 120 keeps the six-event order. When a new door is added by copying this block, all
        /// eighteen occurrences of the number (six labels, six property names, six event names)
        /// must change together.
        /// </summary>
        [ProgrammableEvent("Door 120 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor120", OperationType.Property)]
        public event Action DoorUnlocked120;
        [ProgrammableEvent("Door 120 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor120", OperationType.Property)]
        public event Action DoorLocked120;
        [ProgrammableEvent("Door 120 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor120", OperationType.Property)]
        public event Action DoorOpened120;
        [ProgrammableEvent("Door 120 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor120", OperationType.Property)]
        public event Action DoorClosed120;
        [ProgrammableEvent("Door 120 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor120", OperationType.Property)]
        public event Action DoorForced120;
        [ProgrammableEvent("Door 120 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor120", OperationType.Property)]
        public event Action DoorHeldOpen120;
        /// <summary>
        /// Like every event here, DoorUnlocked121 is public, so outside code can add and remove
        /// handlers but, under C# event rules, only code inside BRIDEZO can invoke it.
        /// </summary>
        [ProgrammableEvent("Door 121 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor121", OperationType.Property)]
        public event Action DoorUnlocked121;
        [ProgrammableEvent("Door 121 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor121", OperationType.Property)]
        public event Action DoorLocked121;
        [ProgrammableEvent("Door 121 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor121", OperationType.Property)]
        public event Action DoorOpened121;
        [ProgrammableEvent("Door 121 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor121", OperationType.Property)]
        public event Action DoorClosed121;
        [ProgrammableEvent("Door 121 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor121", OperationType.Property)]
        public event Action DoorForced121;
        [ProgrammableEvent("Door 121 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor121", OperationType.Property)]
        public event Action DoorHeldOpen121;
        /// <summary>
        /// Door 122's block is identical in shape to door 121's except for the number. Any change
        /// to the attribute arguments for one door has to be repeated in every block to keep the
        /// doors consistent.
        /// </summary>
        [ProgrammableEvent("Door 122 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor122", OperationType.Property)]
        public event Action DoorUnlocked122;
        [ProgrammableEvent("Door 122 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor122", OperationType.Property)]
        public event Action DoorLocked122;
        [ProgrammableEvent("Door 122 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor122", OperationType.Property)]
        public event Action DoorOpened122;
        [ProgrammableEvent("Door 122 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor122", OperationType.Property)]
        public event Action DoorClosed122;
        [ProgrammableEvent("Door 122 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor122", OperationType.Property)]
        public event Action DoorForced122;
        [ProgrammableEvent("Door 122 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor122", OperationType.Property)]
        public event Action DoorHeldOpen122;
        /// <summary>
        /// OperationType.Property in IsSupported marks the named member, HasPermissionDoor123, as a
        /// property rather than another kind of member. That member must therefore exist on BRIDEZO
        /// as a property under that exact name.
        /// </summary>
        [ProgrammableEvent("Door 123 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor123", OperationType.Property)]
        public event Action DoorUnlocked123;
        [ProgrammableEvent("Door 123 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor123", OperationType.Property)]
        public event Action DoorLocked123;
        [ProgrammableEvent("Door 123 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor123", OperationType.Property)]
        public event Action DoorOpened123;
        [ProgrammableEvent("Door 123 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor123", OperationType.Property)]
        public event Action DoorClosed123;
        [ProgrammableEvent("Door 123 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor123", OperationType.Property)]
        public event Action DoorForced123;
        [ProgrammableEvent("Door 123 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor123", OperationType.Property)]
        public event Action DoorHeldOpen123;
        /// <summary>
        /// Door 124 is the highest-numbered door here, and its block begins with the same Unlocked,
        /// Locked pair as the others.
        /// </summary>
        [ProgrammableEvent("Door 124 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor124", OperationType.Property)]
        public event Action DoorUnlocked124;
        [ProgrammableEvent("Door 124 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor124", OperationType.Property)]
        public event Action DoorLocked124;
        [ProgrammableEvent("Door 124 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor124", OperationType.Property)]
        public event Action DoorOpened124;
        [ProgrammableEvent("Door 124 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor124", OperationType.Property)]
        public event Action DoorClosed124;
        [ProgrammableEvent("Door 124 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor124", OperationType.Property)]
        public event Action DoorForced124;
        /// <summary>
        /// Held Open for door 124 closes the range. Like each door above it, it is tied to its own
        /// HasPermissionDoor124 property and not to any shared one.
        /// </summary>
        [ProgrammableEvent("Door 124 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor124", OperationType.Property)]
        public event Action DoorHeldOpen124;
    }
}
