/*
 * Sets up a test environment on this machine and starts drivers the way the host does. A module
 * initializer makes a unique temp root and picks free loopback ports. It sets the environment
 * variables the host reads, copies versions.json and starts VendorServer on it. Each test then
 * copies its own panel file, starts a driver through ControllerHost, and works with it through
 * HTTP helpers, captured console output and polling. Environment variables, Console.Out and the
 * driver id counter touched in Restart are process-wide, which is why the assembly attribute turns
 * off parallel tests.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading;
using Crestron.RAD.DeviceTypes.ExtensionDevice;
using Host;
using Newtonsoft.Json.Linq;
using VELRAZO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>Points the stand-ins at this machine and starts drivers as the host does.</summary>
    internal static class Harness
    {
        /// <summary>
        /// The GUID in "N" format is 32 hex digits with no hyphens, so each test run gets a fresh
        /// folder and File.Copy below never finds an existing target.
        /// </summary>
        internal static readonly string Root = Path.Combine(Path.GetTempPath(), "welvolio-tests-" + Guid.NewGuid().ToString("N"));
        internal static int WebPort;
        internal static string VersionsFile;
        internal const string AdvancedPassword = "advanced-pass";

        /// <summary>
        /// A module initializer runs when the test assembly loads, before any test code, so every
        /// variable is in place before the first driver is created.
        /// </summary>
        [ModuleInitializer]
        internal static void Init()
        {
            Directory.CreateDirectory(Root);
            WebPort = FreePort();
            Environment.SetEnvironmentVariable("CRESTRON_WEB_PORT", WebPort.ToString());
            Environment.SetEnvironmentVariable("CRESTRON_DATA_DIR", Path.Combine(Root, "data"));
            var vendorPort = FreePort();
            VersionsFile = Path.Combine(Root, "versions.json");
            // Tests rewrite this copy to change the offered web app version, so the sample in the
            // build output is left as it was.
            File.Copy(Path.Combine(AppContext.BaseDirectory, "versions.json"), VersionsFile);
            VendorServer.Program.Start(vendorPort, VersionsFile);
            Environment.SetEnvironmentVariable("LC_VENDOR_SERVER", $"http://127.0.0.1:{vendorPort}");
            var accounts = Path.Combine(Root, "accounts.json");
            // The doubled braces are literal braces in the interpolated string, giving the
            // one-account object {"advanceduser":"advanced-pass"}.
            File.WriteAllText(accounts, $"{{\"advanceduser\":\"{AdvancedPassword}\"}}");
            Environment.SetEnvironmentVariable("CRESTRON_ACCOUNTS", accounts);
        }

        /// <summary>
        /// Binding to port 0 lets the operating system choose a free port, which is read back from
        /// the endpoint before the listener is stopped.
        /// </summary>
        internal static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        /// <summary>A panel data file of its own, from the sample, with the given password.</summary>
        internal static string Panel()
        {
            // A unique copy per call lets a test edit door states without touching other tests'
            // panels.
            var file = Path.Combine(Root, $"panel-{Guid.NewGuid():N}.json");
            File.Copy(Path.Combine(AppContext.BaseDirectory, "panel.json"), file);
            return file;
        }

        /// <summary>
        /// The panel file variable is set before Create and Start, and WaitFor returns only once
        /// Licence.Iset is true or Licence.Mset is false. It fails with "timed out" after 10
        /// seconds.
        /// </summary>
        internal static BRIDEZO Driver(string panel, string password = "panel-pass", string licenceKey = null)
        {
            Environment.SetEnvironmentVariable("INNERRANGE_PANEL_FILE", panel);
            var driver = (BRIDEZO)ControllerHost.Create();
            var values = new Dictionary<string, string>
            {
                ["LC_Common_Key_IpAddress"] = "127.0.0.1",
                ["LC_Common_Key_Username"] = "installer",
                ["LC_Common_Key_Password"] = password,
            };
            // The key entry is added only when a key is given. Without it, the driver starts with
            // no key, which LicenceTests expects to run in demo mode.
            if (licenceKey != null) values["LC_Common_Key_LicenceKey"] = licenceKey;
            ControllerHost.Start(driver, values);
            WaitFor(() => driver.Licence.Iset || !driver.Licence.Mset);
            return driver;
        }

        /// <summary>Quits the driver and starts it again under the same driver id, as after a controller restart.</summary>
        internal static BRIDEZO Restart(BRIDEZO driver, string panel)
        {
            driver.Dispose();
            // The private static lastId field is set one below the old driver's id, so the driver
            // created next takes that id. The finally block restores the saved value even if
            // starting fails.
            var lastId = typeof(Crestron.RAD.Common.BasicDriver.ABasicDriver).GetField("lastId", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static);
            var last = lastId.GetValue(null);
            lastId.SetValue(null, driver.DriverID - 1);
            try { return Driver(panel); }
            finally { lastId.SetValue(null, last); }
        }

        /// <summary>Runs a controller console line and returns what it printed.</summary>
        internal static string Console(string line)
        {
            // Console.Out is swapped for a StringWriter and put back in finally, so output is
            // restored even when RunCommand returns false and the assertion throws.
            var output = new StringWriter();
            var stdout = System.Console.Out;
            System.Console.SetOut(output);
            try { Assert.True(Crestron.SimplSharp.CrestronConsole.RunCommand(line)); }
            finally { System.Console.SetOut(stdout); }
            return output.ToString();
        }

        internal static readonly HttpClient Http = new HttpClient();

        /// <summary>
        /// For example, Core("auth/login") addresses /cws/LCDCore/auth/login on WebPort.
        /// </summary>
        internal static string Core(string route) => $"http://127.0.0.1:{WebPort}/cws/LCDCore/{route}";

        /// <summary>
        /// For example, driver 3 and "licence/checkin" give /cws/LC3/licence/checkin.
        /// </summary>
        internal static string Api(int driverId, string route) => $"http://127.0.0.1:{WebPort}/cws/LC{driverId}/{route}";

        /// <summary>Sends a request, with the token in X-LC-Authorization when given; a JSON object answer is parsed.</summary>
        internal static (HttpStatusCode Status, JObject Body) Send(HttpMethod method, string url, string body = null, string token = null)
        {
            var request = new HttpRequestMessage(method, url);
            if (body != null) request.Content = new StringContent(body, Encoding.UTF8, "application/json");
            if (token != null) request.Headers.Add("X-LC-Authorization", token);
            // .Result blocks until the response and its body arrive; the status is returned
            // unchecked, so error codes reach the caller too.
            var response = Http.SendAsync(request).Result;
            var text = response.Content.ReadAsStringAsync().Result;
            // Only text starting with "{" is parsed. An empty, array or plain-text answer yields a
            // null Body.
            return (response.StatusCode, text.StartsWith("{") ? JObject.Parse(text) : null);
        }

        internal static (HttpStatusCode Status, JObject Body) Get(string url) => Send(HttpMethod.Get, url);

        /// <summary>
        /// The password is placed into the JSON without escaping. If the answer has no data object,
        /// the indexing throws instead of returning null.
        /// </summary>
        internal static string Login(string password)
            => (string)Send(HttpMethod.Post, Core("auth/login"), $"{{\"Username\":\"advanceduser\",\"Password\":\"{password}\"}}").Body["data"]["token"];

        /// <summary>
        /// Returns null when the key has not been committed.
        /// </summary>
        internal static object Value(AExtensionDevice driver, string key) => driver.CommittedValues.TryGetValue(key, out var v) ? v : null;

        /// <summary>
        /// The condition is tested before the deadline, so one that already holds returns at once;
        /// otherwise it is polled every 50 ms.
        /// </summary>
        internal static void WaitFor(Func<bool> condition, int seconds = 10)
        {
            var end = DateTime.Now.AddSeconds(seconds);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Thread.Sleep(50);
            }
        }

        /// <summary>Changes a door's state in the panel's data file, as a person at the door would.</summary>
        internal static void SetDoorState(string panel, int reportingId, string state)
        {
            var json = Newtonsoft.Json.Linq.JObject.Parse(File.ReadAllText(panel));
            // First throws when no door has this ReportingID.
            json["Doors"].First(d => (int)d["ReportingID"] == reportingId)["State"] = state;
            Thread.Sleep(20);
            File.WriteAllText(panel, json.ToString());
        }
    }
}
