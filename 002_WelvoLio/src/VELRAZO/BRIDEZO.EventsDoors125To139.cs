/*
 * Declares parameterless notification events for a run of consecutive doors, six per door except
 * the last. Each event carries two attributes. One registers it under a readable label as a
 * programmable event. The other links its availability to a per-door permission property on
 * BRIDEZO, read with a Get operation. The class is partial, so these members join the rest of
 * BRIDEZO and share its instance. Beyond their subscriber lists the events hold no state, and
 * nothing declared here raises them.
 */
namespace VELRAZO
    
{
    using Crestron.RAD.Common.Interfaces;
    using System;
    using Crestron.RAD.Common.Attributes.Programming;
    using WelvoLio;
    using Newtonsoft.Json;
    using System.Net.Http;
    using Lcd.Logging;
    using static LC.Debugger.LCDebugger;   
    using Lcd.Logging.Abstractions;

    public partial class BRIDEZO
    {

        #region Door 125

        #region PrgEvents

        /// <summary>
        /// Field-like event of type Action, so subscribers receive no arguments, and the door and
        /// the transition are known only from which event fires. With no handler attached the
        /// backing delegate is null. Any raise must therefore use DoorUnlocked125?.Invoke() or an
        /// explicit null check, or it throws NullReferenceException.
        /// </summary>
        [ProgrammableEvent("Door 125 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor125", OperationType.Get)]
        public event Action DoorUnlocked125;

        /// <summary>
        /// The IsSupported arguments are plain strings that name the class and the flag property,
        /// so the compiler never checks them. If HasPermissionDoor125 or the class is renamed and
        /// these attributes are not updated, every event for this door points at a name that no
        /// longer exists.
        /// </summary>
        [ProgrammableEvent("Door 125 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor125", OperationType.Get)]
        public event Action DoorLocked125;

        /// <summary>
        /// All six door-125 events read the same flag, so a door's events become available or
        /// unavailable together. No single event, such as Opened, can be offered while its siblings
        /// are withheld, unless it is given its own flag string.
        /// </summary>
        [ProgrammableEvent("Door 125 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor125", OperationType.Get)]
        public event Action DoorOpened125;

        /// <summary>
        /// Opened and Closed are separate events rather than one event carrying a state value. A
        /// subscriber that tracks door position must attach to both and keep the current state
        /// itself.
        /// </summary>
        [ProgrammableEvent("Door 125 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor125", OperationType.Get)]
        public event Action DoorClosed125;

        /// <summary>
        /// The label, member name and flag must all carry the same number, for example "Door 125
        /// Forced", DoorForced125 and HasPermissionDoor125. If they disagree, the label names one
        /// door while the flag that gates it belongs to another.
        /// </summary>
        [ProgrammableEvent("Door 125 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor125", OperationType.Get)]
        public event Action DoorForced125;

        /// <summary>
        /// The label text is free-form and may contain spaces, as in "Held Open". The member name
        /// must be a valid identifier, hence DoorHeldOpen125.
        /// </summary>
        [ProgrammableEvent("Door 125 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor125", OperationType.Get)]
        public event Action DoorHeldOpen125;

        #endregion

        #endregion


        #region Door 126

        #region PrgEvents

        /// <summary>
        /// Door 126 repeats the door-125 pattern with each number raised by one. When adding a
        /// door, copy a whole block and change all three places the number appears in each event.
        /// </summary>
        [ProgrammableEvent("Door 126 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor126", OperationType.Get)]
        public event Action DoorUnlocked126;

        /// <summary>
        /// Because the class is partial, event names must be unique across all its parts. A second
        /// DoorLocked126 declared in any part of BRIDEZO is a compile error.
        /// </summary>
        [ProgrammableEvent("Door 126 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor126", OperationType.Get)]
        public event Action DoorLocked126;

        [ProgrammableEvent("Door 126 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor126", OperationType.Get)]
        public event Action DoorOpened126;

        [ProgrammableEvent("Door 126 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor126", OperationType.Get)]
        public event Action DoorClosed126;

