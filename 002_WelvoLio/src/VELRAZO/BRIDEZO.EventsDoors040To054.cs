/*
 * Declares, as part of the BRIDEZO class, parameterless events for doors 40 through 54. Each event
 * has a ProgrammableEvent label and an IsSupported attribute that ties it, by string, to that
 * door's HasPermissionDoorNN property. Doors 40 to 53 each get six events: unlocked, locked,
 * opened, closed, forced and held open. Door 54 declares only its unlocked event. Nothing in this
 * code raises the events, and each one stays null until a handler is attached, so code that raises
 * one has to check for null first.
 */
using Crestron.RAD.Common.Interfaces;
using System;


using System.Reflection;

using Crestron.RAD.Common.Transports;
using Crestron.RAD.Common.Enums;
using WelvoLio;
using Crestron.RAD.Common.Attributes.Programming;

namespace VELRAZO
{
    public partial class BRIDEZO
    {
        #region Discrete Digital IO Events HUC66LFC-D5  (56)

        #region Door 40
        /// <summary>
        /// All six door 40 events point IsSupported at the same HasPermissionDoor40 property, so
        /// that one property decides whether the whole group is offered. The door number is written
        /// three times per event: in the label, in the property string and in the event name
        /// suffix. All three have to be changed together, because nothing checks that they agree.
        /// </summary>
        [ProgrammableEvent("Door 40 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor40", OperationType.Property)]
        public event Action DoorUnlocked40;

        /// <summary>
        /// The IsSupported attribute names the class as "BRIDEZO" in text and the property by
        /// string, with OperationType.Property. Renaming the class or any HasPermissionDoorNN
        /// property will not update these strings, so the attribute stops resolving and the
        /// compiler gives no warning.
        /// </summary>
        [ProgrammableEvent("Door 40 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor40", OperationType.Property)]
        public event Action DoorLocked40;

        /// <summary>
        /// Opened and closed are two separate events rather than one event carrying a state,
        /// because Action takes no arguments. A subscriber can tell which door state happened only
        /// by which event it subscribed to.
        /// </summary>
        [ProgrammableEvent("Door 40 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor40", OperationType.Property)]
        public event Action DoorOpened40;

        /// <summary>
        /// The closed event is independent of the opened event. A handler on one is not called for
        /// the other, so code that tracks whether door 40 is open needs handlers on both.
        /// </summary>
        [ProgrammableEvent("Door 40 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor40", OperationType.Property)]
        public event Action DoorClosed40;

        /// <summary>
        /// Like every event here, Forced passes no data to its handlers. A handler learns only that
        /// the event fired, not when or from which input.
        /// </summary>
        [ProgrammableEvent("Door 40 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor40", OperationType.Property)]
        public event Action DoorForced40;

        /// <summary>
        /// The held-open event completes the six-event set for door 40. Later door regions repeat
        /// this exact order of unlocked, locked, opened, closed, forced and held open, which makes
        /// gaps or duplicates easy to spot when scanning.
        /// </summary>
        [ProgrammableEvent("Door 40 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor40", OperationType.Property)]
        public event Action DoorHeldOpen40;
        #endregion

        #region Door 41

        /// <summary>
        /// Because these are public events, code outside BRIDEZO can only attach and detach
        /// handlers with += and -=. It cannot raise DoorUnlocked41 or clear its handler list; only
        /// code inside the class can do that.
        /// </summary>
        [ProgrammableEvent("Door 41 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor41", OperationType.Property)]
        public event Action DoorUnlocked41;

        /// <summary>
        /// Each event can hold several handlers. When it is raised, they run one after another in
        /// the order they were attached, and an exception thrown by one handler stops the rest from
        /// running.
        /// </summary>
        [ProgrammableEvent("Door 41 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor41", OperationType.Property)]
        public event Action DoorLocked41;

        [ProgrammableEvent("Door 41 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor41", OperationType.Property)]
        public event Action DoorOpened41;

        [ProgrammableEvent("Door 41 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor41", OperationType.Property)]
        public event Action DoorClosed41;

