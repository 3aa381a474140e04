/*
 * Builds a hardware-requiring driver UI for a fixed number of doors, using the key, command and
 * pattern constants in Metadata. For each door number from 1 to DoorCount, a detail layout is
 * created and added to _additionalLayouts, and a main-page button that navigates to it by id is
 * added to _mainpageElements. Labels, visibility and enabled state are binding strings made from a
 * key and the door number inside braces. The constructor fills the lists before it creates
 * UserInterface.
 */
using LC;
using WelvoLio.UiDefinitions;

namespace VELRAZO
{
    public class MainUi : ABaseHWUI
    {
        /// <summary>
        /// BuildWholeUi must run before LCMainUI is created here, because the base constructor
        /// already made one while the lists were still empty.
        /// </summary>
        public MainUi()
        {
            BuildWholeUi();

            UserInterface = new LCMainUI(this);
        }

        private void BuildWholeUi()
        {
            // Door numbers start at 1, so the binding keys run from 1 to 200 with no door 0.
            for (int z = 1; z <= Metadata.DoorCount; z++)
            {
                var item = BuildDoorLayout(z);
                _additionalLayouts.Add(item);
                // For z = 7, the label is "{doorNameKey7}", visibility is "{doorStateKey7}", and
                // navigation is "show:" plus the id of the layout just built.
                _mainpageElements.Add(
                    new Button
                    {
                        Id = UIExtentions.genUniqueID(),
                        Icon = "#icDoorOpen",
                        Label = $"{{{Metadata.DoorNameKey}{z}}}",
                        Navigation = "show:" + item.Id,
                        Visible = $"{{{Metadata.DoorStateKey}{z}}}",
                    }
                    );
            }
        }

        /// <summary>
        /// The layout has a status section with four buttons that show text only, and an actions
        /// section with lock, unlock and grant-access buttons. Each binding key ends with the given
        /// door number.
        /// </summary>
        private Layout BuildDoorLayout(int number)
        {
            var result = new Layout()
            {
                Id = UIExtentions.genUniqueID(),
                Title = "^doorStatus",
                Isdefaultlayout = "#false",
                Controls = new Controls()
            };

            result.Controls.Elements.Add(new Subheader
            {
                Id = UIExtentions.genUniqueID(),
                Label = "^status"
            });

            result.Controls.Elements.Add(new Button
            {
                Id = UIExtentions.genUniqueID(),
                Label = $"{{{Metadata.DoorLayoutStatusTextKey}{number}}}",
            });

            result.Controls.Elements.Add(new Button
            {
                Id = UIExtentions.genUniqueID(),
                Label = $"{{{Metadata.DoorLayoutStatusCloseOpenTextKey}{number}}}",
            });

            // Forced/held-open text and locked-out text each have their own visibility key, so
            // they can be hidden apart from the other status lines.
            result.Controls.Elements.Add(new Button
            {
                Id = UIExtentions.genUniqueID(),
                Label = $"{{{Metadata.DoorLayoutStatusForcedHeldOpenTextKey}{number}}}",
                Visible = $"{{{Metadata.DoorLayoutStatusForcedHeldOpenVisibilityKey}{number}}}",
            });

            result.Controls.Elements.Add(new Button
            {
                Id = UIExtentions.genUniqueID(),
                Label = $"{{{Metadata.DoorLayoutLockedOutStatusTextKey}{number}}}",
                Visible = $"{{{Metadata.DoorLayoutLockedOutStatusVisibilityKey}{number}}}"
            });

            result.Controls.Elements.Add(new Subheader
            {
                Id = UIExtentions.genUniqueID(),
                Label = "^actions",
            })
            ;
            // For door 5, the lock button sends "command:LockDoorCommand" with parameter
            // "{DoorNoParameter5}". All three action buttons share the same enabled key and
            // visibility key per door.
            result.Controls.Elements.Add(new Button
            {
                Id = UIExtentions.genUniqueID(),
                Label = "^lock",
                Action = "command:" + Metadata.LockDoorCommand,
                Actionparameters = $"{{{Metadata.DoorNoParameter}{number}}}",
                Enabled = $"{{{Metadata.PermissionButtonsStateKey}{number}}}",
                Visible = $"{{{Metadata.ActionButtonsVisibilityKey}{number}}}",
            });
            result.Controls.Elements.Add(new Button
            {
                Id = UIExtentions.genUniqueID(),
                Label = "^unlock",
                Action = "command:" + Metadata.UnlockDoorCommand,
                Actionparameters = $"{{{Metadata.DoorNoParameter}{number}}}",
                Enabled = $"{{{Metadata.PermissionButtonsStateKey}{number}}}",
                Visible = $"{{{Metadata.ActionButtonsVisibilityKey}{number}}}",
            });
            result.Controls.Elements.Add(new Button
            {
                Id = UIExtentions.genUniqueID(),
                Label = "^grantaccess",
                Action = "command:" + Metadata.GrantAccessCommand,
                Actionparameters = $"{{{Metadata.DoorNoParameter}{number}}}",
                Enabled = $"{{{Metadata.PermissionButtonsStateKey}{number}}}",
                Visible = $"{{{Metadata.ActionButtonsVisibilityKey}{number}}}",
            });

            return result;
        }
    }

    /// <summary>
    /// Shared constants: binding key prefixes, command names and event-name patterns.
    /// </summary>
    public static class Metadata
    {
        /// <summary>
        /// Sets how many door buttons and layouts are built, so the UI always holds 200 of each.
        /// </summary>
        public const int DoorCount = 200;
        /// <summary>
        /// 300000 milliseconds is five minutes.
        /// </summary>
        public const int PollTimerMilliseconds = 300000;

        public const string DoorNameKey = "doorNameKey";
        public const string DoorLayoutStatusTextKey = "doorStatusText";
        public const string DoorLayoutStatusCloseOpenTextKey = "doorCloseOpenStatusText";
        public const string DoorLayoutStatusForcedHeldOpenTextKey = "doorForcedHeldOpenStatusText";
        public const string DoorLayoutLockedOutStatusTextKey = "doorLockedOutStatusText";
        public const string DoorLayoutStatusForcedHeldOpenVisibilityKey = "doorLayoutStatusForcedHeldOpenVisibilityKey";
        public const string DoorLayoutLockedOutStatusVisibilityKey = "doorLayoutLockedOutStatusVisibilityKey";
        public const string DoorStateKey = "doorStateKey";
        public const string PermissionButtonsStateKey = "permissionButtonsStateKey";
        public const string ActionButtonsVisibilityKey = "actionButtonsVisibilityKey";

        public const string LockDoorCommand = "LockDoorCommand";
        public const string GrantAccessCommand = "GrantAccessCommand";
        public const string UnlockDoorCommand = "UnlockDoorCommand";
        public const string DoorNoParameter = "DoorNoParameter";


        /// <summary>
        /// Each pattern matches the event word followed by one or more digits, such as
        /// "DoorLocked12". They are unanchored, so a match can sit inside a longer string.
        /// </summary>
        public const string UnlockedRegex = @"DoorUnlocked\d+";
        public const string LockedRegex = @"DoorLocked\d+";
        public const string OpenedRegex = @"DoorOpened\d+";
        public const string ClosedRegex = @"DoorClosed\d+";
        public const string ForcedRegex = @"DoorForced\d+";
        public const string HeldOpenRegex = @"DoorHeldOpen\d+";
    }
}
