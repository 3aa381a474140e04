/*
 * PATCH handler that disconnects open authorization by setting the driver's OpenAuth Code to an
 * empty string, then confirms with a JSend success. The driver must implement IOpenAuth.
 * HardwareAuthApi registers this handler only for such drivers.
 */
using Newtonsoft.Json;

namespace WelvoLio
{
    internal class DisconnectHandler : ApiRootHandler
    {
        internal DisconnectHandler(IWelvoLio driver, string cwspath, string cwshelp, Controller controller,AuthenticationPolicy policy = null)
            : base(cwspath, cwshelp, controller, policy)
        {
            Driver = driver;
        }
        public IWelvoLio Driver { get; set; }

        protected override void Patch()
        {
            Response.StatusCode = 200;
            Response.ContentType = "application/json";
            (Driver as IOpenAuth).Code = string.Empty;
            Response.Write(JsonConvert.SerializeObject(
            new DriverJsendResponse
            {
                Status = Apistatus.success,
                Data = "Disconnect Success"
            }, Formatting.Indented), true);
        }
    }
}
