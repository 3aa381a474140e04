/*
 * Declares parameterless Action events for doors 167 through 181 in the partial class BRIDEZO, one
 * event per door state. Each event has a ProgrammableEvent label and an IsSupported attribute that
 * links it, by string, to a HasPermissionDoorNNN member of BRIDEZO for subscribing. Here door 167
 * has Closed, Forced and Held Open, doors 168 to 180 have all six states, and door 181 has
 * Unlocked, Locked, Opened and Closed. They are field-like events, so only code inside BRIDEZO can
 * raise them; this part only declares them.
 */
using System;
using Crestron.RAD.Common.Attributes.Programming;
using Crestron.RAD.Common.Interfaces;
using WelvoLio;

namespace VELRAZO
{
    public partial class BRIDEZO
	{
		#region Public Properties

		// Door 167 Properties

		[ProgrammableEvent("Door 167 Closed")]
		[IsSupported("BRIDEZO", "HasPermissionDoor167", OperationType.Subscribe)]
		public event Action DoorClosed167;
		/// <summary>
		/// All three door 167 events name the same HasPermissionDoor167 member, so one permission
		/// check covers the whole door rather than each state.
		/// </summary>
		[ProgrammableEvent("Door 167 Forced")]
		[IsSupported("BRIDEZO", "HasPermissionDoor167", OperationType.Subscribe)]
		public event Action DoorForced167;
		/// <summary>
		/// Handlers get no arguments, so the event itself is the only way to tell which door and
		/// which state fired; a handler shared across events cannot tell them apart.
		/// </summary>
		[ProgrammableEvent("Door 167 Held Open")]
		[IsSupported("BRIDEZO", "HasPermissionDoor167", OperationType.Subscribe)]
		public event Action DoorHeldOpen167;

		// Door 168 Properties

		[ProgrammableEvent("Door 168 Unlocked")]
		[IsSupported("BRIDEZO", "HasPermissionDoor168", OperationType.Subscribe)]
		public event Action DoorUnlocked168;
		/// <summary>
		/// From door 168 on, each door has six events in a fixed order: Unlocked, Locked, Opened,
		/// Closed, Forced, Held Open. Each label repeats the door number in its member name, so
		/// DoorLocked168 is "Door 168 Locked".
		/// </summary>
		[ProgrammableEvent("Door 168 Locked")]
		[IsSupported("BRIDEZO", "HasPermissionDoor168", OperationType.Subscribe)]
		public event Action DoorLocked168;
		/// <summary>
		/// A field-like event is null until something subscribes, so code in BRIDEZO that raises it
		/// must guard against null, or it throws NullReferenceException when nothing is listening.
		/// </summary>
		[ProgrammableEvent("Door 168 Opened")]
		[IsSupported("BRIDEZO", "HasPermissionDoor168", OperationType.Subscribe)]
		public event Action DoorOpened168;
		/// <summary>
		/// The "BRIDEZO" and "HasPermissionDoor168" arguments are plain strings the compiler does
		/// not check, so renaming the class or that member means updating every matching attribute
		/// by hand.
		/// </summary>
		[ProgrammableEvent("Door 168 Closed")]
		[IsSupported("BRIDEZO", "HasPermissionDoor168", OperationType.Subscribe)]
		public event Action DoorClosed168;
		/// <summary>
		/// Outside BRIDEZO, code can only add or remove handlers with += and -=; it cannot invoke
		/// the event or replace its handler list.
		/// </summary>
		[ProgrammableEvent("Door 168 Forced")]
		[IsSupported("BRIDEZO", "HasPermissionDoor168", OperationType.Subscribe)]
		public event Action DoorForced168;
		/// <summary>
		/// For example, DoorHeldOpen168 pairs the label "Door 168 Held Open" with
		/// HasPermissionDoor168 and OperationType.Subscribe, the same pattern every event in this
		/// file follows.
		/// </summary>
		[ProgrammableEvent("Door 168 Held Open")]
		[IsSupported("BRIDEZO", "HasPermissionDoor168", OperationType.Subscribe)]
		public event Action DoorHeldOpen168;

		// Door 169 Properties

