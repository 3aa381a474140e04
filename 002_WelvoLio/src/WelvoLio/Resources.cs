/*
 * Holds every route that BaseCoreRequestHandler registers, serialized under "links"; Add appends
 * without checking for duplicates.
 */
using Newtonsoft.Json;
using System.Collections.Generic;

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
}