        [ProgrammableEvent("Door 41 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor41", OperationType.Property)]
        public event Action DoorForced41;

        [ProgrammableEvent("Door 41 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor41", OperationType.Property)]
        public event Action DoorHeldOpen41;



        #endregion
        #region Door 42

        /// <summary>
        /// Door 42 follows the same pattern, gated by HasPermissionDoor42. The arguments to both
        /// attributes must be compile-time constants, which is why the label and the property name
        /// are written out literally instead of being built from the door number.
        /// </summary>
        [ProgrammableEvent("Door 42 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor42", OperationType.Property)]
        public event Action DoorUnlocked42;

        /// <summary>
        /// Detaching a handler removes only its last matching registration. If the same method was
        /// attached twice, it still runs once after a single -=.
        /// </summary>
        [ProgrammableEvent("Door 42 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor42", OperationType.Property)]
        public event Action DoorLocked42;

        [ProgrammableEvent("Door 42 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor42", OperationType.Property)]
        public event Action DoorOpened42;

        [ProgrammableEvent("Door 42 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor42", OperationType.Property)]
        public event Action DoorClosed42;

        [ProgrammableEvent("Door 42 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor42", OperationType.Property)]
        public event Action DoorForced42;

        [ProgrammableEvent("Door 42 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor42", OperationType.Property)]
        public event Action DoorHeldOpen42;
        #endregion
        #region Door 43

        /// <summary>
        /// Door 43 events are gated by HasPermissionDoor43. Every door region in this file is
        /// self-contained, so a door can be added or removed by copying or deleting its whole
        /// region without touching the others.
        /// </summary>
        [ProgrammableEvent("Door 43 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor43", OperationType.Property)]
        public event Action DoorUnlocked43;

        [ProgrammableEvent("Door 43 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor43", OperationType.Property)]
        public event Action DoorLocked43;

        [ProgrammableEvent("Door 43 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor43", OperationType.Property)]
        public event Action DoorOpened43;

        [ProgrammableEvent("Door 43 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor43", OperationType.Property)]
        public event Action DoorClosed43;

        [ProgrammableEvent("Door 43 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor43", OperationType.Property)]
        public event Action DoorForced43;

        [ProgrammableEvent("Door 43 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor43", OperationType.Property)]
        public event Action DoorHeldOpen43;
        #endregion
        #region Door 44

        /// <summary>
        /// For door 44, the attribute strings and the event names must stay in step. The
        /// ProgrammableEvent label is the only text that names the event to anything reading the
        /// attributes, so a mismatched number there mislabels the event.
        /// </summary>
        [ProgrammableEvent("Door 44 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor44", OperationType.Property)]
        public event Action DoorUnlocked44;

        [ProgrammableEvent("Door 44 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor44", OperationType.Property)]
        public event Action DoorLocked44;

        [ProgrammableEvent("Door 44 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor44", OperationType.Property)]
        public event Action DoorOpened44;

        [ProgrammableEvent("Door 44 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor44", OperationType.Property)]
        public event Action DoorClosed44;

        [ProgrammableEvent("Door 44 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor44", OperationType.Property)]
        public event Action DoorForced44;

        [ProgrammableEvent("Door 44 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor44", OperationType.Property)]
        public event Action DoorHeldOpen44;
        #endregion
        #region Door 45

        /// <summary>
        /// Door 45 events are gated by HasPermissionDoor45. Anything that has attached a handler to
        /// one of these events stays reachable through this object until that handler is detached.
        /// </summary>
        [ProgrammableEvent("Door 45 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor45", OperationType.Property)]
        public event Action DoorUnlocked45;

        [ProgrammableEvent("Door 45 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor45", OperationType.Property)]
        public event Action DoorLocked45;

        [ProgrammableEvent("Door 45 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor45", OperationType.Property)]
        public event Action DoorOpened45;

        [ProgrammableEvent("Door 45 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor45", OperationType.Property)]
        public event Action DoorClosed45;