		[ProgrammableEvent("Door 169 Unlocked")]
		[IsSupported("BRIDEZO", "HasPermissionDoor169", OperationType.Subscribe)]
		public event Action DoorUnlocked169;
		[ProgrammableEvent("Door 169 Locked")]
		[IsSupported("BRIDEZO", "HasPermissionDoor169", OperationType.Subscribe)]
		public event Action DoorLocked169;
		/// <summary>
		/// With several handlers, the delegate calls them in the order they subscribed; if one
		/// throws, the later ones are not called for that raise.
		/// </summary>
		[ProgrammableEvent("Door 169 Opened")]
		[IsSupported("BRIDEZO", "HasPermissionDoor169", OperationType.Subscribe)]
		public event Action DoorOpened169;
		[ProgrammableEvent("Door 169 Closed")]
		[IsSupported("BRIDEZO", "HasPermissionDoor169", OperationType.Subscribe)]
		public event Action DoorClosed169;
		[ProgrammableEvent("Door 169 Forced")]
		[IsSupported("BRIDEZO", "HasPermissionDoor169", OperationType.Subscribe)]
		public event Action DoorForced169;
		/// <summary>
		/// Copying one door's block to make another means changing the number in three places: the
		/// label text, the permission member string and the event name.
		/// </summary>
		[ProgrammableEvent("Door 169 Held Open")]
		[IsSupported("BRIDEZO", "HasPermissionDoor169", OperationType.Subscribe)]
		public event Action DoorHeldOpen169;

		// Door 170 Properties

		[ProgrammableEvent("Door 170 Unlocked")]
		[IsSupported("BRIDEZO", "HasPermissionDoor170", OperationType.Subscribe)]
		public event Action DoorUnlocked170;
		[ProgrammableEvent("Door 170 Locked")]
		[IsSupported("BRIDEZO", "HasPermissionDoor170", OperationType.Subscribe)]
		public event Action DoorLocked170;
		/// <summary>
		/// The compiler generates the add and remove accessors for these events, and they update
		/// the handler list atomically, so concurrent subscribing does not lose handlers.
		/// </summary>
		[ProgrammableEvent("Door 170 Opened")]
		[IsSupported("BRIDEZO", "HasPermissionDoor170", OperationType.Subscribe)]
		public event Action DoorOpened170;
		[ProgrammableEvent("Door 170 Closed")]
		[IsSupported("BRIDEZO", "HasPermissionDoor170", OperationType.Subscribe)]
		public event Action DoorClosed170;
		[ProgrammableEvent("Door 170 Forced")]
		[IsSupported("BRIDEZO", "HasPermissionDoor170", OperationType.Subscribe)]
		public event Action DoorForced170;
		[ProgrammableEvent("Door 170 Held Open")]
		[IsSupported("BRIDEZO", "HasPermissionDoor170", OperationType.Subscribe)]
		public event Action DoorHeldOpen170;

		// Door 171 Properties

		[ProgrammableEvent("Door 171 Unlocked")]
		[IsSupported("BRIDEZO", "HasPermissionDoor171", OperationType.Subscribe)]
		public event Action DoorUnlocked171;
		[ProgrammableEvent("Door 171 Locked")]
		[IsSupported("BRIDEZO", "HasPermissionDoor171", OperationType.Subscribe)]
		public event Action DoorLocked171;
		/// <summary>
		/// Opened and Closed are separate events, not one event with a flag, so a subscriber that
		/// tracks whether the door is open needs handlers on both.
		/// </summary>
		[ProgrammableEvent("Door 171 Opened")]
		[IsSupported("BRIDEZO", "HasPermissionDoor171", OperationType.Subscribe)]
		public event Action DoorOpened171;
		[ProgrammableEvent("Door 171 Closed")]
		[IsSupported("BRIDEZO", "HasPermissionDoor171", OperationType.Subscribe)]
		public event Action DoorClosed171;
		[ProgrammableEvent("Door 171 Forced")]
		[IsSupported("BRIDEZO", "HasPermissionDoor171", OperationType.Subscribe)]
		public event Action DoorForced171;
		[ProgrammableEvent("Door 171 Held Open")]
		[IsSupported("BRIDEZO", "HasPermissionDoor171", OperationType.Subscribe)]
		public event Action DoorHeldOpen171;

		// Door 172 Properties

