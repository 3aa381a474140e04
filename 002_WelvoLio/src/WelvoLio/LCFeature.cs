/*
 * Defines the result type for feature unlock attempts and the POST handler that locks or unlinks a
 * single feature. The handler reads the request body and refuses while the driver is unlicensed or
 * in demo. Otherwise it calls the feature's Unlink and reports the outcome as a JSON response.
 */
using System;
using System.Text;
using Crestron.RAD.Common.Interfaces.ExtensionDevice;
using Crestron.SimplSharp;
using Crestron.SimplSharp.CrestronIO;
using Newtonsoft.Json;
using System.Threading;
using System.Net.Http;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Web;

namespace WelvoLio
{
    /// <summary>
    /// Holds a hash, a success flag and a message. FeatureCollection.TryUnlockSilver fills Success and
    /// message, and the unlock handlers send the whole object as response data.
    /// </summary>
    public class FeatureLicenceResponse
    {
        public string Hash { get; set; }
        public bool Success { get; set; }
        public string message { get; set; }
    }

    class FeatureUnlink : ConfigApiBaseHandler
    {
        public FeatureUnlink(LCFeature feature, LcBaseExtension driver, ILCLicence licence, string cwspath, string cwshint,
            Controller controller, AuthenticationPolicy policy = null) : base(driver,
            cwspath, cwshint, controller, policy)
        {
            LcBaseExtensionDriver = driver;
            Feature = feature;
            DriverLicence = licence;
        }

        public LcBaseExtension LcBaseExtensionDriver { get; set; }
        public ILCLicence DriverLicence { get; set; }
        public LCFeature Feature { get; set; }

        protected override void Post()
        {
            // Requests without route data get no response written.
            if (Request.RouteData != null)
            {
                try
                {
                    string body;
                    using (var stream = Request.InputStream)
                    {
                        using (var reader = new StreamReader(stream, Encoding.UTF8))
                        {
                            body = reader.ReadToEnd();
                        }
                    }

                    JsonConvert.DeserializeObject<LicenceKeyJson>(body);
                    // Unlicensed drivers and drivers in demo mode are both refused.
                    if (!DriverLicence.Iset || DriverLicence.DemoActive)
                    {
                        Response.Write(
                            JsonConvert.SerializeObject(
                                new LicenceKeyResponse
                                {
                                    Status = Apistatus.fail,
                                    Data = "Driver is Not Licenced apply licence before Locking features"
                                }, Formatting.Indented), true);
                    }
                    else
                    {
                        // On success the full result object is returned as data, and on failure only
                        // its UserMessage.
                        var result = Feature.Unlink(null);
                        if (result.ResultCode == OperationResultCode.Success)
                            Response.Write(
                                JsonConvert.SerializeObject(
                                    new LicenceKeyResponse { Status = Apistatus.success, Data = result },
                                    Formatting.Indented), true);
                        else
                            Response.Write(
                                JsonConvert.SerializeObject(
                                    new LicenceKeyResponse { Status = Apistatus.fail, Data = result.UserMessage },
                                    Formatting.Indented), true);
                    }
                }
                catch (JsonSerializationException e)
                {
                    HandleFail($"Error in Data Submitted : {e}");
                }
                catch (Exception e)
                {
                    // General errors are reported through HandleError with status 200.
                    HandleError(200, "error Processing Request", e.Message);
                }
            }
        }
    }

    /// <summary>
    /// Licensing state for one feature of a driver; serialized to JSON (Driver excluded) so unlock
    /// state, hash and subscription dates survive a restart, and exposed to the UI through
    /// per-feature property keys.
    /// </summary>
    public class LCFeature
    {
        /// <summary>
        /// SetLicenceKey only attempts activation when the entered key has exactly this many
        /// characters; shorter or longer input just sets a message.
        /// </summary>
        public const int LicenceKeyLength = 26;
        /// <summary>
        /// One shared HttpClient for all features, so repeated check-ins reuse connections instead
        /// of opening a new socket pool per request.
        /// </summary>
        private static readonly HttpClient HttpClient = new HttpClient();
        private static readonly string _baseurl = LicenceTools.VendorUrl("https://licensing.example");

