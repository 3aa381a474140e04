/*
 * Serves a read-only JSON list of every driver instance across all loaded products. Get flattens
 * each product's Instances dictionary into one list, refreshes Crestron Home information when
 * running on that platform, and writes the list as an indented JSend success body. Post always
 * answers with a JSend fail message. Both error helpers clear the response and its headers before
 * writing, so earlier output is discarded.
 */
using WelvoLio.Auth;
using Newtonsoft.Json;
using System.Collections.Generic;
using System.IO.Compression;
using System.Linq;
using System.Web;

namespace WelvoLio
{
    internal class AllInstancesHandler : BaseCoreRequestHandler
    {
        string RootPath;
        public AllInstancesHandler(string cwspath, string cwshint, Controller controller)
            : base(cwspath, cwshint, controller, null)
        {
            RootPath = cwspath;
        }

        protected override void Get()
        {
            // some simple response hearder work.
            Response.StatusCode = 200;
            Response.ContentType = "application/json";
            
            var AllInstances =  new List<LCCore.LCdriver>();
            // SelectMany keeps only the Value of each Instances entry, so two products with one
            // and two instances give a three-item list.
            AllInstances.AddRange(LCCore.products?.Values.ToList().SelectMany( products => products.Instances, (products, instance) => instance.Value));
            
            // The refresh runs only for the exact string "CrestronHome" and only after the list is
            // gathered.
            if (LCCore.Platform == "CrestronHome")
                LCCore.UpdateCHInfo();
            
            Response.Write(JsonConvert.SerializeObject(new JsendResponse { Status = Apistatus.success, Data = AllInstances }, Formatting.Indented), true);
            return;

        }

        protected override void Post()
        {
            HandleFail("Post not supported for this endpoint ");
        }


        /// <summary>
        /// A fail reply still uses HTTP status 200; the JSend status field carries the outcome.
        /// </summary>
        protected void HandleFail(string customMessage)
        {
            Response.Clear();
            Response.ClearHeaders();
            Response.StatusCode = 200;
            Response.Write(JsonConvert.SerializeObject(new JsendErrorResponse { Status = Apistatus.fail, Message = customMessage }, Formatting.Indented), true);
        }

        /// <summary>
        /// Unlike HandleFail, this sets the HTTP status code and description from the caller and
        /// marks the JSend status as error.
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
