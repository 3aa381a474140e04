/*
 * Turns a driver's item collections into a complete Uidefinition, serializes it to XML, and
 * gathers the '^' label keys into a JSON dictionary. baseUI owns the definition and the
 * translation dictionary. Its subclasses fill the tile, main page, extra layouts and alerts in
 * their constructors, and LCMainUI can add the settings area built by SettingWrapper. After
 * construction, callers may change tile state for licence status and then call getUI for XML or
 * getTranslationFile for JSON. Both read the current state, so any changes must come first.
 */
using System.Xml;
using System.Xml.Schema;
using System.Xml.Serialization;
using Newtonsoft.Json;
using System.Collections.Generic;



namespace WelvoLio.UiDefinitions
{
    public abstract class baseUI
    {
        public Controls controls;
        public Layout mainlayout;
        public Uidefinition ui;
        /// <summary>
        /// Keys and values are both the label text with '^' trimmed. It is filled by addTranslation
        /// from constructors and by getTranslationFile, and never cleared, so it grows across
        /// calls.
        /// </summary>
        private readonly Dictionary<string, string> translationsDict = new Dictionary<string, string>();

        /// <summary>
        /// The version is fixed at "1.0". Tile, layouts and Alerts are left to subclass
        /// constructors, so the tile methods below depend on a subclass having created ui.Tile.
        /// </summary>
        public baseUI()
        {
            ui = new Uidefinition();
            ui.Version = new Version { Ver = "1.0" };
        }

        /// <summary>
        /// page is a layout id; for example "MainPage" gives "show:MainPage".
        /// </summary>
        public void SetTileNavigation(string page)
        {
            ui.Tile.Navigation = "show:" + page;
        }

        /// <summary>
        /// Booleans become the "#true"/"#false" literal strings used for layout attributes
        /// throughout.
        /// </summary>
        public void Showhometile(bool state)
        {
            ui.Tile.Showinhomepage = state ? "#true" : "#false";
        }

        public void Showroomtile(bool state)
        {
            ui.Tile.Showinroompage = state ? "#true" : "#false";
        }


        /// <summary>
        ///     Return controls XML
        /// </summary>
        /// <returns></returns>
        public string getUI()
        {
            // Serializes the whole current ui tree on every call, so tile changes from the licence
            // methods appear in the next result.
            var serializer1 = new XmlSerializer(ui.GetType());
            var ns = new XmlSerializerNamespaces();
            ns.Add("xsi", "http://www.w3.org/2001/XMLSchema-instance");
            ns.Add("xsi", "https://prd-use-rad-assets.azurewebsites.net/ExtensionsSchemaDefinition_v1_0.xsd");
            using (var ms = new StringWriterUtf8())
            {
                serializer1.Serialize(ms, ui,ns);
                return ms.ToString();
            }
        }

        /// <summary>
        /// Scans every layout's title and controls (one level into control groups), then action
        /// selector titles and confirmation labels. Only strings starting with '^' are kept, and
        /// existing keys are never replaced. Example: "^SettingsButton" adds "SettingsButton":
        /// "SettingsButton", while "{tileStatus}", "#true" and "System Default" add nothing.
        /// </summary>
        public string getTranslationFile()
        {
            // These two keys are always present, even when no control uses them.
            addTranslation("^deviceonline");
            addTranslation("^deviceoffline");

            foreach (var layout in ui.Layouts)
            {
                if (layout.Title != null) addifTranslation(layout.Title);
                foreach (var element in layout.Controls.Elements)
                {
                    switch (element)
                    {
                        // The members of a group are scanned. A group nested inside a group
                        // reaches AddElementLabels, which has no case for groups, so its labels
                        // are not collected.
                        case Controlgroup _:
                            foreach (var control in ((Controlgroup)element)._elements)
                            {
                                AddElementLabels(control);
                            }
                            break;
                        default:
                            AddElementLabels(element);
                            break;
                    }

                }
            }

            // Relies on ui.Alerts having been set, which every subclass constructor here does.
            foreach (var actionselector in ui.Alerts.Actionselector)
            {
                if (actionselector.Title != null)
                {
                    addifTranslation(actionselector.Title);
                }
            }
            foreach (var confirmation in ui.Alerts.Confirmation)
            {
                if (confirmation.Messagelabel != null) addifTranslation(confirmation.Messagelabel);
                if (confirmation.Cancelbuttonlabel != null) addifTranslation(confirmation.Cancelbuttonlabel);
                if (confirmation.Proceedbuttonlabel != null) addifTranslation(confirmation.Proceedbuttonlabel);
            }



            return JsonConvert.SerializeObject(translationsDict, Newtonsoft.Json.Formatting.Indented);
        }

