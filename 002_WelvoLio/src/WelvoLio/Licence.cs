/*
 * Decides whether a driver may load and exposes the result as Iset, with Mset always set to its
 * inverse. CheckLicence compares the stored hash against hashes derived from the hardware ID and
 * honours a running one-hour demo. If neither passes, it falls back to Activate, which calls the
 * licensing server through LicenceTools, stores the returned hash and runs CheckLicence again.
 * Deactivate, the daily check-in timer and LCCore licensing events raised by other drivers with
 * the same product ID all end in the same check, and the outcome is reported through
 * LCCore.UpdateKey. Driver must be set before most members are used, since nearly all of them read
 * Driver.BaseDriverSettings.
 */
using Crestron.SimplSharp;
using Crestron.RAD.Common.Enums;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Newtonsoft.Json;
using WelvoLio;

namespace WelvoLio
{
    public abstract class Licence : ILCLicence, IDisposable
    {
        /// <summary>
        /// 1000 ms × 60 × 60 = 3,600,000 ms, one hour. The constructor makes the timer single-shot,
        /// so a demo ends once and is not repeated.
        /// </summary>
        private const double DemoDelay = (1000 * 60 * 60); //60 Mins
        private readonly System.Timers.Timer _demoTimer;
        /// <summary>
        /// Set by CheckMagic: true when the licence key equals the level-3 hash of the hardware ID.
        /// NotMagic is always assigned its inverse.
        /// </summary>
        public bool Magic;
        [JsonIgnore]
        public bool NotMagic;
        /// <summary>
        /// Set true in CheckLicence only when the stored hash matches the level-2 hardware hash,
        /// and never reset in this class. TimerCallback sends Pset == false as the first check-in
        /// argument.
        /// </summary>
        public bool Pset;
        [JsonIgnore]
        public bool Nset;
        /// <summary>
        /// Reset to 0 by a successful check-in or activation. Each failed check-in adds one, capped
        /// at 100.
        /// </summary>
        public int DaysSinceLastCheckIn;
        public int LicenceWarning;
        private System.Threading.Timer _checkInTimer;

        /// <summary>
        /// A hash from the server counts in CheckLicence only while DaysSinceLastCheckIn is below
        /// this limit. In CheckIn, a failure that pushes the count above it clears the hash.
        /// </summary>
        public int DaysUntilLicenceExpire;
        /// <summary>
        /// Holds the text of the last Activate or Deactivate outcome; LicenceUi copies it into its
        /// UI property.
        /// </summary>
        protected string LicenceActivationMessage;
        /// <summary>
        /// Set first thing in Dispose so that StartDemo will not restart the demo timer on a
        /// disposed licence.
        /// </summary>
        private bool IsDisposed;

        /// <summary>
        /// Subscribes to the static LCCore.LicensingChanged event. Dispose unsubscribes, otherwise
        /// the static event would keep this instance alive and reacting after it is removed.
        /// </summary>
        protected Licence()
        {
            _demoTimer = new System.Timers.Timer(DemoDelay);
            _demoTimer.Elapsed += DemoTimerExpired;
            _demoTimer.AutoReset = false;
            LicenceWarning = 20;
            LCCore.LicensingChanged += LicensingChanged;
        }

        public LicenceType LicenceType { get; set; }

        [JsonIgnore]
        public IWelvoLio Driver { get; set; }

        public string InstanceId => Driver.InstanceId;

        /// <summary>
        /// Unsubscribes, removes this instance from LCCore, and releases the key on the server only
        /// for an instance licence that currently passes. Deactivate is not awaited, so the message
        /// after it prints when Deactivate reaches its first await, not when the server replies.
        /// The timers are disposed in finally so they stop even if an LCCore call throws.
        /// </summary>
        public void Dispose()
        {
            IsDisposed = true;

            try
            {
                LCCore.LicensingChanged -= LicensingChanged;
                LCCore.Remove(InstanceId);
                if (LicenceType == LicenceType.InstanceLicence && Iset)
                {
                    try
                    {
                        Deactivate(true);
                        CrestronConsole.PrintLine("Licence Deactivation Deactivating Orbis Licence  ");
                    }
                    catch (Exception e)
                    {
                        ErrorLog.Notice("Error Deactivating Orbis Licence {0} ", e);
                    }
                    finally
                    {
                        ErrorLog.Notice("Exiting Deactivating Orbis Licence  ");
                    }
                }
            }
            catch (Exception e)
            {
                ErrorLog.Notice("Error Removing Orbis Licence {0} ", e);
            }
            finally
            {
                if (DnsTimer != null)
                    DnsTimer.Dispose();
                _checkInTimer?.Dispose();
                _demoTimer?.Dispose();
            }

        }
        public string ProductId { get; set; }
        public bool DemoActive { get; set; }

