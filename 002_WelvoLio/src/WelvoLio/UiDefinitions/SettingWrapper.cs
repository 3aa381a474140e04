/*
 * Builds the driver settings area: a password page, the settings page, an optional language page,
 * a licence page with its confirmation alert, and a hardware diagnostics page. It also builds the
 * subheader and two settings buttons that the caller places on its own main page. Everything is
 * assembled once in the constructor from the driver's item collections and flags. The finished
 * pages are exposed through Layouts, Confirmations and Actionselectors, and the caller copies them
 * into the overall UI definition. Page ids passed in become both layout ids and "show:" navigation
 * targets, so the two must stay in step.
 */
using System.Linq;
using System.Collections.Generic;

namespace WelvoLio.UiDefinitions
{
    public class SettingWrapper
    {
        /// <summary>
        /// Private, so the hardware and licence pages are reachable only through Layouts, which the
        /// constructor fills at its end.
        /// </summary>
        private readonly Layout DriverSettingsHardwarePage;
        private readonly Layout DriverSettingsLicencePage;
        public List<Actionselector> Actionselectors;
        /// <summary>
        /// Holds the licence confirmation alert. Its Id "LicenceConfirm" is the target of the
        /// "showalert:" navigation on the licence page's status-and-button control.
        /// </summary>
        public List<Confirmation> Confirmations;

        public Layout DriverLanguagePage;
        /// <summary>
        /// The two settings buttons share label and icon but differ in target and visibility. This
        /// one opens the password page when the lcsettingpasswordenable value holds; the NoPass one
        /// goes straight to the settings page under lcsettingpassworddisable. Both are put on the
        /// main page, so the visibility values decide which one appears.
        /// </summary>
        public Button DriverSettingsButton;
        public Button DriverSettingsButtonNoPass;

        public Layout DriverSettingsPage;

        public Layout DriverSettingsPasswordPage;

        public Subheader DriverSettingsSubheader;

        /// <summary>
        /// Order after construction: the language page first when translations exist, then the
        /// settings, password, hardware and licence pages. SupportsAdditionalTranslations searches
        /// this list.
        /// </summary>
        public List<Layout> Layouts;

