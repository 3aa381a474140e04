/*
 * Tests updates of the web app and LCCore through the core web routes, each call made with a fresh
 * login token or without one to check refusal. The offered web app version is changed by rewriting
 * the copied versions.json the vendor server reads, and the result is checked in /html/LCD on
 * disk. The LCCore test listens for the control system command sent afterwards. The web app test
 * puts the offered version back to 1.0.0 at its end.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using Crestron.SimplSharp;
using Newtonsoft.Json.Linq;
using WelvoLio;
using Xunit;
using static Tests.Harness;

namespace Tests
{
    /// <summary>Web-app and LCCore updates from the download-server stand-in.</summary>
    public class UpdateTests
    {
        private const string WebApp = "/html/LCD";
        /// <summary>
        /// Logs in again on each call; with withToken false no header is sent and Unauthorized is
        /// expected.
        /// </summary>
        private static HttpStatusCode Post(string route, bool withToken = true)
            => Send(HttpMethod.Post, Core(route), "", withToken ? Login(AdvancedPassword) : null).Status;

        /// <summary>
        /// Replaces the text of the current LCDWEBAPP value with the new one in the raw file, so
        /// the rest of the file keeps its layout.
        /// </summary>
        private static void ServerVersion(string version)
            => File.WriteAllText(VersionsFile, File.ReadAllText(VersionsFile).Replace(JObject.Parse(File.ReadAllText(VersionsFile))["LCDWEBAPP"].ToString(), version));

        /// <summary>
        /// Returns null while no version.json is installed.
        /// </summary>
        private static string Installed() => File.Exists(Path.Combine(WebApp, "version.json")) ? (string)JObject.Parse(File.ReadAllText(Path.Combine(WebApp, "version.json")))["version"] : null;

        [Fact]
        public void TheWebAppIsInstalledUpgradedKeptAndRemoved()
        {
            var driver = Driver(Panel());
            Assert.Contains(driver.UserAttributes, a => a.Id == "LC_Common_Key_WebAppUri" && a.DefaultValue == LCCore.getWebAppUrl());
            Assert.Equal(HttpStatusCode.Unauthorized, Post("webapp-remove", false));
            // Removing first makes the following update a fresh install of 1.0.0.
            ServerVersion("1.0.0");
            Post("webapp-remove");
            WaitFor(() => !Directory.Exists(WebApp));
            Post("webapp-update");
            WaitFor(() => Installed() == "1.0.0");

            ServerVersion("1.2.0");
            Post("webapp-update");
            WaitFor(() => Installed() == "1.2.0");

            var marker = Path.Combine(WebApp, "kept.txt");
            File.WriteAllText(marker, "");
            // With 1.2.0 both installed and offered, this update leaves the marker file in place.
            Harness.Console("LCWebappUpdate");
            var vendor = Environment.GetEnvironmentVariable("LC_VENDOR_SERVER");
            // Pointing the server variable at an unused port makes this update unable to reach any
            // server. The marker surviving the one-second wait shows a failed download keeps the
            // install.
            Environment.SetEnvironmentVariable("LC_VENDOR_SERVER", $"http://127.0.0.1:{FreePort()}");
            try { Post("webapp-update"); }
            finally { Environment.SetEnvironmentVariable("LC_VENDOR_SERVER", vendor); }
            System.Threading.Thread.Sleep(1000);
            Assert.True(File.Exists(marker));

            // The beta update reinstalls the same version, so the marker is gone while
            // version.json still reads 1.2.0.
            Harness.Console("LCBETAWebappUpdate");
            Assert.False(File.Exists(marker));
            Assert.Equal("1.2.0", Installed());
            // Restores the offered version the rest of the tests start from.
            ServerVersion("1.0.0");
        }

        [Fact]
        public void LcCoreIsUpdatedFromTheZipAndTheControllerIsAskedToReboot()
        {
            Driver(Panel());
            Assert.Equal("1.0.0.0", (string)Get(Core("latestver")).Body["data"]);

            var installed = "/user/Data/UsedThirdPartyDrivers/test-driver/LCCore.dll";
            Directory.CreateDirectory(Path.GetDirectoryName(installed));
            File.WriteAllText(installed, "old");
            string reboot = null;
            Action<string> onCommand = c => reboot = c;
            CrestronConsole.ControlSystemCommandSent += onCommand;
            try
            {
                Assert.Equal(HttpStatusCode.Unauthorized, Post("update-lc-core", false));
                Assert.Equal(HttpStatusCode.OK, Post("update-lc-core"));
                // A successful update ends with "gracefulreboot" being sent as a control system
                // command.
                WaitFor(() => reboot == "gracefulreboot");
            }
            finally { CrestronConsole.ControlSystemCommandSent -= onCommand; }
            // The installed file now holds the same bytes as the LCCore assembly the tests run
            // with.
            Assert.Equal(File.ReadAllBytes(typeof(LCCore).Assembly.Location), File.ReadAllBytes(installed));

            // Resetting to "old" shows the LCCoreupdate console command performs the same
            // replacement without a token.
            File.WriteAllText(installed, "old");
            Harness.Console("LCCoreupdate");
            Assert.Equal(File.ReadAllBytes(typeof(LCCore).Assembly.Location), File.ReadAllBytes(installed));
        }
    }
}
