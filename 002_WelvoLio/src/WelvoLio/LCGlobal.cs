/*
 * Holds debug switches, a numbered dynamic event that fires a matching event on the driver through
 * reflection, small holders for queued commands and delayed value sets, and the licence web API
 * handlers. Each licence handler derives from LicenceApiBaseHandler, which keeps the driver and
 * Licence given at construction and supplies the shared GET route listing, the POST refusal and
 * the fail and error writers. Handlers answer with indented JSON through Newtonsoft.Json and
 * report the outcome mostly in the Status field, with HTTP 200 on nearly every path. Licence calls
 * that return tasks are waited on synchronously inside the request handler.
 */
using Crestron.SimplSharp;
using Crestron.SimplSharp.CrestronIO;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using System.Threading;
namespace WelvoLio
{
    /// <summary>
    /// All three switches start off and are plain settable flags, so any gating on them happens in
    /// the code that reads them.
    /// </summary>
    public class LcdDebugSettings
    {
        public bool GlobalEnable { get; set; } = false;

        public bool FileEnable { get; set; } = false;
        
        public bool ConsoleEnable { get; set; } = false;
    }

    public class dynamicevent
    {
        /// <summary>
        /// Written only through the Name setter, which also registers the translation.
        /// </summary>
        string _name;
        /// <summary>
        /// The driver is kept in a get-only property and cannot be swapped later; the Name setter
        /// and Invoke both dereference it.
        /// </summary>
        public dynamicevent(LcBaseExtension driver, int eventNumber)
        {
            Driver = driver;
            EventNumber = eventNumber;
        }

        LcBaseExtension Driver { get; }

        public bool IsEnabled { get; set; }

        public string Name
        {
            get
            {
                return _name;
            }
            set
            {
                // The name is stored as an en-US translation keyed by the event number before the
                // field is set, e.g. event 3 named "Doorbell" gives key "DynamicEvent3"; if
                // AddTranslation throws, _name keeps its old value.
                Driver.translationsDictionary.AddTranslation("en-US", String.Format("DynamicEvent{0}", EventNumber), value);
                _name = value;
            }
        }

        /// <summary>
        /// Invoke matches on the current number, but a translation already added under the old
        /// number stays under that key.
        /// </summary>
        public int EventNumber { get; set; }

        public Action Event { get; set; }

        /// <summary>
        /// Readable only inside the assembly, and changed only by Assign and DeAssign.
        /// </summary>
        internal bool IsAssigned { get; private set; }

        public void Assign()
        {
            IsAssigned = true;
        }

        public void DeAssign()
        {
            IsAssigned = false;
        }

        /// <summary>
        /// Scans the public events on the driver's runtime type for names containing "Event"
        /// followed by digits, takes the first digit run and compares it as a string with
        /// EventNumber, so "Event12" fires for EventNumber 12 but "Event012" does not. The pattern
        /// is unanchored, so a name like "OnEvent5Changed" also matches.
        /// </summary>
        public void Invoke()
        {
            var pattern = "Event\\d+";
            foreach (var evt in Driver.GetType().GetEvents())
            {
                if (System.Text.RegularExpressions.Regex.IsMatch(evt.Name, pattern))
                {
                    var name = System.Text.RegularExpressions.Regex.Match(evt.Name, @"\d+").Value;
                    if (name == EventNumber.ToString())
                    {
                        Driver.LogEventsandActions(String.Format("Dynamic Event Trigger {0}:{1}", name, EventNumber));
                        try
                        {
                            // Reads the delegate from a non-public instance field named like the
                            // event, as field-like events store it; only fields declared on the
                            // runtime type itself are found, and when none is found the
                            // null-conditional calls do nothing.
                            var eventField = Driver.GetType().GetField(evt.Name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic);
                            // A delegate that is not an Action makes the cast throw; that, and any
                            // exception from the handlers, lands in the catch and is only logged.
                            var eventDelegate = (Action)eventField?.GetValue(Driver);
                            eventDelegate?.Invoke();
                        }
                        catch (Exception)
                        {
                            Driver.LogEventsandActions(String.Format("Error in Dynamic Event {0} {1}", name, EventNumber));
                        }

                        // Stops after the first event whose number matches, so at most one event
                        // is fired per call, whether or not it succeeded.
                        break;
                    }
                }
            }
        }
    }
    /// <summary>
    /// Keeps the command and the parameter array reference exactly as passed.
    /// </summary>
    internal class DoCommandObject
    {
        public string Command;
        public string[] Parameters;
        public DoCommandObject(string command, string[] parameters)
        {
            Command = command;
            Parameters = parameters;

        }
    }