		[ProgrammableEvent("Door 172 Unlocked")]
		[IsSupported("BRIDEZO", "HasPermissionDoor172", OperationType.Subscribe)]
		public event Action DoorUnlocked172;
		[ProgrammableEvent("Door 172 Locked")]
		[IsSupported("BRIDEZO", "HasPermissionDoor172", OperationType.Subscribe)]
		public event Action DoorLocked172;
		[ProgrammableEvent("Door 172 Opened")]
		[IsSupported("BRIDEZO", "HasPermissionDoor172", OperationType.Subscribe)]
		public event Action DoorOpened172;
		[ProgrammableEvent("Door 172 Closed")]
		[IsSupported("BRIDEZO", "HasPermissionDoor172", OperationType.Subscribe)]
		public event Action DoorClosed172;
		/// <summary>
		/// Forced and Held Open follow Opened and Closed in every full block, as an alarm-style
		/// pair separate from the lock and open states.
		/// </summary>
		[ProgrammableEvent("Door 172 Forced")]
		[IsSupported("BRIDEZO", "HasPermissionDoor172", OperationType.Subscribe)]
		public event Action DoorForced172;
		[ProgrammableEvent("Door 172 Held Open")]
		[IsSupported("BRIDEZO", "HasPermissionDoor172", OperationType.Subscribe)]
		public event Action DoorHeldOpen172;

		// Door 173 Properties

		[ProgrammableEvent("Door 173 Unlocked")]
		[IsSupported("BRIDEZO", "HasPermissionDoor173", OperationType.Subscribe)]
		public event Action DoorUnlocked173;
		[ProgrammableEvent("Door 173 Locked")]
		[IsSupported("BRIDEZO", "HasPermissionDoor173", OperationType.Subscribe)]
		public event Action DoorLocked173;
		[ProgrammableEvent("Door 173 Opened")]
		[IsSupported("BRIDEZO", "HasPermissionDoor173", OperationType.Subscribe)]
		public event Action DoorOpened173;
		[ProgrammableEvent("Door 173 Closed")]
		[IsSupported("BRIDEZO", "HasPermissionDoor173", OperationType.Subscribe)]
		public event Action DoorClosed173;
		[ProgrammableEvent("Door 173 Forced")]
		[IsSupported("BRIDEZO", "HasPermissionDoor173", OperationType.Subscribe)]
		public event Action DoorForced173;
		/// <summary>
		/// Door 173 uses the same six-event layout; only the number 173 changes across the labels,
		/// permission string and names.
		/// </summary>
		[ProgrammableEvent("Door 173 Held Open")]
		[IsSupported("BRIDEZO", "HasPermissionDoor173", OperationType.Subscribe)]
		public event Action DoorHeldOpen173;

		// Door 174 Properties

		[ProgrammableEvent("Door 174 Unlocked")]
		[IsSupported("BRIDEZO", "HasPermissionDoor174", OperationType.Subscribe)]
		public event Action DoorUnlocked174;
		[ProgrammableEvent("Door 174 Locked")]
		[IsSupported("BRIDEZO", "HasPermissionDoor174", OperationType.Subscribe)]
		public event Action DoorLocked174;
		[ProgrammableEvent("Door 174 Opened")]
		[IsSupported("BRIDEZO", "HasPermissionDoor174", OperationType.Subscribe)]
		public event Action DoorOpened174;
		[ProgrammableEvent("Door 174 Closed")]
		[IsSupported("BRIDEZO", "HasPermissionDoor174", OperationType.Subscribe)]
		public event Action DoorClosed174;
		[ProgrammableEvent("Door 174 Forced")]
		[IsSupported("BRIDEZO", "HasPermissionDoor174", OperationType.Subscribe)]
		public event Action DoorForced174;
		/// <summary>
		/// Because the labels are the names a programmer sees, two events with the same label text
		/// would look the same; each label here is unique through its door number and state.
		/// </summary>
		[ProgrammableEvent("Door 174 Held Open")]
		[IsSupported("BRIDEZO", "HasPermissionDoor174", OperationType.Subscribe)]
		public event Action DoorHeldOpen174;

		// Door 175 Properties

