using System;
using Crestron.RAD.Common.Interfaces;
using Crestron.RAD.Common.Attributes.Programming;
using Newtonsoft.Json;
using System.Reflection.Emit;

namespace VELRAZO
{
    public partial class BRIDEZO
    {
        #region EVENTS

        /// <summary>
        /// Series4 Door 153 Door Opened
        /// </summary>
        [ProgrammableEvent("Door 153 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor153", OperationType.Value)]
        public event Action DoorOpened153;

        /// <summary>
        /// Series4 Door 153 Door Closed
        /// </summary>
        [ProgrammableEvent("Door 153 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor153", OperationType.Value)]
        public event Action DoorClosed153;

        /// <summary>
        /// Series4 Door 153 Door Forced
        /// </summary>
        [ProgrammableEvent("Door 153 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor153", OperationType.Value)]
        public event Action DoorForced153;

        /// <summary>
        /// Series4 Door 153 Door Held Open
        /// </summary>
        [ProgrammableEvent("Door 153 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor153", OperationType.Value)]
        public event Action DoorHeldOpen153;

        /// <summary>
        /// Series4 Door 154 Door Unlocked
        /// </summary>
        [ProgrammableEvent("Door 154 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor154", OperationType.Value)]
        public event Action DoorUnlocked154;

        /// <summary>
        /// Series4 Door 154 Door Locked
        /// </summary>
        [ProgrammableEvent("Door 154 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor154", OperationType.Value)]
        public event Action DoorLocked154;

        /// <summary>
        /// Series4 Door 154 Door Opened
        /// </summary>
        [ProgrammableEvent("Door 154 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor154", OperationType.Value)]
        public event Action DoorOpened154;

        /// <summary>
        /// Series4 Door 154 Door Closed
        /// </summary>
        [ProgrammableEvent("Door 154 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor154", OperationType.Value)]
        public event Action DoorClosed154;

        /// <summary>
        /// Series4 Door 154 Door Forced
        /// </summary>
        [ProgrammableEvent("Door 154 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor154", OperationType.Value)]
        public event Action DoorForced154;

        /// <summary>
        /// Series4 Door 154 Door Held Open
        /// </summary>
        [ProgrammableEvent("Door 154 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor154", OperationType.Value)]
        public event Action DoorHeldOpen154;

        /// <summary>
        /// Series4 Door 155 Door Unlocked
        /// </summary>
        [ProgrammableEvent("Door 155 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor155", OperationType.Value)]
        public event Action DoorUnlocked155;

        /// <summary>
        /// Series4 Door 155 Door Locked
        /// </summary>
        [ProgrammableEvent("Door 155 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor155", OperationType.Value)]
        public event Action DoorLocked155;

        /// <summary>
        /// Series4 Door 155 Door Opened
        /// </summary>
        [ProgrammableEvent("Door 155 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor155", OperationType.Value)]
        public event Action DoorOpened155;

        /// <summary>
        /// Series4 Door 155 Door Closed
        /// </summary>
        [ProgrammableEvent("Door 155 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor155", OperationType.Value)]
        public event Action DoorClosed155;

        /// <summary>
        /// Series4 Door 155 Door Forced
        /// </summary>
        [ProgrammableEvent("Door 155 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor155", OperationType.Value)]
        public event Action DoorForced155;

        /// <summary>
        /// Series4 Door 155 Door Held Open
        /// </summary>
        [ProgrammableEvent("Door 155 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor155", OperationType.Value)]
        public event Action DoorHeldOpen155;

        /// <summary>
        /// Series4 Door 156 Door Unlocked
        /// </summary>
        [ProgrammableEvent("Door 156 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor156", OperationType.Value)]
        public event Action DoorUnlocked156;

        /// <summary>
        /// Series4 Door 156 Door Locked
        /// </summary>
        [ProgrammableEvent("Door 156 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor156", OperationType.Value)]
        public event Action DoorLocked156;

        /// <summary>
        /// Series4 Door 156 Door Opened
        /// </summary>
        [ProgrammableEvent("Door 156 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor156", OperationType.Value)]
        public event Action DoorOpened156;

        /// <summary>
        /// Series4 Door 156 Door Closed
        /// </summary>
        [ProgrammableEvent("Door 156 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor156", OperationType.Value)]
        public event Action DoorClosed156;

        /// <summary>
        /// Series4 Door 156 Door Forced
        /// </summary>
        [ProgrammableEvent("Door 156 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor156", OperationType.Value)]
        public event Action DoorForced156;

