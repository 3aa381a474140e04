using System;
using WelvoLio;
using Newtonsoft.Json.Linq;
using Crestron.RAD.Common.Interfaces;
using Crestron.RAD.Common.Attributes.Programming;
using System.Net.Security;
using System.Web;
using Newtonsoft.Json;
using System.Linq.Expressions;

namespace VELRAZO
{   
	public partial class BRIDEZO
	{
        #region BOOLEVENTS

        /// <summary>
        /// Door 68 Opened event
        /// </summary>
        [ProgrammableEvent("Door 68 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor68), OperationType.Get)]
        public event Action DoorOpened68;
        /// <summary>
        /// Door 68 Closed event
        /// </summary>
        [ProgrammableEvent("Door 68 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor68), OperationType.Get)]
        public event Action DoorClosed68;
        /// <summary>
        /// Door 68 Forced event
        /// </summary>
        [ProgrammableEvent("Door 68 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor68), OperationType.Get)]
        public event Action DoorForced68;
        /// <summary>
        /// Door 68 Held Open event
        /// </summary>
        [ProgrammableEvent("Door 68 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor68), OperationType.Get)]
        public event Action DoorHeldOpen68;
        /// <summary>
        /// Door 69 Unlocked event
        /// </summary>
        [ProgrammableEvent("Door 69 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor69), OperationType.Get)]
        public event Action DoorUnlocked69;
        /// <summary>
        /// Door 69 Locked event
        /// </summary>
        [ProgrammableEvent("Door 69 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor69), OperationType.Get)]
        public event Action DoorLocked69;
        /// <summary>
        /// Door 69 Opened event
        /// </summary>
        [ProgrammableEvent("Door 69 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor69), OperationType.Get)]
        public event Action DoorOpened69;
        /// <summary>
        /// Door 69 Closed event
        /// </summary>
        [ProgrammableEvent("Door 69 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor69), OperationType.Get)]
        public event Action DoorClosed69;
        /// <summary>
        /// Door 69 Forced event
        /// </summary>
        [ProgrammableEvent("Door 69 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor69), OperationType.Get)]
        public event Action DoorForced69;
        /// <summary>
        /// Door 69 Held Open event
        /// </summary>
        [ProgrammableEvent("Door 69 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor69), OperationType.Get)]
        public event Action DoorHeldOpen69;
        /// <summary>
        /// Door 70 Unlocked event
        /// </summary>
        [ProgrammableEvent("Door 70 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor70), OperationType.Get)]
        public event Action DoorUnlocked70;
        /// <summary>
        /// Door 70 Locked event
        /// </summary>
        [ProgrammableEvent("Door 70 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor70), OperationType.Get)]
        public event Action DoorLocked70;
        /// <summary>
        /// Door 70 Opened event
        /// </summary>
        [ProgrammableEvent("Door 70 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor70), OperationType.Get)]
        public event Action DoorOpened70;
        /// <summary>
        /// Door 70 Closed event
        /// </summary>
        [ProgrammableEvent("Door 70 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor70), OperationType.Get)]
        public event Action DoorClosed70;
        /// <summary>
        /// Door 70 Forced event
        /// </summary>
        [ProgrammableEvent("Door 70 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor70), OperationType.Get)]
        public event Action DoorForced70;
        /// <summary>
        /// Door 70 Held Open event
        /// </summary>
        [ProgrammableEvent("Door 70 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor70), OperationType.Get)]
        public event Action DoorHeldOpen70;
        /// <summary>
        /// Door 71 Unlocked event
        /// </summary>
        [ProgrammableEvent("Door 71 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor71), OperationType.Get)]
        public event Action DoorUnlocked71;
        /// <summary>
        /// Door 71 Locked event
        /// </summary>
        [ProgrammableEvent("Door 71 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor71), OperationType.Get)]
        public event Action DoorLocked71;
        /// <summary>
        /// Door 71 Opened event
        /// </summary>
        [ProgrammableEvent("Door 71 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor71), OperationType.Get)]
        public event Action DoorOpened71;
        /// <summary>
        /// Door 71 Closed event
        /// </summary>
        [ProgrammableEvent("Door 71 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor71), OperationType.Get)]
        public event Action DoorClosed71;
        /// <summary>
        /// Door 71 Forced event
        /// </summary>
        [ProgrammableEvent("Door 71 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor71), OperationType.Get)]
        public event Action DoorForced71;
        /// <summary>
        /// Door 71 Held Open event
        /// </summary>
        [ProgrammableEvent("Door 71 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor71), OperationType.Get)]
        public event Action DoorHeldOpen71;
        /// <summary>
        /// Door 72 Unlocked event
        /// </summary>
        [ProgrammableEvent("Door 72 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor72), OperationType.Get)]
        public event Action DoorUnlocked72;
        /// <summary>
        /// Door 72 Locked event
        /// </summary>
        [ProgrammableEvent("Door 72 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor72), OperationType.Get)]
        public event Action DoorLocked72;
        /// <summary>
        /// Door 72 Opened event
        /// </summary>
        [ProgrammableEvent("Door 72 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor72), OperationType.Get)]
        public event Action DoorOpened72;
        /// <summary>
        /// Door 72 Closed event
        /// </summary>
        [ProgrammableEvent("Door 72 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor72), OperationType.Get)]
        public event Action DoorClosed72;
        /// <summary>
        /// Door 72 Forced event
        /// </summary>
        [ProgrammableEvent("Door 72 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor72), OperationType.Get)]
        public event Action DoorForced72;
        /// <summary>
        /// Door 72 Held Open event
        /// </summary>
        [ProgrammableEvent("Door 72 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor72), OperationType.Get)]
        public event Action DoorHeldOpen72;
        /// <summary>
        /// Door 73 Unlocked event
        /// </summary>
        [ProgrammableEvent("Door 73 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor73), OperationType.Get)]
        public event Action DoorUnlocked73;
        /// <summary>
        /// Door 73 Locked event
        /// </summary>
        [ProgrammableEvent("Door 73 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor73), OperationType.Get)]
        public event Action DoorLocked73;
        /// <summary>
        /// Door 73 Opened event
        /// </summary>
        [ProgrammableEvent("Door 73 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor73), OperationType.Get)]
        public event Action DoorOpened73;
        /// <summary>
        /// Door 73 Closed event
        /// </summary>
        [ProgrammableEvent("Door 73 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor73), OperationType.Get)]
        public event Action DoorClosed73;
        /// <summary>
        /// Door 73 Forced event
        /// </summary>
        [ProgrammableEvent("Door 73 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor73), OperationType.Get)]
        public event Action DoorForced73;
        /// <summary>
        /// Door 73 Held Open event
        /// </summary>
        [ProgrammableEvent("Door 73 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor73), OperationType.Get)]
        public event Action DoorHeldOpen73;
        /// <summary>
        /// Door 74 Unlocked event
        /// </summary>
        [ProgrammableEvent("Door 74 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor74), OperationType.Get)]
        public event Action DoorUnlocked74;
        /// <summary>
        /// Door 74 Locked event
        /// </summary>
        [ProgrammableEvent("Door 74 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor74), OperationType.Get)]
        public event Action DoorLocked74;
        /// <summary>
        /// Door 74 Opened event
        /// </summary>
        [ProgrammableEvent("Door 74 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor74), OperationType.Get)]
        public event Action DoorOpened74;
        /// <summary>
        /// Door 74 Closed event
        /// </summary>
        [ProgrammableEvent("Door 74 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor74), OperationType.Get)]
        public event Action DoorClosed74;
        /// <summary>
        /// Door 74 Forced event
        /// </summary>
        [ProgrammableEvent("Door 74 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor74), OperationType.Get)]
        public event Action DoorForced74;
        /// <summary>
        /// Door 74 Held Open event
        /// </summary>
        [ProgrammableEvent("Door 74 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor74), OperationType.Get)]
        public event Action DoorHeldOpen74;
        /// <summary>
        /// Door 75 Unlocked event
        /// </summary>
        [ProgrammableEvent("Door 75 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor75), OperationType.Get)]
        public event Action DoorUnlocked75;
        /// <summary>
        /// Door 75 Locked event
        /// </summary>
        [ProgrammableEvent("Door 75 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor75), OperationType.Get)]
        public event Action DoorLocked75;
        /// <summary>
        /// Door 75 Opened event
        /// </summary>
        [ProgrammableEvent("Door 75 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor75), OperationType.Get)]
        public event Action DoorOpened75;
        /// <summary>
        /// Door 75 Closed event
        /// </summary>
        [ProgrammableEvent("Door 75 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor75), OperationType.Get)]
        public event Action DoorClosed75;
        /// <summary>
        /// Door 75 Forced event
        /// </summary>
        [ProgrammableEvent("Door 75 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor75), OperationType.Get)]
        public event Action DoorForced75;
        /// <summary>
        /// Door 75 Held Open event
        /// </summary>
        [ProgrammableEvent("Door 75 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor75), OperationType.Get)]
        public event Action DoorHeldOpen75;
        /// <summary>
        /// Door 76 Unlocked event
        /// </summary>
        [ProgrammableEvent("Door 76 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor76), OperationType.Get)]
        public event Action DoorUnlocked76;
        /// <summary>
        /// Door 76 Locked event
        /// </summary>
        [ProgrammableEvent("Door 76 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor76), OperationType.Get)]
        public event Action DoorLocked76;
        /// <summary>
        /// Door 76 Opened event
        /// </summary>
        [ProgrammableEvent("Door 76 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor76), OperationType.Get)]
        public event Action DoorOpened76;
        /// <summary>
        /// Door 76 Closed event
        /// </summary>
        [ProgrammableEvent("Door 76 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor76), OperationType.Get)]
        public event Action DoorClosed76;
        /// <summary>
        /// Door 76 Forced event
        /// </summary>
        [ProgrammableEvent("Door 76 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor76), OperationType.Get)]
        public event Action DoorForced76;
        /// <summary>
        /// Door 76 Held Open event
        /// </summary>
        [ProgrammableEvent("Door 76 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor76), OperationType.Get)]
        public event Action DoorHeldOpen76;
        /// <summary>
        /// Door 77 Unlocked event
        /// </summary>
        [ProgrammableEvent("Door 77 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor77), OperationType.Get)]
        public event Action DoorUnlocked77;
        /// <summary>
        /// Door 77 Locked event
        /// </summary>
        [ProgrammableEvent("Door 77 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor77), OperationType.Get)]
        public event Action DoorLocked77;
        /// <summary>
        /// Door 77 Opened event
        /// </summary>
        [ProgrammableEvent("Door 77 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor77), OperationType.Get)]
        public event Action DoorOpened77;
        /// <summary>
        /// Door 77 Closed event
        /// </summary>
        [ProgrammableEvent("Door 77 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor77), OperationType.Get)]
        public event Action DoorClosed77;
        /// <summary>
        /// Door 77 Forced event
        /// </summary>
        [ProgrammableEvent("Door 77 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor77), OperationType.Get)]
        public event Action DoorForced77;
        /// <summary>
        /// Door 77 Held Open event
        /// </summary>
        [ProgrammableEvent("Door 77 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor77), OperationType.Get)]
        public event Action DoorHeldOpen77;
        /// <summary>
        /// Door 78 Unlocked event
        /// </summary>
        [ProgrammableEvent("Door 78 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor78), OperationType.Get)]
        public event Action DoorUnlocked78;
        /// <summary>
        /// Door 78 Locked event
        /// </summary>
        [ProgrammableEvent("Door 78 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor78), OperationType.Get)]
        public event Action DoorLocked78;
        /// <summary>
        /// Door 78 Opened event
        /// </summary>
        [ProgrammableEvent("Door 78 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor78), OperationType.Get)]
        public event Action DoorOpened78;
        /// <summary>
        /// Door 78 Closed event
        /// </summary>
        [ProgrammableEvent("Door 78 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor78), OperationType.Get)]
        public event Action DoorClosed78;
        /// <summary>
        /// Door 78 Forced event
        /// </summary>
        [ProgrammableEvent("Door 78 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor78), OperationType.Get)]
        public event Action DoorForced78;
        /// <summary>
        /// Door 78 Held Open event
        /// </summary>
        [ProgrammableEvent("Door 78 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor78), OperationType.Get)]
        public event Action DoorHeldOpen78;
        /// <summary>
        /// Door 79 Unlocked event
        /// </summary>
        [ProgrammableEvent("Door 79 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor79), OperationType.Get)]
        public event Action DoorUnlocked79;
        /// <summary>
        /// Door 79 Locked event
        /// </summary>
        [ProgrammableEvent("Door 79 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor79), OperationType.Get)]
        public event Action DoorLocked79;
        /// <summary>
        /// Door 79 Opened event
        /// </summary>
        [ProgrammableEvent("Door 79 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor79), OperationType.Get)]
        public event Action DoorOpened79;
        /// <summary>
        /// Door 79 Closed event
        /// </summary>
        [ProgrammableEvent("Door 79 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor79), OperationType.Get)]
        public event Action DoorClosed79;
        /// <summary>
        /// Door 79 Forced event
        /// </summary>
        [ProgrammableEvent("Door 79 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor79), OperationType.Get)]
        public event Action DoorForced79;
        /// <summary>
        /// Door 79 Held Open event
        /// </summary>
        [ProgrammableEvent("Door 79 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor79), OperationType.Get)]
        public event Action DoorHeldOpen79;
        /// <summary>
        /// Door 80 Unlocked event
        /// </summary>
        [ProgrammableEvent("Door 80 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor80), OperationType.Get)]
        public event Action DoorUnlocked80;
        /// <summary>
        /// Door 80 Locked event
        /// </summary>
        [ProgrammableEvent("Door 80 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor80), OperationType.Get)]
        public event Action DoorLocked80;
        /// <summary>
        /// Door 80 Opened event
        /// </summary>
        [ProgrammableEvent("Door 80 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor80), OperationType.Get)]
        public event Action DoorOpened80;
        /// <summary>
        /// Door 80 Closed event
        /// </summary>
        [ProgrammableEvent("Door 80 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor80), OperationType.Get)]
        public event Action DoorClosed80;
        /// <summary>
        /// Door 80 Forced event
        /// </summary>
        [ProgrammableEvent("Door 80 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor80), OperationType.Get)]
        public event Action DoorForced80;
        /// <summary>
        /// Door 80 Held Open event
        /// </summary>
        [ProgrammableEvent("Door 80 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor80), OperationType.Get)]
        public event Action DoorHeldOpen80;
        /// <summary>
        /// Door 81 Unlocked event
        /// </summary>
        [ProgrammableEvent("Door 81 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor81), OperationType.Get)]
        public event Action DoorUnlocked81;
        /// <summary>
        /// Door 81 Locked event
        /// </summary>
        [ProgrammableEvent("Door 81 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor81), OperationType.Get)]
        public event Action DoorLocked81;
        /// <summary>
        /// Door 81 Opened event
        /// </summary>
        [ProgrammableEvent("Door 81 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor81), OperationType.Get)]
        public event Action DoorOpened81;
        /// <summary>
        /// Door 81 Closed event
        /// </summary>
        [ProgrammableEvent("Door 81 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor81), OperationType.Get)]
        public event Action DoorClosed81;
        /// <summary>
        /// Door 81 Forced event
        /// </summary>
        [ProgrammableEvent("Door 81 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor81), OperationType.Get)]
        public event Action DoorForced81;
        /// <summary>
        /// Door 81 Held Open event
        /// </summary>
        [ProgrammableEvent("Door 81 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor81), OperationType.Get)]
        public event Action DoorHeldOpen81;
        /// <summary>
        /// Door 82 Unlocked event
        /// </summary>
        [ProgrammableEvent("Door 82 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor82), OperationType.Get)]
        public event Action DoorUnlocked82;
        /// <summary>
        /// Door 82 Locked event
        /// </summary>
        [ProgrammableEvent("Door 82 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor82), OperationType.Get)]
        public event Action DoorLocked82;
        /// <summary>
        /// Door 82 Opened event
        /// </summary>
        [ProgrammableEvent("Door 82 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor82), OperationType.Get)]
        public event Action DoorOpened82;
        #endregion
    }
}
