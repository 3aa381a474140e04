/*
 * Declares the door events for doors 82 through 96 on the partial class BRIDEZO, each one marked
 * as a programmable event with a text label. Each event's IsSupported attribute names, through
 * nameof, the HasPermissionDoor property for its own door. All events of one door therefore share
 * one property and are gated together. The events are parameterless Actions, so a handler learns
 * the door and the state only from which event it subscribed to. Nothing in this part raises them,
 * and each delegate stays null while no handler is attached.
 */
using WelvoLio;
using Crestron.RAD.Common.Attributes.Programming;
using System;
using System.Net.Http;

namespace VELRAZO
{
    public partial class BRIDEZO
    {
        #region ProgrammableEvents

        #region Doors 82-96 Events

        /// <summary>
        /// Door 82's events here begin with Closed. The label string, the number in the event name
        /// and the nameof target are three separate spellings of the door number. The compiler
        /// checks only the nameof one, and only that it names an existing member.
        /// </summary>
        [ProgrammableEvent("Door 82 Closed"), IsSupported("BRIDEZO", nameof(HasPermissionDoor82), OperationType.Property)]
        public event Action DoorClosed82;

        /// <summary>
        /// Action takes no arguments, so a forced-door handler receives no door state, time or
        /// reader data from the event itself; anything more has to be read elsewhere after it
        /// fires.
        /// </summary>
        [ProgrammableEvent("Door 82 Forced"), IsSupported("BRIDEZO", nameof(HasPermissionDoor82), OperationType.Property)]
        public event Action DoorForced82;

        /// <summary>
        /// A field-like event compiles to a private delegate field plus add and remove accessors.
        /// Code outside BRIDEZO can only subscribe or unsubscribe. Invoking is possible only inside
        /// the class, including its other partial files.
        /// </summary>
        [ProgrammableEvent("Door 82 Held Open"), IsSupported("BRIDEZO", nameof(HasPermissionDoor82), OperationType.Property)]
        public event Action DoorHeldOpen82;

        /// <summary>
        /// Doors 83 to 95 each follow the same six-event order: Unlocked, Locked, Opened, Closed,
        /// Forced, Held Open. All six are tied to that door's HasPermissionDoor property.
        /// </summary>
        [ProgrammableEvent("Door 83 Unlocked"), IsSupported("BRIDEZO", nameof(HasPermissionDoor83), OperationType.Property)]
        public event Action DoorUnlocked83;

        /// <summary>
        /// Because the support check is per door and not per event, Locked cannot be offered or
        /// hidden apart from the other events of door 83 without giving it a different property.
        /// </summary>
        [ProgrammableEvent("Door 83 Locked"), IsSupported("BRIDEZO", nameof(HasPermissionDoor83), OperationType.Property)]
        public event Action DoorLocked83;

        /// <summary>
        /// The delegate behind DoorOpened83 is null until the first handler attaches. Raising it
        /// therefore needs a null-conditional call such as DoorOpened83?.Invoke(); a plain Invoke
        /// throws NullReferenceException when nobody has subscribed.
        /// </summary>
        [ProgrammableEvent("Door 83 Opened"), IsSupported("BRIDEZO", nameof(HasPermissionDoor83), OperationType.Property)]
        public event Action DoorOpened83;

        /// <summary>
        /// Handlers run in the order they were added. If one throws, the handlers after it in the
        /// multicast list are not called for that raise, and the exception reaches the raising
        /// code.
        /// </summary>
        [ProgrammableEvent("Door 83 Closed"), IsSupported("BRIDEZO", nameof(HasPermissionDoor83), OperationType.Property)]
        public event Action DoorClosed83;

        /// <summary>
        /// nameof(HasPermissionDoor83) becomes the constant string HasPermissionDoor83 at compile
        /// time. Renaming the property through refactoring updates this argument, and deleting the
        /// property stops compilation.
        /// </summary>
        [ProgrammableEvent("Door 83 Forced"), IsSupported("BRIDEZO", nameof(HasPermissionDoor83), OperationType.Property)]
        public event Action DoorForced83;

        /// <summary>
        /// The label uses Held Open with a space while the member is DoorHeldOpen83. The label is
        /// free text, so editing it changes only the attribute's string, not the member name that
        /// code subscribes to.
        /// </summary>
        [ProgrammableEvent("Door 83 Held Open"), IsSupported("BRIDEZO", nameof(HasPermissionDoor83), OperationType.Property)]
        public event Action DoorHeldOpen83;