        private System.Threading.Timer _checkInTimer;
        /// <summary>
        /// Properties are registered in the constructor, before Name, UnLocked or
        /// IsSubScriptionBased are set by the caller, so their initial values reflect defaults
        /// (false, null) unless set later.
        /// </summary>
        public LCFeature(LcBaseExtension driver, string featureCollectionSku, string key)
        {
            this.Driver = driver;
            this.FeatureCollectionSKU = featureCollectionSku;
            this.FeatureSKU = key;
            this.AddProperties();
        }
        public string FeatureCollectionSKU { get; set; }

        [JsonIgnore]
        public LcBaseExtension Driver { get; set; }
        public string FeatureSKU { get; set; }
        public string Name { get; set; }
        public string Hash { get; set; }
        public bool UnLocked { get; set; }
        public bool IsSubScriptionBased { get; set; }
        public string DriverLicenceKey { get; set; }
        public string FeatureLicenceKey { get; set; }

        public int DaysToExpire { get; set; }
        public string Expires { get; set; }

        public string Activated { get; set; }

        public bool Expired { get; set; }

        public int FailedCheckInCounter { get; set; }


        /// <summary>
        /// Every property key embeds collection SKU and feature SKU so several features on one
        /// driver never share a key; e.g. collection "A", feature "B" gives
        /// "LockedKeyPropertyStringXAXB".
        /// </summary>
        [JsonIgnore]
        public string LockedKeyPropertyString
        {

            get
            {
                return "LockedKeyPropertyStringX" + this.FeatureCollectionSKU + "X" + this.FeatureSKU;
            }


        }
        [JsonIgnore]
        public string UnLockedKeyPropertyString
        {
            get
            {
                return "UnLockedKeyPropertyStringX" + this.FeatureCollectionSKU + "X" + this.FeatureSKU;
            }

        }

        [JsonIgnore]
        public string FeatureNamePropertyString
        {

            get
            {
                return "FeatureNamePropertyStringX" + this.FeatureCollectionSKU + "X" + this.FeatureSKU;
            }
        }



        [JsonIgnore]
        public string LockedKeyPropertyBool
        {
            get
            {
                return "LockedKeyPropertyBoolX" + this.FeatureCollectionSKU + "X" + this.FeatureSKU;
            }

        }

        [JsonIgnore]
        public string UnLockedKeyPropertyBool
        {
            get
            {
                return "UnLockedKeyPropertyBoolX" + this.FeatureCollectionSKU + "X" + this.FeatureSKU;
            }

        }

        [JsonIgnore]
        public string FeatureLicenceKeyPropertyString
        {
            get
            {
                return "FeatureLicenceKeyPropertyStringX" + this.FeatureCollectionSKU + "X" + this.FeatureSKU;
            }

        }

        [JsonIgnore]
        public string UnlockingProperty
        {
            get
            {
                return "UnlockingPropertyX" + this.FeatureCollectionSKU + "X" + this.FeatureSKU;

            }


        }



        [JsonIgnore]
        public string LicenceMessagePropertyString
        {

            get
            {
                return "LicenceMessagePropertyStringX" + this.FeatureCollectionSKU + "X" + this.FeatureSKU;

            }


        }

        [JsonIgnore]
        public string FeatureSubStatusPropertyLineOneString
        {

            get
            {
                return "FeatureSubStatusPropertyLineOneStringX" + this.FeatureCollectionSKU + "X" + this.FeatureSKU;
            }

        }
        [JsonIgnore]
        public string FeatureSubStatusPropertyLineTwoString
        {

            get
            {
                return "FeatureSubStatusPropertyLineTwoStringX" + this.FeatureCollectionSKU + "X" + this.FeatureSKU;
            }

        }

        [JsonIgnore]
        public string FeatureSubStatusPropertyLineThreeString
        {

            get
            {
                return "FeatureSubStatusPropertyLineThreeStringX" + this.FeatureCollectionSKU + "X" + this.FeatureSKU;
            }

        }


        /// <summary>
        /// Command keys use the driver's ProductId rather than the collection SKU, unlike the
        /// property keys above, so they must be matched against that form.
        /// </summary>
        [JsonIgnore]
        public string UnLinkFeatureCmd
        {
            get
            {
                return "UnLinkFeatureCmdX" + this.Driver.ProductId + "X" + this.FeatureSKU;
            }
        }

        [JsonIgnore]
        public string ShowReLinkFeatureBool
        {


            get
            {
                return "ShowReLinkFeatureBoolX" + this.Driver.ProductId + "X" + this.FeatureSKU;
            }
        }


