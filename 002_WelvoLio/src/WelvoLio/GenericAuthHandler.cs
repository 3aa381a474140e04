/*
 * Generic auth endpoint for one auth interface TAuth with a response type TResponse. GET copies
 * the driver's TAuth properties into a new TResponse and returns it. PATCH reads a TResponse from
 * the body, copies its non-null values onto the driver, then returns the updated state. AuthMapper
 * does the copying in both directions.
 */
using System.Text;
using Newtonsoft.Json;
using Crestron.SimplSharp;
using Crestron.SimplSharp.CrestronIO;

namespace WelvoLio
{
    internal class GenericAuthHandler<TAuth, TResponse> : ApiRootHandler where TAuth : class, IAuth where TResponse : IAuth, new()
    {
        internal GenericAuthHandler(IWelvoLio driver, string cwspath, string cwshelp, Controller controller, AuthenticationPolicy policy = null)
            : base(cwspath, cwshelp, controller, policy)
        {
            // When the driver lacks TAuth, Driver stays null, and the later mapping has no source
            // or target.
            if (!(driver is TAuth))
            {
                CrestronConsole.PrintLine("Driver doesn't implements any authentication interface.");
                return;
            }

            Driver = driver;
        }

        public IWelvoLio Driver { get; set; }

        protected override void Get() => RespondwithData();

        private void RespondwithData()
        {
            this.Response.StatusCode = 200;
            this.Response.ContentType = "application/json";
            var test = new TResponse();
            // Only properties declared on TAuth are copied. For IBasicAuth that includes Username
            // and Password.
            AuthMapper.Map<TAuth>(Driver as TAuth, test as TAuth);
            this.Response.Write(JsonConvert.SerializeObject(
            new DriverJsendResponse
            {
                Status = Apistatus.success,
                Data = test
            }, Formatting.Indented), true);
        }

        protected override void Patch()
        {
            var responseString = string.Empty;
            using (Stream inputStream = this.Request.InputStream)
            using (StreamReader myStreamReader = new StreamReader(inputStream, System.Text.Encoding.UTF8))
                responseString = myStreamReader.ReadToEnd();

            // With TypeNameHandling.None, a "$type" entry in the body cannot choose which class is
            // created.
            var test = JsonConvert.DeserializeObject<TResponse>(responseString, new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.None });
            // Fields absent from the body stay null and leave the driver unchanged. A value-type
            // property such as a bool is never null, so it is always copied, taking its default
            // when the body omits it.
            AuthMapper.MapNotNull<TAuth>(test as TAuth, Driver as TAuth);
            // The reply reflects the driver after the update, not the request body.
            RespondwithData();
        }
    }
}
