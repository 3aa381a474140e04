/*
 * Tests the door driver's jobs as the controller host drives them: polling, licence-gated
 * operations, the UI definition, translations, the settings password, the home tile, logging and
 * debug switches, console commands, restart persistence and the driver API. Timer handlers are
 * fired directly through Call by reflection instead of waiting for the timers. Each test makes its
 * own panel file and driver through Harness, and Restart rebuilds a driver to check what it keeps.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Reflection;
using System.Text;
using Crestron.RAD.DeviceTypes.ExtensionDevice;
using Host;
using Lcd.Logging.Abstractions;
using Newtonsoft.Json.Linq;
using VELRAZO;
using WelvoLio;
using Xunit;
using static Tests.Harness;

namespace Tests
{
    /// <summary>The driver's jobs as the controller host drives them.</summary>
    public class DriverTests
    {
        /// <summary>
        /// Finds the door by its ReportingID rather than by position in the list.
        /// </summary>
        private static string State(string panel, int reportingId)
            => (string)JObject.Parse(File.ReadAllText(panel))["Doors"].First(d => (int)d["ReportingID"] == reportingId)["State"];

        /// <summary>
        /// Walks up the base types until one declares a non-public instance method of that name,
        /// then invokes it. If no type declares it, the walk reaches null and throws.
        /// </summary>
        internal static void Call(object target, string method, params object[] args)
        {
            var type = target.GetType();
            while (type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly) == null) type = type.BaseType;
            type.GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly).Invoke(target, args);
        }

        [Fact]
        public void ThePollReloadsTheDoors()
        {
            var panel = Panel();
            var driver = Driver(panel);
            File.WriteAllText(panel, File.ReadAllText(panel).Replace("Front Door", "Main Entrance"));
            WaitFor(() =>
            {
                // Fires the poll handler on each retry until the renamed door shows up.
                Call(driver, "PollTimer_Elapsed", null, null);
                return (string)Value(driver, "doorNameKey1") == "Main Entrance";
            });
        }

        [Fact]
        public void OperationsActDuringTheDemoAndOnlyLogAfterIt()
        {
            var panel = Panel();
            var driver = Driver(panel);
            // The demo licence must be active for the operations below to act.
            Assert.True(driver.Licence.DemoActive && driver.Licence.Iset);

            ControllerHost.Operation(driver, "UnlockDoor", new[] { "1" });
            Assert.Equal("Unlocked, Closed", State(panel, 1));
            ControllerHost.Operation(driver, "LockDoor", new[] { "1" });
            Assert.Equal("Locked, Closed", State(panel, 1));
            // Unlocks door 1 at once. The wait below then checks that it locks again without any
            // further call.
            ControllerHost.Operation(driver, "TimedUnlock", new[] { "1", "1" });
            Assert.Equal("Unlocked, Closed", State(panel, 1));
            WaitFor(() => State(panel, 1) == "Locked, Closed");
            ControllerHost.Operation(driver, "GrantAccess", new[] { "2" });
            Assert.Equal("Unlocked, Closed", State(panel, 2));
            ControllerHost.Operation(driver, "LockoutDoor", new[] { "2" });
            Assert.Equal("Locked, Closed", State(panel, 2));
            ControllerHost.Operation(driver, "UnlockDoor", new[] { "3" });
            ControllerHost.Operation(driver, "LockAllDoors", new string[0]);
            Assert.Equal("Locked, Closed", State(panel, 3));

            // Firing the demo-expiry handler clears Iset, and after that an UnlockDoor operation
            // leaves the panel unchanged.
            Call(driver.Licence, "DemoTimerExpired", null, null);
            Assert.False(driver.Licence.Iset);
            ControllerHost.Operation(driver, "UnlockDoor", new[] { "1" });
            Assert.Equal("Locked, Closed", State(panel, 1));
        }

        [Fact]
        public void TheUiDefinitionHasADoorPageForEachDoorAndTheBasePages()
        {
            var driver = Driver(Panel());
            var ui = driver.GetUiDefinition("ui");
            foreach (var page in new[] { "MainPage", "SettingsPage", "PasswordEntryPage", "HardwarePage", "LicencePage" })
                Assert.Contains($"\"{page}\"", ui);
            Assert.Contains("{doorNameKey1}", ui);
            // The definition includes door keys up to door 200.
            Assert.Contains("{doorStateKey200}", ui);
            Assert.Contains("command:LockDoorCommand", ui);
            Assert.Contains("navigation=\"show:MainPage\"", ui);
            Assert.Contains("^FileEnableDescription", ui);

            Call(driver.Licence, "DemoTimerExpired", null, null);
            ui = driver.GetUiDefinition("ui");
            // After the demo expires, navigation points to the licence page and an alert icon is
            // shown.
            Assert.Contains("navigation=\"show:LicencePage\"", ui);
            Assert.Contains("icAlertRegular", ui);
        }

        [Fact]
        public void TranslationsComeFromTheDriverAndItsFolder()
        {
            // A unique folder keeps this test's translation files apart from other runs.
            var folder = Path.Combine(Root, "translations-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            var file = Path.Combine(folder, "en-US.json");
            File.WriteAllText(file, "{\"lock\":\"Lock it\",\"extra\":\"Extra\"}");
            var driver = Driver(Panel());
            var texts = driver.GetLanguageTranslations(folder, "en-US");
            // The folder file overrides "lock" and adds "extra", while the driver's own "unlock"
            // text remains.
            Assert.Equal(("Lock it", "Extra", "Unlock"), (texts["lock"], texts["extra"], texts["unlock"]));
            // The FileEnableDescription text is the driver's log folder path.
            Assert.Equal("/user/Data/ThirdParty/LCDDrivers/BRIDEZO/logs", texts["FileEnableDescription"]);
            Assert.Contains("en-US", driver.GetSupportedCultures(folder));
            // An unknown culture falls back to the en-US texts.
            Assert.Equal("Lock it", driver.GetLanguageTranslations(folder, "xx-XX")["lock"]);

            File.WriteAllText(file, "{\"lock\":\"Lock now\"}");
            // A newer write time together with an older last-read time makes the driver read the
            // file again.
            File.SetLastWriteTime(file, DateTime.Now.AddMinutes(1));
            driver.TranslationFilesLastRead = DateTime.UtcNow.AddHours(-2);
            Assert.Equal("Lock now", driver.GetLanguageTranslations(folder, "en-US")["lock"]);
        }

        [Fact]
        public void TheSettingsPasswordUnlocksTheSettingsUntilTheLockTimer()
        {
            var driver = Driver(Panel());
            // "short" has 5 characters, one fewer than the minimum of 6.
            driver.SetDriverPropertyValue("textEntryValueObscured", "short");
            Assert.Equal("Minimum Length is 6 characters", Value(driver, "textEntryErrorText"));
            driver.SetDriverPropertyValue("textEntryValueObscured", "wrong-password");
            Assert.Equal(("Incorrect Credentials Entered!", false), (Value(driver, "textEntryErrorText"), Value(driver, "enableLogin")));
            driver.SetDriverPropertyValue("textEntryValueObscured", AdvancedPassword);
            Assert.Equal(("User Authenticated!", true), (Value(driver, "textEntryErrorText"), Value(driver, "enableLogin")));
            // The lock timer firing turns enableLogin off again.
            Call(driver, "UiLockingTimerOnElapsed", null, null);
            Assert.Equal(false, Value(driver, "enableLogin"));
        }

        [Fact]
        public void TheHomeTileIsSavedAndShownAndTheTileCommandAnswers()
        {
            var driver = Driver(Panel());
            var changed = 0;
            driver.UiDefinitionChanged += (s, e) => changed++;
            Assert.Contains("showinhomepage=\"#false\"", driver.GetUiDefinition("ui"));
            driver.SetDriverPropertyValue("hometileenable", true);
            // Enabling the home tile raises UiDefinitionChanged and stores the setting.
            Assert.True(changed > 0 && driver.BaseDriverSettings.HomeTileEnable);
            Assert.Contains("showinhomepage=\"#true\"", driver.GetUiDefinition("ui"));
            Assert.Equal(Crestron.RAD.Common.Interfaces.ExtensionDevice.OperationResultCode.Success, driver.DoCommand("tilecommand", new string[0]).ResultCode);
        }

        [Fact]
        public void DebugSwitchesSetTheLoggerAndTheFileSinkWritesToTheLogFolder()
        {
            var driver = Driver(Panel());
            driver.SetDriverPropertyValue("enableHardwareDebug", false);
            // Hardware debug off sets the logger to Debug, and on sets it to Verbose.
            Assert.Equal(LogEventLevel.Debug, driver.LcdLogger.LogLevel);
            driver.SetDriverPropertyValue("enableHardwareDebug", true);
            Assert.Equal(LogEventLevel.Verbose, driver.LcdLogger.LogLevel);
            driver.SetDriverPropertyValue("enableConsoleDebug", true);
            Assert.Equal(true, Value(driver, "enableConsoleDebug"));

            var folder = "/user/Data/ThirdParty/LCDDrivers/BRIDEZO/logs";
            // The folder is deleted first, so Single() finds exactly one log file.
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
            driver.SetDriverPropertyValue("enableFileDebug", true);
            driver.LcdLogger.Event(LogEventLevel.Information, "file sink check");
            Assert.Contains("file sink check", File.ReadAllText(Directory.GetFiles(folder).Single()));

            var output = Harness.Console($"LC{driver.DriverID} DEBUG");
            Assert.Contains($"Driver ID: {driver.DriverID}   Instance ID: {driver.InstanceId}", output);
        }

        [Fact]
        public void TheDriverConsoleCommandAnswers()
        {
            var driver = Driver(Panel());
            var id = driver.DriverID;
            Assert.Contains("Current Licence Key : -", Harness.Console($"LC{id} GET_KEY"));
            Assert.Contains("Current Licence State : Activated", Harness.Console($"LC{id} GET_LICENCE"));
            Assert.Contains($"Licence Token : {driver.Licence.GetHardwareID()}", Harness.Console($"LC{id} GET_TOKEN"));
            // SET_KEY stores the key in the driver settings.
            Harness.Console($"LC{id} SET_KEY ABCDEFGHIJKL");
            Assert.Equal("ABCDEFGHIJKL", driver.BaseDriverSettings.LicenceKey);
            Harness.Console($"LC{id} HWDEBUGOFF");
            Assert.Equal(LogEventLevel.Debug, driver.LcdLogger.LogLevel);
            Harness.Console($"LC{id} HWDEBUGON");
            Assert.Equal(LogEventLevel.Verbose, driver.LcdLogger.LogLevel);
        }

        [Fact]
        public void ARestartBringsBackTheInstanceKeyTileAndDebugSettings()
        {
            var panel = Panel();
            var driver = Driver(panel);
            var instance = driver.InstanceId;
            Harness.Console($"LC{driver.DriverID} SET_KEY ABCDEFGHIJKL");
            driver.SetDriverPropertyValue("hometileenable", true);
            driver.SetDriverPropertyValue("enableConsoleDebug", true);
            driver.SetDriverPropertyValue("enableHardwareDebug", false);
            driver.SetDriverPropertyValue("lcsettingpasswordenable", false);

            // Restart returns a new driver for the same panel. Instance id, key, tile, debug
            // switches and the settings-password switch must survive it.
            driver = Restart(driver, panel);
            Assert.Equal(instance, driver.InstanceId);
            Assert.Equal("ABCDEFGHIJKL", driver.BaseDriverSettings.LicenceKey);
            Assert.True(driver.BaseDriverSettings.HomeTileEnable);
            Assert.Equal((true, false), ((bool)Value(driver, "enableConsoleDebug"), (bool)Value(driver, "enableHardwareDebug")));
            Assert.False(driver.SettingsPasswordEnable);
        }

        [Fact]
        public void TheDriverApiAnswersConfigAndLicenceRoutes()
        {
            var driver = Driver(Panel());
            string Route(string route) => Api(driver.DriverID, route);
            Assert.Equal("success", (string)Get(Route("config")).Body["status"]);
            Assert.Contains(Get(Route("licence")).Body["data"], r => (string)r["Path"] == "licence/key");
            Assert.True((bool)Get(Route("licence/summary")).Body["data"]["DemoActive"]);
            Assert.Equal(driver.Licence.GetHardwareID(), (string)Get(Route("licence/hardwareid")).Body["data"]["macaddress"]);
            Assert.Equal("-", (string)Get(Route("licence/key")).Body["data"]["licencekey"]);

            const string key = "{\"licencekey\":\"KEY-FROM-THE-API\"}";
            // Setting the key without a token gives Unauthorized, while the same POST with a login
            // token stores the key.
            Assert.Equal(HttpStatusCode.Unauthorized, Send(HttpMethod.Post, Route("licence/key"), key).Status);
            Assert.Equal("KEY-FROM-THE-API", (string)Send(HttpMethod.Post, Route("licence/key"), key, Login(AdvancedPassword)).Body["data"]["licencekey"]);
            Assert.Equal("KEY-FROM-THE-API", driver.BaseDriverSettings.LicenceKey);
        }
    }
}
