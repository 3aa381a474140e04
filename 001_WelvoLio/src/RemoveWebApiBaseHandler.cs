/*
 * Removes the web app on a POST request. It calls LCCore.RemoveWebapp and reports either a JSend
 * success with null data or a JSend fail that carries the exception message. The HTTP status is
 * 200 in both cases.
 */
using WelvoLio.Auth;
using Newtonsoft.Json;
using System;

namespace WelvoLio
{
    internal class RemoveWebApiBaseHandler: BaseCoreRequestHandler
    {
        public RemoveWebApiBaseHandler(string cwspath, string cwshelp, Controller controller, AuthenticationPolicy authenticationPolicy = null)
            : base(cwspath, cwshelp, controller, authenticationPolicy)
        {

        }
        protected override void Post()
        {
            // some simple response hearder work.
            Response.StatusCode = 200;
            Response.ContentType = "application/json";
            // Any exception from the removal is caught here, so a failure never escapes the
            // handler.
            try
            {
                LCCore.RemoveWebapp();
            }
            catch(Exception exc)
            {
                // The message goes under data.error, and the early return keeps the success body
                // from also being written.
                Response.Write(JsonConvert.SerializeObject(new JsendResponse { Status = Apistatus.fail, Data = new { error = exc.Message } }, Formatting.Indented), true);
                return;

            }
            
            Response.Write(JsonConvert.SerializeObject(new JsendResponse { Status = Apistatus.success, Data = null}, Formatting.Indented), true);
            return;
        }
    }
}