		[ProgrammableEvent("Door 175 Unlocked")]
		[IsSupported("BRIDEZO", "HasPermissionDoor175", OperationType.Subscribe)]
		public event Action DoorUnlocked175;
		[ProgrammableEvent("Door 175 Locked")]
		[IsSupported("BRIDEZO", "HasPermissionDoor175", OperationType.Subscribe)]
		public event Action DoorLocked175;
		[ProgrammableEvent("Door 175 Opened")]
		[IsSupported("BRIDEZO", "HasPermissionDoor175", OperationType.Subscribe)]
		public event Action DoorOpened175;
		[ProgrammableEvent("Door 175 Closed")]
		[IsSupported("BRIDEZO", "HasPermissionDoor175", OperationType.Subscribe)]
		public event Action DoorClosed175;
		[ProgrammableEvent("Door 175 Forced")]
		[IsSupported("BRIDEZO", "HasPermissionDoor175", OperationType.Subscribe)]
		public event Action DoorForced175;
		/// <summary>
		/// HasPermissionDoor175 covers all six door 175 events, so when it reports no support, none
		/// of them can be subscribed to for that door.
		/// </summary>
		[ProgrammableEvent("Door 175 Held Open")]
		[IsSupported("BRIDEZO", "HasPermissionDoor175", OperationType.Subscribe)]
		public event Action DoorHeldOpen175;

		// Door 176 Properties

		[ProgrammableEvent("Door 176 Unlocked")]
		[IsSupported("BRIDEZO", "HasPermissionDoor176", OperationType.Subscribe)]
		public event Action DoorUnlocked176;
		[ProgrammableEvent("Door 176 Locked")]
		[IsSupported("BRIDEZO", "HasPermissionDoor176", OperationType.Subscribe)]
		public event Action DoorLocked176;
		[ProgrammableEvent("Door 176 Opened")]
		[IsSupported("BRIDEZO", "HasPermissionDoor176", OperationType.Subscribe)]
		public event Action DoorOpened176;
		[ProgrammableEvent("Door 176 Closed")]
		[IsSupported("BRIDEZO", "HasPermissionDoor176", OperationType.Subscribe)]
		public event Action DoorClosed176;
		[ProgrammableEvent("Door 176 Forced")]
		[IsSupported("BRIDEZO", "HasPermissionDoor176", OperationType.Subscribe)]
		public event Action DoorForced176;
		/// <summary>
		/// DoorHeldOpen176 closes the door 176 block; the same label, string and name pattern
		/// starts again at door 177.
		/// </summary>
		[ProgrammableEvent("Door 176 Held Open")]
		[IsSupported("BRIDEZO", "HasPermissionDoor176", OperationType.Subscribe)]
		public event Action DoorHeldOpen176;

		// Door 177 Properties

		[ProgrammableEvent("Door 177 Unlocked")]
		[IsSupported("BRIDEZO", "HasPermissionDoor177", OperationType.Subscribe)]
		public event Action DoorUnlocked177;
		[ProgrammableEvent("Door 177 Locked")]
		[IsSupported("BRIDEZO", "HasPermissionDoor177", OperationType.Subscribe)]
		public event Action DoorLocked177;
		[ProgrammableEvent("Door 177 Opened")]
		[IsSupported("BRIDEZO", "HasPermissionDoor177", OperationType.Subscribe)]
		public event Action DoorOpened177;
		[ProgrammableEvent("Door 177 Closed")]
		[IsSupported("BRIDEZO", "HasPermissionDoor177", OperationType.Subscribe)]
		public event Action DoorClosed177;
		[ProgrammableEvent("Door 177 Forced")]
		[IsSupported("BRIDEZO", "HasPermissionDoor177", OperationType.Subscribe)]
		public event Action DoorForced177;
		/// <summary>
		/// In door 177 as in the others, Held Open is the last state in the block, after Forced.
		/// </summary>
		[ProgrammableEvent("Door 177 Held Open")]
		[IsSupported("BRIDEZO", "HasPermissionDoor177", OperationType.Subscribe)]
		public event Action DoorHeldOpen177;

		// Door 178 Properties

		[ProgrammableEvent("Door 178 Unlocked")]
		[IsSupported("BRIDEZO", "HasPermissionDoor178", OperationType.Subscribe)]
		public event Action DoorUnlocked178;
		[ProgrammableEvent("Door 178 Locked")]
		[IsSupported("BRIDEZO", "HasPermissionDoor178", OperationType.Subscribe)]
		public event Action DoorLocked178;
		[ProgrammableEvent("Door 178 Opened")]
		[IsSupported("BRIDEZO", "HasPermissionDoor178", OperationType.Subscribe)]
		public event Action DoorOpened178;
		[ProgrammableEvent("Door 178 Closed")]
		[IsSupported("BRIDEZO", "HasPermissionDoor178", OperationType.Subscribe)]
		public event Action DoorClosed178;
		[ProgrammableEvent("Door 178 Forced")]
		[IsSupported("BRIDEZO", "HasPermissionDoor178", OperationType.Subscribe)]
		public event Action DoorForced178;
		/// <summary>
		/// Door 178's six events all name HasPermissionDoor178 with OperationType.Subscribe, so
		/// they are offered or withheld together.
		/// </summary>
		[ProgrammableEvent("Door 178 Held Open")]
		[IsSupported("BRIDEZO", "HasPermissionDoor178", OperationType.Subscribe)]
		public event Action DoorHeldOpen178;

