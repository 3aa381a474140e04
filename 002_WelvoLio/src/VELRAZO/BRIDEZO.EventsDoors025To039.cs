/*
 * Declares, within the BRIDEZO class, parameterless Action events that report door state changes
 * for doors 25 to 39. Each event carries a ProgrammableEvent label for the Crestron RAD framework
 * and an IsSupported attribute naming the HasPermissionDoor member for the same door. Doors 26
 * through 39 each get six events in a fixed order: Unlocked, Locked, Opened, Closed, Forced and
 * Held Open. Door 25 contributes only its Held Open event here. The declarations hold no logic,
 * and each field-like event stays null until a handler subscribes.
 */
using System;
using Newtonsoft.Json;

using Crestron.SimplSharp;                          				// For Basic SIMPL# Classes
using Crestron.SimplSharp.CrestronIO;


using Crestron.RAD.Common.BasicDriver;
using Crestron.RAD.Common.Enums;
using Crestron.RAD.Common.Transports;
using Crestron.RAD.Common;
using Crestron.RAD.Common.Interfaces;
using Crestron.RAD.Common.Attributes.Programming;

using System.Net.Http;

namespace VELRAZO
{
  public partial class BRIDEZO
  {
        /// <summary>
        /// The ProgrammableEvent string is the readable label, and DoorHeldOpen25 is the name code
        /// uses. The door number appears in the label, the member suffix and the HasPermissionDoor
        /// target, and nothing checks that these three agree.
        /// </summary>
        [ProgrammableEvent("Door 25 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor25))]
        public event Action DoorHeldOpen25;

        /// <summary>
        /// IsSupported receives the class and member names through nameof. Renaming
        /// HasPermissionDoor26 or BRIDEZO without updating this reference therefore fails at
        /// compile time instead of leaving a stale string.
        /// </summary>
        [ProgrammableEvent("Door 26 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor26))]
        public event Action DoorUnlocked26;

        /// <summary>
        /// Because the event type is Action, subscribers receive no arguments. A handler for
        /// DoorLocked26 learns only that the event fired, with no timestamp or other detail
        /// attached.
        /// </summary>
        [ProgrammableEvent("Door 26 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor26))]
        public event Action DoorLocked26;

        /// <summary>
        /// A field-like event is null until something subscribes. Raising DoorOpened26 directly
        /// with no handlers attached throws NullReferenceException, and the null-conditional form
        /// DoorOpened26?.Invoke() avoids that.
        /// </summary>
        [ProgrammableEvent("Door 26 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor26))]
        public event Action DoorOpened26;

        /// <summary>
        /// Raising a multicast Action runs its handlers synchronously, in subscription order, on
        /// the raising thread. An exception thrown by one handler stops the handlers after it from
        /// running.
        /// </summary>
        [ProgrammableEvent("Door 26 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor26))]
        public event Action DoorClosed26;

        /// <summary>
        /// All six events for door 26 name the same IsSupported target. Whatever
        /// HasPermissionDoor26 decides therefore applies to the whole group at once.
        /// </summary>
        [ProgrammableEvent("Door 26 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor26))]
        public event Action DoorForced26;

        /// <summary>
        /// Held Open closes the door 26 group. Each later group keeps the same six kinds in the
        /// same order, so the label list reads uniformly door by door.
        /// </summary>
        [ProgrammableEvent("Door 26 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor26))]
        public event Action DoorHeldOpen26;

        /// <summary>
        /// Door 27 starts a new group of six. For example, its Forced event pairs the label "Door
        /// 27 Forced", the member DoorForced27 and the gate HasPermissionDoor27, all carrying 27.
        /// </summary>
        [ProgrammableEvent("Door 27 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor27))]
        public event Action DoorUnlocked27;

        [ProgrammableEvent("Door 27 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor27))]
        public event Action DoorLocked27;

        [ProgrammableEvent("Door 27 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor27))]
        public event Action DoorOpened27;

        [ProgrammableEvent("Door 27 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor27))]
        public event Action DoorClosed27;

        [ProgrammableEvent("Door 27 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor27))]
        public event Action DoorForced27;

        [ProgrammableEvent("Door 27 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor27))]
        public event Action DoorHeldOpen27;

        /// <summary>
        /// When copying a group for another door, change all three places together. A label reading
        /// "Door 28" with a nameof target of HasPermissionDoor29 still compiles and gates the event
        /// on the wrong door.
        /// </summary>
        [ProgrammableEvent("Door 28 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor28))]
        public event Action DoorUnlocked28;

        [ProgrammableEvent("Door 28 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor28))]
        public event Action DoorLocked28;

        [ProgrammableEvent("Door 28 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor28))]
        public event Action DoorOpened28;

        [ProgrammableEvent("Door 28 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor28))]
        public event Action DoorClosed28;

        [ProgrammableEvent("Door 28 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor28))]
        public event Action DoorForced28;

        [ProgrammableEvent("Door 28 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor28))]
        public event Action DoorHeldOpen28;

        /// <summary>
        /// Subscribing uses += and removing uses -=. A handler added twice runs twice per raise,
        /// and one -= removes only one of those copies.
        /// </summary>
        [ProgrammableEvent("Door 29 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor29))]
        public event Action DoorUnlocked29;

        [ProgrammableEvent("Door 29 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor29))]
        public event Action DoorLocked29;

        [ProgrammableEvent("Door 29 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor29))]
        public event Action DoorOpened29;

        [ProgrammableEvent("Door 29 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor29))]
        public event Action DoorClosed29;

        [ProgrammableEvent("Door 29 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor29))]
        public event Action DoorForced29;

        [ProgrammableEvent("Door 29 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor29))]
        public event Action DoorHeldOpen29;

        /// <summary>
        /// Adding and removing handlers on a field-like event is atomic in C#. Subscriptions made
        /// from different threads at the same moment do not overwrite each other.
        /// </summary>
        [ProgrammableEvent("Door 30 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor30))]
        public event Action DoorUnlocked30;

        [ProgrammableEvent("Door 30 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor30))]
        public event Action DoorLocked30;

        [ProgrammableEvent("Door 30 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor30))]
        public event Action DoorOpened30;

        [ProgrammableEvent("Door 30 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor30))]
        public event Action DoorClosed30;

        [ProgrammableEvent("Door 30 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor30))]
        public event Action DoorForced30;

        [ProgrammableEvent("Door 30 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor30))]
        public event Action DoorHeldOpen30;

        /// <summary>
        /// A handler that is never removed keeps its target object reachable for as long as this
        /// BRIDEZO instance is reachable.
        /// </summary>
        [ProgrammableEvent("Door 31 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor31))]
        public event Action DoorUnlocked31;

        [ProgrammableEvent("Door 31 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor31))]
        public event Action DoorLocked31;

        [ProgrammableEvent("Door 31 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor31))]
        public event Action DoorOpened31;

        [ProgrammableEvent("Door 31 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor31))]
        public event Action DoorClosed31;

        [ProgrammableEvent("Door 31 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor31))]
        public event Action DoorForced31;

        [ProgrammableEvent("Door 31 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor31))]
        public event Action DoorHeldOpen31;

        /// <summary>
        /// Counting the declarations here: doors 26 through 39 are 14 groups of six, which makes 84
        /// events. Door 25's Held Open brings the total to 85.
        /// </summary>
        [ProgrammableEvent("Door 32 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor32))]
        public event Action DoorUnlocked32;

        [ProgrammableEvent("Door 32 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor32))]
        public event Action DoorLocked32;

        [ProgrammableEvent("Door 32 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor32))]
        public event Action DoorOpened32;

        [ProgrammableEvent("Door 32 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor32))]
        public event Action DoorClosed32;

        [ProgrammableEvent("Door 32 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor32))]
        public event Action DoorForced32;

        [ProgrammableEvent("Door 32 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor32))]
        public event Action DoorHeldOpen32;

        /// <summary>
        /// Labels put the number after the word Door ("Door 33 Unlocked"), while member names put
        /// the state first and the number last (DoorUnlocked33). A text search by door therefore
        /// needs both forms.
        /// </summary>
        [ProgrammableEvent("Door 33 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor33))]
        public event Action DoorUnlocked33;

        [ProgrammableEvent("Door 33 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor33))]
        public event Action DoorLocked33;

        [ProgrammableEvent("Door 33 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor33))]
        public event Action DoorOpened33;

        [ProgrammableEvent("Door 33 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor33))]
        public event Action DoorClosed33;

        [ProgrammableEvent("Door 33 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor33))]
        public event Action DoorForced33;

        [ProgrammableEvent("Door 33 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor33))]
        public event Action DoorHeldOpen33;

        /// <summary>
        /// The Forced and Held Open events use the same attribute pair as the four plain state
        /// events. No extra gating distinguishes them within door 34's group.
        /// </summary>
        [ProgrammableEvent("Door 34 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor34))]
        public event Action DoorUnlocked34;

        [ProgrammableEvent("Door 34 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor34))]
        public event Action DoorLocked34;

        [ProgrammableEvent("Door 34 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor34))]
        public event Action DoorOpened34;

        [ProgrammableEvent("Door 34 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor34))]
        public event Action DoorClosed34;

        [ProgrammableEvent("Door 34 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor34))]
        public event Action DoorForced34;

        [ProgrammableEvent("Door 34 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor34))]
        public event Action DoorHeldOpen34;

        /// <summary>
        /// Each event is public, so any code holding a BRIDEZO reference can subscribe. Only code
        /// inside the class can raise the event or assign to it.
        /// </summary>
        [ProgrammableEvent("Door 35 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor35))]
        public event Action DoorUnlocked35;

        [ProgrammableEvent("Door 35 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor35))]
        public event Action DoorLocked35;

        [ProgrammableEvent("Door 35 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor35))]
        public event Action DoorOpened35;

        [ProgrammableEvent("Door 35 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor35))]
        public event Action DoorClosed35;

        [ProgrammableEvent("Door 35 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor35))]
        public event Action DoorForced35;

        [ProgrammableEvent("Door 35 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor35))]
        public event Action DoorHeldOpen35;

        /// <summary>
        /// Inside the class, assigning DoorUnlocked36 = null drops every subscriber at once.
        /// Outside it, only += and -= are allowed.
        /// </summary>
        [ProgrammableEvent("Door 36 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor36))]
        public event Action DoorUnlocked36;

        [ProgrammableEvent("Door 36 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor36))]
        public event Action DoorLocked36;

        [ProgrammableEvent("Door 36 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor36))]
        public event Action DoorOpened36;

        [ProgrammableEvent("Door 36 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor36))]
        public event Action DoorClosed36;

        [ProgrammableEvent("Door 36 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor36))]
        public event Action DoorForced36;

        [ProgrammableEvent("Door 36 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor36))]
        public event Action DoorHeldOpen36;

        /// <summary>
        /// Door 37 follows the same layout. For example, "Door 37 Locked" maps to DoorLocked37 and
        /// is gated by HasPermissionDoor37.
        /// </summary>
        [ProgrammableEvent("Door 37 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor37))]
        public event Action DoorUnlocked37;

        [ProgrammableEvent("Door 37 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor37))]
        public event Action DoorLocked37;

        [ProgrammableEvent("Door 37 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor37))]
        public event Action DoorOpened37;

        [ProgrammableEvent("Door 37 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor37))]
        public event Action DoorClosed37;

        [ProgrammableEvent("Door 37 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor37))]
        public event Action DoorForced37;

        [ProgrammableEvent("Door 37 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor37))]
        public event Action DoorHeldOpen37;

        /// <summary>
        /// Door 38's group repeats the six kinds in the same order. Each of its six events names
        /// HasPermissionDoor38 as its IsSupported target.
        /// </summary>
        [ProgrammableEvent("Door 38 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor38))]
        public event Action DoorUnlocked38;

        [ProgrammableEvent("Door 38 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor38))]
        public event Action DoorLocked38;

        [ProgrammableEvent("Door 38 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor38))]
        public event Action DoorOpened38;

        [ProgrammableEvent("Door 38 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor38))]
        public event Action DoorClosed38;

        [ProgrammableEvent("Door 38 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor38))]
        public event Action DoorForced38;

        [ProgrammableEvent("Door 38 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor38))]
        public event Action DoorHeldOpen38;

        /// <summary>
        /// Door 39 is the highest door declared here. Its six events still reference a
        /// HasPermissionDoor39 member, which must exist for nameof to compile.
        /// </summary>
        [ProgrammableEvent("Door 39 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor39))]
        public event Action DoorUnlocked39;

        [ProgrammableEvent("Door 39 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor39))]
        public event Action DoorLocked39;

        [ProgrammableEvent("Door 39 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor39))]
        public event Action DoorOpened39;

        [ProgrammableEvent("Door 39 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor39))]
        public event Action DoorClosed39;

        [ProgrammableEvent("Door 39 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor39))]
        public event Action DoorForced39;

        /// <summary>
        /// DoorHeldOpen39 is the last event declared here. A group for door 40 would need its own
        /// HasPermissionDoor40 member before nameof could compile.
        /// </summary>
        [ProgrammableEvent("Door 39 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor39))]
        public event Action DoorHeldOpen39;
    }
}