        [JsonIgnore]
        public string LinkFeatureCmd
        {
            get
            {
                return "LinkFeatureCmdX" + this.Driver.ProductId + "X" + this.FeatureSKU;
            }
        }


        #region event handling

        public event EventHandler FeatureUnlocked;
        public event EventHandler FeatureLocked;


        public event EventHandler FeatureSubscriptionWarning;

        public event EventHandler FeatureSubscriptionFailedCheckinWarning;

        public event EventHandler FeatureSubscriptionExpired;

        public event EventHandler FeatureSaveRequired;

        #endregion

        /// <summary>
        /// Registers all UI properties this feature drives; every later SetValueToProperty uses one
        /// of these keys, so a key added elsewhere needs registering here too.
        /// </summary>
        private void AddProperties()
        {

            if (IsSubScriptionBased)
            {
                this.Driver.AddStringProperty(LockedKeyPropertyString, Expired ? "Subscription Expired" : "Subscription Feature Not Activated");
            }
            else
            {
                this.Driver.AddStringProperty(LockedKeyPropertyString, "Feature Not Activated");
            }

            this.Driver.AddStringProperty(UnLockedKeyPropertyString, "Feature Unlocked");

            this.Driver.AddStringProperty(FeatureNamePropertyString, Name);

            this.Driver.AddBoolProperty(LockedKeyPropertyBool, !UnLocked);
            this.Driver.AddBoolProperty(UnLockedKeyPropertyBool, UnLocked);

            this.Driver.AddStringProperty(FeatureLicenceKeyPropertyString, this.FeatureLicenceKey);

            this.Driver.AddBoolProperty(this.UnlockingProperty, false);
            this.Driver.AddStringProperty(this.LicenceMessagePropertyString, string.Empty);

            this.Driver.AddStringProperty(this.FeatureSubStatusPropertyLineOneString, string.Empty);
            this.Driver.AddStringProperty(this.FeatureSubStatusPropertyLineTwoString, string.Empty);
            this.Driver.AddStringProperty(this.FeatureSubStatusPropertyLineThreeString, string.Empty);
            this.Driver.AddBoolProperty(this.ShowReLinkFeatureBool, false);


        }