        /// <summary>
        /// Reads only the Label of the listed control types. Other types, such as Textdisplay,
        /// contribute nothing, and secondary labels such as a Checkbox's Secondarylabel are not
        /// read.
        /// </summary>
        private void AddElementLabels(baseElement element)
        {
            switch (element)
            {
                case Subheader subheader:
                    if (subheader.Label != null) addifTranslation(subheader.Label);
                    break;

                case Button button:
                    if (button.Label != null) addifTranslation(button.Label);
                    break;

                case Toggle toggle:
                    if (toggle.Label != null) addifTranslation(toggle.Label);
                    break;

                case Segmentedslider slider:
                    if (slider.Label != null) addifTranslation(slider.Label);
                    break;

                case Listbutton listbutton:
                    if (listbutton.Label != null) addifTranslation(listbutton.Label);
                    break;

                case Toggleslider toggleslider:
                    if (toggleslider.Label != null) addifTranslation(toggleslider.Label);
                    break;

                case Raiselowerwithtext raiselower:
                    if (raiselower.Label != null) addifTranslation(raiselower.Label);
                    break;

                case Selectorbutton selectorbutton:
                    if (selectorbutton.Label != null) addifTranslation(selectorbutton.Label);
                    break;

                case Radialgauge radialgauge:
                    if (radialgauge.Label != null) addifTranslation(radialgauge.Label);
                    break;

                case Textentry textentry:
                    if (textentry.Label != null) addifTranslation(textentry.Label);
                    break;

                case Checkbox checkbox:
                    if (checkbox.Label != null) addifTranslation(checkbox.Label);
                    break;

                case Statusandbutton statusandbutton:
                    if (statusandbutton.Label != null) addifTranslation(statusandbutton.Label);
                    break;
            }
        }

        /// <summary>
        /// Serializes the ui into an XmlDocument through its navigator, loads the schema over the
        /// network and validates the document. Each validation error is written to the console
        /// instead of being thrown, and the method returns false if the schema or the document
        /// had any. Failing to fetch or read the schema throws from XmlReader.Create or
        /// XmlSchema.Read.
        /// </summary>
        public bool validateXml()
        {
            var valid = true;
            var serializer1 = new XmlSerializer(ui.GetType());

            using (var xmlOut = new StringWriterUtf8())
            {
                serializer1.Serialize(xmlOut, ui);
            }

            using (var rd = XmlReader.Create("https://prd-use-rad-assets.azurewebsites.net/ExtensionsSchemaDefinition_v1_0.xsd"))
            {
                var schema = new XmlSchemaSet();
                schema.Add(XmlSchema.Read(rd, (o, e) =>
                {
                    valid = false;
                }));

                var doc = new XmlDocument();
                var nav = doc.CreateNavigator();

                using (var writer = nav.AppendChild())
                {
                    var serializer = new XmlSerializer(ui.GetType());
                    serializer.Serialize(writer, ui);
                }

                doc.Schemas = schema;

                doc.Validate((sender, e) => { System.Console.WriteLine("Error {0}", e.Message); valid = false; });
            }

            return valid;
        }

        /// <summary>
        /// Trim('^') removes carets from both ends, so "^Key", "Key^" and "Key" all map to the key
        /// "Key". A null value throws.
        /// </summary>
        public void addTranslation(string value)
        {
            if (!translationsDict.ContainsKey(value.Trim('^'))) translationsDict.Add(value.Trim('^'), value.Trim('^'));
        }
        /// <summary>
        /// Empty strings are skipped by the length check, and only values whose first character is
        /// '^' are added.
        /// </summary>
        private void addifTranslation(string value)
        {
            if (value.Length > 0 && value[0] =='^')
            if (!translationsDict.ContainsKey(value.Trim('^'))) translationsDict.Add(value.Trim('^'), value.Trim('^'));
        }

        /// <summary>
        /// Returns the dictionary as it stands without scanning layouts, so it holds only keys
        /// added by constructors and by earlier getTranslationFile calls.
        /// </summary>
        public string updateTranslations()
        {
            var translations = JsonConvert.SerializeObject(translationsDict, Newtonsoft.Json.Formatting.Indented);
            return translations;
        }
    }

    /// <summary>
    /// Builds the same tile and main page as LCMainUI but no settings area, so no password,
    /// settings, licence or hardware page is added here.
    /// </summary>
    public class LCNoSettingUI : baseUI
    {

        private bool hardwarerequired;
        private bool homeRequired;
        private bool licenceRequired;

        private readonly string LicencePageID = "LicencePage";
        public readonly string MainPageID = "MainPage";
        public readonly string PasswordPageID = "PasswordEntryPage";