		// Door 179 Properties

		[ProgrammableEvent("Door 179 Unlocked")]
		[IsSupported("BRIDEZO", "HasPermissionDoor179", OperationType.Subscribe)]
		public event Action DoorUnlocked179;
		[ProgrammableEvent("Door 179 Locked")]
		[IsSupported("BRIDEZO", "HasPermissionDoor179", OperationType.Subscribe)]
		public event Action DoorLocked179;
		[ProgrammableEvent("Door 179 Opened")]
		[IsSupported("BRIDEZO", "HasPermissionDoor179", OperationType.Subscribe)]
		public event Action DoorOpened179;
		[ProgrammableEvent("Door 179 Closed")]
		[IsSupported("BRIDEZO", "HasPermissionDoor179", OperationType.Subscribe)]
		public event Action DoorClosed179;
		[ProgrammableEvent("Door 179 Forced")]
		[IsSupported("BRIDEZO", "HasPermissionDoor179", OperationType.Subscribe)]
		public event Action DoorForced179;
		/// <summary>
		/// Door 179 repeats the six-state layout, with DoorHeldOpen179 as its last event.
		/// </summary>
		[ProgrammableEvent("Door 179 Held Open")]
		[IsSupported("BRIDEZO", "HasPermissionDoor179", OperationType.Subscribe)]
		public event Action DoorHeldOpen179;

		// Door 180 Properties

		[ProgrammableEvent("Door 180 Unlocked")]
		[IsSupported("BRIDEZO", "HasPermissionDoor180", OperationType.Subscribe)]
		public event Action DoorUnlocked180;
		[ProgrammableEvent("Door 180 Locked")]
		[IsSupported("BRIDEZO", "HasPermissionDoor180", OperationType.Subscribe)]
		public event Action DoorLocked180;
		[ProgrammableEvent("Door 180 Opened")]
		[IsSupported("BRIDEZO", "HasPermissionDoor180", OperationType.Subscribe)]
		public event Action DoorOpened180;
		[ProgrammableEvent("Door 180 Closed")]
		[IsSupported("BRIDEZO", "HasPermissionDoor180", OperationType.Subscribe)]
		public event Action DoorClosed180;
		[ProgrammableEvent("Door 180 Forced")]
		[IsSupported("BRIDEZO", "HasPermissionDoor180", OperationType.Subscribe)]
		public event Action DoorForced180;
		/// <summary>
		/// DoorHeldOpen180 is the last Held Open event declared here.
		/// </summary>
		[ProgrammableEvent("Door 180 Held Open")]
		[IsSupported("BRIDEZO", "HasPermissionDoor180", OperationType.Subscribe)]
		public event Action DoorHeldOpen180;

		// Door 181 Properties

		[ProgrammableEvent("Door 181 Unlocked")]
		[IsSupported("BRIDEZO", "HasPermissionDoor181", OperationType.Subscribe)]
		public event Action DoorUnlocked181;
		/// <summary>
		/// Door 181 has four events here, Unlocked, Locked, Opened and Closed, all gated by
		/// HasPermissionDoor181.
		/// </summary>
		[ProgrammableEvent("Door 181 Locked")]
		[IsSupported("BRIDEZO", "HasPermissionDoor181", OperationType.Subscribe)]
		public event Action DoorLocked181;
		[ProgrammableEvent("Door 181 Opened")]
		[IsSupported("BRIDEZO", "HasPermissionDoor181", OperationType.Subscribe)]
		public event Action DoorOpened181;
		/// <summary>
		/// DoorClosed181 is the last event in this part; like the others it is an Action with no
		/// parameters and is null until a handler is added.
		/// </summary>
		[ProgrammableEvent("Door 181 Closed")]
		[IsSupported("BRIDEZO", "HasPermissionDoor181", OperationType.Subscribe)]
		public event Action DoorClosed181;

		#endregion
	}
}
