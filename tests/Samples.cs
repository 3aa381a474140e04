/*
 * Builds Crestron Home configuration JSON with the $id and $type fields the controller writes.
 * DevicesJson splices a name, room and driver id into a single device keyed "101".
 */
namespace Tests
{
    /// <summary>Crestron Home configuration files as the controller writes them.</summary>
    internal static class Samples
    {
        /// <summary>
        /// For example, DevicesJson(1, 7, "Front Doors") gives device 101 named Front Doors in room
        /// 7 with LC_DriverID "1". The driver id is inserted as a string and the room id as a
        /// number.
        /// </summary>
        internal static string DevicesJson(int driverId, int roomId, string name) => @"{
  ""$id"": ""1"", ""$type"": ""DeviceList"",
  ""Devices"": {
    ""$id"": ""2"", ""$type"": ""DeviceMap"",
    ""101"": { ""$id"": ""3"", ""Id"": 101, ""Name"": """ + name + @""", ""Make"": ""VELRAZO"", ""Model"": ""BRIDEZO"", ""RoomId"": " + roomId + @",
      ""DriverInformation"": { ""DriverVersion"": ""1.0.0.0"", ""IsBuiltIn"": false },
      ""UserAttributes"": [ { ""AttributeId"": ""LC_DriverID"", ""DefaultValue"": """ + driverId + @""", ""DataType"": 0 } ] }
  }
}";

        internal const string LocationsJson = @"{ ""$id"": ""1"", ""$type"": ""Locations"", ""SchemaVersion"": 1,
  ""Locations"": [ { ""RegistryId"": 7, ""Name"": ""Hall"", ""ParentLocationId"": 0 }, { ""RegistryId"": 8, ""Name"": ""Garage"", ""ParentLocationId"": 0 } ] }";
    }
}
