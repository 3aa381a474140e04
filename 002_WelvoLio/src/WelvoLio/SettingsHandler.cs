/*
 * Generic settings endpoint for one data type T. GET returns whatever the getData delegate
 * produces. POST parses the body as T and runs the errorCheck delegate on it. If the check passes,
 * the data goes to the driver's DriverDataUpdated and a success is answered; otherwise a fail
 * carries the check's message. Malformed JSON becomes a JSend fail, and any other exception goes
 * to HandleError.
 */
using System;
using System.Text;
using Newtonsoft.Json;
using Crestron.SimplSharp;
using Crestron.SimplSharp.CrestronIO;
using LC;
using Newtonsoft.Json.Linq;

namespace WelvoLio
{
    internal class SettingsHandler<T> : ConfigApiBaseHandler
    {
        /// <summary>
        /// The same driver object is passed to the base as Driver and kept here as
        /// LcBaseExtensionDriver, so both names refer to one instance.
        /// </summary>
        public SettingsHandler(Func<T, LCDataVerifyResponse> errorCheck, Func<T> getData, LcBaseExtension driver, string cwspath, string cwshint, Controller controller,AuthenticationPolicy policy = null) :
            base(driver, cwspath, cwshint, controller,policy)
        {
            this.ErrorCheck = errorCheck;
            this.GetData = getData;
            this.LcBaseExtensionDriver = driver;
        }
        public LcBaseExtension LcBaseExtensionDriver { get; set; }
        public object Data { get; set; }
        public Func<T> GetData { get; set; }
        public Func<T, LCDataVerifyResponse> ErrorCheck { get; set; }

        protected override void Get()
        {
            this.Response.StatusCode = 200;
            this.Response.ContentType = "application/json";
            // GetData runs on every request, so the reply shows the current state.
            T data = GetData.Invoke();
            this.Response.Write(JsonConvert.SerializeObject(
            new DriverJsendResponse
            {
                Status = Apistatus.success,
                Data = data
            }, Formatting.Indented), true);
        }
        protected override void Post()
        {
            // With no route data the body is not read and nothing is written.
            if (Request.RouteData != null)
            {
                try
                {
                    var responseString = string.Empty;
                    using (Stream inputStream = this.Request.InputStream)
                    using (StreamReader myStreamReader = new StreamReader(inputStream, System.Text.Encoding.UTF8))
                        responseString = myStreamReader.ReadToEnd();

                    // The raw body is echoed to the console before it is parsed.
                    CrestronConsole.PrintLine("{0}", responseString);
                    var data = JsonConvert.DeserializeObject<T>(responseString);
                    // When ErrorCheck is null, response is null, neither branch runs and the data
                    // is not applied.
                    var response = ErrorCheck?.Invoke(data);

                    if (response != null)
                    {
                        // The driver sees the data only after the check passes.
                        if (response.pass)
                        {
                            LcBaseExtensionDriver.DriverDataUpdated(data);
                            Response.StatusCode = 200;
                            Response.ContentType = "application/json";
                            this.Response.Write(JsonConvert.SerializeObject(
                                new JsendResponse
                                {
                                    Status = Apistatus.success,
                                    Data = "Config Updated"
                                }, Formatting.Indented), true);
                        }
                        else
                        {
                            // A rejected config still answers 200. For example, a check returning
                            // pass false with message "x" yields Data "Error in Config Format :
                            // x".
                            this.Response.StatusCode = 200;
                            this.Response.ContentType = "application/json";
                            this.Response.Write(JsonConvert.SerializeObject(
                                   new JsendResponse
                                   {
                                       Status = Apistatus.fail,
                                       Data = "Error in Config Format : " + response.message
                                   }, Formatting.Indented), true);

                        }
                    }
                }
                catch (JsonSerializationException e)
                {
                    // Only the exception message is sent here, not the full exception.
                    HandleFail("Error in Data Submitted : " + e.Message);
                }
                catch (Exception ex)
                {
                    HandleError(200, "error Processing Request", ex.Message);
                }
            }
        }
    }
    /// <summary>
    /// Result of an ErrorCheck. pass decides whether the data is applied, and message is shown only
    /// when the check fails.
    /// </summary>
    internal class LCDataVerifyResponse
    {
        public bool pass { get; set; }
        public string message { get; set; }
    }



}