        /// <summary>
        /// Series4 Door 156 Door Held Open
        /// </summary>
        [ProgrammableEvent("Door 156 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor156", OperationType.Value)]
        public event Action DoorHeldOpen156;

        /// <summary>
        /// Series4 Door 157 Door Unlocked
        /// </summary>
        [ProgrammableEvent("Door 157 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor157", OperationType.Value)]
        public event Action DoorUnlocked157;

        /// <summary>
        /// Series4 Door 157 Door Locked
        /// </summary>
        [ProgrammableEvent("Door 157 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor157", OperationType.Value)]
        public event Action DoorLocked157;

        /// <summary>
        /// Series4 Door 157 Door Opened
        /// </summary>
        [ProgrammableEvent("Door 157 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor157", OperationType.Value)]
        public event Action DoorOpened157;

        /// <summary>
        /// Series4 Door 157 Door Closed
        /// </summary>
        [ProgrammableEvent("Door 157 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor157", OperationType.Value)]
        public event Action DoorClosed157;

        /// <summary>
        /// Series4 Door 157 Door Forced
        /// </summary>
        [ProgrammableEvent("Door 157 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor157", OperationType.Value)]
        public event Action DoorForced157;

        /// <summary>
        /// Series4 Door 157 Door Held Open
        /// </summary>
        [ProgrammableEvent("Door 157 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor157", OperationType.Value)]
        public event Action DoorHeldOpen157;

        /// <summary>
        /// Series4 Door 158 Door Unlocked
        /// </summary>
        [ProgrammableEvent("Door 158 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor158", OperationType.Value)]
        public event Action DoorUnlocked158;

        /// <summary>
        /// Series4 Door 158 Door Locked
        /// </summary>
        [ProgrammableEvent("Door 158 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor158", OperationType.Value)]
        public event Action DoorLocked158;

        /// <summary>
        /// Series4 Door 158 Door Opened
        /// </summary>
        [ProgrammableEvent("Door 158 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor158", OperationType.Value)]
        public event Action DoorOpened158;

        /// <summary>
        /// Series4 Door 158 Door Closed
        /// </summary>
        [ProgrammableEvent("Door 158 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor158", OperationType.Value)]
        public event Action DoorClosed158;

        /// <summary>
        /// Series4 Door 158 Door Forced
        /// </summary>
        [ProgrammableEvent("Door 158 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor158", OperationType.Value)]
        public event Action DoorForced158;

        /// <summary>
        /// Series4 Door 158 Door Held Open
        /// </summary>
        [ProgrammableEvent("Door 158 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor158", OperationType.Value)]
        public event Action DoorHeldOpen158;

        /// <summary>
        /// Series4 Door 159 Door Unlocked
        /// </summary>
        [ProgrammableEvent("Door 159 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor159", OperationType.Value)]
        public event Action DoorUnlocked159;

        /// <summary>
        /// Series4 Door 159 Door Locked
        /// </summary>
        [ProgrammableEvent("Door 159 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor159", OperationType.Value)]
        public event Action DoorLocked159;

        /// <summary>
        /// Series4 Door 159 Door Opened
        /// </summary>
        [ProgrammableEvent("Door 159 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor159", OperationType.Value)]
        public event Action DoorOpened159;

        /// <summary>
        /// Series4 Door 159 Door Closed
        /// </summary>
        [ProgrammableEvent("Door 159 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor159", OperationType.Value)]
        public event Action DoorClosed159;

        /// <summary>
        /// Series4 Door 159 Door Forced
        /// </summary>
        [ProgrammableEvent("Door 159 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor159", OperationType.Value)]
        public event Action DoorForced159;

        /// <summary>
        /// Series4 Door 159 Door Held Open
        /// </summary>
        [ProgrammableEvent("Door 159 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor159", OperationType.Value)]
        public event Action DoorHeldOpen159;

        /// <summary>
        /// Series4 Door 160 Door Unlocked
        /// </summary>
        [ProgrammableEvent("Door 160 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor160", OperationType.Value)]
        public event Action DoorUnlocked160;

        /// <summary>
        /// Series4 Door 160 Door Locked
        /// </summary>
        [ProgrammableEvent("Door 160 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor160", OperationType.Value)]
        public event Action DoorLocked160;

        /// <summary>
        /// Series4 Door 160 Door Opened
        /// </summary>
        [ProgrammableEvent("Door 160 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor160", OperationType.Value)]
        public event Action DoorOpened160;

