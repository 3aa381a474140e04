/*
 * Declares the parameterless events through which BRIDEZO reports lock, unlock, open, close,
 * forced and held-open states for doors 54 to 68. Every event carries a ProgrammableEvent display
 * label for the Crestron RAD programming layer. It also carries an IsSupported attribute that
 * names a per-door HasPermissionDoor key with OperationType.Read, so all events of one door share
 * one key. Nothing here raises an event. Raising has to happen inside BRIDEZO, and a subscriber
 * learns the door and state only from which event fired.
 */
using System;
using Crestron.RAD.Common.Enums;
using Crestron.RAD.Common.Interfaces;
using Crestron.RAD.Common.Transports;
using Crestron.RAD.Common.Attributes.Programming;
using Lcd.Logging;
using LC.Debugger;

namespace VELRAZO
{
    using System;
    using Crestron.RAD.Common.Interfaces;
    using Crestron.RAD.Common.Attributes.Programming;
    using WelvoLio;
    using System.Security.Policy;

    public partial class BRIDEZO
    {
        // 54 Events
        [ProgrammableEvent("Door 54 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor54", OperationType.Read)]
        public event Action DoorLocked54;
        /// <summary>
        /// Action takes no arguments, so the door number exists only in the member name. One
        /// handler attached to both DoorOpened54 and another door's Opened event cannot tell at
        /// runtime which door fired, unless it is given a separate handler for each event.
        /// </summary>
        [ProgrammableEvent("Door 54 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor54", OperationType.Read)]
        public event Action DoorOpened54;
        /// <summary>
        /// BRIDEZO is partial, so member names must be unique across all of its parts. The numeric
        /// suffix is the only thing keeping DoorClosed54 apart from DoorClosed55 and the later
        /// doors.
        /// </summary>
        [ProgrammableEvent("Door 54 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor54", OperationType.Read)]
        public event Action DoorClosed54;
        /// <summary>
        /// These are field-like events, so they can only be raised from inside BRIDEZO, including
        /// its other partial files. The backing delegate is null until a handler subscribes, so
        /// raise it with ?.Invoke.
        /// </summary>
        [ProgrammableEvent("Door 54 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor54", OperationType.Read)]
        public event Action DoorForced54;
        /// <summary>
        /// Attribute arguments are plain strings that the compiler does not check. The label "Door
        /// 54 Held Open" and the key "HasPermissionDoor54" must be kept in step with the suffix 54
        /// by hand, and a copy-paste slip in either one still compiles.
        /// </summary>
        [ProgrammableEvent("Door 54 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor54", OperationType.Read)]
        public event Action DoorHeldOpen54;

        //55 Events
        [ProgrammableEvent("Door 55 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor55", OperationType.Read)]
        public event Action DoorUnlocked55;
        /// <summary>
        /// Adding the same handler twice makes it run twice on every raise, and removing it once
        /// leaves one copy attached. Subscribers should pair each += with exactly one -=.
        /// </summary>
        [ProgrammableEvent("Door 55 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor55", OperationType.Read)]
        public event Action DoorLocked55;
        /// <summary>
        /// Handlers of a multicast event run in subscription order on the thread that raises it. If
        /// one handler throws, the later handlers for DoorOpened55 do not run, and the exception
        /// goes back to the code that raised the event.
        /// </summary>
        [ProgrammableEvent("Door 55 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor55", OperationType.Read)]
        public event Action DoorOpened55;
        /// <summary>
        /// Door 55 uses the same key, HasPermissionDoor55 with OperationType.Read, on all of its
        /// events. The support check is therefore tied to one name per door, not one name per
        /// state.
        /// </summary>
        [ProgrammableEvent("Door 55 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor55", OperationType.Read)]
        public event Action DoorClosed55;
        /// <summary>
        /// Forced and Held Open are separate events from Opened and Closed, and nothing here raises
        /// one from another. A listener that must react to every way this door can end up open has
        /// to attach to each of those events itself.
        /// </summary>
        [ProgrammableEvent("Door 55 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor55", OperationType.Read)]
        public event Action DoorForced55;
        /// <summary>
        /// A listener stays reachable from this BRIDEZO instance for as long as its handler is
        /// attached. A short-lived listener should detach before it is dropped, or it is kept alive
        /// and still called.
        /// </summary>
        [ProgrammableEvent("Door 55 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor55", OperationType.Read)]
        public event Action DoorHeldOpen55;