        /// <summary>
        /// Adding a door means copying a block like this one and changing the number in three
        /// places per event. For example, copying door 84 to make door 85 but leaving the label
        /// Door 84 Unlocked still compiles, and yields two events with the same label.
        /// </summary>
        [ProgrammableEvent("Door 84 Unlocked"), IsSupported("BRIDEZO", nameof(HasPermissionDoor84), OperationType.Property)]
        public event Action DoorUnlocked84;

        [ProgrammableEvent("Door 84 Locked"), IsSupported("BRIDEZO", nameof(HasPermissionDoor84), OperationType.Property)]
        public event Action DoorLocked84;

        [ProgrammableEvent("Door 84 Opened"), IsSupported("BRIDEZO", nameof(HasPermissionDoor84), OperationType.Property)]
        public event Action DoorOpened84;

        [ProgrammableEvent("Door 84 Closed"), IsSupported("BRIDEZO", nameof(HasPermissionDoor84), OperationType.Property)]
        public event Action DoorClosed84;

        [ProgrammableEvent("Door 84 Forced"), IsSupported("BRIDEZO", nameof(HasPermissionDoor84), OperationType.Property)]
        public event Action DoorForced84;

        [ProgrammableEvent("Door 84 Held Open"), IsSupported("BRIDEZO", nameof(HasPermissionDoor84), OperationType.Property)]
        public event Action DoorHeldOpen84;

        /// <summary>
        /// The compiler-generated add and remove accessors update the delegate with an atomic
        /// compare-exchange loop, so concurrent += and -= do not lose handlers. ?.Invoke reads the
        /// field once, so a handler removed during a raise may still run for that raise.
        /// </summary>
        [ProgrammableEvent("Door 85 Unlocked"), IsSupported("BRIDEZO", nameof(HasPermissionDoor85), OperationType.Property)]
        public event Action DoorUnlocked85;

        [ProgrammableEvent("Door 85 Locked"), IsSupported("BRIDEZO", nameof(HasPermissionDoor85), OperationType.Property)]
        public event Action DoorLocked85;

        [ProgrammableEvent("Door 85 Opened"), IsSupported("BRIDEZO", nameof(HasPermissionDoor85), OperationType.Property)]
        public event Action DoorOpened85;

        [ProgrammableEvent("Door 85 Closed"), IsSupported("BRIDEZO", nameof(HasPermissionDoor85), OperationType.Property)]
        public event Action DoorClosed85;

        /// <summary>
        /// Subscribing the same handler twice makes it run twice per raise. -= removes only the
        /// last matching occurrence, so it must be repeated to detach it fully.
        /// </summary>
        [ProgrammableEvent("Door 85 Forced"), IsSupported("BRIDEZO", nameof(HasPermissionDoor85), OperationType.Property)]
        public event Action DoorForced85;

        [ProgrammableEvent("Door 85 Held Open"), IsSupported("BRIDEZO", nameof(HasPermissionDoor85), OperationType.Property)]
        public event Action DoorHeldOpen85;

        [ProgrammableEvent("Door 86 Unlocked"), IsSupported("BRIDEZO", nameof(HasPermissionDoor86), OperationType.Property)]
        public event Action DoorUnlocked86;

        [ProgrammableEvent("Door 86 Locked"), IsSupported("BRIDEZO", nameof(HasPermissionDoor86), OperationType.Property)]
        public event Action DoorLocked86;

        [ProgrammableEvent("Door 86 Opened"), IsSupported("BRIDEZO", nameof(HasPermissionDoor86), OperationType.Property)]
        public event Action DoorOpened86;

        [ProgrammableEvent("Door 86 Closed"), IsSupported("BRIDEZO", nameof(HasPermissionDoor86), OperationType.Property)]
        public event Action DoorClosed86;

        /// <summary>
        /// Every Forced event has exactly the same shape as its neighbours. A door's Forced and
        /// Held Open events are distinct members, so a handler must subscribe to each separately.
        /// </summary>
        [ProgrammableEvent("Door 86 Forced"), IsSupported("BRIDEZO", nameof(HasPermissionDoor86), OperationType.Property)]
        public event Action DoorForced86;