        /// <summary>
        /// Mirrors licence changes raised by other Licence objects for the same product. Instance
        /// licences ignore these events, because their hardware ID includes the InstanceId. An
        /// activation elsewhere is adopted only while this licence is not set or is on demo; the
        /// key is copied and Activate runs with notify false, so no further LicenceActivated call
        /// is made from here. A deactivation elsewhere is followed only when this licence is set by
        /// a real hash rather than by the demo.
        /// </summary>
        private async void LicensingChanged(object sender, LicenceUpdateEventargs e)
        {
            if (sender != this && Driver.ProductId == e.ProductId && LicenceType != LicenceType.InstanceLicence)
                switch (e.LicenceAction)
                {
                    case LicenceAction.Activated:
                        {
                            if (Iset == false || DemoActive)
                            {
                                if (Driver.BaseDriverSettings.LicenceKey != e.LicenceKey)
                                    UpdateLicenceKey(e.LicenceKey);
                                await Activate(false, false);
                            }

                            break;
                        }

                    case LicenceAction.Deactivated:
                        {
                            if (Iset && DemoActive == false)
                                await Deactivate(false);

                            break;
                        }

                }
        }

        public void Log()
        {
            CrestronConsole.PrintLine("Licence is not Activate for {0} : CCD # {1}", ProductId, Driver.GetDriverId());
            ErrorLog.Warn("Licence is not Activate for {0} : CCD # {1}", ProductId, Driver.GetDriverId());
        }
        /// <summary>
        /// For platform child drivers, CheckLicence writes this value over the stored licence key
        /// before checking it.
        /// </summary>
        [JsonIgnore]
        public string PlatformHash { get; set; }
        /// <summary>
        /// The load decision. CheckLicence sets it true for a magic key, a matching time-limited
        /// hash, a perpetual hash, or an active demo.
        /// </summary>
        public bool Iset { get; set; }
        [JsonIgnore]
        public bool Mset { get; set; }

        public string LicenceKey => Driver.BaseDriverSettings.LicenceKey;

        /// <summary>
        /// Only starts the timer and sets the flag; Iset does not change until the next
        /// CheckLicence call.
        /// </summary>
        public void StartDemo()
        {
            if (!IsDisposed)
            {
                _demoTimer.Enabled = true;
                DemoActive = true;
            }
        }

        public void CancelDemo()
        {
            _demoTimer.Stop();
            DemoActive = false;
        }
        /// <summary>
        /// Runs on a timer thread. DemoActive is cleared first so that CheckLicence no longer
        /// accepts the demo and may fall through to an activation attempt.
        /// </summary>
        private void DemoTimerExpired(object sender, System.Timers.ElapsedEventArgs elapsedEventArgs)
        {
            CrestronConsole.PrintLine("Demo Ended");
            DemoActive = false;
            CheckLicence(false);
        }

