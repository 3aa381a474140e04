/*
 * One route entry whose href and RootBranch are computed from the controller's BaseUrlIp each time
 * they are read, so they follow later address changes.
 */
using System;
using System.Linq;
using Newtonsoft.Json;

namespace WelvoLio
{
    internal class RestResource
    {
        internal RestResource(Controller controller, string path, string hint)
        {
            Hint = hint;
            cwsPath = path;
            Cwscontroller = controller;
        }
        [JsonProperty("href")]
        public String Uri => Cwscontroller?.BaseUrlIp + cwsPath;

        [JsonProperty("Path")]
        public String cwsPath { get; set; }

        [JsonIgnore]
        internal Controller Cwscontroller { get; set; }

        [JsonProperty("hint")]
        public string Hint { get; set; }

        [JsonProperty("RootBranch")]
        public string Root => Cwscontroller?.BaseUrlIp + (cwsPath.Contains("/") ? cwsPath.Substring(0, cwsPath.IndexOf("/")) : String.Empty);
    }
}
