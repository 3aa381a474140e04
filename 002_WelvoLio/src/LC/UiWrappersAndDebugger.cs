/*
 * Defines UI wrapper classes that implement IDriverUI by holding lists of main-page elements,
 * layouts, action selectors, confirmations, settings, licence elements, commands, property names
 * and translations. They pass the wrapper itself to LCMainUI to produce the interface. Subclasses
 * set the hardware, licence and home flags through the base constructors. The temporary-state UIs
 * add buttons in their own constructors and then create UserInterface again, so that object is
 * made after the buttons exist and not only by the base constructor before them. The second
 * namespace holds debug writers that filter messages by level before printing to the console or
 * the Crestron console, or that pass them to a logging abstraction.
 */
using LC.Debugger;
using WelvoLio.UiDefinitions;
using System;
using System.Collections.Generic;
using UiDefinitions = WelvoLio.UiDefinitions;

namespace LC
{
    /// <summary>
    /// All three flags are false: no hardware, licence or home requirement.
    /// </summary>
    public class ABaseEmptyUI : ABaseUiWrapper
    {
        public ABaseEmptyUI() : base(false, false, false) { }
    }
    /// <summary>
    /// All three flags are true.
    /// </summary>
    public class ABaseHWUI : ABaseUiWrapper
    {
        public ABaseHWUI() : base(true, true, true) { }
    }

    /// <summary>
    /// All flags are true, and the caller's list object becomes _translations without being copied,
    /// so later changes to that list are shared.
    /// </summary>
    public class ABaseHWUITranslations : ABaseUiWrapper
    {
        public ABaseHWUITranslations(List<UiDefinitions.LCTranslations> translationsList) : base(true, true, true, translationsList) { }
    }

    /// <summary>
    /// The one-flag constructor sets hardware to false and licence and home to true.
    /// </summary>
    [Obsolete]
    public class ABaseTILEUI : ABaseUiWrapper
    {
        public ABaseTILEUI() : base(false) { }
    }

    /// <summary>
    /// Hardware is not required, while licence and home are, matching the obsolete tile wrapper but
    /// with translations.
    /// </summary>
    public class ABaseTILEUITranslations : ABaseUiWrapper
    {
        public ABaseTILEUITranslations(List<UiDefinitions.LCTranslations> translationsList) : base(false, true, true, translationsList) { }
    }



    public class ABaseUiWrapper : UiDefinitions.IDriverUI
    {
        /// <summary>
        /// Licence and home default to true here. Every list starts empty, and UserInterface is
        /// built last so LCMainUI gets a wrapper whose fields are all set.
        /// </summary>
        public ABaseUiWrapper(bool isHardwareRequired)
        {
            HardwareRequired = isHardwareRequired;
            _licenceRequired = true;
            _homeRequired = true;
            _mainpageElements = new List<UiDefinitions.baseElement>();
            _additionalLayouts = new List<UiDefinitions.Layout>();
            _additionalActionselectors = new List<UiDefinitions.Actionselector>();
            _settingElements = new List<UiDefinitions.baseElement>();
            _licenceElements = new List<UiDefinitions.baseElement>();
            _additionalconfirmations = new List<UiDefinitions.Confirmation>();
            _commands = new List<string>();
            _stringProperty = new List<string>();
            _boolProperty = new List<string>();
            _ushortProperty = new List<string>();
            _translationkeys = new List<string>();
            _translations = new List<UiDefinitions.LCTranslations>();
            UserInterface = new UiDefinitions.LCMainUI(this);
        }

        public ABaseUiWrapper(bool isHardwareRequired, bool isLicenceRequired, bool isHomeRequired)
        {
            HardwareRequired = isHardwareRequired;
            _licenceRequired = isLicenceRequired;
            _homeRequired = isHomeRequired;
            _mainpageElements = new List<UiDefinitions.baseElement>();
            _additionalLayouts = new List<UiDefinitions.Layout>();
            _additionalActionselectors = new List<UiDefinitions.Actionselector>();
            _settingElements = new List<UiDefinitions.baseElement>();
            _licenceElements = new List<UiDefinitions.baseElement>();
            _additionalconfirmations = new List<UiDefinitions.Confirmation>();
            _translations = new List<UiDefinitions.LCTranslations>();
            _commands = new List<string>();
            _stringProperty = new List<string>();
            _boolProperty = new List<string>();
            _ushortProperty = new List<string>();
            _translationkeys = new List<string>();
            UserInterface = new UiDefinitions.LCMainUI(this);
        }