        /// <summary>
        /// Series4 Door 160 Door Closed
        /// </summary>
        [ProgrammableEvent("Door 160 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor160", OperationType.Value)]
        public event Action DoorClosed160;

        /// <summary>
        /// Series4 Door 160 Door Forced
        /// </summary>
        [ProgrammableEvent("Door 160 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor160", OperationType.Value)]
        public event Action DoorForced160;

        /// <summary>
        /// Series4 Door 160 Door Held Open
        /// </summary>
        [ProgrammableEvent("Door 160 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor160", OperationType.Value)]
        public event Action DoorHeldOpen160;

        /// <summary>
        /// Series4 Door 161 Door Unlocked
        /// </summary>
        [ProgrammableEvent("Door 161 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor161", OperationType.Value)]
        public event Action DoorUnlocked161;

        /// <summary>
        /// Series4 Door 161 Door Locked
        /// </summary>
        [ProgrammableEvent("Door 161 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor161", OperationType.Value)]
        public event Action DoorLocked161;

        /// <summary>
        /// Series4 Door 161 Door Opened
        /// </summary>
        [ProgrammableEvent("Door 161 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor161", OperationType.Value)]
        public event Action DoorOpened161;

        /// <summary>
        /// Series4 Door 161 Door Closed
        /// </summary>
        [ProgrammableEvent("Door 161 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor161", OperationType.Value)]
        public event Action DoorClosed161;

        /// <summary>
        /// Series4 Door 161 Door Forced
        /// </summary>
        [ProgrammableEvent("Door 161 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor161", OperationType.Value)]
        public event Action DoorForced161;

        /// <summary>
        /// Series4 Door 161 Door Held Open
        /// </summary>
        [ProgrammableEvent("Door 161 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor161", OperationType.Value)]
        public event Action DoorHeldOpen161;

        /// <summary>
        /// Series4 Door 162 Door Unlocked
        /// </summary>
        [ProgrammableEvent("Door 162 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor162", OperationType.Value)]
        public event Action DoorUnlocked162;

        /// <summary>
        /// Series4 Door 162 Door Locked
        /// </summary>
        [ProgrammableEvent("Door 162 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor162", OperationType.Value)]
        public event Action DoorLocked162;

        /// <summary>
        /// Series4 Door 162 Door Opened
        /// </summary>
        [ProgrammableEvent("Door 162 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor162", OperationType.Value)]
        public event Action DoorOpened162;

        /// <summary>
        /// Series4 Door 162 Door Closed
        /// </summary>
        [ProgrammableEvent("Door 162 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor162", OperationType.Value)]
        public event Action DoorClosed162;

        /// <summary>
        /// Series4 Door 162 Door Forced
        /// </summary>
        [ProgrammableEvent("Door 162 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor162", OperationType.Value)]
        public event Action DoorForced162;

        /// <summary>
        /// Series4 Door 162 Door Held Open
        /// </summary>
        [ProgrammableEvent("Door 162 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor162", OperationType.Value)]
        public event Action DoorHeldOpen162;

        /// <summary>
        /// Series4 Door 163 Door Unlocked
        /// </summary>
        [ProgrammableEvent("Door 163 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor163", OperationType.Value)]
        public event Action DoorUnlocked163;

        /// <summary>
        /// Series4 Door 163 Door Locked
        /// </summary>
        [ProgrammableEvent("Door 163 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor163", OperationType.Value)]
        public event Action DoorLocked163;

        /// <summary>
        /// Series4 Door 163 Door Opened
        /// </summary>
        [ProgrammableEvent("Door 163 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor163", OperationType.Value)]
        public event Action DoorOpened163;

        /// <summary>
        /// Series4 Door 163 Door Closed
        /// </summary>
        [ProgrammableEvent("Door 163 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor163", OperationType.Value)]
        public event Action DoorClosed163;

        /// <summary>
        /// Series4 Door 163 Door Forced
        /// </summary>
        [ProgrammableEvent("Door 163 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor163", OperationType.Value)]
        public event Action DoorForced163;

        /// <summary>
        /// Series4 Door 163 Door Held Open
        /// </summary>
        [ProgrammableEvent("Door 163 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor163", OperationType.Value)]
        public event Action DoorHeldOpen163;

        /// <summary>
        /// Series4 Door 164 Door Unlocked
        /// </summary>
        [ProgrammableEvent("Door 164 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor164", OperationType.Value)]
        public event Action DoorUnlocked164;

