/*
 * Supplies the en-US text for the driver's translation keys. The constructor registers each key
 * with its English display string through the inherited Add, so labels can be looked up by key for
 * this culture.
 */
namespace WelvoLio
{
    public class WelvoLioTranlationsEnUs : WelvoLioCultureBase
    {
        /// <summary>
        /// Each call pairs a lookup key on the left with the text shown to users on the right.
        /// Several keys share the same text, such as "Settings" or "Cancel"; keeping them separate
        /// lets each be worded differently in other cultures.
        /// </summary>
        public WelvoLioTranlationsEnUs()
        {
            // Please translate all strings below

    
            Add("WELVOLIOBELOW", "WELVOLIOBELOW");
            Add("deviceonline", "Device online");
            Add("deviceoffline", "Device offline");
            Add("UserIntSettings", "User Interface Settings");
            Add("passwordPage", "Password Page");
            Add("passwordsubheaderText", "Password");

            Add("CancelLabel", "Cancel");
            Add("YesLabel", "Yes");
            Add("firstusewarning", "First time use configure now");

            // Prompt and field label for the advanced user password entry.
            Add("subheaderText", "Enter your advanced user pass");

            Add("textEntryObscuredLabel", "Advanced User Password");

            // Labels for the reset action and the home tile toggle, whose 2nd key holds the longer
            // hint.
            Add("reset", "Reset Driver");
            Add("EnableHomeTile", "Display on home page");
            Add("EnableHomeTile2nd", "Enable or disable Home page Tile");

            Add("EnableSettingsPassword", "Settings Password Control");
            Add("EnableSettingsPassword2", "Require Password to Access Settings");

            Add("logout", "Log Out");
            Add("DriverStatus", "Status");
            Add("SaveLicenceKey", "Save New Licence Key");

            // Labels for the three debug switches; the Description keys below hold the matching
            // secondary text.
            Add("DebugEnable", "Global Debug Enable");
            Add("ConsoleEnable", "Console Enable");
            Add("FileEnable", "File Enable");

            Add("DebugEnableDescription", "Enables Disables Verbose Debug");
            Add("ConsoleEnableDescription", "Shows Debug in Console");
            Add("FileEnableDescription", "Writes to File");

            Add("DriverSettings", "Driver Settings");
            Add("HardwareSettingsText", "Debug Settings");
            Add("HarwareButton", "Settings");
            Add("CurrentHardware", "Current Hardware");

            Add("HardwareHeaderText", "Current Selected Hardware");

            Add("DebugHeaderText", "Debug");



            Add("ChangeHardwareText", "Change Selected Hardware");
            Add("HardwarePage", "Driver Hardware");

            Add("DriverSettingsText", "Driver Settings");
            Add("SettingsButton", "Settings");

            Add("LicenceButton", "Manage Licence");

            Add("FeaturesButton", "Manage Features");




            // Texts for the licence management page and its buttons.
            Add("LicenceSettingsText", "Licence Settings");

            Add("LicenceConfirm", "Please");
            Add("LicenceCancel", "Cancel");

            Add("LicencePage", "Driver Licence");

            Add("LicenceheaderText", "Driver Licence Management");


            Add("LicenceKey", "Driver Licence Key");

            Add("Deactivate", "Driver Activated");

            Add("Activate", "Driver De-Activated");
            Add("updateGUI", "Refresh UI");
            Add("Enter", "Access Settings");
            Add("BDEBUG", "License Info");


            Add("Configuration", "Settings");
            Add("SettingsLabel", "Settings Page");


            // Texts for the reset confirmation: the message and its two choices.
            Add("resetDriverMessage", "Reset driver to hide all buttons and start setup again");
            Add("resetDriverCancelLabel", "Cancel");
            Add("resetDriverProceedLabel", "Confirm");
            Add("CheckLicence", "Check Licence");
            Add("LicenceCheckedinToday", "Licence Checked in Today");
            Add("ProductInfoText", "Product Information");
            Add("UserTransSettings", "Translations");
            Add("ChangeTrans", "Edit Language");

            Add("Exit", "Exit");
            Add("WELVOLIOEND", "WELVOLIOEND");
            // Entries after WELVOLIOEND are registered in the same constructor exactly like all
            // the others.
            Add("RoomTilePressed", "Room Tile Pressed");
            Add("DriverLoaded", "Driver Loaded");
            Add("SetTileText", "Set Tile Text");
            Add("SetTileIcon", "Set Tile Icon");
        }


    }
}
