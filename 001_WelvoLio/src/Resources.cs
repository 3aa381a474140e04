/*
 * Registry of REST routes: each BaseCoreRequestHandler constructor adds a RestResource to one
 * shared static Resources, and ApiRootHandler serializes the list. Uri and Root are computed on
 * every read from the controller's BaseUrlIp, so they reflect that value at serialization time.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace WelvoLio
{
    internal class Resources
    {
        internal Resources()
        {
            ResourceList = new List<RestResource>();
        }

        [JsonProperty("links")]
        internal List<RestResource> ResourceList { get; set; }

        internal void Add(RestResource resouce)
        {
            ResourceList.Add(resouce);
        }
    }

    internal class RestResource
    {
        internal RestResource(Controller controller, string path, string hint)
        {
            this.Hint = hint;
            this.cwsPath = path;
            this.Cwscontroller = controller;
        }

        [JsonProperty("href")]
        public string Uri { get { return this.Cwscontroller.BaseUrlIp + this.cwsPath; } }

        [JsonProperty("Path")]
        public string cwsPath { get; set; }

        [JsonIgnore]
        internal Controller Cwscontroller { get; set; }

        [JsonProperty("hint")]
        public string Hint { get; set; }

        /// <summary>
        /// A path without "/" has an empty branch, so its Root is just the base URL.
        /// </summary>
        [JsonProperty("RootBranch")]
        public string Root { get { return this.Cwscontroller.BaseUrlIp + (this.cwsPath.Contains("/") ? this.cwsPath.Substring(0, this.cwsPath.IndexOf("/")) : string.Empty); } }
    }
}
