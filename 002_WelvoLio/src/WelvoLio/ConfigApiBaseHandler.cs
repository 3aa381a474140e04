/*
 * Base for config endpoints. GET lists every registered resource whose Root contains the request
 * path. POST is rejected as a JSend fail. HandleFail and HandleApiError reset the response before
 * writing their own JSend body. DriverJsendResponse is the success envelope these handlers write.
 */
using System;
using System.Linq;
using LC;
using Newtonsoft.Json;

namespace WelvoLio
{
    internal class ConfigApiBaseHandler : ApiRootHandler
    {

        private readonly string RootPath;
        public IWelvoLio Driver { get; set; }

        public ConfigApiBaseHandler(IWelvoLio driver, string cwspath, string cwshint, Controller controller, AuthenticationPolicy policy = null)
            : base(cwspath, cwshint, controller, policy)
        {
            Driver = driver;
            RootPath = cwspath;
        }

        /// <summary>
        /// INHERITED METHODS
        /// </summary>
        protected override void Get()
        {
            // Status code and content type are set before the body is written.
            Response.StatusCode = 200;
            Response.ContentType = "application/json";
            // The match is a substring test on Root. A request path of "config" lists every
            // resource whose Root includes that text, nested routes too.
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
        /// The status is forced to 200, so a fail differs from a success only by the "status" field
        /// in the body.
        /// </summary>
        protected override void HandleFail(string customMessage)
        {
            //We should Clear BUFFER OR THE RESPONSE WILL BE APPENDED TO EXISTING BUFFER AND THE RESPONSE WILL BE CORRUPTED
            this.Response.Clear();
            // Headers are cleared along with the buffer, which also drops a content type set
            // earlier.
            this.Response.ClearHeaders();
            this.Response.StatusCode = 200;
            this.Response.Write(JsonConvert.SerializeObject(
                new JsendErrorResponse
                {
                    Status = Apistatus.fail,
                    Message = customMessage

                }, Formatting.Indented), true);
        }
        /// <summary>
        /// Unlike HandleFail, this keeps the caller's status code and description and reports JSend
        /// "error" rather than "fail".
        /// </summary>
        protected void HandleApiError(int statuscode, string status, string errorMessage)
        {
            //We should Clear BUFFER OR THE RESPONSE WILL BE APPENDED TO EXISTING BUFFER AND THE RESPONSE WILL BE CORRUPTED
            this.Response.Clear();
            this.Response.ClearHeaders();
            this.Response.StatusCode = statuscode;
            this.Response.StatusDescription = status;

            this.Response.Write(JsonConvert.SerializeObject(
                new JsendErrorResponse
                {
                    Status = Apistatus.error,
                    Message = errorMessage,
                }, Formatting.Indented), true);
        }

    }

    /// <summary>
    /// Status is written under "status" as the enum name, and Data under "data". The JsonProperty
    /// attribute makes Json.NET include the internal Status property.
    /// </summary>
    internal class DriverJsendResponse
    {
        [JsonProperty("status")]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        internal Apistatus Status { get; set; }

        [JsonProperty("data")]
        public object Data { get; set; }
    }
}
