using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace WelvoLio.API
{
    /// <summary>
    /// Detail API handler to handle GET requests for user-actionable
    /// information about a specific instance or products in the system. Layered
    /// over the base Route handler, which provides a lot of the base functionality
    /// for routing and the automatic error handling.
    /// </summary>
    internal class DetailApiBaseHandler : BaseCoreRequestHandler
    {
        /// <summary>
        /// Detail API Base Handler constructor to set up location of resource
        /// </summary>
        /// <param name="cwspath"></param>
        /// <param name="cwshelp"></param>
        /// <param name="controller"></param>
        public DetailApiBaseHandler(
            string cwspath,
            string cwshelp,
            Controller controller, AuthenticationPolicy authenticationPolicy = null
        ) : base(cwspath, cwshelp, controller, authenticationPolicy)
        {
        }

        /// <summary>
        ///  Main routing logic handler for GET requests to this API endpoint
        /// </summary>
        protected override void Get()
        {
            Response.ContentType = "application/json";
            LCCore.LCdriver foundInstance = null;
            IEnumerable<LCCore.LCdriver> allInstances = null;
            var allProducts = LCCore.products?.Values.ToList();
            if (LCCore.Platform == "CrestronHome") LCCore.UpdateCHInfo();

            // Request could be for product or instance info
            if (Request.RouteData != null)
            {
                Response.StatusCode = 200;
                var instanceId = Request.RouteData.Values["data"].ToString();

                var destinationProduct = allProducts?.FirstOrDefault(x => x.Instances?.Values.FirstOrDefault(y => y.InstanceID == instanceId) != null);
                foundInstance = destinationProduct?.Instances.Values.FirstOrDefault(x => x.InstanceID == instanceId);
            }

            if (Request.RouteData != null && foundInstance == null)
            {
                Response.StatusCode = 200;
                var productId = Request.RouteData.Values["data"].ToString();

                var destinationProduct = allProducts?.FirstOrDefault(x => x.ProductId == productId);
                allInstances = destinationProduct?.Instances.Values.Where(x => x.ProductId == productId);
            }

            //The GET request was either for a product or instance and found a match. return the resource as the dataPayload
            if (foundInstance != null)
            {
                Response.Write(
                    JsonConvert.SerializeObject(
                        new JsendResponse()
                        {
                            Status = Apistatus.success,
                            Data = foundInstance
                        },
                        Formatting.Indented
                    ),
                    true
                );
            }
            else if (allInstances != null)
            {
                Response.Write(
                    JsonConvert.SerializeObject(
                        new JsendResponse()
                        {
                            Status = Apistatus.success,
                            Data = allInstances
                        },
                        Formatting.Indented
                    ),
                    true
                );
            }
            else
            {
                Response.StatusCode = 404;
                Response.Write(
                    JsonConvert.SerializeObject(
                        new JsendErrorResponse()
                        {
                            Status = Apistatus.fail,
                            Message = "Room or Product not found"
                        },
                        Formatting.Indented
                    ),
                    true
                );
            }
        }
    }
}