    /// <summary>
    /// Value is held as object, with its type carried alongside in ObjectType and a Delay given by
    /// the caller.
    /// </summary>
    internal class SetValueObject
    {
        public string Key;
        public Type ObjectType;
        public object Value;
        public SetValueObject(string key, object value, int delay, Type type)
        {
            ObjectType = type;
            Delay = delay;
            Key = key;
            Value = value;
        }

        public int Delay { get; set; }

    }
    /// <summary>
    /// Only POST is overridden; a GET on this route falls back to the base route listing.
    /// </summary>
    internal class LicenceApiActivate : LicenceApiBaseHandler
    {
        internal LicenceApiActivate(IWelvoLio driver, Licence licence, string cwspath, string cwshint, Controller controller) : base(driver, licence, cwspath, cwshint, controller)
        {

        }

        protected override void Post()
        {

            // Only a null key is refused; an empty key still goes on to activation.
            if (Driver.BaseDriverSettings?.LicenceKey != null)
            {
                // .Result blocks the request thread until activation finishes, and a failure in
                // the task leaves Post wrapped in an AggregateException.
                var response = LcLicence.Activate(false, true).Result;
                Response.StatusCode = 200;
                Response.ContentType = "application/json";
                Response.Write(JsonConvert.SerializeObject(new JsendResponse { Status = Apistatus.success, Data = response }, Formatting.Indented), true);
            }
            else
            {
	            // A missing key is reported through the fail status while the HTTP code stays 200.
	            Response.StatusCode = 200;
                Response.ContentType = "application/json";
                Response.Write(JsonConvert.SerializeObject(new JsendResponse { Status = Apistatus.fail, Data = "Licence Key is Null Please Set Licence Key" }, Formatting.Indented), true);
            }

        }
    }
    internal class LicenceApiBaseHandler : ApiRootHandler
    {
        /// <summary>
        /// Stores the driver and licence for the derived handlers; the route, hint, controller and
        /// optional policy go to ApiRootHandler.
        /// </summary>
        public LicenceApiBaseHandler(IWelvoLio driver, Licence licence, string cwspath, string cwshint, Controller controller, AuthenticationPolicy authenticationPolicy = null) : base(cwspath, cwshint, controller, authenticationPolicy)
        {
            Driver = driver;
            LcLicence = licence;
        }

        public Licence LcLicence { get; set; }
        public IWelvoLio Driver { get; set; }

        protected override void Get()
        {

            Response.StatusCode = 200;
            Response.ContentType = "application/json";

            try
            {
	            // Returns every registered resource whose Root contains the request path as a
	            // substring, so a path of "/licence" also matches "/licence/status".
	            Response.Write(JsonConvert.SerializeObject(new DriverJsendResponse { Status = Apistatus.success, Data = BaseCoreRequestHandler.routes.ResourceList.Where(res => res.Root.Contains(Request.Path)).ToList() }, Formatting.Indented), true);
            }
            catch (Exception e)
            {
                // Status and content type are already set, so after an exception the client gets
                // 200 with no body and the details go only to the console.
                CrestronConsole.PrintLine("Error in Base Handler !!");
                CrestronConsole.PrintLine(e.Message);
                CrestronConsole.PrintLine(e.Source);
                CrestronConsole.PrintLine(e.StackTrace);
                // Null-conditional access keeps this log line working even when the routes or
                // their list are missing.
                CrestronConsole.PrintLine("Routes {0}", BaseCoreRequestHandler.routes?.ResourceList?.Count);
            }
            
            

        }

        protected override void Post()
        {
            HandleFail("Post not supported for this endpoint ");
        }

        protected override void HandleFail(string customMessage)
        {
            // Clearing body and headers first drops anything a handler had already started
            // writing.
            Response.Clear();
            Response.ClearHeaders();
            Response.StatusCode = 200;
            Response.Write(JsonConvert.SerializeObject(new JsendErrorResponse { Status = Apistatus.fail, Message = customMessage }, Formatting.Indented), true);
        }

        /// <summary>
        /// Unlike HandleFail, the caller picks the HTTP code and description, and the body carries
        /// the error status.
        /// </summary>
        protected virtual void HandleAPIError(int statuscode, string status, string errorMessage)
        {
            Response.Clear();
            Response.ClearHeaders();
            Response.StatusCode = statuscode;
            Response.StatusDescription = status;
            Response.Write(JsonConvert.SerializeObject(new JsendErrorResponse { Status = Apistatus.error, Message = errorMessage }, Formatting.Indented), true);
        }
    }

    internal class LicenceApiCheckin : LicenceApiBaseHandler
    {
        internal LicenceApiCheckin(IWelvoLio driver, Licence licence, string cwspath, string cwshint, Controller controller) : base(driver, licence, cwspath, cwshint, controller)
        {

        }

