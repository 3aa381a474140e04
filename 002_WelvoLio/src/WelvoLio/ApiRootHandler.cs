/*
 * Serves a JSON index of registered API resources. A GET returns a JSend success envelope whose
 * data is every entry in the shared route table whose Root contains the request path. A POST
 * returns a JSend fail envelope. The constructor passes its path, help text, controller and
 * optional authentication policy straight to the base handler.
 */
using Crestron.SimplSharp.CrestronIO;
using System;
using System.Linq;
using Newtonsoft.Json;

namespace WelvoLio
{
    internal class ApiRootHandler : BaseCoreRequestHandler
    {
        public ApiRootHandler(string cwspath, string cwshelp, Controller controller, AuthenticationPolicy authenticationPolicy = null)
            : base(cwspath, cwshelp, controller, authenticationPolicy)
        {

        }
        protected override void Get()
        {
            Response.StatusCode = 200;
            Response.ContentType = "application/json";
            Response.Write(JsonConvert.SerializeObject(new JsendResponse()
            {
                Status = Apistatus.success,
                Data = routes.ResourceList.Where(res => res.Root.Contains(Request.Path)).ToList(),
            }, Formatting.Indented), true);
        }

        protected virtual void HandleFail(string customMessage)
        {
            // Clears any body and headers already written so the error envelope is the only
            // output. The HTTP status stays 200, and the failure is carried in the JSend Status
            // field.
            Response.Clear();
            Response.ClearHeaders();
            Response.StatusCode = 200;
            Response.Write(JsonConvert.SerializeObject(new JsendErrorResponse()
            {
                Status = Apistatus.fail,
                Message = customMessage
            }, Formatting.Indented), true);
        }


        protected override void Post()
        {
            HandleFail("Post not supported for this endpoint ");
        }

      

    }
}