        public LCNoSettingUI(IDriverUI _driverItems)
        {
            hardwarerequired = _driverItems.HardwareRequired;
            licenceRequired = _driverItems._licenceRequired;
            homeRequired = _driverItems._homeRequired;



            // The tile starts shown on the room page and hidden from the home page. It opens the
            // main page and sends "command:tilecommand" when actioned.
            ui.Tile = new Tile();
            ui.Tile.Alticontext = null;
            ui.Tile.Icon = "{tileIcon}";
            ui.Tile.Secondaryicon = "{tileIcon2}";
            ui.Tile.Status = "{tileStatus}";
            ui.Tile.Action = "command:tilecommand";
            ui.Tile.Navigation = "show:" + MainPageID;
            Showhometile(false);
            Showroomtile(true);
            ui.Tile.Navigation = "show:MainPage";

            mainlayout = new Layout
            {
                Id = "MainPage",
                Title = "^MainPage",
                Isdefaultlayout = "#true",
                Controls = new Controls()
            };

            // Driver keys go through addTranslation, so they need no '^' prefix: "^X" and "X" both
            // become the key X.
            if (_driverItems._translationkeys != null)
            {
                foreach (var item in _driverItems._translationkeys)
                {
                    addTranslation(item);
                }
            }

            if (_driverItems._mainpageElements != null)
            {
                foreach (var item in _driverItems._mainpageElements)
                {
                    mainlayout.Controls._elements.Add(item);
                }
            }
     

            #region Add custom layouts

            // Driver layouts are added before the main page, so the main page is last in
            // ui.Layouts.
            if (_driverItems._additionalLayouts != null)
            {
                foreach (var item in _driverItems._additionalLayouts)
                {
                    ui.Layouts.Add(item);
                }
            }

            ui.Layouts.Add(mainlayout);

            ui.Alerts = new Alerts();
            if (_driverItems._additionalActionselectors != null)
            {
                foreach (var item in _driverItems._additionalActionselectors)
                {
                    ui.Alerts.Actionselector.Add(item);
                }
            }

            if (_driverItems._additionalconfirmations != null)
            {
                foreach (var item in _driverItems._additionalconfirmations)
                {
                    ui.Alerts.Confirmation.Add(item);
                }
            }

            #endregion
        }


        /// <summary>
        /// Restores the tile values the constructor set, undoing UILicenceNotActivated.
        /// </summary>
        public void UILicenceActivated()
        {
            SetTileLicenced();
            SetTileNavigation(MainPageID);
        }

        private void SetTileLicenced()
        {
            ui.Tile.Status = "{tileStatus}";
            ui.Tile.Icon = "{tileIcon}";
            ui.Tile.Action = "command:tilecommand";
        }

        public void UILicenceNotActivated()
        {
            SetTileUnLicenced();
            SetTileNavigation(LicencePageID);
        }

        /// <summary>
        /// A null Action drops the action attribute from the serialized tile, because XmlSerializer
        /// omits attribute properties that are null.
        /// </summary>
        private void SetTileUnLicenced()
        {
            ui.Tile.Icon = "icAlertRegular";
            ui.Tile.Action = null;
            ui.Tile.Status = "^CheckLicence";
        }

        public void setAltIconText(string alttext)
        {
            ui.Tile.Alticontext = alttext;
        }
    }

    public class LCMainUI : baseUI
    {
        private readonly bool hardwarerequired;
        private readonly bool homeRequired;
        private readonly bool licenceRequired;
        private readonly string HardwarePageID = "HardwarePage";
        private readonly string LicencePageID = "LicencePage";
        public readonly string MainPageID = "MainPage";
        public readonly string PasswordPageID = "PasswordEntryPage";
        private readonly string SettingsPageID = "SettingsPage";
        

