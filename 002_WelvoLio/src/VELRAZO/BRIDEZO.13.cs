using System;
using Crestron.SimplSharp;
using Crestron.SimplSharp.CrestronSockets;
using Crestron.RAD.Common.BasicDriver;
using Crestron.RAD.Common.Transports;
using Crestron.RAD.Common.Interfaces;
using Crestron.RAD.ProgramLibrary;
using Crestron.RAD.ProgramLibrary.DynamicFeedback;
using Crestron.RAD.Common.Attributes.Programming;
using Crestron.RAD.Common.Enums;
using Crestron.RAD.Common.Interfaces.DynamicFeedback;
using Crestron.RAD.Common.ExtensionMethods;
using Newtonsoft.Json;
using System.Reflection.Emit;
using Crestron.SimplSharp.CrestronDataStore;
using Crestron.RAD.Common.Exceptions;
using VELRAZO.DoorMonitor;

namespace VELRAZO
{
    public partial class BRIDEZO : WelvoLio.LcBaseExtension, ICloudConnected, ISerial, IDisposable, LC.Debugger.LCDebugger.IDebugContext
    {
        #region PERMISSIONS

        /// <summary>
        /// States whether door153 exists within the program UI, falls in line with backend door HW generation and setup
        /// </summary>
        public bool HasPermissionDoor153
        {
            // The result is recomputed by PermissionCheckDoor153 on every read and never cached
            // here, so a change in door setup shows up on the next read. The IsSupported
            // attributes on the Door 153 Opened, Closed, Forced and Held Open events name this
            // property by the string "HasPermissionDoor153" along with the class name "BRIDEZO".
            // Renaming the property or the class without updating those strings breaks the link
            // between the events and this flag.
            get { return PermissionCheckDoor153(); }
        }

        /// <summary>
        /// States whether door154 exists within the program UI, falls in line with backend door HW generation and setup
        /// </summary>
        public bool HasPermissionDoor154
        {
            // Six Door 154 events (Unlocked, Locked, Opened, Closed, Forced, Held Open) point at
            // this property by its name as a string in their IsSupported attributes. The check
            // runs again on each read, so a caller that reads it twice may get different answers
            // if door setup changes in between. Keep the name "HasPermissionDoor154" exactly as
            // the attributes spell it.
            get { return PermissionCheckDoor154(); }
        }

        /// <summary>
        /// States whether door155 exists within the program UI, falls in line with backend door HW generation and setup
        /// </summary>
        public bool HasPermissionDoor155
        {
            // Each read calls PermissionCheckDoor155 and does not cache the result. All six Door
            // 155 events use OperationType.Value against this property, so whether those events
            // are offered follows the value returned here. The attribute strings must still match
            // both the property name and "BRIDEZO" after any rename.
            get { return PermissionCheckDoor155(); }
        }

        /// <summary>
        /// States whether door156 exists within the program UI, falls in line with backend door HW generation and setup
        /// </summary>
        public bool HasPermissionDoor156
        {
            // The value is read fresh from PermissionCheckDoor156 on every access. The Door 156
            // Unlocked, Locked, Opened, Closed, Forced and Held Open events take their
            // availability from this flag through the name "HasPermissionDoor156" in their
            // IsSupported attributes, so the property name and those strings have to change
            // together.
            get { return PermissionCheckDoor156(); }
        }

        /// <summary>
        /// States whether door157 exists within the program UI, falls in line with backend door HW generation and setup
        /// </summary>
        public bool HasPermissionDoor157
        {
            // PermissionCheckDoor157 is called on every read, with nothing stored between reads.
            // The six Door 157 events refer to this property only by the string
            // "HasPermissionDoor157". The compiler does not check that string, so a typo or a
            // rename still builds, but the events lose their link to this flag.
            get { return PermissionCheckDoor157(); }
        }

        /// <summary>
        /// States whether door158 exists within the program UI, falls in line with backend door HW generation and setup
        /// </summary>
        public bool HasPermissionDoor158
        {
            // Each read calls PermissionCheckDoor158 and does not cache the result. Six Door 158
            // events take their supported state from this value, so a false result withholds all
            // of them at once. Keep the property public and its name identical to the IsSupported
            // strings, since those attributes look it up by name.
            get { return PermissionCheckDoor158(); }
        }

