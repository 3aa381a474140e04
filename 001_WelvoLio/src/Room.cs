/*
 * Data models for the location file: Locations wraps a list of Room entries, read from the JSON
 * key "Locations", together with a schema version. Each Room can also carry the driver instances
 * assigned to it.
 */
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace WelvoLio
{
    public class Room
    {
        public int RegistryId { get; set; }
        public string Name { get; set; }

        public int ParentLocationId { get; set; }

        /// <summary>
        /// Holds registry ids as a list of ints.
        /// </summary>
        public List<int> ContainedRegistryIds { get; set; }

        /// <summary>
        /// A public field, not a property; the rooms handler overwrites it on each request with the
        /// drivers whose room id matches RegistryId.
        /// </summary>
        public List<LCCore.LCdriver> _instances = new List<LCCore.LCdriver>();
    }
    public class Locations
    {
        [JsonProperty("$id")]
        public string Id { get; set; }
        [JsonProperty("$type")]
        public string Type { get; set; }

        [JsonProperty("Locations")]
        public List<Room> Rooms { get; set; }

        public int SchemaVersion { get; set; }
    }
}