        [ProgrammableEvent("Door 45 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor45", OperationType.Property)]
        public event Action DoorForced45;

        [ProgrammableEvent("Door 45 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor45", OperationType.Property)]
        public event Action DoorHeldOpen45;
        #endregion
        #region Door 46

        /// <summary>
        /// Door 46 uses the same six event kinds, gated by HasPermissionDoor46.
        /// </summary>
        [ProgrammableEvent("Door 46 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor46", OperationType.Property)]
        public event Action DoorUnlocked46;

        [ProgrammableEvent("Door 46 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor46", OperationType.Property)]
        public event Action DoorLocked46;

        [ProgrammableEvent("Door 46 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor46", OperationType.Property)]
        public event Action DoorOpened46;

        [ProgrammableEvent("Door 46 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor46", OperationType.Property)]
        public event Action DoorClosed46;

        /// <summary>
        /// The forced event for door 46 has its own delegate, separate from the opened event. A
        /// forced opening is reported on this event only, unless the raising code also fires
        /// DoorOpened46.
        /// </summary>
        [ProgrammableEvent("Door 46 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor46", OperationType.Property)]
        public event Action DoorForced46;

        [ProgrammableEvent("Door 46 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor46", OperationType.Property)]
        public event Action DoorHeldOpen46;
        #endregion
        #region Door 47

        /// <summary>
        /// Door 47 events are gated by HasPermissionDoor47. Each event is a separate member, so
        /// handlers attached to door 47 never receive door 46 or door 48 events.
        /// </summary>
        [ProgrammableEvent("Door 47 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor47", OperationType.Property)]
        public event Action DoorUnlocked47;

        [ProgrammableEvent("Door 47 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor47", OperationType.Property)]
        public event Action DoorLocked47;

        [ProgrammableEvent("Door 47 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor47", OperationType.Property)]
        public event Action DoorOpened47;

        [ProgrammableEvent("Door 47 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor47", OperationType.Property)]
        public event Action DoorClosed47;

        [ProgrammableEvent("Door 47 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor47", OperationType.Property)]
        public event Action DoorForced47;

        [ProgrammableEvent("Door 47 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor47", OperationType.Property)]
        public event Action DoorHeldOpen47;
        #endregion
        #region Door 48

        /// <summary>
        /// Door 48 events are gated by HasPermissionDoor48. The label strings include a space and a
        /// capitalised state word, such as "Door 48 Held Open", which differs from the event name
        /// DoorHeldOpen48.
        /// </summary>
        [ProgrammableEvent("Door 48 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor48", OperationType.Property)]
        public event Action DoorUnlocked48;

        [ProgrammableEvent("Door 48 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor48", OperationType.Property)]
        public event Action DoorLocked48;

        [ProgrammableEvent("Door 48 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor48", OperationType.Property)]
        public event Action DoorOpened48;

        [ProgrammableEvent("Door 48 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor48", OperationType.Property)]
        public event Action DoorClosed48;

        [ProgrammableEvent("Door 48 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor48", OperationType.Property)]
        public event Action DoorForced48;

        [ProgrammableEvent("Door 48 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor48", OperationType.Property)]
        public event Action DoorHeldOpen48;
        #endregion
        #region Door 49

        /// <summary>
        /// Door 49 events are gated by HasPermissionDoor49.
        /// </summary>
        [ProgrammableEvent("Door 49 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor49", OperationType.Property)]
        public event Action DoorUnlocked49;

        [ProgrammableEvent("Door 49 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor49", OperationType.Property)]
        public event Action DoorLocked49;

        [ProgrammableEvent("Door 49 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor49", OperationType.Property)]
        public event Action DoorOpened49;

        [ProgrammableEvent("Door 49 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor49", OperationType.Property)]
        public event Action DoorClosed49;

        [ProgrammableEvent("Door 49 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor49", OperationType.Property)]
        public event Action DoorForced49;

        [ProgrammableEvent("Door 49 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor49", OperationType.Property)]
        public event Action DoorHeldOpen49;
        #endregion
        #region Door 50