        /// <summary>
        /// The translations argument is stored by reference, so passing null leaves _translations
        /// null, unlike the other constructors, which always create an empty list.
        /// </summary>
        public ABaseUiWrapper(bool isHardwareRequired, bool isLicenceRequired, bool isHomeRequired, List<UiDefinitions.LCTranslations> translations)
        {
            HardwareRequired = isHardwareRequired;
            _licenceRequired = isLicenceRequired;
            _homeRequired = isHomeRequired;
            _mainpageElements = new List<UiDefinitions.baseElement>();
            _additionalLayouts = new List<UiDefinitions.Layout>();
            _additionalActionselectors = new List<UiDefinitions.Actionselector>();
            _settingElements = new List<UiDefinitions.baseElement>();
            _licenceElements = new List<UiDefinitions.baseElement>();
            _additionalconfirmations = new List<UiDefinitions.Confirmation>();
            _translations = translations;
            _commands = new List<string>();
            _stringProperty = new List<string>();
            _boolProperty = new List<string>();
            _ushortProperty = new List<string>();
            _translationkeys = new List<string>();
            UserInterface = new UiDefinitions.LCMainUI(this);
        }

        public string Trans { get; set; }

        public bool HardwareRequired { get; set; }


        public bool _licenceRequired { get; set; }
        public bool _homeRequired { get; set; }

        public List<string> _translationkeys { get; set; }

        public List<UiDefinitions.baseElement> _mainpageElements { get; set; }
        public List<UiDefinitions.Layout> _additionalLayouts { get; set; }
        public List<UiDefinitions.Actionselector> _additionalActionselectors { get; set; }
        public List<UiDefinitions.Confirmation> _additionalconfirmations { get; set; }




        public List<UiDefinitions.baseElement> _settingElements { get; set; }

        public List<UiDefinitions.baseElement> _licenceElements { get; set; }

        public List<UiDefinitions.LCTranslations> _translations { get; set; }

        public UiDefinitions.LCMainUI UserInterface { get; set; }

        public List<string> _commands { get; set; }


        public List<string> _stringProperty { get; set; }
        public List<string> _boolProperty { get; set; }
        public List<string> _ushortProperty { get; set; }

        /// <summary>
        /// Returns the existing UserInterface without rebuilding it, so list changes made since
        /// construction show only after BuildUI runs.
        /// </summary>
        public UiDefinitions.LCMainUI UpdateUserInterface()
        {
            return UserInterface;
        }

        public void UILicenceNotActivated()
        {
            UserInterface.UILicenceNotActivated();
        }

        public void UILicenceActivated()
        {
            UserInterface.UILicenceActivated();
        }



        public void Showhometile(bool trueorfalse)
        {
            UserInterface.Showhometile(trueorfalse);
        }

        public void Showroomtile(bool trueorfalse)
        {
            UserInterface.Showroomtile(trueorfalse);
        }

        public string getUI()
        {
            return UserInterface.getUI();
        }

        /// <summary>
        /// Replaces UserInterface with a new LCMainUI made from this wrapper's current lists and
        /// flags.
        /// </summary>
        public void BuildUI()
        {
            UserInterface = new UiDefinitions.LCMainUI(this);
        }
    }

    /// <summary>
    /// Derives from the obsolete tile wrapper, so hardware is not required. The buttons appear in
    /// the order they are added: first Loading, which has no action, then Refresh UI and Attempt
    /// Reconnect if enabled, then up to three status lines.
    /// </summary>
    public class TempDisconnectedUi : ABaseTILEUI
    {
        public TempDisconnectedUi(string key1, string value1, bool show1, string key2, string value2, bool show2, string key3, string value3, bool show3, bool showRefreshUI, bool showReconnect)
        {
            _mainpageElements.Add(new UiDefinitions.Button { Id = UiDefinitions.UIExtentions.genUniqueID(), Label = "Loading", Icon = "icSpinner" });

            if (showRefreshUI)
                _mainpageElements.Add(new UiDefinitions.Button { Id = UiDefinitions.UIExtentions.genUniqueID(), Label = "Refresh UI", Icon = "icSpinner", Action = "command:updateGui" });

            if (showReconnect)
                _mainpageElements.Add(new UiDefinitions.Button { Id = UiDefinitions.UIExtentions.genUniqueID(), Label = "Attempt Reconnect", Icon = "icAlertDisabled", Action = "command:AttemptReconnect" });

            // Each status label joins key and value with a colon; for example, key1 "State" and
            // value1 "Offline" give "State:Offline".
            if (show1)
                _mainpageElements.Add(new UiDefinitions.Button { Id = UiDefinitions.UIExtentions.genUniqueID(), Label = key1 + ":" + value1, Icon = "icGenericScene1" });

            if (show2)
                _mainpageElements.Add(new UiDefinitions.Button { Id = UiDefinitions.UIExtentions.genUniqueID(), Label = key2 + ":" + value2, Icon = "icGenericScene2" });

            if (show3)
                _mainpageElements.Add(new UiDefinitions.Button { Id = UiDefinitions.UIExtentions.genUniqueID(), Label = key3 + ":" + value3, Icon = "icGenericScene3" });

            // The base constructor built UserInterface before these buttons were added, so it is
            // built again here.
            UserInterface = new UiDefinitions.LCMainUI(this);
        }
    }

