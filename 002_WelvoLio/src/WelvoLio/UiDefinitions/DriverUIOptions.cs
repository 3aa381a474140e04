/*
 * Declares the contract for a driver's user-interface definition: requirement flags, lists of page
 * elements, layouts, action selectors, confirmations and translations, plus command and typed
 * property names, with methods that produce an LCMainUI, switch licence state, set tile visibility
 * by flag and return the UI as a string.
 */
using System.Collections.Generic;
using WelvoLio.UiDefinitions;

namespace WelvoLio.UiDefinitions
{
    public interface IDriverUI
    {
        string Trans { get; set; }
        bool HardwareRequired { get; set; }
        bool _licenceRequired { get; set; }
        bool _homeRequired { get; set; }
        List<string> _translationkeys { get; set; }
        List<baseElement> _mainpageElements { get; set; }
        List<Layout> _additionalLayouts { get; set; }
        List<Actionselector> _additionalActionselectors { get; set; }
        List<Confirmation> _additionalconfirmations { get; set; }
        List<baseElement> _settingElements { get; set; }
        List<baseElement> _licenceElements { get; set; }
        List<LCTranslations> _translations { get; set; }
        LCMainUI UserInterface { get; set; }
        List<string> _commands { get; set; }
        /// <summary>
        /// Property names are split into three lists by value type: string, bool and ushort.
        /// </summary>
        List<string> _stringProperty { get; set; }
        List<string> _boolProperty { get; set; }
        List<string> _ushortProperty { get; set; }
        /// <summary>
        /// Returns an LCMainUI, the same type the UserInterface property holds.
        /// </summary>
        LCMainUI UpdateUserInterface();

        void UILicenceNotActivated();

        void UILicenceActivated();

        void Showhometile(bool trueorfalse);
        
        void Showroomtile(bool trueorfalse);
        
        string getUI();
    }

}
