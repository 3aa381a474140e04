/*
 * Reports the running assembly's version as JSON. Only Get is handled, and it always returns a
 * JSend success.
 */
using Crestron.SimplSharp.Reflection;
using WelvoLio.Auth;
using Newtonsoft.Json;


namespace WelvoLio
{
    internal class VersionApiBaseHandler : BaseCoreRequestHandler
    {
        public VersionApiBaseHandler(string cwspath, string cwshelp, Controller controller, AuthenticationPolicy authenticationPolicy = null)
            : base(cwspath, cwshelp, controller, authenticationPolicy)
        {
            
        }
        protected override void Get()
        {
            Response.StatusCode = 200;
            Response.ContentType = "application/json";
            
            string version = Assembly.GetExecutingAssembly().GetName().Version.ToString();
            Response.Write(JsonConvert.SerializeObject(new JsendResponse { Status = Apistatus.success, Data = new { version = version } }, Formatting.Indented), true);
            return;
        }
    }
}
