/*
 * Tests LCCore's web API, its upload listener and its console command against a driver registered
 * as it would be on a controller. Placed writes Crestron Home's locations.json and devices.json
 * and creates one driver on first use. Every test that needs a driver shares that instance, so the
 * room and name files stay in step with it. Uploads are sent as hand-built multipart bodies, and
 * Login supplies the token for the upload routes. The last test edits the config files and waits
 * for LCCore to show the move and rename, then restores the files.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Crestron.SimplSharp;
using Newtonsoft.Json.Linq;
using WelvoLio;
using Xunit;
using static Tests.Harness;

namespace Tests
{
    /// <summary>LCCore's web API, upload listener and console, with instances registered by real drivers.</summary>
    public class CoreApiTests
    {
        /// <summary>
        /// The folder where the test places Crestron Home's locations.json and devices.json.
        /// </summary>
        private const string ConfigFolder = "/user/Data/CrestronHome";
        /// <summary>
        /// The folder where uploaded packages land; the upload tests read the stored file back from
        /// here.
        /// </summary>
        private const string ImportFolder = "/user/ThirdPartyDrivers/Import";
        private static HttpResponseMessage Upload(string url, string header, string token, string content)
        {
            // The multipart body is written by hand with the boundary "XyZ". The next line sets
            // the content type so its boundary matches.
            var form = new StringContent($"--XyZ\r\nContent-Disposition: form-data; name=\"file\"; filename=\"driver.pkg\"\r\nContent-Type: application/octet-stream\r\n\r\n{content}\r\n--XyZ--\r\n");
            form.Headers.ContentType = System.Net.Http.Headers.MediaTypeHeaderValue.Parse("multipart/form-data; boundary=XyZ");
            var request = new HttpRequestMessage(HttpMethod.Post, url) { Content = form };
            request.Headers.ConnectionClose = true;
            // With a null token the request carries no authorization header, which is how the
            // Unauthorized case is tested.
            if (token != null) request.Headers.Add(header, token);
            return Http.SendAsync(request).Result;
        }

        /// <summary>One driver registered in LCCore, placed in room 7 by Crestron Home's files.</summary>
        private static readonly Lazy<VELRAZO.BRIDEZO> Placed = new Lazy<VELRAZO.BRIDEZO>(() =>
        {
            // Runs only once, on the first Value read, and every later test reuses the same
            // driver.
            Directory.CreateDirectory(ConfigFolder);
            File.WriteAllText(Path.Combine(ConfigFolder, "locations.json"), Samples.LocationsJson);
            // Reads the private static lastId of ABasicDriver and adds one to predict the id the
            // next driver gets, so devices.json can name it before the driver exists. If another
            // driver is created in between, the assertion below fails.
            var nextId = (int)typeof(Crestron.RAD.Common.BasicDriver.ABasicDriver).GetField("lastId", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null) + 1;
            // Places the predicted driver in room 7, which locations.json names "Hall".
            WriteDevices(nextId, 7, "Front Doors");
            var driver = Driver(Panel());
            Assert.Equal(nextId, driver.DriverID);
            return driver;
        });

        private static VELRAZO.BRIDEZO PlacedDriver() => Placed.Value;

        private static void WriteDevices(int driverId, int roomId, string name)
            => File.WriteAllText(Path.Combine(ConfigFolder, "devices.json"), Samples.DevicesJson(driverId, roomId, name));

        [Fact]
        public void DriversAndInstancesShowEachInstancesRoomAndName()
        {
            var driver = PlacedDriver();
            var instance = Get(Core("instances")).Body["data"].First(i => (string)i["InstanceID"] == driver.InstanceId);
            Assert.Equal(("Hall", "Front Doors", "VELRAZO"), ((string)instance["CHRoomName"], (string)instance["CHInstanceName"], (string)instance["CHMake"]));
            Assert.Equal("1.0.0.0", (string)instance["VersionInfo"]["version"]);
            var product = Get(Core("drivers")).Body["data"]["Products"].First(p => (string)p["ProductID"] == "BRIDEZO");
            Assert.Contains(product["Instances"], i => (string)i["InstanceID"] == driver.InstanceId && (string)i["CHRoomName"] == "Hall");
        }

        [Fact]
        public void InstanceDetailFindsAnInstanceOrAProduct()
        {
            var driver = PlacedDriver();
            Assert.Equal(driver.InstanceId, (string)Get(Core("instances/" + driver.InstanceId)).Body["data"]["InstanceID"]);
            Assert.Contains(Get(Core("instances/BRIDEZO")).Body["data"], i => (string)i["InstanceID"] == driver.InstanceId);
            // An id that matches neither an instance nor a product gives 404.
            Assert.Equal(HttpStatusCode.NotFound, Get(Core("instances/nothing")).Status);
            // Requests served at the same time each get the answer to their own request.
            Parallel.For(0, 400, new ParallelOptions { MaxDegreeOfParallelism = 8 }, i => Assert.Equal(i % 2 == 0 ? driver.InstanceId : null,
                (string)Get(Core("instances/" + (i % 2 == 0 ? driver.InstanceId : "nothing"))).Body?["data"]?["InstanceID"]));
        }

        [Fact]
        public void RoomsListTheirInstances()
        {
            var driver = PlacedDriver();
            Assert.Contains(Get(Core("rooms/7")).Body["data"], i => (string)i["InstanceID"] == driver.InstanceId);
            // A room id not in locations.json gives 404.
            Assert.Equal(HttpStatusCode.NotFound, Get(Core("rooms/99")).Status);
            var hall = Get(Core("rooms")).Body["data"].First(r => (int)r["RegistryId"] == 7);
            Assert.Contains(hall["_instances"], i => (string)i["InstanceID"] == driver.InstanceId);
        }

        [Fact]
        public void DevicesRootAndVersionAnswer()
        {
            PlacedDriver();
            Assert.Equal("Front Doors", (string)Get(Core("devices")).Body["data"][0]["Name"]);
            // The root route lists its links, including the instances and upload paths.
            var links = Get(Core("")).Body["data"].Select(l => (string)l["Path"]).ToList();
            Assert.Contains("instances/{data}", links);
            Assert.Contains("file/upload", links);
            // The reported version is the version of the LCCore assembly.
            Assert.Equal(typeof(LCCore).Assembly.GetName().Version.ToString(), (string)Get(Core("ver")).Body["data"]["version"]);
        }

        [Fact]
        public void LoginGivesATokenOnlyForAControllerAccount()
        {
            Assert.False(string.IsNullOrEmpty(Login(AdvancedPassword)));
            Assert.Null(Login("wrong"));
        }

        [Fact]
        public void UploadNeedsATokenAndReplacesAPackageOfTheSameName()
        {
            PlacedDriver();
            Directory.CreateDirectory(ImportFolder);
            var url = Core("file/upload?filename=core-test.pkg");
            Assert.Equal(HttpStatusCode.Unauthorized, Upload(url, "X-LC-Authorization", null, "one").StatusCode);
            var token = Login(AdvancedPassword);
            Upload(url, "X-LC-Authorization", token, "first package");
            Upload(url, "X-LC-Authorization", token, "second package");
            // The second upload under the same filename replaces the first, so the file holds only
            // "second package".
            Assert.Equal("second package", File.ReadAllText(Path.Combine(ImportFolder, "core-test.pkg")));
        }

        [Fact]
        public void UploadListenerChecksItsTokenAndReplacesPackages()
        {
            PlacedDriver();
            Directory.CreateDirectory(ImportFolder);
            // Leftover temp files of earlier failed uploads make the listener fail its cleanup.
            if (Directory.Exists("/user/Data/ProgData/D88A22D4-C5EC")) Directory.Delete("/user/Data/ProgData/D88A22D4-C5EC", true);
            // The standalone upload listener, which takes its token in a different header from the
            // web API's upload route.
            const string url = "http://127.0.0.1:2999/?filename=listener-test.pkg";
            var options = Http.SendAsync(new HttpRequestMessage(HttpMethod.Options, url)).Result;
            // A preflight OPTIONS request is answered with Access-Control-Allow-Origin "*".
            Assert.Equal("*", options.Headers.GetValues("Access-Control-Allow-Origin").First());
            // A missing token and a wrong token are both rejected with Unauthorized.
            Assert.Equal(HttpStatusCode.Unauthorized, Upload(url, "X-WELROFEN-Authorization", null, "x").StatusCode);
            Assert.Equal(HttpStatusCode.Unauthorized, Upload(url, "X-WELROFEN-Authorization", "bad", "x").StatusCode);
            var token = Login(AdvancedPassword);
            Upload(url, "X-WELROFEN-Authorization", token, "first");
            Upload(url, "X-WELROFEN-Authorization", token, "second");
            Assert.Equal("second", File.ReadAllText(Path.Combine(ImportFolder, "listener-test.pkg")));
        }

        [Fact]
        public void ConsoleCommandListsProductsAndInstances()
        {
            var driver = PlacedDriver();
            var output = Harness.Console("LCCore");
            Assert.Contains("Product Loaded BRIDEZO", output);
            Assert.Contains($"Instance WELROFEN{driver.DriverID}", output);
        }

        [Fact]
        public void EditingTheConfigFilesMovesAndRenames()
        {
            var driver = PlacedDriver();
            // Reads the instance fresh on each call, so WaitFor sees the room and name once LCCore
            // reloads the files.
            bool Shows(string room, string name)
            {
                var instance = Get(Core("instances/" + driver.InstanceId)).Body["data"];
                return (string)instance["CHRoomName"] == room && (string)instance["CHInstanceName"] == name;
            }
            // Moves the instance to room 8, which locations.json names "Garage", and renames it.
            WriteDevices(driver.DriverID, 8, "Side Doors");
            WaitFor(() => Shows("Garage", "Side Doors"), 60);
            WriteDevices(driver.DriverID, 7, "Front Doors");
            // Renaming a room only in locations.json must also show on the instance.
            File.WriteAllText(Path.Combine(ConfigFolder, "locations.json"), Samples.LocationsJson.Replace("Hall", "Entrance"));
            WaitFor(() => Shows("Entrance", "Front Doors"), 60);
            // Restores the original files, because the other tests share this driver and expect
            // "Hall" and "Front Doors".
            File.WriteAllText(Path.Combine(ConfigFolder, "locations.json"), Samples.LocationsJson);
            WaitFor(() => Shows("Hall", "Front Doors"), 60);
        }
    }
}