        /// <summary>
        /// Door 50 events are gated by HasPermissionDoor50. Since this is a partial class, these
        /// events are members of the same BRIDEZO object as the rest of the class, and any other
        /// part that declares an event with the same name would cause a build error.
        /// </summary>
        [ProgrammableEvent("Door 50 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor50", OperationType.Property)]
        public event Action DoorUnlocked50;

        [ProgrammableEvent("Door 50 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor50", OperationType.Property)]
        public event Action DoorLocked50;

        [ProgrammableEvent("Door 50 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor50", OperationType.Property)]
        public event Action DoorOpened50;

        [ProgrammableEvent("Door 50 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor50", OperationType.Property)]
        public event Action DoorClosed50;

        [ProgrammableEvent("Door 50 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor50", OperationType.Property)]
        public event Action DoorForced50;

        [ProgrammableEvent("Door 50 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor50", OperationType.Property)]
        public event Action DoorHeldOpen50;
        #endregion
        #region Door 51

        /// <summary>
        /// Door 51 events are gated by HasPermissionDoor51.
        /// </summary>
        [ProgrammableEvent("Door 51 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor51", OperationType.Property)]
        public event Action DoorUnlocked51;

        [ProgrammableEvent("Door 51 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor51", OperationType.Property)]
        public event Action DoorLocked51;

        [ProgrammableEvent("Door 51 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor51", OperationType.Property)]
        public event Action DoorOpened51;

        [ProgrammableEvent("Door 51 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor51", OperationType.Property)]
        public event Action DoorClosed51;

        [ProgrammableEvent("Door 51 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor51", OperationType.Property)]
        public event Action DoorForced51;

        [ProgrammableEvent("Door 51 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor51", OperationType.Property)]
        public event Action DoorHeldOpen51;
        #endregion 
        #region Door 52

        /// <summary>
        /// Door 52 events are gated by HasPermissionDoor52.
        /// </summary>
        [ProgrammableEvent("Door 52 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor52", OperationType.Property)]
        public event Action DoorUnlocked52;

        [ProgrammableEvent("Door 52 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor52", OperationType.Property)]
        public event Action DoorLocked52;

        [ProgrammableEvent("Door 52 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor52", OperationType.Property)]
        public event Action DoorOpened52;

        [ProgrammableEvent("Door 52 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor52", OperationType.Property)]
        public event Action DoorClosed52;

        [ProgrammableEvent("Door 52 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor52", OperationType.Property)]
        public event Action DoorForced52;

        [ProgrammableEvent("Door 52 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor52", OperationType.Property)]
        public event Action DoorHeldOpen52;
        #endregion
        #region Door 53

        /// <summary>
        /// Door 53 uses the same six events as the earlier doors, written without blank lines
        /// between declarations. All six are gated by HasPermissionDoor53.
        /// </summary>
        [ProgrammableEvent("Door 53 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor53", OperationType.Property)]
        public event Action DoorUnlocked53;
        [ProgrammableEvent("Door 53 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor53", OperationType.Property)]
        public event Action DoorLocked53;
        [ProgrammableEvent("Door 53 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor53", OperationType.Property)]
        public event Action DoorOpened53;
        [ProgrammableEvent("Door 53 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor53", OperationType.Property)]
        public event Action DoorClosed53;
        [ProgrammableEvent("Door 53 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor53", OperationType.Property)]
        public event Action DoorForced53;
        [ProgrammableEvent("Door 53 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor53", OperationType.Property)]
        public event Action DoorHeldOpen53;
        #endregion
        #region Door 54

        /// <summary>
        /// Door 54 declares only this unlocked event, gated by HasPermissionDoor54. Any code that
        /// expects locked, opened, closed, forced or held-open events for door 54 will not find
        /// them among these members.
        /// </summary>
        [ProgrammableEvent("Door 54 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor54", OperationType.Property)]
        public event Action DoorUnlocked54;

        #endregion
        #endregion
    }
}
