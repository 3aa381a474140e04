/*
 * Declares part of the partial class BRIDEZO: programmable events for doors 195 through 200, and
 * the per-door permission checks that decide whether each event is supported. Each event's
 * IsSupported attribute names a HasPermissionDoorN property. Every such property passes its fixed
 * door number to the shared HasPermission helper. That helper searches the class's doors
 * collection, so its answers follow whatever door list the object holds when it is asked. Dispose
 * releases the poll timer and the hardware object, then hands over to the base class.
 */
namespace VELRAZO
{
    using System;
    using System.Linq;
    using System.Timers;

    using Crestron.RAD.Common.Attributes.Programming;
    using Crestron.RAD.Common.Interfaces;

    using InnerRangeHardware;
    using InnerRangeHardware.Entity;

    using WelvoLio;
#pragma warning disable
    public partial class BRIDEZO
    {
        #region Events

        /// <summary>
        /// Door 195 gets only its held-open event in this block. Like every event here it is an
        /// Action with no arguments, so a handler can tell the door and condition only from which
        /// event it subscribed to. Availability is tied to HasPermissionDoor195 by name through
        /// nameof, so renaming that property without updating this attribute fails at compile time
        /// instead of silently breaking the link.
        /// </summary>
        [ProgrammableEvent("Door 195 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor195), OperationType.Property)]
        public event Action DoorHeldOpen195;

        /// <summary>
        /// Door 196 begins a full group of six events: unlocked, locked, opened, closed, forced and
        /// held open. All six name the same HasPermissionDoor196 property, so one permission answer
        /// governs the whole group together. No single event in the group can be supported while
        /// its siblings are not.
        /// </summary>
        [ProgrammableEvent("Door 196 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor196), OperationType.Property)]
        public event Action DoorUnlocked196;

        [ProgrammableEvent("Door 196 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor196), OperationType.Property)]
        public event Action DoorLocked196;

        [ProgrammableEvent("Door 196 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor196), OperationType.Property)]
        public event Action DoorOpened196;

        [ProgrammableEvent("Door 196 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor196), OperationType.Property)]
        public event Action DoorClosed196;

        /// <summary>
        /// Forced and held-open reuse the same permission check as the plain state events.
        /// Supporting any one door event therefore requires nothing beyond the single per-door
        /// permission.
        /// </summary>
        [ProgrammableEvent("Door 196 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor196), OperationType.Property)]
        public event Action DoorForced196;

        [ProgrammableEvent("Door 196 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor196), OperationType.Property)]
        public event Action DoorHeldOpen196;

        /// <summary>
        /// Door 197 repeats the six-event pattern. When copying a group for another door, change
        /// the door number in three places together: the event name, the ProgrammableEvent label
        /// and the nameof argument. A mismatch would compile but attach the event to another door's
        /// permission.
        /// </summary>
        [ProgrammableEvent("Door 197 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor197), OperationType.Property)]
        public event Action DoorUnlocked197;

        [ProgrammableEvent("Door 197 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor197), OperationType.Property)]
        public event Action DoorLocked197;

        [ProgrammableEvent("Door 197 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor197), OperationType.Property)]
        public event Action DoorOpened197;

        [ProgrammableEvent("Door 197 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor197), OperationType.Property)]
        public event Action DoorClosed197;

        [ProgrammableEvent("Door 197 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor197), OperationType.Property)]
        public event Action DoorForced197;

        [ProgrammableEvent("Door 197 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor197), OperationType.Property)]
        public event Action DoorHeldOpen197;

        /// <summary>
        /// Door 198 follows the same pattern. The ProgrammableEvent label is a plain string,
        /// separate from the C# event name. Renaming one does not rename the other, and the
        /// compiler checks neither against the door number.
        /// </summary>
        [ProgrammableEvent("Door 198 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor198), OperationType.Property)]
        public event Action DoorUnlocked198;

        [ProgrammableEvent("Door 198 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor198), OperationType.Property)]
        public event Action DoorLocked198;

        [ProgrammableEvent("Door 198 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor198), OperationType.Property)]
        public event Action DoorOpened198;

        [ProgrammableEvent("Door 198 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor198), OperationType.Property)]
        public event Action DoorClosed198;

        [ProgrammableEvent("Door 198 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor198), OperationType.Property)]
        public event Action DoorForced198;

        [ProgrammableEvent("Door 198 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor198), OperationType.Property)]
        public event Action DoorHeldOpen198;

        /// <summary>
        /// Door 199 has the same six events, each gated by HasPermissionDoor199.
        /// </summary>
        [ProgrammableEvent("Door 199 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor199), OperationType.Property)]
        public event Action DoorUnlocked199;

        [ProgrammableEvent("Door 199 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor199), OperationType.Property)]
        public event Action DoorLocked199;

        [ProgrammableEvent("Door 199 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor199), OperationType.Property)]
        public event Action DoorOpened199;

        [ProgrammableEvent("Door 199 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor199), OperationType.Property)]
        public event Action DoorClosed199;

        [ProgrammableEvent("Door 199 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor199), OperationType.Property)]
        public event Action DoorForced199;

        [ProgrammableEvent("Door 199 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor199), OperationType.Property)]
        public event Action DoorHeldOpen199;

        /// <summary>
        /// Door 200 is the last group in this block, gated by HasPermissionDoor200. HasPermission
        /// rejects numbers above Metadata.DoorCount. If that count is below 200, these events are
        /// reported unsupported and a range message is logged on each check.
        /// </summary>
        [ProgrammableEvent("Door 200 Unlocked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor200), OperationType.Property)]
        public event Action DoorUnlocked200;

        [ProgrammableEvent("Door 200 Locked")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor200), OperationType.Property)]
        public event Action DoorLocked200;

        [ProgrammableEvent("Door 200 Opened")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor200), OperationType.Property)]
        public event Action DoorOpened200;

        [ProgrammableEvent("Door 200 Closed")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor200), OperationType.Property)]
        public event Action DoorClosed200;

        [ProgrammableEvent("Door 200 Forced")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor200), OperationType.Property)]
        public event Action DoorForced200;

        [ProgrammableEvent("Door 200 Held Open")]
        [IsSupported(nameof(BRIDEZO), nameof(HasPermissionDoor200), OperationType.Property)]
        public event Action DoorHeldOpen200;
   
        #endregion

        #region HasPermission
        /// <summary>
        /// Answers whether a door, identified by its reporting number, carries the "8" entry in its
        /// permissions. It is reached through the HasPermissionDoorN properties, which the
        /// IsSupported attributes read by name. It never throws: a bad number, a missing door list,
        /// a missing door or missing permissions all give false.
        /// </summary>
        private bool HasPermission(int number)
        {

            // Accepts 1 to Metadata.DoorCount inclusive. For example, 0 and DoorCount + 1 both
            // take this branch, while 1 and DoorCount pass. The lower bound is fixed at 1, so door
            // numbering here is one-based.
            if (number is < 1 or > Metadata.DoorCount)
            {
                // This is logged rather than thrown, because the permission properties are read
                // through attributes and an exception would surface from a property getter.
                DebugPrint($"Number {number} should be in range of 1 and {Metadata.DoorCount}", nameof(HasPermission));
                // Returning false treats an out-of-range door the same as a door without
                // permission. Callers therefore cannot tell the two apart from the result; only
                // the debug log shows the difference.
                return false;
            }

            // Matches on EntityInfo.ReportingID, not on position in the list. Doors with a null
            // EntityInfo never match. If two doors share a reporting number, FirstOrDefault takes
            // the first in the collection's order and ignores the rest. If doors itself is null,
            // door is null and the method falls through to false.
            var door = doors?.FirstOrDefault(x => x.EntityInfo?.ReportingID == number);

            // The property pattern checks both that a door was found and that its Permissions is
            // set before Contains is called. This avoids a null dereference in either case.
            if (door is { Permissions: not null})
            {
                // The result depends only on whether Permissions contains "8". No other entry in
                // Permissions affects the answer. For example, a door with ReportingID 196 whose
                // Permissions includes "8" makes HasPermissionDoor196 true, and so all six door
                // 196 events are supported.
                return door.Permissions.Contains("8");
            }
            // Reached when no door matched or the matched door has null Permissions.
            return false;
        }
        /// <summary>
        /// Each property fixes a door number and forwards it, so the value is recomputed on every
        /// read and reflects the current doors collection. No result is cached. The numbers run
        /// from 1 to 200, one property per door, and each name's suffix must equal the number it
        /// passes.
        /// </summary>
        public bool HasPermissionDoor1 => HasPermission(1);
        public bool HasPermissionDoor2 => HasPermission(2);
        public bool HasPermissionDoor3 => HasPermission(3);
        public bool HasPermissionDoor4 => HasPermission(4);
        public bool HasPermissionDoor5 => HasPermission(5);
        public bool HasPermissionDoor6 => HasPermission(6);
        public bool HasPermissionDoor7 => HasPermission(7);
        public bool HasPermissionDoor8 => HasPermission(8);
        public bool HasPermissionDoor9 => HasPermission(9);
        public bool HasPermissionDoor10 => HasPermission(10);
        public bool HasPermissionDoor11 => HasPermission(11);
        public bool HasPermissionDoor12 => HasPermission(12);
        public bool HasPermissionDoor13 => HasPermission(13);
        public bool HasPermissionDoor14 => HasPermission(14);
        public bool HasPermissionDoor15 => HasPermission(15);
        public bool HasPermissionDoor16 => HasPermission(16);
        public bool HasPermissionDoor17 => HasPermission(17);
        public bool HasPermissionDoor18 => HasPermission(18);
        public bool HasPermissionDoor19 => HasPermission(19);
        public bool HasPermissionDoor20 => HasPermission(20);
        public bool HasPermissionDoor21 => HasPermission(21);
        public bool HasPermissionDoor22 => HasPermission(22);
        public bool HasPermissionDoor23 => HasPermission(23);
        public bool HasPermissionDoor24 => HasPermission(24);
        public bool HasPermissionDoor25 => HasPermission(25);
        public bool HasPermissionDoor26 => HasPermission(26);
        public bool HasPermissionDoor27 => HasPermission(27);
        public bool HasPermissionDoor28 => HasPermission(28);
        public bool HasPermissionDoor29 => HasPermission(29);
        /// <summary>
        /// Door numbers in the middle of the range behave like the rest. Each lookup walks the
        /// doors collection until it finds a match, so the cost of a read grows with the number of
        /// doors held.
        /// </summary>
        public bool HasPermissionDoor30 => HasPermission(30);
        public bool HasPermissionDoor31 => HasPermission(31);
        public bool HasPermissionDoor32 => HasPermission(32);
        public bool HasPermissionDoor33 => HasPermission(33);
        public bool HasPermissionDoor34 => HasPermission(34);
        public bool HasPermissionDoor35 => HasPermission(35);
        public bool HasPermissionDoor36 => HasPermission(36);
        public bool HasPermissionDoor37 => HasPermission(37);
        public bool HasPermissionDoor38 => HasPermission(38);
        public bool HasPermissionDoor39 => HasPermission(39);
        public bool HasPermissionDoor40 => HasPermission(40);
        public bool HasPermissionDoor41 => HasPermission(41);
        public bool HasPermissionDoor42 => HasPermission(42);
        public bool HasPermissionDoor43 => HasPermission(43);
        public bool HasPermissionDoor44 => HasPermission(44);
        public bool HasPermissionDoor45 => HasPermission(45);
        public bool HasPermissionDoor46 => HasPermission(46);
        public bool HasPermissionDoor47 => HasPermission(47);
        public bool HasPermissionDoor48 => HasPermission(48);
        public bool HasPermissionDoor49 => HasPermission(49);
        public bool HasPermissionDoor50 => HasPermission(50);
        public bool HasPermissionDoor51 => HasPermission(51);
        public bool HasPermissionDoor52 => HasPermission(52);
        public bool HasPermissionDoor53 => HasPermission(53);
        public bool HasPermissionDoor54 => HasPermission(54);
        public bool HasPermissionDoor55 => HasPermission(55);
        public bool HasPermissionDoor56 => HasPermission(56);
        public bool HasPermissionDoor57 => HasPermission(57);
        public bool HasPermissionDoor58 => HasPermission(58);
        public bool HasPermissionDoor59 => HasPermission(59);
        public bool HasPermissionDoor60 => HasPermission(60);
        public bool HasPermissionDoor61 => HasPermission(61);
        public bool HasPermissionDoor62 => HasPermission(62);
        public bool HasPermissionDoor63 => HasPermission(63);
        public bool HasPermissionDoor64 => HasPermission(64);
        public bool HasPermissionDoor65 => HasPermission(65);
        public bool HasPermissionDoor66 => HasPermission(66);
        public bool HasPermissionDoor67 => HasPermission(67);
        public bool HasPermissionDoor68 => HasPermission(68);
        public bool HasPermissionDoor69 => HasPermission(69);
        public bool HasPermissionDoor70 => HasPermission(70);
        public bool HasPermissionDoor71 => HasPermission(71);
        public bool HasPermissionDoor72 => HasPermission(72);
        public bool HasPermissionDoor73 => HasPermission(73);
        public bool HasPermissionDoor74 => HasPermission(74);
        public bool HasPermissionDoor75 => HasPermission(75);
        public bool HasPermissionDoor76 => HasPermission(76);
        public bool HasPermissionDoor77 => HasPermission(77);
        public bool HasPermissionDoor78 => HasPermission(78);
        public bool HasPermissionDoor79 => HasPermission(79);
        public bool HasPermissionDoor80 => HasPermission(80);
        public bool HasPermissionDoor81 => HasPermission(81);
        public bool HasPermissionDoor82 => HasPermission(82);
        public bool HasPermissionDoor83 => HasPermission(83);
        public bool HasPermissionDoor84 => HasPermission(84);
        public bool HasPermissionDoor85 => HasPermission(85);
        public bool HasPermissionDoor86 => HasPermission(86);
        public bool HasPermissionDoor87 => HasPermission(87);
        public bool HasPermissionDoor88 => HasPermission(88);
        public bool HasPermissionDoor89 => HasPermission(89);
        public bool HasPermissionDoor90 => HasPermission(90);
        public bool HasPermissionDoor91 => HasPermission(91);
        public bool HasPermissionDoor92 => HasPermission(92);
        public bool HasPermissionDoor93 => HasPermission(93);
        public bool HasPermissionDoor94 => HasPermission(94);
        public bool HasPermissionDoor95 => HasPermission(95);
        public bool HasPermissionDoor96 => HasPermission(96);
        public bool HasPermissionDoor97 => HasPermission(97);
        public bool HasPermissionDoor98 => HasPermission(98);
        public bool HasPermissionDoor99 => HasPermission(99);
        public bool HasPermissionDoor100 => HasPermission(100);
        public bool HasPermissionDoor101 => HasPermission(101);
        public bool HasPermissionDoor102 => HasPermission(102);
        public bool HasPermissionDoor103 => HasPermission(103);
        public bool HasPermissionDoor104 => HasPermission(104);
        public bool HasPermissionDoor105 => HasPermission(105);
        public bool HasPermissionDoor106 => HasPermission(106);
        public bool HasPermissionDoor107 => HasPermission(107);
        public bool HasPermissionDoor108 => HasPermission(108);
        public bool HasPermissionDoor109 => HasPermission(109);
        public bool HasPermissionDoor110 => HasPermission(110);
        public bool HasPermissionDoor111 => HasPermission(111);
        public bool HasPermissionDoor112 => HasPermission(112);
        public bool HasPermissionDoor113 => HasPermission(113);
        public bool HasPermissionDoor114 => HasPermission(114);
        public bool HasPermissionDoor115 => HasPermission(115);
        public bool HasPermissionDoor116 => HasPermission(116);
        public bool HasPermissionDoor117 => HasPermission(117);
        public bool HasPermissionDoor118 => HasPermission(118);
        public bool HasPermissionDoor119 => HasPermission(119);
        public bool HasPermissionDoor120 => HasPermission(120);
        public bool HasPermissionDoor121 => HasPermission(121);
        public bool HasPermissionDoor122 => HasPermission(122);
        public bool HasPermissionDoor123 => HasPermission(123);
        public bool HasPermissionDoor124 => HasPermission(124);
        public bool HasPermissionDoor125 => HasPermission(125);
        public bool HasPermissionDoor126 => HasPermission(126);
        public bool HasPermissionDoor127 => HasPermission(127);
        public bool HasPermissionDoor128 => HasPermission(128);
        public bool HasPermissionDoor129 => HasPermission(129);
        public bool HasPermissionDoor130 => HasPermission(130);
        public bool HasPermissionDoor131 => HasPermission(131);
        public bool HasPermissionDoor132 => HasPermission(132);
        public bool HasPermissionDoor133 => HasPermission(133);
        public bool HasPermissionDoor134 => HasPermission(134);
        public bool HasPermissionDoor135 => HasPermission(135);
        public bool HasPermissionDoor136 => HasPermission(136);
        public bool HasPermissionDoor137 => HasPermission(137);
        public bool HasPermissionDoor138 => HasPermission(138);
        public bool HasPermissionDoor139 => HasPermission(139);
        public bool HasPermissionDoor140 => HasPermission(140);
        public bool HasPermissionDoor141 => HasPermission(141);
        public bool HasPermissionDoor142 => HasPermission(142);
        public bool HasPermissionDoor143 => HasPermission(143);
        public bool HasPermissionDoor144 => HasPermission(144);
        public bool HasPermissionDoor145 => HasPermission(145);
        public bool HasPermissionDoor146 => HasPermission(146);
        public bool HasPermissionDoor147 => HasPermission(147);
        public bool HasPermissionDoor148 => HasPermission(148);
        public bool HasPermissionDoor149 => HasPermission(149);
        public bool HasPermissionDoor150 => HasPermission(150);
        public bool HasPermissionDoor151 => HasPermission(151);
        public bool HasPermissionDoor152 => HasPermission(152);
        public bool HasPermissionDoor153 => HasPermission(153);
        public bool HasPermissionDoor154 => HasPermission(154);
        public bool HasPermissionDoor155 => HasPermission(155);
        public bool HasPermissionDoor156 => HasPermission(156);
        public bool HasPermissionDoor157 => HasPermission(157);
        public bool HasPermissionDoor158 => HasPermission(158);
        public bool HasPermissionDoor159 => HasPermission(159);
        public bool HasPermissionDoor160 => HasPermission(160);
        public bool HasPermissionDoor161 => HasPermission(161);
        public bool HasPermissionDoor162 => HasPermission(162);
        public bool HasPermissionDoor163 => HasPermission(163);
        public bool HasPermissionDoor164 => HasPermission(164);
        public bool HasPermissionDoor165 => HasPermission(165);
        public bool HasPermissionDoor166 => HasPermission(166);
        public bool HasPermissionDoor167 => HasPermission(167);
        public bool HasPermissionDoor168 => HasPermission(168);
        public bool HasPermissionDoor169 => HasPermission(169);
        public bool HasPermissionDoor170 => HasPermission(170);
        public bool HasPermissionDoor171 => HasPermission(171);
        public bool HasPermissionDoor172 => HasPermission(172);
        public bool HasPermissionDoor173 => HasPermission(173);
        public bool HasPermissionDoor174 => HasPermission(174);
        public bool HasPermissionDoor175 => HasPermission(175);
        public bool HasPermissionDoor176 => HasPermission(176);
        public bool HasPermissionDoor177 => HasPermission(177);
        public bool HasPermissionDoor178 => HasPermission(178);
        public bool HasPermissionDoor179 => HasPermission(179);
        public bool HasPermissionDoor180 => HasPermission(180);
        public bool HasPermissionDoor181 => HasPermission(181);
        public bool HasPermissionDoor182 => HasPermission(182);
        public bool HasPermissionDoor183 => HasPermission(183);
        public bool HasPermissionDoor184 => HasPermission(184);
        public bool HasPermissionDoor185 => HasPermission(185);
        public bool HasPermissionDoor186 => HasPermission(186);
        public bool HasPermissionDoor187 => HasPermission(187);
        public bool HasPermissionDoor188 => HasPermission(188);
        public bool HasPermissionDoor189 => HasPermission(189);
        public bool HasPermissionDoor190 => HasPermission(190);
        public bool HasPermissionDoor191 => HasPermission(191);
        public bool HasPermissionDoor192 => HasPermission(192);
        public bool HasPermissionDoor193 => HasPermission(193);
        public bool HasPermissionDoor194 => HasPermission(194);
        /// <summary>
        /// These six properties, for doors 195 to 200, are the ones named by the IsSupported
        /// attributes on the events above. Renaming any of them requires editing those attributes,
        /// which nameof enforces at compile time.
        /// </summary>
        public bool HasPermissionDoor195 => HasPermission(195);
        public bool HasPermissionDoor196 => HasPermission(196);
        public bool HasPermissionDoor197 => HasPermission(197);
        public bool HasPermissionDoor198 => HasPermission(198);
        public bool HasPermissionDoor199 => HasPermission(199);
        /// <summary>
        /// The upper bound of 200 is fixed by the property list, independent of Metadata.DoorCount.
        /// Raising DoorCount alone does not add properties for higher doors. Lowering it makes the
        /// properties above the new count return false and log on each read.
        /// </summary>
        public bool HasPermissionDoor200 => HasPermission(200);
        #endregion

        /// <summary>
        /// Releases this class's own resources before the base class's. After disposal, reading the
        /// permission properties still works, since they touch only the doors collection. The timer
        /// and hardware objects, however, are no longer usable.
        /// </summary>
        public override void Dispose()
        {
            // The timer is disposed first, presumably so no further poll callback can start while
            // the hardware object below is being released. The null-conditional call lets Dispose
            // run even if the timer was never created.
            pollTimer?.Dispose();
            // The hardware object is released after the timer. It is also null-checked, so
            // disposing an object that never set it up does not throw.
            hardware?.Dispose();
            // The base class is called last, after the resources held here are released, so base
            // clean-up runs once this class's own resources are gone.
            base.Dispose();
        }
    }
}
