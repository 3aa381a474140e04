/*
 * Checks how the driver behaves when every licence request it makes is refused. Each test starts a
 * driver on its own panel copy and checks the demo flag, the saved key and the hash, which a
 * refusal resets to "-". Licence timer methods are run by name through DriverTests.Call rather
 * than waiting for real timers. Results arrive asynchronously, so most checks poll with WaitFor.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using Newtonsoft.Json.Linq;
using WelvoLio;
using Xunit;
using static Tests.Harness;

namespace Tests
{
    /// <summary>Licensing against the licence-server stand-in, which refuses every request.</summary>
    public class LicenceTests
    {
        [Fact]
        public void WithNoKeyTheDemoRunsAndTheLicencePropertiesShowIt()
        {
            var driver = Driver(Panel());
            Assert.True(driver.Licence.DemoActive);
            Assert.Equal(("Demo Licence", "Activate", "Demo Mode Active "), (Value(driver, "LicenceName"), Value(driver, "LicenceButtonText"), Value(driver, "LicenceCheckinLine1")));
            Assert.Equal((true, true, false), ((bool)Value(driver, "LCDDriverDemoset"), (bool)Value(driver, "LCDDriverIset"), (bool)Value(driver, "LCDDriverIsetNoDemo")));

            // Running the demo expiry directly shows the properties moving from the demo values to
            // "Site Licence" with an alert icon and Iset false. They are read after
            // GetUiDefinition.
            DriverTests.Call(driver.Licence, "DemoTimerExpired", null, null);
            driver.GetUiDefinition("ui");
            Assert.Equal(("Site Licence", "icAlertRegular", "Activate"), (Value(driver, "LicenceName"), Value(driver, "LicenceStateIcon"), Value(driver, "LicenceButtonText")));
            Assert.Equal((false, true), ((bool)Value(driver, "LCDDriverIset"), (bool)Value(driver, "LCDDriverNotSet")));
        }

        [Fact]
        public void ATypedKeyIsRefusedAndTheDemoRuns()
        {
            var driver = Driver(Panel(), licenceKey: "ABCDE-FGHIJ-KLMNO");
            Assert.Equal("ABCDE-FGHIJ-KLMNO", driver.BaseDriverSettings.LicenceKey);
            Assert.True(driver.Licence.DemoActive);
            // The refused activation keeps the typed key but leaves Hash empty.
            Assert.True(string.IsNullOrEmpty(driver.BaseDriverSettings.Hash));
        }

        [Fact]
        public void AKeyEndingDeactivateIsDeactivated()
        {
            var driver = Driver(Panel(), licenceKey: "ABCDE-FGHIJ-DEACTIVATE");
            // The "-DEACTIVATE" suffix is stripped after deactivating, so "ABCDE-FGHIJ-DEACTIVATE"
            // is saved as "ABCDE-FGHIJ" and the hash becomes "-".
            WaitFor(() => driver.BaseDriverSettings.Hash == "-");
            Assert.Equal("ABCDE-FGHIJ", driver.BaseDriverSettings.LicenceKey);
            Assert.True(driver.Licence.DemoActive);
        }

        [Fact]
        public void KeyEntryRejectsShortKeysAndSavesOthers()
        {
            var driver = Driver(Panel());
            // The five-character "SHORT" is refused and the saved key stays "-". The 16-character
            // key below is accepted.
            driver.SetDriverPropertyValue("textEntryLicence", "SHORT");
            Assert.Equal(true, Value(driver, "LicenceSaveButtonVis"));
            driver.DoCommand("saveLicence", new string[0]);
            WaitFor(() => Value(driver, "LicenceErrorText") as string == "Key Not Saved too Short");
            Assert.Equal("-", driver.BaseDriverSettings.LicenceKey);

            driver.SetDriverPropertyValue("textEntryLicence", "LONGER-KEY-12345");
            driver.DoCommand("saveLicence", new string[0]);
            WaitFor(() => Value(driver, "LicenceErrorText") as string == "Key Saved now activate! ");
            Assert.Equal("LONGER-KEY-12345", driver.BaseDriverSettings.LicenceKey);

            // The "licence" command attempts activation, which is refused, so the demo keeps
            // running.
            driver.DoCommand("licence", new string[0]);
            WaitFor(() => Value(driver, "LicenceErrorText") as string == "Licence Activation Fail : Licence key is not valid for this product ");
            Assert.True(driver.Licence.DemoActive);
        }

        [Fact]
        public void TheLicenceApiAnswersEachRequestWithTheRefusal()
        {
            var driver = Driver(Panel(), licenceKey: "ABCDE-FGHIJ-KLMNO");
            // Both answers nest their message under data.data and are sent with an empty body.
            Assert.Contains("Licence Activation Fail", (string)Send(HttpMethod.Post, Api(driver.DriverID, "licence/activate"), "").Body["data"]["data"]);
            Assert.Contains("Deactivated Locally", (string)Send(HttpMethod.Post, Api(driver.DriverID, "licence/deactivate"), "").Body["data"]["data"]);
            var checkin = Get(Api(driver.DriverID, "licence/checkin")).Body;
            Assert.Equal("fail", (string)checkin["data"]["status"]);
            var raw = Get(Api(driver.DriverID, "licence/checkinraw")).Body;
            Assert.Equal("Licence Not Valid Try Activation for more info", (string)raw["data"]["data"]);
        }

        [Fact]
        public void RefusedDailyCheckInsExpireTheLicence()
        {
            var driver = Driver(Panel(), licenceKey: "ABCDE-FGHIJ-KLMNO");
            DriverTests.Call(driver.Licence, "DemoTimerExpired", null, null);
            // From 29 days, one refused check-in reaches 30 and keeps the hash. The next one
            // clears it to "-" and Iset becomes false.
            driver.Licence.DaysSinceLastCheckIn = 29;
            driver.BaseDriverSettings.Hash = "stale";
            DriverTests.Call(driver.Licence, "TimerCallback", new object[] { null });
            WaitFor(() => driver.Licence.DaysSinceLastCheckIn == 30);
            Assert.Equal("stale", driver.BaseDriverSettings.Hash);
            DriverTests.Call(driver.Licence, "TimerCallback", new object[] { null });
            WaitFor(() => driver.BaseDriverSettings.Hash == "-");
            Assert.False(driver.Licence.Iset);
        }

        [Fact]
        public void ConsoleActivationIsRefused()
        {
            var driver = Driver(Panel(), licenceKey: "ABCDE-FGHIJ-KLMNO");
            // Console commands carry the driver's prefix, for example "LC2 ACTIVATE" for driver 2.
            Harness.Console($"LC{driver.DriverID} ACTIVATE");
            WaitFor(() => driver.Licence.DemoActive);
            Harness.Console($"LC{driver.DriverID} DEACTIVATE");
            WaitFor(() => driver.BaseDriverSettings.Hash == "-");
            Assert.True(driver.Licence.DemoActive);
        }
    }
}