        [ProgrammableEvent("Door 86 Held Open"), IsSupported("BRIDEZO", nameof(HasPermissionDoor86), OperationType.Property)]
        public event Action DoorHeldOpen86;

        [ProgrammableEvent("Door 87 Unlocked"), IsSupported("BRIDEZO", nameof(HasPermissionDoor87), OperationType.Property)]
        public event Action DoorUnlocked87;

        [ProgrammableEvent("Door 87 Locked"), IsSupported("BRIDEZO", nameof(HasPermissionDoor87), OperationType.Property)]
        public event Action DoorLocked87;

        [ProgrammableEvent("Door 87 Opened"), IsSupported("BRIDEZO", nameof(HasPermissionDoor87), OperationType.Property)]
        public event Action DoorOpened87;

        [ProgrammableEvent("Door 87 Closed"), IsSupported("BRIDEZO", nameof(HasPermissionDoor87), OperationType.Property)]
        public event Action DoorClosed87;

        [ProgrammableEvent("Door 87 Forced"), IsSupported("BRIDEZO", nameof(HasPermissionDoor87), OperationType.Property)]
        public event Action DoorForced87;

        /// <summary>
        /// The event holds a reference to each handler's target object. A subscriber that never
        /// unsubscribes is kept alive at least as long as this BRIDEZO instance.
        /// </summary>
        [ProgrammableEvent("Door 87 Held Open"), IsSupported("BRIDEZO", nameof(HasPermissionDoor87), OperationType.Property)]
        public event Action DoorHeldOpen87;

        /// <summary>
        /// The class name in each IsSupported attribute is the literal "BRIDEZO", not
        /// nameof, so renaming the class does not update these 88 references by itself.
        /// </summary>
        [ProgrammableEvent("Door 88 Unlocked"), IsSupported("BRIDEZO", nameof(HasPermissionDoor88), OperationType.Property)]
        public event Action DoorUnlocked88;

        /// <summary>
        /// The summary comment above attaches only to DoorUnlocked88. This event and the rest of
        /// door 88 use the same literal class name in their attributes.
        /// </summary>
        [ProgrammableEvent("Door 88 Locked"), IsSupported("BRIDEZO", nameof(HasPermissionDoor88), OperationType.Property)]
        public event Action DoorLocked88;

        [ProgrammableEvent("Door 88 Opened"), IsSupported("BRIDEZO", nameof(HasPermissionDoor88), OperationType.Property)]
        public event Action DoorOpened88;

        [ProgrammableEvent("Door 88 Closed"), IsSupported("BRIDEZO", nameof(HasPermissionDoor88), OperationType.Property)]
        public event Action DoorClosed88;

        [ProgrammableEvent("Door 88 Forced"), IsSupported("BRIDEZO", nameof(HasPermissionDoor88), OperationType.Property)]
        public event Action DoorForced88;

        [ProgrammableEvent("Door 88 Held Open"), IsSupported("BRIDEZO", nameof(HasPermissionDoor88), OperationType.Property)]
        public event Action DoorHeldOpen88;

        [ProgrammableEvent("Door 89 Unlocked"), IsSupported("BRIDEZO", nameof(HasPermissionDoor89), OperationType.Property)]
        public event Action DoorUnlocked89;

        [ProgrammableEvent("Door 89 Locked"), IsSupported("BRIDEZO", nameof(HasPermissionDoor89), OperationType.Property)]
        public event Action DoorLocked89;

        [ProgrammableEvent("Door 89 Opened"), IsSupported("BRIDEZO", nameof(HasPermissionDoor89), OperationType.Property)]
        public event Action DoorOpened89;

        [ProgrammableEvent("Door 89 Closed"), IsSupported("BRIDEZO", nameof(HasPermissionDoor89), OperationType.Property)]
        public event Action DoorClosed89;

        [ProgrammableEvent("Door 89 Forced"), IsSupported("BRIDEZO", nameof(HasPermissionDoor89), OperationType.Property)]
        public event Action DoorForced89;

        [ProgrammableEvent("Door 89 Held Open"), IsSupported("BRIDEZO", nameof(HasPermissionDoor89), OperationType.Property)]
        public event Action DoorHeldOpen89;

