/*
 * Parses the sample device list and locations JSON. It checks that a device's name, room and make
 * come through, that the LC_DriverID attribute keeps its string value, and that room 7 resolves to
 * "Hall".
 */
using System.Linq;
using Newtonsoft.Json;
using WelvoLio;
using Xunit;

namespace Tests
{
    public class ParsersTests
    {
        [Fact]
        public void DevicesAndLocationsAreReadAsCrestronHomeWritesThem()
        {
            // Casting the dynamic result to object makes the ParseDevices call bind at compile
            // time instead of through the dynamic binder.
            var devices = Parsers.ParseDevices((object)JsonConvert.DeserializeObject<dynamic>(Samples.DevicesJson(1, 7, "Front Doors")));
            var device = Assert.Single(devices);
            Assert.Equal(("Front Doors", 7, "VELRAZO"), (device.Name, device.RoomId, device.Make));
            Assert.Equal("1", device.UserAttributes.Single(a => a.AttributeId == "LC_DriverID").DefaultValue);

            var locations = Parsers.ParseLocations(Samples.LocationsJson);
            Assert.Equal("Hall", locations.Rooms.Single(r => r.RegistryId == 7).Name);
        }
    }
}