        /// <summary>
        /// Asks the server to deactivate the current key for this product and hardware ID. On
        /// success the returned hash is stored. If Iset was still true, the settings are saved and
        /// the key is forced to "-" so the licence is not reactivated at startup. On a server
        /// failure the hash is set to "-" and saved, so the licence is dropped locally anyway. Both
        /// branches then run CheckLicence(true), which recomputes Iset without trying to activate.
        /// If the request throws, the error is returned and the hash is left as it was.
        /// </summary>
        internal virtual async Task<LicenceAPIResponse> Deactivate(bool notify = true)
        {
            var response = new LicenceAPIResponse();

            try
            {
                var result = await LicenceTools.licencereq("deactivate", Driver.BaseDriverSettings.LicenceKey, ProductId, GetHardwareID());
                CrestronConsole.PrintLine("Licence De - Activation Message:{0} ", result.message);
                var message = $"Licence De - Activation Message:{result.message} ";
                if (result.status == "success")
                {
                    Driver.BaseDriverSettings.Hash = result.hash;
                    response.Status = Apistatus.success;
                    if (Iset)
                    {
                        Driver.saveDriverSettings(Driver.BaseDriverSettings);
                        // The forced overload is needed here because the guarded one refuses
                        // changes while Iset is true.
                        UpdateLicenceKey("-", true);
                        response.Data = $"{result.message} : We removed the key so that you dont re-activate on reboot! ";
         
                    }
                    else
                    {
                        response.Data = $"Licence De Activation Message:{result.message} ";
                    }
                    CheckLicence(true);
                }
                else
                {
                    response.Status = Apistatus.error;
                    response.Data = $"Licence DeActivation Call to Licensing Server Failed {result.message}/n Hash Cleared Licence Deactivated Locally";
                    Driver.BaseDriverSettings.Hash = "-";
                    Driver.saveDriverSettings(Driver.BaseDriverSettings);
                    CheckLicence(true);
                }

                // Callers reacting to another driver's event pass false so the deactivation is not
                // announced again.
                if (notify)
                    LCCore.LicenceDeActivated(Driver, this);
                LicenceActivationMessage = message;
            }
            catch (Exception e)
            {
                response.Status = Apistatus.error;
                response.Data = $"Licence De Activation Error : {e.Message} ";
                CrestronConsole.PrintLine("Licence De-Activation Error : {0} ", e);
            }

            return response;
        }

        /// <summary>
        /// A magic key skips the server and only runs CheckLicence. Keys shorter than 10 characters
        /// are rejected before any network call, which includes the "-" key left by Deactivate. For
        /// other keys a leading dash is stripped, so "-ABCDE12345" is sent as "ABCDE12345"; the
        /// stripped key is saved only in the success branches. An expired response returns success
        /// status with an expiry message and leaves the hash untouched. LCCore.UpdateKey is reached
        /// on every path, including after an exception.
        /// </summary>
        internal virtual async Task<LicenceAPIResponse> Activate(bool verbose, bool notify = true)
        {
            var response = new LicenceAPIResponse();

            if (Driver.BaseDriverSettings.Hash == null)
                Driver.BaseDriverSettings.Hash = string.Empty;

            CheckMagic();
            if (Magic)
            {
                CheckLicence(false);
                response.Status = Apistatus.success;
                response.Data = "Licence Activated using magic Key";
                LicenceActivationMessage = "Licence Activated and Applied using magic Key";
            }
            else if (Driver.BaseDriverSettings.LicenceKey.Length < 10)
            {
                response.Status = Apistatus.fail;
                response.Data = "Licence Key is too short ";
                LicenceActivationMessage = "Licence Key is too short";
            }
            else
            {
                try
                {
                    if (Driver.BaseDriverSettings.LicenceKey.StartsWith("-"))
                        Driver.BaseDriverSettings.LicenceKey = Driver.BaseDriverSettings.LicenceKey.Remove(0, 1);

                    var result = await LicenceTools.licencereq("activate", Driver.BaseDriverSettings.LicenceKey, ProductId, GetHardwareID());

                    if (verbose)
                    {
                        CrestronConsole.PrintLine("Licence Activation Message : {0} ", result.message);
                        CrestronConsole.PrintLine("Licence Hash:{0} ", result.hash);
                        CrestronConsole.PrintLine("Licence Request Result :{0} ", result.status);
                    }




                    if (result.status == "success" && result.licence_status != "expired")
                    {
                        if (DemoActive)
                            CancelDemo();

                        Driver.BaseDriverSettings.Hash = result.hash;
                        DaysSinceLastCheckIn = 0;
                        // CheckLicence sets Iset before its only await, so the Iset test below
                        // already reflects the hash just stored.
                        CheckLicence(false);
                        response.Status = Apistatus.fail;
                        response.Data = "Licence Activated but Hash not Matched";

                        if (Iset)
                        {
                            response.Status = Apistatus.success;
                            LicenceActivationMessage = result.message;
                            response.Data = result.message;

                            Driver.saveDriverSettings(Driver.BaseDriverSettings);

                            if (notify)
                                LCCore.LicenceActivated(Driver, this);
                        }
                        else
                        {
                            response.Status = Apistatus.fail;
                            response.Data = "Licence Activated but Hash not Matched " + result.message + " : ";
                            LicenceActivationMessage = result.message;
                            Driver.saveDriverSettings(Driver.BaseDriverSettings);
                        }
                    }
                    else
                    {
                        if (result.licence_status == "expired")
                        {
                            response.Status = Apistatus.success;
                            response.Data = $"Licence Expired:{result.message} ";
                            LicenceActivationMessage = $"Licence Has Exipred : {result.message} ";
                        }
                        else
                        {
                            response.Status = Apistatus.error;
                            response.Data = $"Licence Activation Fail:{result.message} ";
                            LicenceActivationMessage = $"Licence Activation Fail : {result.message} ";
                        }
                    }
                }
                catch (Exception e)
                {
                    response.Status = Apistatus.fail;
                    LicenceActivationMessage = $"Licence Activation Error : {e} ";

                    if (verbose)
                        CrestronConsole.PrintLine("Licence Activation Error: {0} ", e);
                }

            }

            LCCore.UpdateKey(Driver, this);
            return response;
        }
        /// <summary>
        /// Reads the MAC address of adapter 0. For an instance licence the InstanceId is put in
        /// front of it, so for InstanceId X and MAC M the ID is X followed by M. Each instance
        /// therefore gets its own hashes and magic key.
        /// </summary>
        public string GetHardwareID()
        {
            var hwid = CrestronEthernetHelper.GetEthernetParameter(CrestronEthernetHelper.ETHERNET_PARAMETER_TO_GET.GET_MAC_ADDRESS, 0);

            if (LicenceType == LicenceType.InstanceLicence)
                hwid = InstanceId + hwid;

            return hwid;
        }
        protected virtual void CheckMagic()
        {
            if (Driver.BaseDriverSettings.LicenceKey == LicenceTools.Hash(GetHardwareID(), 3))
            {
                Magic = true;
                NotMagic = false;
            }
            else
            {
                Magic = false;
                NotMagic = true;
            }
        }