        [ProgrammableEvent("Door 126 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor126", OperationType.Get)]
        public event Action DoorForced126;

        [ProgrammableEvent("Door 126 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor126", OperationType.Get)]
        public event Action DoorHeldOpen126;

        #endregion

        #endregion


        #region Door 127

        #region PrgEvents

        /// <summary>
        /// Every door-127 event passes the identical string HasPermissionDoor127. A typo in only
        /// one of them makes that single event follow a different flag, or a missing one, while its
        /// siblings still behave.
        /// </summary>
        [ProgrammableEvent("Door 127 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor127", OperationType.Get)]
        public event Action DoorUnlocked127;

        [ProgrammableEvent("Door 127 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor127", OperationType.Get)]
        public event Action DoorLocked127;

        [ProgrammableEvent("Door 127 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor127", OperationType.Get)]
        public event Action DoorOpened127;

        [ProgrammableEvent("Door 127 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor127", OperationType.Get)]
        public event Action DoorClosed127;

        [ProgrammableEvent("Door 127 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor127", OperationType.Get)]
        public event Action DoorForced127;

        [ProgrammableEvent("Door 127 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor127", OperationType.Get)]
        public event Action DoorHeldOpen127;

        #endregion

        #endregion


        #region Door 128

        #region PrgEvents

        /// <summary>
        /// Handlers of an Action event run synchronously on the thread that raises it, in the order
        /// they were added. A slow door-128 handler therefore delays the raising call and
        /// everything after it.
        /// </summary>
        [ProgrammableEvent("Door 128 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor128", OperationType.Get)]
        public event Action DoorUnlocked128;

        [ProgrammableEvent("Door 128 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor128", OperationType.Get)]
        public event Action DoorLocked128;

        [ProgrammableEvent("Door 128 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor128", OperationType.Get)]
        public event Action DoorOpened128;

        [ProgrammableEvent("Door 128 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor128", OperationType.Get)]
        public event Action DoorClosed128;

        [ProgrammableEvent("Door 128 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor128", OperationType.Get)]
        public event Action DoorForced128;

        [ProgrammableEvent("Door 128 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor128", OperationType.Get)]
        public event Action DoorHeldOpen128;

        #endregion

        #endregion


        #region Door 129

        #region PrgEvents

        /// <summary>
        /// If one handler of a multicast Action throws, the handlers after it are not called. The
        /// exception propagates to the code that raised the event.
        /// </summary>
        [ProgrammableEvent("Door 129 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor129", OperationType.Get)]
        public event Action DoorUnlocked129;

        [ProgrammableEvent("Door 129 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor129", OperationType.Get)]
        public event Action DoorLocked129;

        [ProgrammableEvent("Door 129 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor129", OperationType.Get)]
        public event Action DoorOpened129;

        [ProgrammableEvent("Door 129 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor129", OperationType.Get)]
        public event Action DoorClosed129;

        [ProgrammableEvent("Door 129 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor129", OperationType.Get)]
        public event Action DoorForced129;

        [ProgrammableEvent("Door 129 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor129", OperationType.Get)]
        public event Action DoorHeldOpen129;

        #endregion

        #endregion


        #region Door 130

        #region PrgEvents

        /// <summary>
        /// Adding the same handler twice stores it twice, so it runs twice per raise. Each -=
        /// removes only one occurrence, so a handler added twice needs two removals.
        /// </summary>
        [ProgrammableEvent("Door 130 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor130", OperationType.Get)]
        public event Action DoorUnlocked130;

        [ProgrammableEvent("Door 130 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor130", OperationType.Get)]
        public event Action DoorLocked130;

        [ProgrammableEvent("Door 130 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor130", OperationType.Get)]
        public event Action DoorOpened130;

        [ProgrammableEvent("Door 130 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor130", OperationType.Get)]
        public event Action DoorClosed130;

        [ProgrammableEvent("Door 130 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor130", OperationType.Get)]
        public event Action DoorForced130;

        [ProgrammableEvent("Door 130 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor130", OperationType.Get)]
        public event Action DoorHeldOpen130;