        protected override void Get()
        {
            var response = new LicenceAPIResponse();
            if (Driver.BaseDriverSettings?.LicenceKey != null)
            {
                // Passes the inverse of Pset as the first argument; GetAwaiter().GetResult()
                // blocks like .Result but surfaces the task's own exception instead of an
                // AggregateException.
                var result = LcLicence.CheckIn(!LcLicence.Pset, Driver.BaseDriverSettings.LicenceKey, LcLicence.GetHardwareID(), Driver.ProductId).GetAwaiter().GetResult();
                if (result)
                {
	                response.Status = Apistatus.success;
                    response.Data = "Licence Check Success Licence Updated";
                }
                else
                {
	                response.Status = Apistatus.fail;
                    response.Data = "Licence Not Valid Try Activation for more info";
                }
                Response.StatusCode = 200;
                Response.ContentType = "application/json";
                // The outer envelope is always success here; whether the licence check passed is
                // carried in the nested response's Status and Data.
                Response.Write(JsonConvert.SerializeObject(new JsendResponse { Status = Apistatus.success, Data = response }, Formatting.Indented), true);
            }
            else
            {
	            Response.StatusCode = 200;
                Response.ContentType = "application/json";
                Response.Write(JsonConvert.SerializeObject(new JsendResponse { Status = Apistatus.fail, Data = "Licence Key is Null Please Set Licence Key" }, Formatting.Indented), true);
            }
        }
    }
    internal class LicenceApiCheckinRaw : LicenceApiBaseHandler
    {
        internal LicenceApiCheckinRaw(IWelvoLio driver, Licence licence, string cwspath, string cwshint, Controller controller) : base(driver, licence, cwspath, cwshint, controller)
        {

        }

        protected override void Get()
        {
            var response = new LicenceAPIResponse();
            if (Driver.BaseDriverSettings?.LicenceKey != null)
            {
                // Same flow as the plain check-in but through CheckInRaw, with a success message
                // stamped with the controller's local time.
                var result = LcLicence.CheckInRaw(!LcLicence.Pset, Driver.BaseDriverSettings.LicenceKey, LcLicence.GetHardwareID(), Driver.ProductId).GetAwaiter().GetResult();
                if (result)
                {
	                response.Status = Apistatus.success;
                    // The quoted literals produce dashes and colons, and ' T' puts a space before
                    // the T between date and time.
                    response.Data = "Licence Check Success at " + DateTime.Now.ToString("yyyy'-'MM'-'dd' T'HH':'mm':'ss");
                }
                else
                {
	                response.Status = Apistatus.fail;
                    response.Data = "Licence Not Valid Try Activation for more info";
                }
                Response.StatusCode = 200;
                Response.ContentType = "application/json";
                Response.Write(JsonConvert.SerializeObject(new JsendAPIResponse { Status = Apistatus.success, Data = response }, Formatting.Indented), true);
            }
            else
            {
	            Response.StatusCode = 200;
                Response.ContentType = "application/json";
                Response.Write(JsonConvert.SerializeObject(new JsendAPIResponse { Status = Apistatus.fail, Data = "Licence Key is Null Please Set Licence Key" }, Formatting.Indented), true);
            }
        }
    }

    /// <summary>
    /// Adds nothing to JsendResponse; it serializes the same way.
    /// </summary>
    class JsendAPIResponse:JsendResponse
    {

    }

    internal class LicenceApiDeactivate : LicenceApiBaseHandler
    {
        internal LicenceApiDeactivate(IWelvoLio driver, Licence licence, string cwspath, string cwshint, Controller controller) : base(driver, licence, cwspath, cwshint, controller)
        {

        }

        protected override void Post()
        {

            if (Driver.BaseDriverSettings?.LicenceKey != null)
            {
	            // Blocks on deactivation with .Result, so an exception from the task leaves Post
	            // wrapped in an AggregateException.
	            var response = LcLicence.Deactivate(true).Result;
                Response.StatusCode = 200;
                Response.ContentType = "application/json";
                Response.Write(JsonConvert.SerializeObject(new JsendResponse { Status = Apistatus.success, Data = response }, Formatting.Indented), true);
            }
            else
            {
	            Response.StatusCode = 200;
                Response.ContentType = "application/json";
                Response.Write(JsonConvert.SerializeObject(new JsendResponse { Status = Apistatus.fail, Data = "Licence Key is Null Please Set Licence Key" }, Formatting.Indented), true);
            }
        }

    }
    internal class LicenceApiHardwareToken : LicenceApiBaseHandler
    {
        internal LicenceApiHardwareToken(IWelvoLio driver, Licence licence, string cwspath, string cwshint, Controller controller) : base(driver, licence, cwspath, cwshint, controller)
        {
            
        }

        protected override void Get()
        {
            DisplayHardwareToken();
        }