        // 56 Events
        [ProgrammableEvent("Door 56 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor56", OperationType.Read)]
        public event Action DoorUnlocked56;
        [ProgrammableEvent("Door 56 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor56", OperationType.Read)]
        public event Action DoorLocked56;
        /// <summary>
        /// The names follow Door{State}{N} and the labels follow "Door N State". For door 56,
        /// DoorOpened56 pairs with "Door 56 Opened" and HasPermissionDoor56, so a search on any one
        /// of the three finds the others.
        /// </summary>
        [ProgrammableEvent("Door 56 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor56", OperationType.Read)]
        public event Action DoorOpened56;
        [ProgrammableEvent("Door 56 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor56", OperationType.Read)]
        public event Action DoorClosed56;
        [ProgrammableEvent("Door 56 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor56", OperationType.Read)]
        public event Action DoorForced56;
        /// <summary>
        /// Code outside BRIDEZO can only add or remove handlers. It cannot assign the event, clear
        /// other subscribers or invoke it, so a listener on DoorHeldOpen56 cannot be knocked off by
        /// another listener.
        /// </summary>
        [ProgrammableEvent("Door 56 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor56", OperationType.Read)]
        public event Action DoorHeldOpen56;

        // 57 Events
        [ProgrammableEvent("Door 57 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor57", OperationType.Read)]
        public event Action DoorUnlocked57;
        [ProgrammableEvent("Door 57 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor57", OperationType.Read)]
        public event Action DoorLocked57;
        /// <summary>
        /// The OperationType.Read marking matches what these members do: they only send
        /// notifications outward. Nothing in this part accepts a command for door 57.
        /// </summary>
        [ProgrammableEvent("Door 57 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor57", OperationType.Read)]
        public event Action DoorOpened57;
        [ProgrammableEvent("Door 57 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor57", OperationType.Read)]
        public event Action DoorClosed57;
        [ProgrammableEvent("Door 57 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor57", OperationType.Read)]
        public event Action DoorForced57;
        /// <summary>
        /// Renaming an event field breaks, at compile time, any code that subscribes to it by name.
        /// Editing only the ProgrammableEvent label leaves C# subscribers untouched but changes the
        /// text the programming layer shows.
        /// </summary>
        [ProgrammableEvent("Door 57 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor57", OperationType.Read)]
        public event Action DoorHeldOpen57;

        // 58 Events
        [ProgrammableEvent("Door 58 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor58", OperationType.Read)]
        public event Action DoorUnlocked58;
        [ProgrammableEvent("Door 58 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor58", OperationType.Read)]
        public event Action DoorLocked58;
        [ProgrammableEvent("Door 58 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor58", OperationType.Read)]
        public event Action DoorOpened58;
        /// <summary>
        /// The door group comments, such as "58 Events", are only a visual aid. What actually ties
        /// DoorClosed58 to door 58 is the suffix, the label and the key, and all three must agree.
        /// </summary>
        [ProgrammableEvent("Door 58 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor58", OperationType.Read)]
        public event Action DoorClosed58;
        [ProgrammableEvent("Door 58 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor58", OperationType.Read)]
        public event Action DoorForced58;
        [ProgrammableEvent("Door 58 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor58", OperationType.Read)]
        public event Action DoorHeldOpen58;

        // 59 Events
        [ProgrammableEvent("Door 59 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor59", OperationType.Read)]
        public event Action DoorUnlocked59;
        [ProgrammableEvent("Door 59 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor59", OperationType.Read)]
        public event Action DoorLocked59;
        [ProgrammableEvent("Door 59 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor59", OperationType.Read)]
        public event Action DoorOpened59;
        [ProgrammableEvent("Door 59 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor59", OperationType.Read)]
        public event Action DoorClosed59;
        /// <summary>
        /// To add a door, copy a full group and change the number in all three places on every
        /// event. For door 59 that is DoorForced59, "Door 59 Forced" and "HasPermissionDoor59",
        /// each of which must change.
        /// </summary>
        [ProgrammableEvent("Door 59 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor59", OperationType.Read)]
        public event Action DoorForced59;
        [ProgrammableEvent("Door 59 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor59", OperationType.Read)]
        public event Action DoorHeldOpen59;