        public LCMainUI(IDriverUI _driverItems)
        {
            hardwarerequired = _driverItems.HardwareRequired;
            licenceRequired = _driverItems._licenceRequired;

            homeRequired = _driverItems._homeRequired;

            ui.Tile = new Tile();
            ui.Tile.Alticontext = null;
            ui.Tile.Icon = "{tileIcon}";
            ui.Tile.Secondaryicon = "{tileIcon2}";
            ui.Tile.Status = "{tileStatus}";
            ui.Tile.Action = "command:tilecommand";
            ui.Tile.Navigation = "show:" + MainPageID;
            Showhometile(false);
            Showroomtile(true);
            ui.Tile.Navigation = "show:MainPage";

            mainlayout = new Layout
            {
                Id = "MainPage",
                Title = "^MainPage",
                Isdefaultlayout = "#true",
                Controls = new Controls()
            };

            if (_driverItems._translationkeys != null)
            {
                foreach (var item in _driverItems._translationkeys)
                {
                    addTranslation(item);
                }
            }

            if (_driverItems._mainpageElements != null)
            {

                foreach (var item in _driverItems._mainpageElements)
                {
                    mainlayout.Controls._elements.Add(item);
                }
            }

            // SettingWrapper builds all settings pages. Only its subheader and two buttons go onto
            // the main page, after the driver's own main page elements.
            var driversettingsui = new SettingWrapper(_driverItems, HardwarePageID, LicencePageID, SettingsPageID, PasswordPageID, hardwarerequired, licenceRequired,homeRequired);

            //add settings page to layout
            mainlayout.Controls._elements.Add(driversettingsui.DriverSettingsSubheader);
           
            // Both buttons are added; their visibility values decide which one the user sees.
            mainlayout.Controls._elements.Add(driversettingsui.DriverSettingsButton);
            mainlayout.Controls._elements.Add(driversettingsui.DriverSettingsButtonNoPass);
            


            // Settings layouts come first in ui.Layouts, then driver layouts, then the main page
            // last.
            foreach (var layout in driversettingsui.Layouts)
            {
                ui.Layouts.Add(layout);
            }
          

            #region Add custom layouts

            if (_driverItems._additionalLayouts != null)
            {
                foreach (var item in _driverItems._additionalLayouts)
                {
                    ui.Layouts.Add(item);
                }
            }

            ui.Layouts.Add(mainlayout);

            ui.Alerts = new Alerts();

            // Alerts from SettingWrapper go in before the driver's, so the LicenceConfirm
            // confirmation comes first.
            foreach (var action in driversettingsui.Actionselectors)
            {
                ui.Alerts.Actionselector.Add(action);
            }

            foreach (var confirm in driversettingsui.Confirmations)
            {
                ui.Alerts.Confirmation.Add(confirm);
            }

            if (_driverItems._additionalActionselectors != null)
            {
                foreach (var item in _driverItems._additionalActionselectors)
                {
                    ui.Alerts.Actionselector.Add(item);
                }
            }

            if (_driverItems._additionalconfirmations != null)
            {
                foreach (var item in _driverItems._additionalconfirmations)
                {
                    ui.Alerts.Confirmation.Add(item);
                }
            }

            #endregion
        }

        /// <summary>
        /// Builds the tile and main page without SettingWrapper and sets all flags false. The bool
        /// argument only selects this overload.
        /// </summary>
        public LCMainUI(IDriverUI _driverItems, bool noSettings)
        {
            hardwarerequired = false;
            licenceRequired = false;
            homeRequired = false;

            ui.Tile = new Tile();
            ui.Tile.Alticontext = null;
            ui.Tile.Icon = "{tileIcon}";
            ui.Tile.Secondaryicon = "{tileIcon2}";
            ui.Tile.Status = "{tileStatus}";
            ui.Tile.Action = "command:tilecommand";
            ui.Tile.Navigation = "show:" + MainPageID;
            Showhometile(false);
            Showroomtile(true);
            ui.Tile.Navigation = "show:MainPage";

            mainlayout = new Layout
            {
                Id = "MainPage",
                Title = "^MainPage",
                Isdefaultlayout = "#true",
                Controls = new Controls()
            };

            if (_driverItems._translationkeys != null)
            {
                foreach (var item in _driverItems._translationkeys)
                {
                    addTranslation(item);
                }
            }

            if (_driverItems._mainpageElements != null)
            {
                foreach (var item in _driverItems._mainpageElements)
                {
                    mainlayout.Controls._elements.Add(item);
                }
            }

            #region Add custom layouts

            if (_driverItems._additionalLayouts != null)
            {
                foreach (var item in _driverItems._additionalLayouts)
                {
                    ui.Layouts.Add(item);
                }
            }

            ui.Layouts.Add(mainlayout);

            ui.Alerts = new Alerts();
            if (_driverItems._additionalActionselectors != null)
            {
                foreach (var item in _driverItems._additionalActionselectors)
                {
                    ui.Alerts.Actionselector.Add(item);
                }
            }

            if (_driverItems._additionalconfirmations != null)
            {
                foreach (var item in _driverItems._additionalconfirmations)
                {
                    ui.Alerts.Confirmation.Add(item);
                }
            }

            #endregion
        }

        public void UILicenceActivated()
        {
            SetTileLicenced();
            SetTileNavigation(MainPageID);
        }

        private void SetTileLicenced()
        {
            ui.Tile.Status = "{tileStatus}";
            ui.Tile.Icon = "{tileIcon}";
            ui.Tile.Action = "command:tilecommand";
        }

        /// <summary>
        /// Points the tile at "LicencePage", which the first constructor adds through
        /// SettingWrapper.
        /// </summary>
        public void UILicenceNotActivated()
        {
            SetTileUnLicenced();
            SetTileNavigation(LicencePageID);
        }

        private void SetTileUnLicenced()
        {
            ui.Tile.Icon = "icAlertRegular";
            ui.Tile.Action = null;
            ui.Tile.Status = "^CheckLicence";
        }

        public void setAltIconText(string alttext)
        {
            ui.Tile.Alticontext = alttext;
        }
    }
}