        /// <summary>
        /// Clears the "unlocking" busy flag before raising events, and always asks for a save so
        /// the new state is persisted.
        /// </summary>
        protected virtual void OnFeatureUnlocked()
        {
            Driver.SetValueToProperty(this.UnlockingProperty, false);

            FeatureUnlocked?.Invoke(this, EventArgs.Empty);
            FeatureSaveRequired?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnFeatureLocked()
        {
            Driver.SetValueToProperty(this.UnlockingProperty, false);

            FeatureLocked?.Invoke(this, EventArgs.Empty);


            FeatureSaveRequired?.Invoke(this, EventArgs.Empty);
        }



        /// <summary>
        /// Order matters: state and UI are updated and committed before events fire, so handlers
        /// see the unlocked UI; subscription features then start the daily check-in.
        /// </summary>
        public void UnLock()
        {
            this.UnLocked = true;
            this.Driver.SetValueToProperty(LicenceMessagePropertyString, "Key Linked");
            this.SetUiUnlockedStatus(true);
            this.Driver.SetValueToProperty(UnLockedKeyPropertyBool, true);
            this.Driver.ModuleCommit();

            OnFeatureUnlocked();

            if (IsSubScriptionBased)
                this.StartCheckIn();

        }


        /// <summary>
        /// Stops the check-in timer for subscription features; StopCheckIn tolerates a timer that
        /// was never started because it catches the failure.
        /// </summary>
        public void Lock()
        {
            this.UnLocked = false;
            this.Driver.SetValueToProperty(LicenceMessagePropertyString, string.Empty);
            OnFeatureLocked();
            this.SetUiUnlockedStatus(false);

            if (IsSubScriptionBased)
                this.StopCheckIn();


        }

        /// <summary>
        /// Domain binds the activation to this feature, key and hardware; the same string is hashed
        /// in CheckLicence, so both must build it identically.
        /// </summary>
        private string GetFeatureDomain(string licenceKey)
        {

            return FeatureSKU + "_" + licenceKey + "_" + LCHelpers.GetHardwareID();

        }

        /// <summary>
        /// Blocks on the activation request. On an exception the result keeps its defaults (Success
        /// false, no message) and the unlocking flag is left set.
        /// </summary>
        public FeatureLicenceResponse TryUnlock(string featureLicenceKey, string driverLicenceKey)
        {
            Driver.SetValueToProperty(this.UnlockingProperty, true);

            // An empty driver key falls back to the driver's own licence key.
            if (Crestron.RAD.Common.ExtensionMethods.ExtensionMethods.IsNullOrWhiteSpace(driverLicenceKey))
            {
                this.DriverLicenceKey = Driver.Licence.LicenceKey;

            }
            else
            {
                if (driverLicenceKey != this.DriverLicenceKey)
                    this.DriverLicenceKey = driverLicenceKey;
            }

            this.FeatureLicenceKey = featureLicenceKey;

            var result = new FeatureLicenceResponse();

            try
            {
                // The domain is built from the resolved DriverLicenceKey, the same key that reload,
                // relink and the offline check use.
                var data = LicenceTools.licencereq("activate", featureLicenceKey, this.FeatureSKU, this.GetFeatureDomain(this.DriverLicenceKey)).Result;

                if (data.status == "success")
                {
                    // A subscription reply whose licence_status is neither "active" nor "expired"
                    // leaves lock state unchanged and returns Success false.
                    if (IsSubScriptionBased)
                    {
                        if (data.licence_status == "active")
                        {
                            Activated = data.licence_start;
                            Expires = data.licence_expire;

                            this.Hash = data.hash;
                            result.Success = true;
                            result.message = data.message;
                            this.UnLock();
                        }
                        else if (data.licence_status == "expired")
                        {

                            Activated = data.licence_start;

                            this.Hash = data.hash;
                            result.Success = false;
                            result.message = "Valid but Expired Please renew";
                            this.Lock();
                        }
                    }
                    else
                    { this.Hash = data.hash;
                        result.Success = true;
                        result.message = data.message;
                        this.UnLock();
                    }

                }
                else
                {
                    result.Success = false;
                    result.message = data.message;

                    this.Lock();
                }

                if (IsSubScriptionBased)
                    this.UpdateSubscriptionUI(data);
            }
            catch (Exception ex)
            {
                ErrorLog.Error(String.Format("[LCD] Error Applying Feature Key : {0}", ex));
            }

            return result;
        }

        private void UpdateSubscriptionUI(LicenceTools.Response result)
        {
            if (result.status == "success")
            {
                this.Driver.SetValueToProperty(this.FeatureSubStatusPropertyLineOneString, result.licence_status ?? "");
                this.Driver.SetValueToProperty(this.FeatureSubStatusPropertyLineTwoString, "Activated : " + result.licence_start);
                this.Driver.SetValueToProperty(this.FeatureSubStatusPropertyLineThreeString, "Expires : " + result.licence_expire);
            }
            else
            {
                this.Driver.SetValueToProperty(this.FeatureSubStatusPropertyLineOneString, result.status ?? "");
            
                this.Driver.SetValueToProperty(this.FeatureSubStatusPropertyLineTwoString, result.message ?? "");
     
                this.Driver.SetValueToProperty(this.FeatureSubStatusPropertyLineThreeString, string.Empty);

            }

            this.Driver.ModuleCommit();

        }

        private void SetUiUnlockedStatus(bool unLocked)
        {
            this.Driver.SetValueToProperty(LockedKeyPropertyBool, !unLocked);
            this.Driver.SetValueToProperty(UnLockedKeyPropertyBool, unLocked);
            this.Driver.SetValueToProperty(this.ShowReLinkFeatureBool, false);

            if (IsSubScriptionBased)
            {
                if (!unLocked)
                {
                    this.Driver.SetValueToProperty(LockedKeyPropertyString, Expired ? "Subscription Expired" : "Feature Not Activated");
                }
                else
                {
                    this.Driver.SetValueToProperty(LockedKeyPropertyString, "Feature Unlocked");
                }
            }
            else
            {
                this.Driver.SetValueToProperty(LockedKeyPropertyString, unLocked ? "Feature Unlocked" : "Feature Not Activated");
            }

            this.Driver.ModuleCommit();
        }

        /// <summary>
        /// Offline validation: unlocks only if the stored hash equals the hash of the rebuilt
        /// domain; a mismatch leaves the current lock state as it was.
        /// </summary>
        public bool CheckLicence(string hash, string licenceKey)
        {

            this.Hash = hash;
            var ok = this.Hash == LicenceTools.Hash(GetFeatureDomain(licenceKey), 1);

            if (ok)
                this.UnLock();

            return ok;
        }


        /// <summary>
        /// Starts the check in timer
        /// </summary>
        public void StartCheckIn()
        {
            try
            {
                // First check-in after 22 hours, then every 24 hours. Calling this again replaces
                // the reference without disposing the earlier timer.
                _checkInTimer = new System.Threading.Timer(CheckInCallback);
                _checkInTimer.Change(new TimeSpan(22, 0, 0), new TimeSpan(1, 0, 0, 0));
            }
            catch(Exception ex)
            {
                this.Driver.DPrint($"[Error]{ex}", "StartCheckIn");

            }

        }

        /// <summary>
        /// Runs on a thread-pool thread; any exception, including a failed request from the
        /// blocking Result, is only logged, and the counter is not incremented then.
        /// </summary>
        private void CheckInCallback(object state)
        {
            try
            {
                var result = CheckIn().Result;
                DaysToExpire = WelvoLioHelpers.DaysToExpire(result.licence_expire, DateTime.Now);

                UpdateSubscriptionUI(result);

                // Warns when the server's expiry date is under 5 days away, whether or not this
                // check-in succeeded.
                if (WelvoLioHelpers.CheckExpireLessThan(result.licence_expire, DateTime.Now, 5))
                    OnFeatureSubscriptionWarning();

                if (result.status != "success")
                {
                    FailedCheckInCounter++;

                    OnFeatureSubscriptionFailedCheckinWarning();
                }
                else
                {
                    FailedCheckInCounter = 0;
                }

                if (result.licence_status == "expired")
                    this.Lock();

                // Grace period: the feature stays unlocked through failed check-ins until their
                // count exceeds the days remaining, and never beyond 365 consecutive failures.
                if (this.FailedCheckInCounter > DaysToExpire)
                    this.Lock();

                if (this.FailedCheckInCounter > 365)
                    this.Lock();
            }
            catch (Exception ex)
            {


                this.Driver.DPrint($"[Error]{ex}", "CheckInCallback");

            }
        }

        private void UpdateSubscriptionUI(CheckinResponse result)
        {
            if (result.status == "success")
            {
                this.Driver.SetValueToProperty(FeatureSubStatusPropertyLineOneString, "Status : " + result.licence_status);
                this.Driver.SetValueToProperty(FeatureSubStatusPropertyLineTwoString, "Activated : " + result.licence_start);
                this.Driver.SetValueToProperty(FeatureSubStatusPropertyLineThreeString, "Expires : " + result.licence_expire);

                // DaysToExpire must be set before this call, which CheckInCallback does, so the
                // "less than 10 days" suffix uses the current value.
                if (DaysToExpire < 10)
                    this.Driver.SetValueToProperty(FeatureSubStatusPropertyLineThreeString, "Expires : " + result.licence_expire + "  Less than 10 days to Renew");



            }
            else
            {

                this.Driver.SetValueToProperty(FeatureSubStatusPropertyLineOneString, result.status ?? "");

 
                this.Driver.SetValueToProperty(FeatureSubStatusPropertyLineTwoString, result.message ?? "");

                this.Driver.SetValueToProperty(FeatureSubStatusPropertyLineThreeString, string.Empty);

            }

            this.Driver.ModuleCommit();
        }

        /// <summary>
        /// Stops the check in timer
        /// </summary>
        public void StopCheckIn()
        {
            try
            {
                _checkInTimer.Dispose();
            }
            catch(Exception ex)
            {
                this.Driver.DPrint($"[Error]{ex}", "StopCheckIn");

            }
        }

        public class CheckinResponse
        {
            public string status { get; set; }
            public string status_code { get; set; }
            public string message { get; set; }
            public string licence_status { get; set; }
            public string licence_expire { get; set; }
            public string licence_start { get; set; }

            public string hash { get; set; }
        }

        /// <summary>
        /// Returns an empty response (status null, counted as a failure) on a non-success HTTP
        /// status or unparsable JSON; network errors propagate to the caller.
        /// </summary>
        private async Task<CheckinResponse> CheckIn()
        {
            CheckinResponse jsonresponse = new CheckinResponse();

            using (var request = new CheckinLicenceHttpsRequest(LCFeature._baseurl, "status-check", this.FeatureSKU, LCHelpers.GetHardwareID(), this.FeatureLicenceKey))
            {
                request.Method = HttpMethod.Get;

                var response = await HttpClient.SendAsync(request).ConfigureAwait(false);

                if (response.IsSuccessStatusCode)
                {
                    try
                    {
                        var result = await response.Content.ReadAsStringAsync().ConfigureAwait(false);


                        // The server answers with a JSON array; only its first element is used. An
                        // empty array would throw on indexing and land in the general catch.
                        List<CheckinResponse> responseObj = JsonConvert.DeserializeObject<List<CheckinResponse>>(result);

                        if (responseObj != null)

                            if (responseObj[0] != null)
                            jsonresponse = responseObj[0];

                    }

                    catch (System.Reflection.TargetException)
                    {


                        CrestronConsole.PrintLine("LC Drivers - Error Licence API Target Exception ");


                    }
                    catch (Exception ex)
                    {

                        CrestronConsole.PrintLine("LC Drivers - Error Licence API {0}", ex);
                    }

                    return jsonresponse;



                }




            }

            return jsonresponse;


        }

        /// <summary>
        /// Builds a GET URL with URL-encoded query parameters; the hardware ID is sent as the
        /// domain, not the full feature domain used for activation.
        /// </summary>
        internal class CheckinLicenceHttpsRequest : HttpRequestMessage
        {
            public CheckinLicenceHttpsRequest(string url, string action, string product_id, string domain, string key)
            {

                var uri = new UriBuilder(url);
                var query = HttpUtility.ParseQueryString(String.Empty);
                query["woo_sl_action"] = action;
                query["product_unique_id"] = product_id;
                query["domain"] = domain;
                query["licence_key"] = key;

                uri.Query = query.ToString();

                this.RequestUri = new Uri(uri.ToString());


            }
        }


        /// <summary>
        /// The raw value is stored and committed even when it is the wrong length, so the UI keeps
        /// showing what the user typed.
        /// </summary>
        public IOperationResult SetLicenceKey(object value, string propertyKey)
        {
            if (!(value is string))
                return new OperationResult(OperationResultCode.Error, "The value provided could not be converted to an Licence Key.");

            var key = value as string;

            this.Driver.SetValueToProperty(propertyKey, key);
            this.Driver.ModuleCommit();

            if (key.Length == LCFeature.LicenceKeyLength)
            {
                this.Driver.SetValueToProperty(this.LicenceMessagePropertyString, "Processing");
                this.TryUnlock(key, this.DriverLicenceKey);
            }
            else if (key.Length > LCFeature.LicenceKeyLength)
            {
                this.Driver.SetValueToProperty(this.LicenceMessagePropertyString, "Key is too Long");
            }

            else if (key.Length < LCFeature.LicenceKeyLength)
            {
                this.Driver.SetValueToProperty(this.LicenceMessagePropertyString, "Enter a Licence Key");
            }

        
            return new OperationResult(OperationResultCode.Success);

        }



        public IOperationResult Relink(string[] arg)
        {

            this.TryUnlock(this.FeatureLicenceKey, this.DriverLicenceKey);


            return new OperationResult(OperationResultCode.Success);

        }

        /// <summary>
        /// Locks locally first, so the feature ends up locked even if the deactivation request
        /// fails; the relink option is shown only after a successful request.
        /// </summary>
        public IOperationResult Unlink(string[] arg = null)
        {
            this.Lock();

            try
            {
                LicenceTools.licencereq("deactivate", this.FeatureLicenceKey, this.FeatureSKU, LCHelpers.GetHardwareID()).GetAwaiter().GetResult();

                this.Driver.SetValueToProperty(ShowReLinkFeatureBool, true);

                this.Driver.ModuleCommit();

            }
            catch
            {
                return new OperationResult(OperationResultCode.Error);
            }

            return new OperationResult(OperationResultCode.Success);

        }

        #region event handling


        protected virtual void OnFeatureSubscriptionFailedCheckinWarning()
        {
            FeatureSubscriptionFailedCheckinWarning?.Invoke(this, EventArgs.Empty);
        }


        protected virtual void OnFeatureSubscriptionWarning()
        {
            FeatureSubscriptionWarning?.Invoke(this, EventArgs.Empty);

        }


        protected virtual void OnFeatureSubscriptionExpired()
        {
            FeatureSubscriptionExpired?.Invoke(this, EventArgs.Empty);

        }




        #endregion
    }
}