        // 60 Events
        [ProgrammableEvent("Door 60 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor60", OperationType.Read)]
        public event Action DoorUnlocked60;
        [ProgrammableEvent("Door 60 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor60", OperationType.Read)]
        public event Action DoorLocked60;
        [ProgrammableEvent("Door 60 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor60", OperationType.Read)]
        public event Action DoorOpened60;
        [ProgrammableEvent("Door 60 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor60", OperationType.Read)]
        public event Action DoorClosed60;
        [ProgrammableEvent("Door 60 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor60", OperationType.Read)]
        public event Action DoorForced60;
        /// <summary>
        /// The delegate type is Action, not EventHandler, so handlers get no sender and no event
        /// arguments. Any extra detail about a held-open condition on door 60 would have to be read
        /// from other BRIDEZO state after the event fires.
        /// </summary>
        [ProgrammableEvent("Door 60 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor60", OperationType.Read)]
        public event Action DoorHeldOpen60;

        // 61 Events
        [ProgrammableEvent("Door 61 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor61", OperationType.Read)]
        public event Action DoorUnlocked61;
        [ProgrammableEvent("Door 61 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor61", OperationType.Read)]
        public event Action DoorLocked61;
        [ProgrammableEvent("Door 61 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor61", OperationType.Read)]
        public event Action DoorOpened61;
        [ProgrammableEvent("Door 61 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor61", OperationType.Read)]
        public event Action DoorClosed61;
        [ProgrammableEvent("Door 61 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor61", OperationType.Read)]
        public event Action DoorForced61;
        /// <summary>
        /// Each event is an instance member, so subscribing to DoorHeldOpen61 on one BRIDEZO object
        /// receives nothing from another instance, even one that controls a door with the same
        /// number.
        /// </summary>
        [ProgrammableEvent("Door 61 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor61", OperationType.Read)]
        public event Action DoorHeldOpen61;

        // 62 Events
        [ProgrammableEvent("Door 62 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor62", OperationType.Read)]
        public event Action DoorUnlocked62;
        [ProgrammableEvent("Door 62 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor62", OperationType.Read)]
        public event Action DoorLocked62;
        [ProgrammableEvent("Door 62 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor62", OperationType.Read)]
        public event Action DoorOpened62;
        [ProgrammableEvent("Door 62 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor62", OperationType.Read)]
        public event Action DoorClosed62;
        [ProgrammableEvent("Door 62 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor62", OperationType.Read)]
        public event Action DoorForced62;
        /// <summary>
        /// Handlers run synchronously inside the raising call. A slow subscriber to DoorHeldOpen62
        /// delays the code that raised it, and also delays any later events that code would raise.
        /// </summary>
        [ProgrammableEvent("Door 62 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor62", OperationType.Read)]
        public event Action DoorHeldOpen62;

        // 63 Events
        [ProgrammableEvent("Door 63 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor63", OperationType.Read)]
        public event Action DoorUnlocked63;
        [ProgrammableEvent("Door 63 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor63", OperationType.Read)]
        public event Action DoorLocked63;
        [ProgrammableEvent("Door 63 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor63", OperationType.Read)]
        public event Action DoorOpened63;
        [ProgrammableEvent("Door 63 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor63", OperationType.Read)]
        public event Action DoorClosed63;
        [ProgrammableEvent("Door 63 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor63", OperationType.Read)]
        public event Action DoorForced63;
        [ProgrammableEvent("Door 63 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor63", OperationType.Read)]
        public event Action DoorHeldOpen63;

