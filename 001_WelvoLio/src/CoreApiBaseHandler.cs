/*
 * Reports core status as JSON: how many products are loaded, which platform is running, and the
 * product list. Get refreshes Crestron Home information first when on that platform. It then wraps
 * a new LCCoreResponse in a JSend success body. Post always answers with a JSend fail message.
 */
using Newtonsoft.Json;
using System.IO.Compression;
using WelvoLio.Auth;
namespace WelvoLio
{
    internal class CoreApiBaseHandler: BaseCoreRequestHandler
    {
        string RootPath;
        public CoreApiBaseHandler(string cwspath, string cwshint, Controller controller)
            : base(cwspath, cwshint, controller, null)
        {
            RootPath = cwspath;
        }

        protected override void Get()
        {
            // some simple response hearder work.
            Response.StatusCode = 200;
            Response.ContentType = "application/json";
            
            // LCCoreResponse holds no copied data; its properties read LCCore directly, so the
            // refresh below happens before serialization reads them.
            var response = new LCCoreResponse();
            if (LCCore.Platform == "CrestronHome")
                LCCore.UpdateCHInfo();
            Response.Write(JsonConvert.SerializeObject(new JsendResponse { Status = Apistatus.success, Data = response }, Formatting.Indented), true);
            return;

        }

        protected override void Post()
        {
            HandleFail("Post not supported for this endpoint ");
        }

        /// <summary>
        /// Clears any earlier output and headers, then reports a JSend fail under HTTP 200.
        /// </summary>
        protected void HandleFail(string customMessage)
        {
            Response.Clear();
            Response.ClearHeaders();
            Response.StatusCode = 200;
            Response.Write(JsonConvert.SerializeObject(new JsendErrorResponse { Status = Apistatus.fail, Message = customMessage }, Formatting.Indented), true);
        }

        /// <summary>
        /// Sets the caller's status code and description and reports a JSend error.
        /// </summary>
        protected void HandleApiError(int statuscode, string status, string errorMessage)
        { 
            Response.Clear();
            Response.ClearHeaders();
            Response.StatusCode = statuscode;

            Response.StatusDescription = status;

            Response.Write(JsonConvert.SerializeObject(new JsendErrorResponse { Status = Apistatus.error, Message = errorMessage }, Formatting.Indented), true);
        }


    }

}
