/*
 * Declares, for doors 181 to 195, parameterless events that the Crestron RAD programming layer can
 * list under their display labels, covering door states such as unlocked, locked, opened, closed,
 * forced and held open. Each event's IsSupported attribute ties subscription to that door's
 * HasPermissionDoor member, so one permission member decides whether all of a door's events can be
 * subscribed. Each event is a field-like event whose backing delegate stays null until a handler
 * is added, so whatever raises one must check for null or use ?.Invoke. The events carry no
 * arguments, so the door and the state are known only from which event fired.
 */
using System;
using WelvoLio;
using Crestron.RAD.Common;
using Crestron.RAD.Common.Interfaces;
using Crestron.RAD.Common.Attributes.Programming;
using LC.Debugger;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace VELRAZO
{
    public partial class BRIDEZO
    {
        /// <summary>
        /// The label string is what the programming layer shows, while nameof(HasPermissionDoor181)
        /// is resolved at build time. Renaming the permission member either updates this attribute
        /// or fails the build. The label and the numeral in the event name are plain text, though,
        /// and must be kept in step by hand, as DoorForced181 is with "Door 181 Forced".
        /// </summary>
        [ProgrammableEvent("Door 181 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor181), OperationType.Subscribe)]
        public event Action DoorForced181;
        /// <summary>
        /// OperationType.Subscribe puts the permission gate on adding handlers. Because the type is
        /// Action, a handler takes no parameters, so one method attached to both DoorForced181 and
        /// DoorHeldOpen181 cannot tell which of the two fired it.
        /// </summary>
        [ProgrammableEvent("Door 181 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor181), OperationType.Subscribe)]
        public event Action DoorHeldOpen181;

        /// <summary>
        /// Door 182 opens a group of six events in a fixed order: Unlocked, Locked, Opened, Closed,
        /// Forced, Held Open. Each later group keeps this order, which makes a misnumbered label or
        /// nameof easy to spot by its position.
        /// </summary>
        [ProgrammableEvent("Door 182 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor182), OperationType.Subscribe)]
        public event Action DoorUnlocked182;
        /// <summary>
        /// Locked and Unlocked are separate events rather than one event with a flag. A consumer
        /// that tracks lock state must subscribe to both and keep the last one seen.
        /// </summary>
        [ProgrammableEvent("Door 182 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor182), OperationType.Subscribe)]
        public event Action DoorLocked182;
        /// <summary>
        /// Opened and Closed work the same way as the lock pair. Tracking whether the door stands
        /// open needs both events, and the state before the first event arrives is unknown to the
        /// subscriber.
        /// </summary>
        [ProgrammableEvent("Door 182 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor182), OperationType.Subscribe)]
        public event Action DoorOpened182;
        [ProgrammableEvent("Door 182 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor182), OperationType.Subscribe)]
        public event Action DoorClosed182;
        /// <summary>
        /// All six Door 182 events name the same HasPermissionDoor182 member. If that member
        /// reports no permission, the whole door's set is gated at once rather than one state at a
        /// time.
        /// </summary>
        [ProgrammableEvent("Door 182 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor182), OperationType.Subscribe)]
        public event Action DoorForced182;
        [ProgrammableEvent("Door 182 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor182), OperationType.Subscribe)]
        public event Action DoorHeldOpen182;

        /// <summary>
        /// Outside BRIDEZO an event can only be added to or removed from with += and -=. Only code
        /// in this class can raise it or set it to null, so raising stays inside the partial class.
        /// </summary>
        [ProgrammableEvent("Door 183 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor183), OperationType.Subscribe)]
        public event Action DoorUnlocked183;
        [ProgrammableEvent("Door 183 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor183), OperationType.Subscribe)]
        public event Action DoorLocked183;
        /// <summary>
        /// When raised, the handlers attached to an event run one after another, in the order they
        /// were added, on the raising thread. An exception thrown by one handler stops the rest
        /// from running unless the raising code catches it.
        /// </summary>
        [ProgrammableEvent("Door 183 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor183), OperationType.Subscribe)]
        public event Action DoorOpened183;
        [ProgrammableEvent("Door 183 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor183), OperationType.Subscribe)]
        public event Action DoorClosed183;
        [ProgrammableEvent("Door 183 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor183), OperationType.Subscribe)]
        public event Action DoorForced183;
        [ProgrammableEvent("Door 183 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor183), OperationType.Subscribe)]
        public event Action DoorHeldOpen183;

        /// <summary>
        /// Adding the same handler twice makes it run twice per raise. A single -= then removes
        /// only the most recent of the two copies.
        /// </summary>
        [ProgrammableEvent("Door 184 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor184), OperationType.Subscribe)]
        public event Action DoorUnlocked184;
        [ProgrammableEvent("Door 184 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor184), OperationType.Subscribe)]
        public event Action DoorLocked184;
        /// <summary>
        /// Removing a handler that was never added leaves the event unchanged and throws nothing.
        /// So a consumer may call -= during teardown without checking first.
        /// </summary>
        [ProgrammableEvent("Door 184 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor184), OperationType.Subscribe)]
        public event Action DoorOpened184;
        [ProgrammableEvent("Door 184 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor184), OperationType.Subscribe)]
        public event Action DoorClosed184;
        [ProgrammableEvent("Door 184 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor184), OperationType.Subscribe)]
        public event Action DoorForced184;
        [ProgrammableEvent("Door 184 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor184), OperationType.Subscribe)]
        public event Action DoorHeldOpen184;

        /// <summary>
        /// A lambda written again for -= is a new delegate that does not match the one added. A
        /// handler meant to be removed later should be kept in a field or written as a named
        /// method.
        /// </summary>
        [ProgrammableEvent("Door 185 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor185), OperationType.Subscribe)]
        public event Action DoorUnlocked185;
        [ProgrammableEvent("Door 185 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor185), OperationType.Subscribe)]
        public event Action DoorLocked185;
        [ProgrammableEvent("Door 185 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor185), OperationType.Subscribe)]
        public event Action DoorOpened185;
        [ProgrammableEvent("Door 185 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor185), OperationType.Subscribe)]
        public event Action DoorClosed185;
        /// <summary>
        /// The Forced label is text only. Nothing here defines what the device reports for a forced
        /// door; that meaning comes from whatever code raises DoorForced185.
        /// </summary>
        [ProgrammableEvent("Door 185 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor185), OperationType.Subscribe)]
        public event Action DoorForced185;
        [ProgrammableEvent("Door 185 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor185), OperationType.Subscribe)]
        public event Action DoorHeldOpen185;

        /// <summary>
        /// To add a door, copy a six-event group and change the number in three places: the label,
        /// the nameof permission member and the event name. A matching HasPermissionDoor member
        /// must exist, or the nameof will not build.
        /// </summary>
        [ProgrammableEvent("Door 186 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor186), OperationType.Subscribe)]
        public event Action DoorUnlocked186;
        [ProgrammableEvent("Door 186 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor186), OperationType.Subscribe)]
        public event Action DoorLocked186;
        [ProgrammableEvent("Door 186 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor186), OperationType.Subscribe)]
        public event Action DoorOpened186;
        [ProgrammableEvent("Door 186 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor186), OperationType.Subscribe)]
        public event Action DoorClosed186;
        [ProgrammableEvent("Door 186 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor186), OperationType.Subscribe)]
        public event Action DoorForced186;
        /// <summary>
        /// Held Open is the last state in each group. It is a distinct event from Opened, so a
        /// subscriber that only wants to know the door opened does not need this one.
        /// </summary>
        [ProgrammableEvent("Door 186 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor186), OperationType.Subscribe)]
        public event Action DoorHeldOpen186;

        /// <summary>
        /// Raising with DoorUnlocked187?.Invoke() reads the delegate once. A handler removed on
        /// another thread between the null check and the call then cannot cause a
        /// NullReferenceException.
        /// </summary>
        [ProgrammableEvent("Door 187 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor187), OperationType.Subscribe)]
        public event Action DoorUnlocked187;
        [ProgrammableEvent("Door 187 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor187), OperationType.Subscribe)]
        public event Action DoorLocked187;
        [ProgrammableEvent("Door 187 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor187), OperationType.Subscribe)]
        public event Action DoorOpened187;
        [ProgrammableEvent("Door 187 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor187), OperationType.Subscribe)]
        public event Action DoorClosed187;
        [ProgrammableEvent("Door 187 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor187), OperationType.Subscribe)]
        public event Action DoorForced187;
        [ProgrammableEvent("Door 187 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor187), OperationType.Subscribe)]
        public event Action DoorHeldOpen187;

        /// <summary>
        /// Door 188 follows the same pattern. Its events differ from door 187's only in the
        /// numeral, and that numeral has to match across the label, the permission member and the
        /// event name.
        /// </summary>
        [ProgrammableEvent("Door 188 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor188), OperationType.Subscribe)]
        public event Action DoorUnlocked188;
        [ProgrammableEvent("Door 188 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor188), OperationType.Subscribe)]
        public event Action DoorLocked188;
        [ProgrammableEvent("Door 188 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor188), OperationType.Subscribe)]
        public event Action DoorOpened188;
        [ProgrammableEvent("Door 188 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor188), OperationType.Subscribe)]
        public event Action DoorClosed188;
        [ProgrammableEvent("Door 188 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor188), OperationType.Subscribe)]
        public event Action DoorForced188;
        [ProgrammableEvent("Door 188 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor188), OperationType.Subscribe)]
        public event Action DoorHeldOpen188;

        /// <summary>
        /// Subscribers added while an event is being raised are not called during that raise. The
        /// invocation list is fixed when the delegate is read, so they first run on the next raise.
        /// </summary>
        [ProgrammableEvent("Door 189 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor189), OperationType.Subscribe)]
        public event Action DoorUnlocked189;
        [ProgrammableEvent("Door 189 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor189), OperationType.Subscribe)]
        public event Action DoorLocked189;
        [ProgrammableEvent("Door 189 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor189), OperationType.Subscribe)]
        public event Action DoorOpened189;
        [ProgrammableEvent("Door 189 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor189), OperationType.Subscribe)]
        public event Action DoorClosed189;
        [ProgrammableEvent("Door 189 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor189), OperationType.Subscribe)]
        public event Action DoorForced189;
        [ProgrammableEvent("Door 189 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor189), OperationType.Subscribe)]
        public event Action DoorHeldOpen189;

        /// <summary>
        /// Labels must stay unique across the whole class. Two events sharing one display text, for
        /// example two "Door 190 Locked", would be indistinguishable to anyone picking events by
        /// label.
        /// </summary>
        [ProgrammableEvent("Door 190 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor190), OperationType.Subscribe)]
        public event Action DoorUnlocked190;
        [ProgrammableEvent("Door 190 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor190), OperationType.Subscribe)]
        public event Action DoorLocked190;
        [ProgrammableEvent("Door 190 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor190), OperationType.Subscribe)]
        public event Action DoorOpened190;
        [ProgrammableEvent("Door 190 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor190), OperationType.Subscribe)]
        public event Action DoorClosed190;
        [ProgrammableEvent("Door 190 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor190), OperationType.Subscribe)]
        public event Action DoorForced190;
        [ProgrammableEvent("Door 190 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor190), OperationType.Subscribe)]
        public event Action DoorHeldOpen190;

        /// <summary>
        /// Permission members are looked up by the string nameof produces. A second member with the
        /// same name, such as an overload, would make the lookup ambiguous, so each door keeps
        /// exactly one HasPermissionDoor member.
        /// </summary>
        [ProgrammableEvent("Door 191 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor191), OperationType.Subscribe)]
        public event Action DoorUnlocked191;
        [ProgrammableEvent("Door 191 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor191), OperationType.Subscribe)]
        public event Action DoorLocked191;
        [ProgrammableEvent("Door 191 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor191), OperationType.Subscribe)]
        public event Action DoorOpened191;
        [ProgrammableEvent("Door 191 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor191), OperationType.Subscribe)]
        public event Action DoorClosed191;
        [ProgrammableEvent("Door 191 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor191), OperationType.Subscribe)]
        public event Action DoorForced191;
        [ProgrammableEvent("Door 191 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor191), OperationType.Subscribe)]
        public event Action DoorHeldOpen191;

        /// <summary>
        /// Door 192 repeats the group unchanged. Its six events depend only on
        /// HasPermissionDoor192, so a change to another door's permission leaves these events as
        /// they are.
        /// </summary>
        [ProgrammableEvent("Door 192 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor192), OperationType.Subscribe)]
        public event Action DoorUnlocked192;
        [ProgrammableEvent("Door 192 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor192), OperationType.Subscribe)]
        public event Action DoorLocked192;
        [ProgrammableEvent("Door 192 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor192), OperationType.Subscribe)]
        public event Action DoorOpened192;
        [ProgrammableEvent("Door 192 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor192), OperationType.Subscribe)]
        public event Action DoorClosed192;
        [ProgrammableEvent("Door 192 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor192), OperationType.Subscribe)]
        public event Action DoorForced192;
        [ProgrammableEvent("Door 192 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor192), OperationType.Subscribe)]
        public event Action DoorHeldOpen192;

        /// <summary>
        /// Because an event with no handlers is null, a raise made before any subscriber attaches
        /// does nothing. The state change is simply not delivered, and nothing replays it later.
        /// </summary>
        [ProgrammableEvent("Door 193 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor193), OperationType.Subscribe)]
        public event Action DoorUnlocked193;
        [ProgrammableEvent("Door 193 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor193), OperationType.Subscribe)]
        public event Action DoorLocked193;
        [ProgrammableEvent("Door 193 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor193), OperationType.Subscribe)]
        public event Action DoorOpened193;
        [ProgrammableEvent("Door 193 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor193), OperationType.Subscribe)]
        public event Action DoorClosed193;
        [ProgrammableEvent("Door 193 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor193), OperationType.Subscribe)]
        public event Action DoorForced193;
        [ProgrammableEvent("Door 193 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor193), OperationType.Subscribe)]
        public event Action DoorHeldOpen193;

        /// <summary>
        /// Door 194's events share HasPermissionDoor194 in the same way. Adding or removing
        /// handlers on one of them has no effect on the others, since each event keeps its own
        /// delegate.
        /// </summary>
        [ProgrammableEvent("Door 194 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor194), OperationType.Subscribe)]
        public event Action DoorUnlocked194;
        [ProgrammableEvent("Door 194 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor194), OperationType.Subscribe)]
        public event Action DoorLocked194;
        [ProgrammableEvent("Door 194 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor194), OperationType.Subscribe)]
        public event Action DoorOpened194;
        [ProgrammableEvent("Door 194 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor194), OperationType.Subscribe)]
        public event Action DoorClosed194;
        [ProgrammableEvent("Door 194 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor194), OperationType.Subscribe)]
        public event Action DoorForced194;
        [ProgrammableEvent("Door 194 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor194), OperationType.Subscribe)]
        public event Action DoorHeldOpen194;

        /// <summary>
        /// Door 195 uses the same labels and is gated by HasPermissionDoor195. Because the
        /// permission member is referenced through nameof(BRIDEZO), it must be a member of this
        /// class.
        /// </summary>
        [ProgrammableEvent("Door 195 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor195), OperationType.Subscribe)]
        public event Action DoorUnlocked195;
        /// <summary>
        /// Locked and Unlocked for door 195 are separate events, as for the other doors. A
        /// subscriber tracking this door's lock state therefore listens to both.
        /// </summary>
        [ProgrammableEvent("Door 195 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor195), OperationType.Subscribe)]
        public event Action DoorLocked195;
        [ProgrammableEvent("Door 195 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor195), OperationType.Subscribe)]
        public event Action DoorOpened195;
        [ProgrammableEvent("Door 195 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor195), OperationType.Subscribe)]
        public event Action DoorClosed195;
        /// <summary>
        /// Forced is the last event declared for door 195. It follows the same label, nameof and
        /// event-name pattern as the other doors' Forced events.
        /// </summary>
        [ProgrammableEvent("Door 195 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor195), OperationType.Subscribe)]
        public event Action DoorForced195;
    }
}
