/*
 * JSON reply shapes in JSend layout: a status written as its enum member name, plus either an
 * error message or a data payload.
 */
using Newtonsoft.Json;

namespace WelvoLio
{
    class JsendErrorResponse
    {
        /// <summary>
        /// Internal, yet still serialized because JsonProperty marks it.
        /// </summary>
        [JsonProperty("status")]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        internal Apistatus Status { get; set; }

        [JsonProperty("message")]
        public string Message { get; set; }
    }

    class JsendResponse
    {
        [JsonProperty("status")]
        [JsonConverter(typeof(Newtonsoft.Json.Converters.StringEnumConverter))]
        internal Apistatus Status { get; set; }

        [JsonProperty("data")]
        public object Data { get; set; }
    }
}