        /// <summary>
        /// The first callback fires after 22 hours, then every 24 hours.
        /// </summary>
        public void StartCheckIn()
        {
            _checkInTimer = new System.Threading.Timer(TimerCallback);
            _checkInTimer.Change(new TimeSpan(22, 0, 0), new TimeSpan(1, 0, 0, 0));
        }
        protected virtual async void TimerCallback(Object state)
        {
            if (Driver.BaseDriverSettings?.LicenceKey != null)
                await CheckIn(Pset == false, Driver.BaseDriverSettings.LicenceKey, GetHardwareID(), ProductId);
        }

        /// <summary>
        /// On success the failure count resets. On failure it rises by one, capped at 100. Once it
        /// exceeds DaysUntilLicenceExpire, the hash is cleared and saved, CheckLicence(true) runs
        /// without reactivating, and the method returns false. For example, with a limit of 7 the
        /// eighth failure in a row clears the hash. Otherwise CheckLicence(false) re-evaluates
        /// using the current count.
        /// </summary>
        public virtual async Task<bool> CheckIn(bool nSet1, string licenceKey, string hardwareId, string productId)
        {
            var response = await LicenceTools.Checkin(nSet1, licenceKey, hardwareId, productId);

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
                    return false;

                }
            }

            CheckLicence(false);