        #endregion

        #endregion


        #region Door 131

        #region PrgEvents

        /// <summary>
        /// When raising from a background thread, use ?.Invoke or copy the event into a local
        /// first. Either way the delegate is read once, so an unsubscribe between the null check
        /// and the call cannot lead to a null dereference.
        /// </summary>
        [ProgrammableEvent("Door 131 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor131", OperationType.Get)]
        public event Action DoorUnlocked131;

        [ProgrammableEvent("Door 131 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor131", OperationType.Get)]
        public event Action DoorLocked131;

        [ProgrammableEvent("Door 131 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor131", OperationType.Get)]
        public event Action DoorOpened131;

        [ProgrammableEvent("Door 131 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor131", OperationType.Get)]
        public event Action DoorClosed131;

        [ProgrammableEvent("Door 131 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor131", OperationType.Get)]
        public event Action DoorForced131;

        [ProgrammableEvent("Door 131 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor131", OperationType.Get)]
        public event Action DoorHeldOpen131;

        #endregion

        #endregion


        #region Door 132

        #region PrgEvents

        /// <summary>
        /// Door 132's Forced and Held Open events are gated by the same flag as its lock and
        /// position events. No separate permission exists for these two.
        /// </summary>
        [ProgrammableEvent("Door 132 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor132", OperationType.Get)]
        public event Action DoorUnlocked132;

        [ProgrammableEvent("Door 132 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor132", OperationType.Get)]
        public event Action DoorLocked132;

        [ProgrammableEvent("Door 132 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor132", OperationType.Get)]
        public event Action DoorOpened132;

        [ProgrammableEvent("Door 132 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor132", OperationType.Get)]
        public event Action DoorClosed132;

        [ProgrammableEvent("Door 132 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor132", OperationType.Get)]
        public event Action DoorForced132;

        [ProgrammableEvent("Door 132 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor132", OperationType.Get)]
        public event Action DoorHeldOpen132;

        #endregion

        #endregion


        #region Door 133

        #region PrgEvents

        /// <summary>
        /// Every IsSupported here passes OperationType.Get, so each named flag property needs a
        /// readable getter for the availability check to have a value to read.
        /// </summary>
        [ProgrammableEvent("Door 133 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor133", OperationType.Get)]
        public event Action DoorUnlocked133;

        [ProgrammableEvent("Door 133 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor133", OperationType.Get)]
        public event Action DoorLocked133;

        [ProgrammableEvent("Door 133 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor133", OperationType.Get)]
        public event Action DoorOpened133;

        [ProgrammableEvent("Door 133 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor133", OperationType.Get)]
        public event Action DoorClosed133;

        [ProgrammableEvent("Door 133 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor133", OperationType.Get)]
        public event Action DoorForced133;

        [ProgrammableEvent("Door 133 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor133", OperationType.Get)]
        public event Action DoorHeldOpen133;

        #endregion

        #endregion


        #region Door 134

        #region PrgEvents

        /// <summary>
        /// Worked example for door 134: label "Door 134 Held Open", member DoorHeldOpen134, flag
        /// HasPermissionDoor134. The same triple pattern holds for each of this block's six events.
        /// </summary>
        [ProgrammableEvent("Door 134 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor134", OperationType.Get)]
        public event Action DoorUnlocked134;

        [ProgrammableEvent("Door 134 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor134", OperationType.Get)]
        public event Action DoorLocked134;

        [ProgrammableEvent("Door 134 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor134", OperationType.Get)]
        public event Action DoorOpened134;

        [ProgrammableEvent("Door 134 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor134", OperationType.Get)]
        public event Action DoorClosed134;

        [ProgrammableEvent("Door 134 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor134", OperationType.Get)]
        public event Action DoorForced134;

        [ProgrammableEvent("Door 134 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor134", OperationType.Get)]
        public event Action DoorHeldOpen134;

        #endregion

        #endregion

        #region Door 135

        #region PrgEvents

