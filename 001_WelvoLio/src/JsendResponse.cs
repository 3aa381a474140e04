/*
 * JSend envelopes the handlers serialize: success and error bodies carry "status" and "data",
 * failure bodies "status" and "message". StringEnumConverter writes Status as its enum name, for
 * example "success".
 */
using System;
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;


namespace WelvoLio
{
    internal class JsendErrorResponse
    {
        /// <summary>
        /// JsonProperty lets Newtonsoft serialize this internal property.
        /// </summary>
        [JsonProperty("status")]
        [JsonConverter(typeof(StringEnumConverter))]
        internal Apistatus Status { get; set;}

        [JsonProperty("message")]
        public String Message { get; set; }
    }

    internal class JsendResponse
    {
        [JsonProperty("status")]
        [JsonConverter(typeof(StringEnumConverter))]
        internal Apistatus Status { get; set; }

        [JsonProperty("data")]
        public object Data { get; set; }

    }
}
