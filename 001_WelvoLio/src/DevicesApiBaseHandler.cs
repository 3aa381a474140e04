/*
 * Returns the system's device list as a JSend success body. Unlike the instances and rooms
 * handlers, it does not refresh Crestron Home information first.
 */
using WelvoLio.Auth;
using Newtonsoft.Json;
using System.IO.Compression;
using System.Web;

namespace WelvoLio
{
    internal class DevicesApiBaseHandler : BaseCoreRequestHandler
    {
        string _rootPath;
        public DevicesApiBaseHandler(string cwsPath, string cwsHint, Controller controller)
            : base(cwsPath, cwsHint, controller, null)
        {
            _rootPath = cwsPath;
        }

        protected override void Get()
        {
            // some simple response hearder work.
            Response.StatusCode = 200;
            Response.ContentType = "application/json";

            // Whatever LCCore.SystemDevices holds at request time is serialized as is.
            Response.Write(JsonConvert.SerializeObject(new JsendResponse { Status = Apistatus.success, Data = LCCore.SystemDevices }, Formatting.Indented), true);
        }
    }
}