        /// <summary>
        /// Door 135 follows the same six-event layout. Its flag string must match the declared
        /// permission property name exactly, including case, because it is compared as text.
        /// </summary>
        [ProgrammableEvent("Door 135 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor135", OperationType.Get)]
        public event Action DoorUnlocked135;

        [ProgrammableEvent("Door 135 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor135", OperationType.Get)]
        public event Action DoorLocked135;

        [ProgrammableEvent("Door 135 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor135", OperationType.Get)]
        public event Action DoorOpened135;

        [ProgrammableEvent("Door 135 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor135", OperationType.Get)]
        public event Action DoorClosed135;

        [ProgrammableEvent("Door 135 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor135", OperationType.Get)]
        public event Action DoorForced135;

        [ProgrammableEvent("Door 135 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor135", OperationType.Get)]
        public event Action DoorHeldOpen135;

        #endregion

        #endregion

        #region Door 136

        #region PrgEvents

        /// <summary>
        /// Unsubscribing a handler that was never added to a door-136 event is harmless. The
        /// delegate list is left unchanged.
        /// </summary>
        [ProgrammableEvent("Door 136 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor136", OperationType.Get)]
        public event Action DoorUnlocked136;

        [ProgrammableEvent("Door 136 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor136", OperationType.Get)]
        public event Action DoorLocked136;

        [ProgrammableEvent("Door 136 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor136", OperationType.Get)]
        public event Action DoorOpened136;

        [ProgrammableEvent("Door 136 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor136", OperationType.Get)]
        public event Action DoorClosed136;

        [ProgrammableEvent("Door 136 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor136", OperationType.Get)]
        public event Action DoorForced136;

        [ProgrammableEvent("Door 136 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor136", OperationType.Get)]
        public event Action DoorHeldOpen136;

        #endregion

        #endregion


        #region Door 137

        #region PrgEvents

        /// <summary>
        /// Door 137's six events are independent delegates. Raising DoorOpened137 does not invoke
        /// handlers attached to DoorUnlocked137 or any other event.
        /// </summary>
        [ProgrammableEvent("Door 137 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor137", OperationType.Get)]
        public event Action DoorUnlocked137;

        [ProgrammableEvent("Door 137 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor137", OperationType.Get)]
        public event Action DoorLocked137;

        [ProgrammableEvent("Door 137 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor137", OperationType.Get)]
        public event Action DoorOpened137;

        [ProgrammableEvent("Door 137 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor137", OperationType.Get)]
        public event Action DoorClosed137;

        [ProgrammableEvent("Door 137 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor137", OperationType.Get)]
        public event Action DoorForced137;

        [ProgrammableEvent("Door 137 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor137", OperationType.Get)]
        public event Action DoorHeldOpen137;

        #endregion

        #endregion


        #region Door 138

        #region PrgEvents

        /// <summary>
        /// Door 138 is the last door declared with the full set of six events, each gated by
        /// HasPermissionDoor138.
        /// </summary>
        [ProgrammableEvent("Door 138 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor138", OperationType.Get)]
        public event Action DoorUnlocked138;

        [ProgrammableEvent("Door 138 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor138", OperationType.Get)]
        public event Action DoorLocked138;

        [ProgrammableEvent("Door 138 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor138", OperationType.Get)]
        public event Action DoorOpened138;

        [ProgrammableEvent("Door 138 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor138", OperationType.Get)]
        public event Action DoorClosed138;

        [ProgrammableEvent("Door 138 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor138", OperationType.Get)]
        public event Action DoorForced138;

        [ProgrammableEvent("Door 138 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor138", OperationType.Get)]
        public event Action DoorHeldOpen138;

        #endregion

        #endregion


        #region Door 139

        #region PrgEvents

        /// <summary>
        /// Door 139 declares only Unlocked, gated by HasPermissionDoor139 like the others. Granting
        /// that flag exposes this single event: no Locked, Opened, Closed, Forced or Held Open
        /// member exists for this door to subscribe to.
        /// </summary>
        [ProgrammableEvent("Door 139 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor139", OperationType.Get)]
        public event Action DoorUnlocked139;

        #endregion

        #endregion
    }
}
