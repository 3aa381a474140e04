/*
 * Provides two concrete licences. LicenceNoneUi only binds the driver and its product ID.
 * LicenceUi also copies the activation message into the "LicenceErrorText" property and refreshes
 * the UI after Activate, Deactivate and timer check-ins. Those overrides set the message to "..."
 * first, so a path that never sets it, such as a Deactivate exception, shows "..." instead of
 * stale text.
 */
using System;
using System.Threading.Tasks;
using Crestron.RAD.DeviceTypes.ExtensionDevice;
using Newtonsoft.Json;

namespace WelvoLio
{
    public class LicenceNoneUi : Licence
    {
        public LicenceNoneUi(IWelvoLio driver)
        {
            Driver = driver;
            ProductId = driver.ProductId;
        }
    }

    public class LicenceUi : Licence
    {
        protected LcBaseExtension DriverUi;

        public LicenceUi(LcBaseExtension driver)
        {
            Driver = driver;
            DriverUi = driver;
            ProductId = driver.ProductId;
        }
        internal override async Task<LicenceAPIResponse> Deactivate(bool notify = true)
        {
            LicenceActivationMessage = "...";
            var response = await base.Deactivate(notify);
            ((PropertyValue<string>)DriverUi.Properties["LicenceErrorText"]).Value = LicenceActivationMessage;
            DriverUi.RefreshBaseUI();
            return response;
        }
        internal override async Task<LicenceAPIResponse> Activate(bool verbose, bool notify = true)
        {
            LicenceActivationMessage = "...";
            var response = await base.Activate(verbose, notify);
            ((PropertyValue<string>)DriverUi.Properties["LicenceErrorText"]).Value = LicenceActivationMessage;
            DriverUi.RefreshBaseUI();
            return response;
        }
        /// <summary>
        /// The base callback is async void, so the refresh runs once it reaches its first await,
        /// before the check-in has finished.
        /// </summary>
        protected override void TimerCallback(object state)
        {
            base.TimerCallback(state);
            DriverUi.RefreshBaseUI();
        }

        /// <summary>
        /// Counts failures like the base method and also raises a UI definition change when the
        /// hash is cleared. It calls CheckLicence only in that case, and it returns the server
        /// result even after clearing.
        /// </summary>
        public override async Task<bool> CheckIn(bool nSet1, string licenceKey, string hardwareId, string productId)
        {
            bool response = await LicenceTools.Checkin(nSet1, licenceKey, hardwareId, productId);

            if (response)
            {
                DaysSinceLastCheckIn = 0;
            }
            else
            {
                if (DaysSinceLastCheckIn < 100) DaysSinceLastCheckIn++;

                if (DaysSinceLastCheckIn > DaysUntilLicenceExpire)
                {
                    Driver.BaseDriverSettings.Hash = "-";
                    Driver.saveDriverSettings(Driver.BaseDriverSettings);
                    CheckLicence(true);
                    DriverUi.RaiseUiDefinitionChangedEventCustom();
                }
            }

            return response;
        }
    }
}
