/*
 * Shared compile-time constants: numeric settings, page and command identifiers, icon names and
 * debug setting keys. Because they are const, each value is copied into the calling code when it
 * is built, so changing one means rebuilding every caller that uses it.
 */
namespace WelvoLio
{
    public static class DriversCommonMetadata
    {
        public const int UIRefreshThrottle = 10;
        public const int StartupDelayBeforeEvents = 30000;
        public const int StartupDelayBeforeWebappVerify = 30000;
        public const string LanguagePageId = "LanguagePageId";
        public const string TranslationCmdReset = "TranslationCmdReset";
        public const string FeaturesButtonIcon = "icLocksGroupOnDisabled";
        public const string LicenceButtonIcon = "icSecurityOn";
        public const string LanguageButtonIcon = "icGenericDeviceOff";
        /// <summary>
        /// FeatureUnlockedIcon and LicenceButtonIcon hold member names of IconsDoorAccess, so each
        /// string equals that enum member's ToString() result.
        /// </summary>
        public const string FeatureUnlockedIcon = "icLocksOff";
        public const string FeatureLockedIcon = "icLocksUnknownDisabled";
        public const string TileText = "tileStatus";
        public const string Tileicon = "tileIcon";
        public const string Tilecommand = "tilecommand";
        public const string LCDDriverNotSet = "LCDDriverNotSet";
        public const string AdditionalLanguagesVisible = "AdditionalLanguagesVisible";
        public const string enableHardwareDebug = "enableHardwareDebug";
        public const string enableConsoleDebug = "enableConsoleDebug";
        public const string enableFileDebug = "enableFileDebug";
    }
}