            return response;
        }

        /// <summary>
        /// Returns only the server's answer and changes no licence state.
        /// </summary>
        public async Task<bool> CheckInRaw(bool nSet1, string licenceKey, string hardwareId, string productId)
        {
            return await LicenceTools.Checkin(nSet1, licenceKey, hardwareId, productId); ;
        }


        /// <summary>
        /// Iset starts false and becomes true only in a branch that accepts the key. Passing
        /// deactivation true stops the final branch from activating again, which Deactivate and
        /// expired check-ins rely on. A key of 5 characters or fewer, such as "-", never triggers
        /// activation. A key of 6 to 9 characters reaches Activate, which rejects it as too short.
        /// </summary>
        public async void CheckLicence(bool deactivation)
        {
            if (Driver.BaseDriverSettings.LicenceKey != null) //If there is a LicenceKey Always Start Checking if what we got is valid
            {
                if (Driver.IsPlatformChild)
                    Driver.BaseDriverSettings.LicenceKey = PlatformHash;

                Iset = false;
                Mset = true;



                if (Driver.BaseDriverSettings.LicenceKey != LicenceTools.Hash(GetHardwareID(), 3)) //If is not a magic key
                {
                    var hardware = GetHardwareID();
                    var hardwareHash = LicenceTools.Hash(hardware, 1);
                    var perpHashHash = LicenceTools.Hash(hardware, 2);
                    Iset = false;
                    Mset = true;

                    // Level-1 hashes are time-limited by the check-in count, while a level-2 match
                    // below is accepted regardless of that count.
                    if (Driver.BaseDriverSettings.Hash == hardwareHash && DaysSinceLastCheckIn < DaysUntilLicenceExpire) //if the hash is valid and was obtained within the expiry period
                    {
                        Iset = true;
                        Mset = false;
                    }
                    else if (Driver.BaseDriverSettings.Hash == perpHashHash) //if the hash is perp
                    {
                        Pset = true;
                        Nset = false;
                        Iset = true;
                        Mset = false;
                    }
                    else if (DemoActive) //if the key was invalid and a demo is active set load
                    {
                        Iset = true;
                        Mset = false;
                    }
                    else //the hash is invalid or expired and there is no demo active
                    {
                        Iset = false;
                        Mset = true;

                        if (deactivation == false)
                            if (Driver.BaseDriverSettings.LicenceKey.Length > 5) //attempt to activate the licence (it could just be deactivated)
                                await Activate(true);
                    }
                }
                else //if the key was magic load
                {
                    Iset = true;
                    Mset = false;
                }
            }
            else //if the license key is null dont load
            {
                Iset = false;
                Mset = true;
            }

            LCCore.UpdateKey(Driver, this);
        }

        /// <summary>
        /// Platform children get none of these attributes. Other drivers get a purchase link, the
        /// legal text from LCCore, and a read-only driver ID.
        /// </summary>
        public void AddCommonUserAttributes()
        {
            if (Driver.IsPlatformChild)
                return;
                
                var webAddress = "https://www.vendor.example/product/" + ProductId;

            Driver.AddUserAttributeCustom(
                UserAttributeType.UriAttribute,
                "LC_Common_Key_LicenceUri", 
                "Orbis Website",
                $"Follow the Link to Purchase a Licence or Press ok for a 60 min Trial",
                true, 
                UserAttributeRequiredForConnectionType.Optional, 
                UserAttributeDataType.String, 
                webAddress, 
                "Orbis Website");


            Driver.AddUserAttributeCustom(
                UserAttributeType.LongString,
                "LC_Common_Key_Legals",
                "Orbis Software Licence Agreement",
                LCCore.GetLegalText(),
                true,
                UserAttributeRequiredForConnectionType.Optional,
                UserAttributeDataType.String, 
                "legals",
                "Orbis Licence Agreement");



            Driver.AddUserAttributeCustom(
                UserAttributeType.LongString, 
                "LC_DriverID", 
                "DriverID",  
                "Thanks for Trying or Buying a Orbis Driver!", 
                true, 
                UserAttributeRequiredForConnectionType.Optional, 
                UserAttributeDataType.String, 
                Driver.DriverIdExt.ToString());
        }

        /// <summary>
        /// "-" means no key was entered, so a key that LCCore already holds for the same product is
        /// reused when there is one. Either way the change goes through the guarded overload, so it
        /// is ignored while licensed, unless a demo is running.
        /// </summary>
        public void UpdateLicenceKeyFromAttribute(string attributeValue)
        {
            CrestronConsole.PrintLine("User Licence Key Attribute is set {0}\n" ,attributeValue);
            if (attributeValue == "-")
            {
                if (LCCore.CheckifLicenceExsists(ProductId))
                {
                    CrestronConsole.PrintLine("LicenceKey Updated From LCCore");
                    UpdateLicenceKey(LCCore.GetExsistingLicence(ProductId));
                }
                else
                {
                   UpdateLicenceKey(attributeValue);
                }
            }
            else
            {
                 UpdateLicenceKey(attributeValue);
            }
            
        }
        /// <summary>
        /// With force true the key is written even while Iset is true. The attribute is removed and
        /// added again so the text box shows the new key.
        /// </summary>
        public void UpdateLicenceKey(string newLicenceKey, bool force)
        {
            if (force == false)
            {
                UpdateLicenceKey(newLicenceKey);
            }
            else
            {
                Driver.BaseDriverSettings.LicenceKey = newLicenceKey;
                Driver.saveDriverSettings(Driver.BaseDriverSettings);

                LCCore.UpdateKey(Driver, this);

                try
                {
                    Driver.RemoveUserAttributeCustom("LC_Common_Key_LicenceKey");
                

                    Driver.AddUserAttributeCustom(
                        UserAttributeType.TextBox,
                        "LC_Common_Key_LicenceKey",
                        "Licence Key",
                        "Licence Key Updated",
                        true,
                        UserAttributeRequiredForConnectionType.Optional,
                        UserAttributeDataType.String,
                        newLicenceKey);
                }
                catch (Exception e)
                {
                    CrestronConsole.PrintLine("Error Updating Attribute: ", e);
                }
            }
        }
        /// <summary>
        /// Changes are accepted only while unlicensed or on demo, so a working licence cannot be
        /// swapped out from the UI.
        /// </summary>
        public void UpdateLicenceKey(string newLicenceKey)
        {
            //connected we are locked
            if (Iset == false || DemoActive)
            {
                Driver.BaseDriverSettings.LicenceKey = newLicenceKey;
                Driver.saveDriverSettings(Driver.BaseDriverSettings);

                LCCore.UpdateKey(Driver, this);

                try
                {
                    Driver.RemoveUserAttributeCustom("LC_Common_Key_LicenceKey");
                    

                    Driver.AddUserAttributeCustom(
                        UserAttributeType.TextBox,
                        "LC_Common_Key_LicenceKey",
                        "Licence Key",
                        "Licence Key Updated",
                        true,
                        UserAttributeRequiredForConnectionType.Optional,
                        UserAttributeDataType.String,
                        newLicenceKey);
                }
                catch (Exception e)
                {
                    CrestronConsole.PrintLine("Error Updating Attribute: ", e);
                }
            }
        }
      

        /// <summary>
        /// Platform children register no routes. Only the key route receives a policy, with Post
        /// set; the root route passes null and the others use the default.
        /// </summary>
        internal void AddApiRoutes(Controller controller)
        {
            if (Driver.IsPlatformChild)
            {
                return;
            }

            AuthenticationPolicy authtrue = new AuthenticationPolicy
            {
                Post = true,
            };

            controller.RegisterHandler(new LicenceApiBaseHandler(Driver, this, "licence", "Root", controller, null));
            controller.RegisterHandler(new LicenceApiStatus(Driver, this, "licence/summary",
                "Gives a General Status of Licence and driver", controller));
            controller.RegisterHandler(new LicenceApiLicenceKey(Driver, this, "licence/key",
                "GET POST Read or set the Licencekey NB: This does not activate automatically ", controller, authtrue));
            controller.RegisterHandler(new LicenceApiHardwareToken(Driver, this, "licence/hardwareid",
                "GET Gets the hardware identifier used for offline licensing", controller));
            controller.RegisterHandler(new LicenceApiActivate(Driver, this, "licence/activate",
                "POST attempts to activate the licence based on the current licence key and apply to driver", controller));
            controller.RegisterHandler(new LicenceApiDeactivate(Driver, this, "licence/deactivate",
                "POST attempts to deactivate NB: Clears the current licence key", controller));
            controller.RegisterHandler(new LicenceApiCheckin(Driver, this, "licence/checkin",
                "POST attempts to activate the licence based on the current licence key", controller));
            controller.RegisterHandler(new LicenceApiCheckinRaw(Driver, this, "licence/checkinraw",
                "GET checks the current licence remains valid but does not update the driver", controller));

        }


        private System.Timers.Timer DnsTimer;

        /// <summary>
        /// If the name-server query already gives a valid value, the web app link is added at once.
        /// Otherwise a 5-second repeating timer polls until DnsTimerElapsed succeeds and disposes
        /// it.
        /// </summary>
        internal void InstallWebApp()
        {
            //Check if DNS is already available, then just post the web page
            if (IsDnsValid())
            {

                var adapterId = CrestronEthernetHelper.GetAdapterdIdForSpecifiedAdapterType(EthernetAdapterType.EthernetLANAdapter);

                var currentIp = CrestronEthernetHelper.GetEthernetParameter(CrestronEthernetHelper.ETHERNET_PARAMETER_TO_GET.QUERY_NAME_SERVER_HOST_NAME,adapterId);
                CrestronConsole.PrintLine("[Orbis]Installing Webapp");
                ErrorLog.Notice("[Orbis] DNS Check Passed Installing Webapp Current IP:" +currentIp );
                ErrorLog.Notice("[Orbis]Installing Webapp");
                AddWebapp();
            }
            else
            {
                //Start a Dns Checker Timer
                DnsTimer = new System.Timers.Timer();
                DnsTimer.Interval = 5000;
                DnsTimer.Elapsed += DnsTimerElapsed;
                DnsTimer.AutoReset = true;
                DnsTimer.Enabled = true;
                CrestronConsole.PrintLine("[Orbis ]DNS Check Failed will retry in 5 ");
                ErrorLog.Notice("[Orbis ]DNS Check Failed will retry in 5 ");

            }
        }

        private void AddWebapp()
        {
            LCCore.Init();
            
            var driverWebApp = LCCore.getWebAppUrl();
            Driver.AddUserAttributeCustom(
                UserAttributeType.UriAttribute,
                "LC_Common_Key_WebAppUri", 
                "Orbis Webapp",
                $"Follow the Link manage your Licence Keys",
                true, 
                UserAttributeRequiredForConnectionType.Optional, 
                UserAttributeDataType.String, 
                driverWebApp, 
                "Orbis Webapp");
        }



        /// <summary>
        /// Runs on a timer thread. After adding the web app link, it stops and disposes the timer
        /// so the check does not repeat.
        /// </summary>
        private void DnsTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
        {
            if (IsDnsValid())
            {
                var adapterId = CrestronEthernetHelper.GetAdapterdIdForSpecifiedAdapterType(EthernetAdapterType.EthernetLANAdapter);
                var currentIp = CrestronEthernetHelper.GetEthernetParameter(CrestronEthernetHelper.ETHERNET_PARAMETER_TO_GET.QUERY_NAME_SERVER_HOST_NAME,adapterId);
                CrestronConsole.PrintLine("[Orbis ]Installing Webapp");
                ErrorLog.Notice("[Orbis] DNS Check Passed Installing Webapp Current IP:" +currentIp );
                ErrorLog.Notice("[Orbis ]Installing Webapp");
                AddWebapp();
                DnsTimer.AutoReset = false;
                DnsTimer.Enabled = false;
                DnsTimer.Dispose();
                ErrorLog.Notice("[Orbis] DNS CHECK Passed Closing DNS Checker");
            }
            else
            {
                ErrorLog.Notice("[Orbis] DNS CHECK Failed retry in 5 seconds");
            }
        }

        /// <summary>
        /// The queried value counts as valid unless it contains "Invalid Value" or "None".
        /// </summary>
        private bool IsDnsValid()
        {
            var adapterId = CrestronEthernetHelper.GetAdapterdIdForSpecifiedAdapterType(EthernetAdapterType.EthernetLANAdapter);
            var dnsSettings = CrestronEthernetHelper.GetEthernetParameter(CrestronEthernetHelper.ETHERNET_PARAMETER_TO_GET.QUERY_NAME_SERVER_HOST_NAME,adapterId);

            return !dnsSettings.Contains("Invalid Value") && !dnsSettings.Contains("None");
        }
    }
}