        /// <summary>
        /// The four page ids must be distinct because each becomes a Layout Id and a "show:"
        /// target. The three flags only add sections to the settings page. Controls appear on a
        /// page in the order of their Add calls.
        /// </summary>
        public SettingWrapper(IDriverUI _driverItems, string HardwarePageID, string LicencePageID, string SettingsPageID, string PasswordPageID,
            bool hardwarerequired, bool licenceRequired, bool homeRequired)
        {

            Layouts = new List<Layout>();
            Confirmations = new List<Confirmation>();
            Actionselectors = new List<Actionselector>();
            #region Create default elements

            // Ids come from genUniqueID, so every new SettingWrapper yields different ids for
            // these controls.
            DriverSettingsButton = new Button()
            {
                Id = UIExtentions.genUniqueID(),
                Label = "^SettingsButton",
                Navigation = "show:" + PasswordPageID,
                Icon = "#icSettings",
                Visible = "{lcsettingpasswordenable}"
            };

            DriverSettingsButtonNoPass = new Button()
            {
                Id = UIExtentions.genUniqueID(),
                Label = "^SettingsButton",
                Navigation = "show:" + SettingsPageID,
                Icon = "#icSettings",
                Visible = "{lcsettingpassworddisable}"
            };

            this.DriverSettingsSubheader = new Subheader()
            {
                Id = UIExtentions.genUniqueID(),
                Label = "^DriverSettingsText"
            };

            // This layout only navigates: Enter always shows the settings page, and whether Enter
            // is visible depends on the enableLogin value.
            this.DriverSettingsPasswordPage = new Layout
            {
                Id = PasswordPageID,
                Title = "^passwordPage",
                Controls = new Controls()
            };
            this.DriverSettingsPasswordPage.Controls._elements.Add(new Subheader()
            {
                Id = UIExtentions.genUniqueID(),
                Label = "^passwordsubheaderText"
            });
            this.DriverSettingsPasswordPage.Controls._elements.Add(new Textentry
            {
                Id = UIExtentions.genUniqueID(),
                Label = "^textEntryObscuredLabel",
                Value = "{textEntryValueObscured}",
                Errortext = "{textEntryErrorText}",
                Obscureinput = "#true",
                Numericinputonly = "#false"
            });
            this.DriverSettingsPasswordPage.Controls._elements.Add(new Button()
            {
                Id = UIExtentions.genUniqueID(),
                Navigation = "show:" + SettingsPageID,
                Label = "^Enter",
                Visible = "{enableLogin}",
            });

            this.DriverSettingsPage = new Layout()
            {
                Id = SettingsPageID,
                Title = "^SettingsLabel",
                Controls = new Controls()
            };

            this.DriverSettingsPage.Controls._elements.Add(new Subheader()
            {
                Id = UIExtentions.genUniqueID(),
                Label = "^DriverSettings"
            });

            #endregion

            #region Add custom elements

            // Driver-supplied settings elements go directly under the "^DriverSettings" subheader,
            // before any optional section. A null collection means none are added.
            if (_driverItems._settingElements != null)
            {
                foreach (var item in _driverItems._settingElements)
                {
                    this.DriverSettingsPage.Controls._elements.Add(item);
                }
            }

            if (homeRequired)
            {
                this.DriverSettingsPage.Controls._elements.Add(new Subheader()
                {
                    Id = UIExtentions.genUniqueID(),
                    Label = "^UserIntSettings"
                });

                this.DriverSettingsPage.Controls._elements.Add(new Checkbox()
                {
                    Id = UIExtentions.genUniqueID(),
                    Label = "^EnableHomeTile",
                    Secondarylabel = "^EnableHomeTile2nd",
                    Value = "{hometileenable}"
                });

                // This checkbox binds to lcsettingpasswordenable, the same name that sets the
                // visibility of DriverSettingsButton.
                this.DriverSettingsPage.Controls._elements.Add(new Checkbox()
                {
                    Id = UIExtentions.genUniqueID(),
                    Label = "^EnableSettingsPassword",
                    Secondarylabel = "^EnableSettingsPassword2",
                    Value = "{lcsettingpasswordenable}"
                });
            }

            #endregion

            #region Translation settings

            // The language section and page are created only when the driver supplies at least one
            // translation.
            if (_driverItems._translations.Count != 0)
            {
                this.DriverSettingsPage.Controls._elements.Add(new Subheader()
                {
                    Id = UIExtentions.genUniqueID(),
                    Label = "^UserTransSettings",
                    Visible = "{AdditionalLanguagesVisible}"
                });

                // "show:LanguagePageId" must match the fixed id of the page built below and the
                // lookup in SupportsAdditionalTranslations.
                this.DriverSettingsPage.Controls._elements.Add(new Button()
                {
                    Id = UIExtentions.genUniqueID(),
                    Label = "^ChangeTrans",
                    Navigation = "show:LanguagePageId",
                    Icon = "icGenericDeviceOff",
                    Visible = "{AdditionalLanguagesVisible}"
                });

                var page = new Layout() {Id = "LanguagePageId", Controls = new Controls()};

                // "System Default" has no '^', so it is never collected as a translation key. Its
                // command suffix DEFAULT is the same one a translation with cmd "DEFAULT" would
                // produce.
                page.Controls._elements.Add(new Button()
                {
                    Id = UIExtentions.genUniqueID(),
                    Action = "command:LCDTRANSLATIONSCHANGEXDEFAULT",
                    Label = "System Default",
                });

                // Every translation gets a button in cgroup and also overwrites singleButton, so
                // after the loop singleButton holds the last translation's button. Example: cmds
                // "de" and "fr" give the actions "command:LCDTRANSLATIONSCHANGEXde" and
                // "command:LCDTRANSLATIONSCHANGEXfr", two grouped buttons, and singleButton ends
                // as the fr one.
                var cgroup = new Controlgroup();

                Button singleButton = new Button();

                foreach (var lcTranslations in _driverItems._translations)
                {
                    // A null label becomes an empty string, which the translation scan skips by
                    // its length check. "back" returns to the previous page after the choice.
                    cgroup._elements.Add(new Button()
                    {
                        Id = UIExtentions.genUniqueID(),
                        Action = "command:LCDTRANSLATIONSCHANGEX" + lcTranslations.cmd, Label = lcTranslations.Label ?? "",
                        Navigation = "back"
                    });

                    singleButton = new Button()
                    {
                        Id = UIExtentions.genUniqueID(),
                        Action = "command:LCDTRANSLATIONSCHANGEX" + lcTranslations.cmd,
                        Label = lcTranslations.Label ?? "",
                        Navigation = "back"
                    };
                }

                // With exactly one translation, a lone button is placed on the page instead of a
                // one-element group. It matches the group's only entry except for its generated
                // Id.
                if (_driverItems._translations.Count == 1)
                {
                    page.Controls._elements.Add(singleButton);
                }
                else
                {
                    page.Controls._elements.Add(cgroup);
                }

                // Added here, before the other pages, so the language page is first in Layouts.
                Layouts.Add(page);
            }

            // The flag adds only the subheader and the navigation button; the licence page itself
            // is built further down whatever the flag says.
            if (licenceRequired)
            {
                this.DriverSettingsPage.Controls._elements.Add(new Subheader()
                {
                    Id = UIExtentions.genUniqueID(),
                    Label = "^LicenceSettingsText"
                });

                this.DriverSettingsPage.Controls._elements.Add(new Button()
                {
                    Id = UIExtentions.genUniqueID(),
                    Label = "^LicenceButton",
                    Navigation = "show:" + LicencePageID,
                    Icon = "icSecurityOn",
                    Visible = "{licenceRequired}"
                });
            }


            // Driver licence elements are appended to the settings page, after the licence button,
            // not to the licence page. This happens whether or not licenceRequired is set.
            if (_driverItems._licenceElements != null)
            {
                foreach (var item in _driverItems._licenceElements)
                {
                    this.DriverSettingsPage.Controls._elements.Add(item);
                }
            }

            if (hardwarerequired)
            {
                this.DriverSettingsPage.Controls._elements.Add(new Subheader()
                {
                    Id = UIExtentions.genUniqueID(),
                    Label = "^HardwareSettingsText"
                });

                // Reuses the "^SettingsButton" label with a different icon to open the hardware
                // page.
                this.DriverSettingsPage.Controls._elements.Add(new Button()
                {
                    Id = UIExtentions.genUniqueID(),
                    Label = "^SettingsButton",
                    Navigation = "show:" + HardwarePageID,
                    Icon = "#icStarOn",
                });
            }

            #endregion

            #region Licence page

            // Controls on this page use fixed ids instead of generated ones, so these ids are the
            // same on every build.
            this.DriverSettingsLicencePage = new Layout
            {
                Id = LicencePageID,
                Title = "^LicencePage",
                Isdefaultlayout = "#false",
                Controls = new Controls()
            };

            this.DriverSettingsLicencePage.Controls._elements.Add(new Subheader()
            {
                Id = "subheaderTextID",
                Label = "^LicenceheaderText"
            });
            this.DriverSettingsLicencePage.Controls._elements.Add(new Textentry
            {
                Id = "textEntryLicenseID",
                Label = "^LicenceKey",
                Value = "{textEntryLicence}",
                Errortext = "{LicenceErrorText}",
                Obscureinput = "#false",
                Numericinputonly = "#false"
            });

            this.DriverSettingsLicencePage.Controls._elements.Add(new Textdisplay()
            {
                Id = "checkinwarning",
                Title = "{LicenceApiCheckin}",
                Line1Label = "{LicenceCheckinLine1}"
            });

            this.DriverSettingsLicencePage.Controls._elements.Add(new Button()
            {
                Id = "saveLicenceID",
                Label = "^SaveLicenceKey",
                Visible = "{LicenceSaveButtonVis}",
                Action = "command:saveLicence"
            });
            // The button itself sends "command:none" and opens the LicenceConfirm alert. The
            // licence command is sent only by that confirmation's Proceedaction, whose proceed
            // label reuses LicenceButtonText.
            this.DriverSettingsLicencePage.Controls._elements.Add(new Statusandbutton()
            {
                Id = "statusandbuttonid",
                Label = "{LicenceName}",
                Status = "{LicenceApiCheckin}",
                Buttonlabel = "{LicenceButtonText}",
                Buttonaction = "command:none",
                Navigation = "showalert:LicenceConfirm",
                Statusicon = "{LicenceStateIcon}"
            });

            this.DriverSettingsLicencePage.Controls._elements.Add(new Button()
            {
                Id = "refreshGui",
                Label = "^updateGUI",
                Visible = "{LicenceComplete}",
                Action = "command:updateGui"
            });
            this.DriverSettingsLicencePage.Controls._elements.Add(new Button()
            {
                Id = "debug",
                Label = "^BDEBUG",
                Action = "command:debug"
            });

            this.DriverSettingsLicencePage.Controls._elements.Add(new Textdisplay()
            {
                Id = UIExtentions.genUniqueID(),
                Title = "^ProductInfoText",
                Line1Label = "{ProductNameProperty}",
                Line2Label = "{ProductVerProperty}"
            });

            // The Id must stay equal to the "showalert:LicenceConfirm" target above, or the button
            // opens nothing.
            Confirmations.Add(new Confirmation()
            {
                Id = "LicenceConfirm",
                Messagelabel = "^LicenceConfirm",
                Cancelbuttonlabel = "^LicenceCancel",
                Proceedbuttonlabel = "{LicenceButtonText}",
                Proceedaction = "command:licence"
            });
            #endregion

            #region Hardware Port Settings Page

            // connection Settings Page
            this.DriverSettingsHardwarePage = new Layout
            {
                Id = HardwarePageID,
                Title = "^HardwarePage",
                Isdefaultlayout = "#false",
                Controls = new Controls()
            };
            this.DriverSettingsHardwarePage.Controls._elements.Add(new Subheader()
            {
                Id = UIExtentions.genUniqueID(),
                Label = "^HardwareHeaderText"
            });
            this.DriverSettingsHardwarePage.Controls._elements.Add(new Textdisplay()
            {
                Id = UIExtentions.genUniqueID(),
                Title = "^CurrentHardware",
                Line1Label = "{CurrentHardware}",
            });

            this.DriverSettingsHardwarePage.Controls._elements.Add(new Textdisplay()
            {
                Id = UIExtentions.genUniqueID(),
                Title = "{currentDeviceOnlineStatus}",
                Line1Label = "{currentDeviceError}",
            });

            // debug settings on hardware page
            this.DriverSettingsHardwarePage.Controls._elements.Add(new Subheader()
            {
                Id = UIExtentions.genUniqueID(),
                Label = "^DebugHeaderText"
            });

            // Each debug checkbox binds to its own value: enableHardwareDebug, enableConsoleDebug
            // and enableFileDebug.
            this.DriverSettingsHardwarePage.Controls._elements.Add(new Checkbox()
            {
                Id = UIExtentions.genUniqueID(),
                Label = "^DebugEnable",
                Secondarylabel = "^DebugEnableDescription",
                Value = "{enableHardwareDebug}"
            });

            this.DriverSettingsHardwarePage.Controls._elements.Add(new Checkbox()
            {
                Id = UIExtentions.genUniqueID(),
                Label = "^ConsoleEnable",
                Secondarylabel = "^ConsoleEnableDescription",
                Value = "{enableConsoleDebug}"
            });


            this.DriverSettingsHardwarePage.Controls._elements.Add(new Checkbox()
            {
                Id = UIExtentions.genUniqueID(),
                Label = "^FileEnable",
                Secondarylabel = "^FileEnableDescription",
                Value = "{enableFileDebug}"
            });

            #endregion

            // These four pages are always added whatever the flags; the flags only decide whether
            // the settings page links to the hardware and licence pages.
            Layouts.Add(DriverSettingsPage);
            Layouts.Add(DriverSettingsPasswordPage);
            Layouts.Add(DriverSettingsHardwarePage);
            Layouts.Add(DriverSettingsLicencePage);
        }

        /// <summary>
        /// The constructor adds a layout with this id only when the driver had at least one
        /// translation, so after construction this reports whether the language page exists.
        /// </summary>
        public bool SupportsAdditionalTranslations => this.Layouts.Any(layout => layout.Id == "LanguagePageId");

    }
}