    /// <summary>
    /// A single Loading button that also sends the updateGui command when used.
    /// </summary>
    public class TempLoadingUI : ABaseEmptyUI
    {
        public TempLoadingUI()
        {
            _mainpageElements.Add(new UiDefinitions.Button { Id = UiDefinitions.UIExtentions.genUniqueID(), Label = "Loading", Icon = "icSpinner", Action = "command:updateGui" });
            
            // Uses the two-argument LCMainUI overload with false, which TempDisconnectedUi does
            // not pass.
            UserInterface = new UiDefinitions.LCMainUI(this, false);
        }
    }

    public class RemoveMeUI : ABaseEmptyUI
    {
        public RemoveMeUI()
        {
            // The label is this exact string, and the button has no action or navigation.
            _mainpageElements.Add(new UiDefinitions.Button { Id = UiDefinitions.UIExtentions.genUniqueID(), Label = "RemoveDeviceMultipleInstanceNotSupported", Icon = "icSpinner"});

            UserInterface = new UiDefinitions.LCMainUI(this, false);
        }
    }

    public class DriverDisposedUI : ABaseEmptyUI
    {
        public DriverDisposedUI()
        {
            _mainpageElements.Add(new UiDefinitions.Button { Id = UiDefinitions.UIExtentions.genUniqueID(), Label = "Driver Updated Please Reload App", Icon = "icSpinner" });


            UserInterface = new UiDefinitions.LCMainUI(this, false);
        }
    }
}
namespace LC.Debugger
{
    public class LCDebugger
    {
        /// <summary>
        /// Returns "" for null and removes every "\n" and "\r" on its own, so "a\r\nb" becomes "ab"
        /// and a lone "\r" is removed as well.
        /// </summary>
        public static string RemoveCRLFFromString(string pString)
        {
            if (pString == null) return "";
            String result = pString.Replace("\n", "").Replace("\r", "");
            return result;
        }

        /// <summary>
        /// Supplies the per-caller switch and level that the writers compare against.
        /// </summary>
        public interface IDebugContext
        {
            int DebugLevel { get; set; }

            bool DebugEnabled { get; set; }
        }

        public interface IDebugger
        {
            int MaximumLevel { get; set; }

            void Write(IDebugContext ctx, int level, string data);
        }

        public class ConsoleDebugger : IDebugger
        {
            public int MaximumLevel { get; set; }

            public void Write(IDebugContext ctx, int level, string data)
            {
                // Writes only when debugging is enabled and level is at most the smaller of the
                // context level and MaximumLevel; with DebugLevel 3 and MaximumLevel 2, level 2
                // prints and level 3 is dropped.
                if (!ctx.DebugEnabled || (level > Math.Min(ctx.DebugLevel, MaximumLevel)))
                    return;

                Console.WriteLine("[LCDEBUG] {0}: {1}", level, data);
            }
        }

        public class CrestronConsoleDebugger : IDebugger
        {
            public int MaximumLevel { get; set; }

            public void Write(IDebugContext ctx, int level, string data)
            {
                if (!ctx.DebugEnabled || (level > Math.Min(ctx.DebugLevel, MaximumLevel)))
                    return;

                // Line breaks are removed from data so each message takes one line, and a "\n" is
                // then added after the formatted text.
                Crestron.SimplSharp.CrestronConsole.PrintLine("[LCDEBUG] {0}: {1}\n", level, RemoveCRLFFromString(data));
            }
        }

        public class LcdSerilogDebugger : IDebugger
        {
            /// <summary>
            /// The log set by the constructor, used for every write.
            /// </summary>
            private readonly Lcd.Logging.Abstractions.ILog _log;


            public LcdSerilogDebugger(Lcd.Logging.Abstractions.ILog log)
            {
                _log = log;
            }

            public int MaximumLevel { get; set; }

            /// <summary>
            /// Ignores ctx, level and MaximumLevel, so every message is passed on at Verbose level
            /// no matter whether debugging is enabled.
            /// </summary>
            public void Write(IDebugContext ctx, int level, string data)
            {
                _log.Event<string>(Lcd.Logging.Abstractions.LogEventLevel.Verbose,
                     data);
            }
        }
    }
}