        /// <summary>
        /// States whether door159 exists within the program UI, falls in line with backend door HW generation and setup
        /// </summary>
        public bool HasPermissionDoor159
        {
            // PermissionCheckDoor159 runs on every access. Through OperationType.Value in their
            // IsSupported attributes, the Door 159 Unlocked, Locked, Opened, Closed, Forced and
            // Held Open events all depend on this one flag. Changing the name here without
            // changing "HasPermissionDoor159" in those attributes separates the events from it.
            get { return PermissionCheckDoor159(); }
        }

        /// <summary>
        /// States whether door160 exists within the program UI, falls in line with backend door HW generation and setup
        /// </summary>
        public bool HasPermissionDoor160
        {
            // The value is recomputed from PermissionCheckDoor160 on every read. The six Door 160
            // events name this property as "HasPermissionDoor160" with the class "BRIDEZO". Both
            // strings must stay in step with the code, because nothing at compile time checks
            // them.
            get { return PermissionCheckDoor160(); }
        }

        /// <summary>
        /// States whether door161 exists within the program UI, falls in line with backend door HW generation and setup
        /// </summary>
        public bool HasPermissionDoor161
        {
            // Each read calls PermissionCheckDoor161 and stores nothing. All six Door 161 events
            // are gated on this property by name, so the flag decides whether the Door 161
            // Unlocked, Locked, Opened, Closed, Forced and Held Open events are offered.
            get { return PermissionCheckDoor161(); }
        }

        /// <summary>
        /// States whether door162 exists within the program UI, falls in line with backend door HW generation and setup
        /// </summary>
        public bool HasPermissionDoor162
        {
            // PermissionCheckDoor162 is evaluated on every access. The Door 162 events look this
            // property up through the string "HasPermissionDoor162" in IsSupported. Any rename has
            // to be repeated in all six attributes.
            get { return PermissionCheckDoor162(); }
        }

        /// <summary>
        /// States whether door163 exists within the program UI, falls in line with backend door HW generation and setup
        /// </summary>
        public bool HasPermissionDoor163
        {
            // The result comes fresh from PermissionCheckDoor163 on each read. The six Door 163
            // events use this property by name with OperationType.Value, so the property and those
            // attribute strings must change together.
            get { return PermissionCheckDoor163(); }
        }

        /// <summary>
        /// States whether door164 exists within the program UI, falls in line with backend door HW generation and setup
        /// </summary>
        public bool HasPermissionDoor164
        {
            // Each read calls PermissionCheckDoor164 without caching. The Door 164 Unlocked,
            // Locked, Opened, Closed, Forced and Held Open events reference "HasPermissionDoor164"
            // as a string, and the compiler does not check that reference.
            get { return PermissionCheckDoor164(); }
        }

        /// <summary>
        /// States whether door165 exists within the program UI, falls in line with backend door HW generation and setup
        /// </summary>
        public bool HasPermissionDoor165
        {
            // PermissionCheckDoor165 runs on every access. All six Door 165 events take their
            // supported state from this value through the name given in their IsSupported
            // attributes, so keep this name and those strings identical.
            get { return PermissionCheckDoor165(); }
        }

        /// <summary>
        /// States whether door166 exists within the program UI, falls in line with backend door HW generation and setup
        /// </summary>
        public bool HasPermissionDoor166
        {
            // The value is read fresh from PermissionCheckDoor166 each time. The six Door 166
            // events point at this property by the string "HasPermissionDoor166" together with
            // "BRIDEZO", so renaming either the property or the class must be matched in those
            // attributes.
            get { return PermissionCheckDoor166(); }
        }

        /// <summary>
        /// States whether door167 exists within the program UI, falls in line with backend door HW generation and setup
        /// </summary>
        public bool HasPermissionDoor167
        {
            // Each read calls PermissionCheckDoor167 and does not cache the result. The Door 167
            // Unlocked, Locked and Opened events declared here name this property in their
            // IsSupported attributes, so the property name has to keep matching the string
            // "HasPermissionDoor167".
            get { return PermissionCheckDoor167(); }
        }

        #endregion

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