        // 64 Events
        [ProgrammableEvent("Door 64 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor64", OperationType.Read)]
        public event Action DoorUnlocked64;
        /// <summary>
        /// All events of door 64 share the HasPermissionDoor64 key. Moving one of them to a
        /// different key would split that state's support check away from the rest of the group.
        /// </summary>
        [ProgrammableEvent("Door 64 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor64", OperationType.Read)]
        public event Action DoorLocked64;
        [ProgrammableEvent("Door 64 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor64", OperationType.Read)]
        public event Action DoorOpened64;
        [ProgrammableEvent("Door 64 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor64", OperationType.Read)]
        public event Action DoorClosed64;
        [ProgrammableEvent("Door 64 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor64", OperationType.Read)]
        public event Action DoorForced64;
        [ProgrammableEvent("Door 64 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor64", OperationType.Read)]
        public event Action DoorHeldOpen64;

        // 65 Events
        [ProgrammableEvent("Door 65 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor65", OperationType.Read)]
        public event Action DoorUnlocked65;
        [ProgrammableEvent("Door 65 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor65", OperationType.Read)]
        public event Action DoorLocked65;
        [ProgrammableEvent("Door 65 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor65", OperationType.Read)]
        public event Action DoorOpened65;
        [ProgrammableEvent("Door 65 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor65", OperationType.Read)]
        public event Action DoorClosed65;
        [ProgrammableEvent("Door 65 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor65", OperationType.Read)]
        public event Action DoorForced65;
        /// <summary>
        /// The order of declaration inside a group has no effect at runtime. Unlocked, Locked,
        /// Opened, Closed, Forced and Held Open are independent delegates with separate subscriber
        /// lists for door 65.
        /// </summary>
        [ProgrammableEvent("Door 65 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor65", OperationType.Read)]
        public event Action DoorHeldOpen65;

        // 66 Events
        [ProgrammableEvent("Door 66 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor66", OperationType.Read)]
        public event Action DoorUnlocked66;
        [ProgrammableEvent("Door 66 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor66", OperationType.Read)]
        public event Action DoorLocked66;
        [ProgrammableEvent("Door 66 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor66", OperationType.Read)]
        public event Action DoorOpened66;
        [ProgrammableEvent("Door 66 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor66", OperationType.Read)]
        public event Action DoorClosed66;
        [ProgrammableEvent("Door 66 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor66", OperationType.Read)]
        public event Action DoorForced66;
        /// <summary>
        /// Attaching a handler does not replay earlier state. A listener that subscribes to
        /// DoorHeldOpen66 after the door was already held open hears nothing until the event is
        /// raised again.
        /// </summary>
        [ProgrammableEvent("Door 66 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor66", OperationType.Read)]
        public event Action DoorHeldOpen66;

        // 67 Events
        [ProgrammableEvent("Door 67 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor67", OperationType.Read)]
        public event Action DoorUnlocked67;
        [ProgrammableEvent("Door 67 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor67", OperationType.Read)]
        public event Action DoorLocked67;
        [ProgrammableEvent("Door 67 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor67", OperationType.Read)]
        public event Action DoorOpened67;
        [ProgrammableEvent("Door 67 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor67", OperationType.Read)]
        public event Action DoorClosed67;
        [ProgrammableEvent("Door 67 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor67", OperationType.Read)]
        public event Action DoorForced67;
        /// <summary>
        /// Door 67's events are kept apart from door 66's only by the suffix digit, the label text
        /// and the key. A one-character slip in any of these silently aliases a trigger or a key
        /// between neighbouring doors.
        /// </summary>
        [ProgrammableEvent("Door 67 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor67", OperationType.Read)]
        public event Action DoorHeldOpen67;

        // 68 Events
        [ProgrammableEvent("Door 68 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor68", OperationType.Read)]
        public event Action DoorUnlocked68;
        /// <summary>
        /// DoorLocked68 is the last declaration in this part. Its label and key follow the same
        /// door-68 pattern as DoorUnlocked68 above, so a search for "HasPermissionDoor68" finds
        /// both.
        /// </summary>
        [ProgrammableEvent("Door 68 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor68", OperationType.Read)]
        public event Action DoorLocked68;
    }
}