        /// <summary>
        /// Door 90 appears in three spellings below: the label text, the member suffix and
        /// HasPermissionDoor90. When renumbering doors, search for all three so the label, event
        /// and gating property stay matched.
        /// </summary>
        [ProgrammableEvent("Door 90 Unlocked"), IsSupported("BRIDEZO", nameof(HasPermissionDoor90), OperationType.Property)]
        public event Action DoorUnlocked90;

        [ProgrammableEvent("Door 90 Locked"), IsSupported("BRIDEZO", nameof(HasPermissionDoor90), OperationType.Property)]
        public event Action DoorLocked90;

        [ProgrammableEvent("Door 90 Opened"), IsSupported("BRIDEZO", nameof(HasPermissionDoor90), OperationType.Property)]
        public event Action DoorOpened90;

        [ProgrammableEvent("Door 90 Closed"), IsSupported("BRIDEZO", nameof(HasPermissionDoor90), OperationType.Property)]
        public event Action DoorClosed90;

        [ProgrammableEvent("Door 90 Forced"), IsSupported("BRIDEZO", nameof(HasPermissionDoor90), OperationType.Property)]
        public event Action DoorForced90;

        [ProgrammableEvent("Door 90 Held Open"), IsSupported("BRIDEZO", nameof(HasPermissionDoor90), OperationType.Property)]
        public event Action DoorHeldOpen90;

        /// <summary>
        /// Each door's events are independent delegates. Raising Opened does not raise Closed or
        /// any other event, and any pairing of states is up to the code that invokes them.
        /// </summary>
        [ProgrammableEvent("Door 91 Unlocked"), IsSupported("BRIDEZO", nameof(HasPermissionDoor91), OperationType.Property)]
        public event Action DoorUnlocked91;

        [ProgrammableEvent("Door 91 Locked"), IsSupported("BRIDEZO", nameof(HasPermissionDoor91), OperationType.Property)]
        public event Action DoorLocked91;

        [ProgrammableEvent("Door 91 Opened"), IsSupported("BRIDEZO", nameof(HasPermissionDoor91), OperationType.Property)]
        public event Action DoorOpened91;

        [ProgrammableEvent("Door 91 Closed"), IsSupported("BRIDEZO", nameof(HasPermissionDoor91), OperationType.Property)]
        public event Action DoorClosed91;

        [ProgrammableEvent("Door 91 Forced"), IsSupported("BRIDEZO", nameof(HasPermissionDoor91), OperationType.Property)]
        public event Action DoorForced91;

        [ProgrammableEvent("Door 91 Held Open"), IsSupported("BRIDEZO", nameof(HasPermissionDoor91), OperationType.Property)]
        public event Action DoorHeldOpen91;

        [ProgrammableEvent("Door 92 Unlocked"), IsSupported("BRIDEZO", nameof(HasPermissionDoor92), OperationType.Property)]
        public event Action DoorUnlocked92;

        [ProgrammableEvent("Door 92 Locked"), IsSupported("BRIDEZO", nameof(HasPermissionDoor92), OperationType.Property)]
        public event Action DoorLocked92;

        [ProgrammableEvent("Door 92 Opened"), IsSupported("BRIDEZO", nameof(HasPermissionDoor92), OperationType.Property)]
        public event Action DoorOpened92;

        [ProgrammableEvent("Door 92 Closed"), IsSupported("BRIDEZO", nameof(HasPermissionDoor92), OperationType.Property)]
        public event Action DoorClosed92;

        [ProgrammableEvent("Door 92 Forced"), IsSupported("BRIDEZO", nameof(HasPermissionDoor92), OperationType.Property)]
        public event Action DoorForced92;

        [ProgrammableEvent("Door 92 Held Open"), IsSupported("BRIDEZO", nameof(HasPermissionDoor92), OperationType.Property)]
        public event Action DoorHeldOpen92;

        /// <summary>
        /// Subscribers bind by member name, not by declaration position. Reordering these
        /// declarations does not change which handlers run when a given event is raised.
        /// </summary>
        [ProgrammableEvent("Door 93 Unlocked"), IsSupported("BRIDEZO", nameof(HasPermissionDoor93), OperationType.Property)]
        public event Action DoorUnlocked93;

        [ProgrammableEvent("Door 93 Locked"), IsSupported("BRIDEZO", nameof(HasPermissionDoor93), OperationType.Property)]
        public event Action DoorLocked93;