        /// <summary>
        /// Series4 Door 164 Door Locked
        /// </summary>
        [ProgrammableEvent("Door 164 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor164", OperationType.Value)]
        public event Action DoorLocked164;

        /// <summary>
        /// Series4 Door 164 Door Opened
        /// </summary>
        [ProgrammableEvent("Door 164 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor164", OperationType.Value)]
        public event Action DoorOpened164;

        /// <summary>
        /// Series4 Door 164 Door Closed
        /// </summary>
        [ProgrammableEvent("Door 164 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor164", OperationType.Value)]
        public event Action DoorClosed164;

        /// <summary>
        /// Series4 Door 164 Door Forced
        /// </summary>
        [ProgrammableEvent("Door 164 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor164", OperationType.Value)]
        public event Action DoorForced164;

        /// <summary>
        /// Series4 Door 164 Door Held Open
        /// </summary>
        [ProgrammableEvent("Door 164 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor164", OperationType.Value)]
        public event Action DoorHeldOpen164;

        /// <summary>
        /// Series4 Door 165 Door Unlocked
        /// </summary>
        [ProgrammableEvent("Door 165 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor165", OperationType.Value)]
        public event Action DoorUnlocked165;

        /// <summary>
        /// Series4 Door 165 Door Locked
        /// </summary>
        [ProgrammableEvent("Door 165 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor165", OperationType.Value)]
        public event Action DoorLocked165;

        /// <summary>
        /// Series4 Door 165 Door Opened
        /// </summary>
        [ProgrammableEvent("Door 165 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor165", OperationType.Value)]
        public event Action DoorOpened165;

        /// <summary>
        /// Series4 Door 165 Door Closed
        /// </summary>
        [ProgrammableEvent("Door 165 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor165", OperationType.Value)]
        public event Action DoorClosed165;

        /// <summary>
        /// Series4 Door 165 Door Forced
        /// </summary>
        [ProgrammableEvent("Door 165 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor165", OperationType.Value)]
        public event Action DoorForced165;

        /// <summary>
        /// Series4 Door 165 Door Held Open
        /// </summary>
        [ProgrammableEvent("Door 165 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor165", OperationType.Value)]
        public event Action DoorHeldOpen165;

        /// <summary>
        /// Series4 Door 166 Door Unlocked
        /// </summary>
        [ProgrammableEvent("Door 166 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor166", OperationType.Value)]
        public event Action DoorUnlocked166;

        /// <summary>
        /// Series4 Door 166 Door Locked
        /// </summary>
        [ProgrammableEvent("Door 166 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor166", OperationType.Value)]
        public event Action DoorLocked166;

        /// <summary>
        /// Series4 Door 166 Door Opened
        /// </summary>
        [ProgrammableEvent("Door 166 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor166", OperationType.Value)]
        public event Action DoorOpened166;

        /// <summary>
        /// Series4 Door 166 Door Closed
        /// </summary>
        [ProgrammableEvent("Door 166 Closed")]
        [IsSupported("BRIDEZO", "HasPermissionDoor166", OperationType.Value)]
        public event Action DoorClosed166;

        /// <summary>
        /// Series4 Door 166 Door Forced
        /// </summary>
        [ProgrammableEvent("Door 166 Forced")]
        [IsSupported("BRIDEZO", "HasPermissionDoor166", OperationType.Value)]
        public event Action DoorForced166;

        /// <summary>
        /// Series4 Door 166 Door Held Open
        /// </summary>
        [ProgrammableEvent("Door 166 Held Open")]
        [IsSupported("BRIDEZO", "HasPermissionDoor166", OperationType.Value)]
        public event Action DoorHeldOpen166;

        /// <summary>
        /// Series4 Door 167 Door Unlocked
        /// </summary>
        [ProgrammableEvent("Door 167 Unlocked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor167", OperationType.Value)]
        public event Action DoorUnlocked167;

        /// <summary>
        /// Series4 Door 167 Door Locked
        /// </summary>
        [ProgrammableEvent("Door 167 Locked")]
        [IsSupported("BRIDEZO", "HasPermissionDoor167", OperationType.Value)]
        public event Action DoorLocked167;

        /// <summary>
        /// Series4 Door 167 Door Opened
        /// </summary>
        [ProgrammableEvent("Door 167 Opened")]
        [IsSupported("BRIDEZO", "HasPermissionDoor167", OperationType.Value)]
        public event Action DoorOpened167;
        #endregion
    }
}
