/*
 * Basic-auth endpoint on the hardware-auth base. GET returns the driver's user name, and POST
 * reads a JSON body into BasicAuthResponse and stores its password and user name on the driver.
 * The driver must implement IBasicAuth; both methods cast to it with as.
 */
using System;
using System.Text;
using Newtonsoft.Json;
using Crestron.SimplSharp.CrestronIO;

namespace WelvoLio
{
    internal class BasicAuthApi : HardwareAuthApiBaseHandler
    {
        internal BasicAuthApi(IWelvoLio lcBaseExtension, string cwspath, string cwshint, Controller controller)
            : base(lcBaseExtension, cwspath, cwshint, controller)
        {
        }

        protected override void Get()
        {
            Response.StatusCode = 200;
            Response.ContentType = "application/json";
            // If the driver does not implement IBasicAuth, auth is null and reading Username
            // throws.
            IBasicAuth auth = Driver as IBasicAuth;
            // Only the user name is answered, never the driver object or its stored password.
            Response.Write(JsonConvert.SerializeObject(
            new DriverJsendResponse
            {
                Status = Apistatus.success,
                Data = new BasicAuthResponse { Username = auth.Username }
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
                    // Disposing the reader also closes the request input stream.
                    using (Stream inputStream = Request.InputStream)
                    using (StreamReader myStreamReader = new StreamReader(inputStream, System.Text.Encoding.UTF8))
                        responseString = myStreamReader.ReadToEnd();

                    // A body of "null" deserializes to null. The next line then throws, and the
                    // general catch answers it.
                    var data = JsonConvert.DeserializeObject<BasicAuthResponse>(responseString);
                    (Driver as IBasicAuth).Password = data.Password;
                    (Driver as IBasicAuth).Username = data.Username;
                }
                catch (JsonSerializationException e)
                {
                    // Malformed JSON becomes a JSend fail carrying the full exception text. Any
                    // other exception goes to HandleError with status code 200.
                    HandleFail(string.Format("Error in Data Submitted : {0}", e));
                }
                catch (Exception ex)
                {
                    HandleError(200, "error Processing Request", ex.Message);
                }
            }
        }

    }

}