        [ProgrammableEvent("Door 93 Opened"), IsSupported("BRIDEZO", nameof(HasPermissionDoor93), OperationType.Property)]
        public event Action DoorOpened93;

        [ProgrammableEvent("Door 93 Closed"), IsSupported("BRIDEZO", nameof(HasPermissionDoor93), OperationType.Property)]
        public event Action DoorClosed93;

        [ProgrammableEvent("Door 93 Forced"), IsSupported("BRIDEZO", nameof(HasPermissionDoor93), OperationType.Property)]
        public event Action DoorForced93;

        [ProgrammableEvent("Door 93 Held Open"), IsSupported("BRIDEZO", nameof(HasPermissionDoor93), OperationType.Property)]
        public event Action DoorHeldOpen93;

        [ProgrammableEvent("Door 94 Unlocked"), IsSupported("BRIDEZO", nameof(HasPermissionDoor94), OperationType.Property)]
        public event Action DoorUnlocked94;

        [ProgrammableEvent("Door 94 Locked"), IsSupported("BRIDEZO", nameof(HasPermissionDoor94), OperationType.Property)]
        public event Action DoorLocked94;

        [ProgrammableEvent("Door 94 Opened"), IsSupported("BRIDEZO", nameof(HasPermissionDoor94), OperationType.Property)]
        public event Action DoorOpened94;

        [ProgrammableEvent("Door 94 Closed"), IsSupported("BRIDEZO", nameof(HasPermissionDoor94), OperationType.Property)]
        public event Action DoorClosed94;

        [ProgrammableEvent("Door 94 Forced"), IsSupported("BRIDEZO", nameof(HasPermissionDoor94), OperationType.Property)]
        public event Action DoorForced94;

        [ProgrammableEvent("Door 94 Held Open"), IsSupported("BRIDEZO", nameof(HasPermissionDoor94), OperationType.Property)]
        public event Action DoorHeldOpen94;

        /// <summary>
        /// Door 95 is the last door here with all six events. Its events are gated by
        /// HasPermissionDoor95 like the rest of its block.
        /// </summary>
        [ProgrammableEvent("Door 95 Unlocked"), IsSupported("BRIDEZO", nameof(HasPermissionDoor95), OperationType.Property)]
        public event Action DoorUnlocked95;

        [ProgrammableEvent("Door 95 Locked"), IsSupported("BRIDEZO", nameof(HasPermissionDoor95), OperationType.Property)]
        public event Action DoorLocked95;

        [ProgrammableEvent("Door 95 Opened"), IsSupported("BRIDEZO", nameof(HasPermissionDoor95), OperationType.Property)]
        public event Action DoorOpened95;

        [ProgrammableEvent("Door 95 Closed"), IsSupported("BRIDEZO", nameof(HasPermissionDoor95), OperationType.Property)]
        public event Action DoorClosed95;

        [ProgrammableEvent("Door 95 Forced"), IsSupported("BRIDEZO", nameof(HasPermissionDoor95), OperationType.Property)]
        public event Action DoorForced95;

        [ProgrammableEvent("Door 95 Held Open"), IsSupported("BRIDEZO", nameof(HasPermissionDoor95), OperationType.Property)]
        public event Action DoorHeldOpen95;

        /// <summary>
        /// Door 96's events here run from Unlocked to Closed. HasPermissionDoor96 must exist as a
        /// member of BRIDEZO for these nameof arguments to compile.
        /// </summary>
        [ProgrammableEvent("Door 96 Unlocked"), IsSupported("BRIDEZO", nameof(HasPermissionDoor96), OperationType.Property)]
        public event Action DoorUnlocked96;

        [ProgrammableEvent("Door 96 Locked"), IsSupported("BRIDEZO", nameof(HasPermissionDoor96), OperationType.Property)]
        public event Action DoorLocked96;

        [ProgrammableEvent("Door 96 Opened"), IsSupported("BRIDEZO", nameof(HasPermissionDoor96), OperationType.Property)]
        public event Action DoorOpened96;

        /// <summary>
        /// This is the last declaration in the region. New door events placed before the closing
        /// #endregion lines stay grouped with this door range.
        /// </summary>
        [ProgrammableEvent("Door 96 Closed"), IsSupported("BRIDEZO", nameof(HasPermissionDoor96), OperationType.Property)]
        public event Action DoorClosed96;

        #endregion

        #endregion
    }
}