        void DisplayHardwareToken()
        {
            Response.StatusCode = 200;
            Response.ContentType = "application/json";
            // The hardware ID is returned under the JSON name "macaddress" given by
            // HardwareKeyJson.
            Response.Write(JsonConvert.SerializeObject(new LicenceKeyResponse { Status = Apistatus.success, Data = new HardwareKeyJson(LcLicence.GetHardwareID()) }, Formatting.Indented), true);
        }


    }
    internal class LicenceApiLicenceKey : LicenceApiBaseHandler
    {

        /// <summary>
        /// The only licence handler that passes an authentication policy through to the base.
        /// </summary>
        internal LicenceApiLicenceKey(IWelvoLio driver, Licence licence, string cwspath, string cwshint, Controller controller, AuthenticationPolicy authenticationPolicy = null) : base(driver, licence, cwspath, cwshint, controller, authenticationPolicy)
        {
            
        }

        protected override void Get()
        {
            DisplayLicenceKeyResponse();
        }

        protected override void Post()
        {
            // When RouteData is null nothing is written, leaving whatever response the framework
            // gives by default.
            if (Request.RouteData != null)
            {
                try
                {
                    string jsonRequest;
                    var newKey = string.Empty;
                    using (var inputStream = Request.InputStream)
                    {
                        using (var sr = new StreamReader(inputStream, System.Text.Encoding.UTF8))
                        {
                            jsonRequest = sr.ReadToEnd();
                        }
                    }
                    // The raw request body is echoed to the console before it is parsed.
                    CrestronConsole.PrintLine("{0}", jsonRequest);
                    // A body of "null" deserializes to null, so reading key.LicenceKey throws and
                    // lands in the general catch.
                    var key = JsonConvert.DeserializeObject<LicenceKeyJson>(jsonRequest);
                    LcLicence.UpdateLicenceKey(key.LicenceKey);
                    // The key is read back from settings after the update, so the reply shows
                    // whether the stored key now equals the one submitted.
                    DisplayLicenceKeyResponseVerify(key.LicenceKey);


                }
                catch (JsonSerializationException e)
                {
                    HandleFail($"Error in Data Submitted : {e}");
                }
                catch (Exception e)
                {
                    HandleError(200, "error Processing Request", e.Message);
                }

            }
        }

        void DisplayLicenceKeyResponse()
        {
            Response.StatusCode = 200;
            Response.ContentType = "application/json";
            Response.Write(JsonConvert.SerializeObject(new LicenceKeyResponse { Status = Apistatus.success, Data = new LicenceKeyJson{ LicenceKey = Driver.BaseDriverSettings.LicenceKey } }, Formatting.Indented), true);
        }

        void DisplayLicenceKeyResponseVerify(string newKey)
        {
            Response.StatusCode = 200;
            Response.ContentType = "application/json";
            // A stored key that differs from the submitted one is reported as an error saying the
            // key cannot change until deactivation.
            if (newKey != Driver.BaseDriverSettings.LicenceKey)
                Response.Write(JsonConvert.SerializeObject(new LicenceKeyResponse { Status = Apistatus.error, Data = "Licence Key Cannot Be Updated until deactivated." }, Formatting.Indented), true);
            else
                Response.Write(JsonConvert.SerializeObject(new LicenceKeyResponse { Status = Apistatus.success, Data = new LicenceKeyJson { LicenceKey = Driver.BaseDriverSettings.LicenceKey } }, Formatting.Indented), true);
        }

    }

    internal class LicenceApiStatus : LicenceApiBaseHandler
    {
        internal LicenceApiStatus(IWelvoLio driver, Licence licence, string cwspath, string cwshint, Controller controller) : base(driver, licence, cwspath, cwshint, controller)
        {

        }

        protected override void Get()
        {
            Response.StatusCode = 200;
            Response.ContentType = "application/json";
            // The whole Licence object is serialized as Data, so every member Newtonsoft.Json
            // serializes from it appears in the reply.
            Response.Write(JsonConvert.SerializeObject(new JsendResponse { Status = Apistatus.success, Data = LcLicence }, Formatting.Indented), true);
        }

    }

    public class HardwareKeyJson
    {
        /// <summary>
        /// The value is fixed at construction; the property has no setter.
        /// </summary>
        public HardwareKeyJson(string macAddress)
        {
            MacAddress = macAddress;
        }

        [JsonProperty("macaddress")]
        public string MacAddress { get; }

    }

    class LicenceAPIResponse : JsendResponse
    {

    }
    public class LicenceKeyJson
    {
	    /// <summary>
	    /// The same shape is used to read the POST body and to write replies, under the JSON name
	    /// "licencekey".
	    /// </summary>
	    [JsonProperty("licencekey")]
        public string LicenceKey { get; set; }
    }

    internal class LicenceKeyResponse : JsendResponse
    {

    }
}
