/*
 * Base for function endpoints, matching the config base. GET lists every registered resource whose
 * Root contains the request path. POST is rejected through HandleFail, which resets the response
 * and writes a JSend fail.
 */
using System;
using System.Linq;
using LC;
using Newtonsoft.Json;

namespace WelvoLio
{
    internal class FunctionApiBaseHandler : ApiRootHandler
    {

        public IWelvoLio Driver { get; set; }

        public FunctionApiBaseHandler(IWelvoLio driver, string cwspath, string cwshelp,  Controller controller,AuthenticationPolicy policy = null)
            : base(cwspath, cwshelp, controller, policy)
        {
            Driver = driver;
        }

        /// <summary>
        /// INHERITED METHODS
        /// </summary>
        protected override void Get()
        {
            Response.StatusCode = 200;
            Response.ContentType = "application/json";

            // This is a substring match. A request path "function" lists every resource whose Root
            // includes it, nested routes too.
            Response.Write(JsonConvert.SerializeObject(
            new DriverJsendResponse
            {
                Status = Apistatus.success,
                Data = BaseCoreRequestHandler.routes.ResourceList.Where(res => res.Root.Contains(Request.Path)).ToList()
            }, Formatting.Indented), true);
        }

        protected override void Post()
        {
            HandleFail("Post not supported for this endpoint ");

        }
        /// <summary>
        /// The buffer is cleared first so the fail body replaces any partly written output. Status
        /// is forced to 200, so the JSend "status" field alone marks the failure.
        /// </summary>
        protected override void HandleFail(string customMessage)
        {
            //We should Clear BUFFER OR THE RESPONSE WILL BE APPENDED TO EXISTING BUFFER AND THE RESPONSE WILL BE CORRUPTED
            this.Response.Clear();
            this.Response.ClearHeaders();
            this.Response.StatusCode = 200;
            this.Response.Write(JsonConvert.SerializeObject(
                new JsendErrorResponse
                {
                    Status = Apistatus.fail,
                    Message = customMessage

                }, Formatting.Indented), true);
        }
    }
}
