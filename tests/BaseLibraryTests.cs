/*
 * Tests base-library parts that the door driver does not use, calling them the way a driver author
 * would. Most tests create an AuthorDriver and start it with Started, which waits for the demo
 * licence. They then reach the driver's web routes through the Harness helpers Api, Get and Send,
 * or read its properties and events directly. Other tests cover the AV receiver base, the gateway
 * protocol, dynamic events, modules, feature licensing and the standalone UI classes, and some of
 * these need no started driver.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;
using Crestron.RAD.Common.Interfaces.ExtensionDevice;
using Crestron.RAD.Common.Transports;
using Crestron.RAD.DeviceTypes.Gateway;
using Host;
using Newtonsoft.Json.Linq;
using WelvoLio;
using Xunit;
using static Tests.Harness;

namespace Tests
{
    /// <summary>Base-library parts that the door driver doesn't use, through a driver author's callers.</summary>
    public class BaseLibraryTests
    {
        /// <summary>
        /// The generic constraint names the host base type, so the licence is read through an
        /// object cast to LcBaseExtension.
        /// </summary>
        private static T Started<T>(T driver) where T : Crestron.RAD.DeviceTypes.ExtensionDevice.AExtensionDevice
        {
            ControllerHost.Start(driver, new Dictionary<string, string>());
            // Blocks until the demo licence is active, because the routes and features the tests
            // call are checked with the demo running.
            WaitFor(() => ((LcBaseExtension)(object)driver).Licence.DemoActive);
            return driver;
        }

        [Fact]
        public void AnAvReceiverDriverGetsItsLicenceConsoleAndHomeTileRoutes()
        {
            // DriverData is set before the start, so the test can check the same object is handed
            // to the device protocol.
            var receiver = new Receiver { DriverData = new object() };
            ControllerHost.Start(receiver, new Dictionary<string, string>());
            Assert.Same(receiver.DriverData, receiver.DeviceProtocol.DriverData);
            WaitFor(() => receiver.Licence.DemoActive);
            // With no key set, the console shows "-" as the current licence key.
            Assert.Contains("Current Licence Key : -", Harness.Console($"LC{receiver.DriverID} GET_KEY"));
            Assert.True((bool)Get(Api(receiver.DriverID, "licence/summary")).Body["data"]["DemoActive"]);
            Assert.False((bool)Get(Api(receiver.DriverID, "config/hometile")).Body["data"]["hometileenabled"]);
            // Show and hide are POST routes, and each answers with the new hometileenabled value.
            Assert.True((bool)Send(HttpMethod.Post, Api(receiver.DriverID, "config/hometile/show")).Body["data"]["hometileenabled"]);
            Assert.False((bool)Send(HttpMethod.Post, Api(receiver.DriverID, "config/hometile/hide")).Body["data"]["hometileenabled"]);
        }

        [Fact]
        public void AGatewayProtocolStoresAttributesAndPairsDevices()
        {
            var protocol = new LcBaseGatewayProtocol(new TcpTransport(), 1);
            var raised = new List<string>();
            protocol.UserAttributeValueChanged += (s, e) => raised.Add(e.AttributeId + "=" + e.AttributeValue);
            // Each SetUserAttribute call raises UserAttributeValueChanged once. The bool is
            // formatted as "True" in the raised text.
            protocol.SetUserAttribute("LC_Common_Key_Username", "installer");
            protocol.SetUserAttribute("LC_Common_Key_EnableFeedback", true);
            Assert.Equal(("installer", true), (protocol.Username, protocol._enablefeedback));
            Assert.Equal(new[] { "LC_Common_Key_Username=installer", "LC_Common_Key_EnableFeedback=True" }, raised);

            var device = new PairedDevice();
            // A device added as static appears in PairedDevices, and Dispose on the protocol
            // reaches it.
            protocol.AddStaticDevice(new GatewayPairedDeviceInformation(), device, "device1");
            Assert.Contains(device, protocol.PairedDevices);
            protocol.Dispose();
            Assert.True(device.Disposed);
        }

        [Fact]
        public void HardwareAuthRoutesReadAndChangeTheDriversCredentials()
        {
            var basic = Started(new AuthorDriver());
            Assert.Equal("panel-user", (string)Get(Api(basic.DriverID, "HardwareAuth")).Body["data"]["Username"]);
            // A PATCH carrying only Password leaves Username as it was.
            Send(HttpMethod.Patch, Api(basic.DriverID, "HardwareAuth"), "{\"Password\":\"patched\"}");
            Assert.Equal(("panel-user", "patched"), (basic.Username, basic.Password));
            Send(HttpMethod.Post, Api(basic.DriverID, "HardwareAuth/Basic"), "{\"Username\":\"other\",\"Password\":\"posted\"}");
            Assert.Equal(("other", "posted"), (basic.Username, basic.Password));
            var shown = Get(Api(basic.DriverID, "HardwareAuth/Basic")).Body["data"];
            // The Basic route's GET returns the username but a null password.
            Assert.Equal(("other", null), ((string)shown["Username"], (string)shown["Password"]));

            var open = Started(new OpenAuthDriver());
            Assert.Equal("client", (string)Get(Api(open.DriverID, "HardwareAuth")).Body["data"]["ClientId"]);
            // The Disconnect route clears the open-auth Code to an empty string.
            Send(HttpMethod.Patch, Api(open.DriverID, "HardwareAuth/Disconnect"));
            Assert.Equal(string.Empty, open.Code);
        }

        [Fact]
        public void ADriverThatSetsItsFunctionApiGetsTheFunctionRoute()
        {
            var driver = Started(new AuthorDriver());
            Assert.Equal("success", (string)Get(Api(driver.DriverID, "function")).Body["status"]);
        }

        [Fact]
        public void FeaturesAreListedRefusedLockedUnlinkedAndRelinked()
        {
            var driver = Started(new AuthorDriver());
            var features = Get(Api(driver.DriverID, "config/features")).Body["data"];
            Assert.Equal("Feature One", (string)features["SKU1"]["Name"]);
            // Each of these four routes answers "fail" for the key "K" sent to it.
            foreach (var route in new[] { "config/feature/unlock/SKU1", "config/features/unlock/silver", "config/feature/lock/SKU1", "config/feature/unlink/SUB1" })
                Assert.Equal("fail", (string)Send(HttpMethod.Post, Api(driver.DriverID, route), "{\"licencekey\":\"K\"}").Body["status"]);
            Assert.False(driver.Features.TryUnlockSilver("SILVER-KEY", driver.Licence.LicenceKey).Success);

            var feature = driver.Features.Features["SKU1"];
            // The key has the expected length but is still refused with the message asserted next,
            // and the feature stays locked.
            var result = feature.TryUnlock("A".PadRight(LCFeature.LicenceKeyLength, 'A'), "");
            Assert.Equal((false, "Licence key is not valid for this product"), (result.Success, result.message));
            Assert.False(feature.UnLocked);

            // UnLock and Lock skip the key check and set the feature's bool property directly.
            feature.UnLock();
            Assert.Equal(true, Value(driver, feature.UnLockedKeyPropertyBool));
            feature.Lock();
            Assert.Equal(false, Value(driver, feature.UnLockedKeyPropertyBool));
            var subscription = driver.Features.Features["SUB1"];
            subscription.UnLock();
            // After Unlink the subscription reads as locked and its relink button is shown.
            // Relink(null) then leaves it locked.
            subscription.Unlink();
            Assert.Equal((false, true), (subscription.UnLocked, (bool)Value(driver, subscription.ShowReLinkFeatureBool)));
            subscription.Relink(null);
            Assert.False(subscription.UnLocked);
        }

        [Fact]
        public void AFeatureKeyTypedInTheUiIsActivatedUnderTheDriversKeyDomain()
        {
            var driver = Started(new AuthorDriver());
            var feature = driver.Features.Features["SKU1"];
            var domains = new List<string>();
            // A one-shot local HTTP listener stands in for the vendor server and records the
            // "domain" query value of the first request it receives.
            var port = FreePort();
            var capture = new HttpListener();
            capture.Prefixes.Add($"http://127.0.0.1:{port}/");
            capture.Start();
            Task.Run(() =>
            {
                var context = capture.GetContext();
                domains.Add(context.Request.QueryString["domain"]);
                // Answers with an error array, so activation fails after the request has already
                // been captured.
                var body = Encoding.UTF8.GetBytes("[{\"status\":\"error\",\"message\":\"refused\"}]");
                context.Response.OutputStream.Write(body, 0, body.Length);
                context.Response.Close();
            });
            var vendor = Environment.GetEnvironmentVariable("LC_VENDOR_SERVER");
            // LC_VENDOR_SERVER points the activation at the local listener. The finally block
            // restores the previous value and closes the listener, even when SetLicenceKey throws.
            Environment.SetEnvironmentVariable("LC_VENDOR_SERVER", $"http://127.0.0.1:{port}");
            try { feature.SetLicenceKey("B".PadRight(LCFeature.LicenceKeyLength, 'B'), feature.FeatureLicenceKeyPropertyString); }
            finally { Environment.SetEnvironmentVariable("LC_VENDOR_SERVER", vendor); capture.Close(); }
            // The domain is built as SKU, driver licence key and hardware id joined by
            // underscores, for example "SKU1_<key>_<hwid>". Single() also requires that exactly
            // one request was made.
            Assert.Equal($"SKU1_{driver.Licence.LicenceKey}_{LCHelpers.GetHardwareID()}", domains.Single());
        }

        [Fact]
        public void AModuleGetsItsCommandsPropertiesAndObjects()
        {
            var driver = Started(new AuthorDriver());
            var module = new Module(driver);
            // The module is added under its name before the calls, so the driver's DoCommand and
            // SetDriverPropertyValue can find it.
            driver.Modules.Add("module", module);
            Assert.Equal("module ran 5", driver.DoCommand("moduleCommand", new[] { "5" }).UserMessage);
            driver.SetDriverPropertyValue("moduleProperty", "by key");
            Assert.Equal("by key", module.Received);
            // The three-argument form addresses the property through the object id registered in
            // the module's _objectIdStore.
            driver.SetDriverPropertyValue("object1", "moduleProperty", "by object");
            Assert.Equal("by object", module.Received);
        }

        [Fact]
        public void DynamicEventsRaiseTheDriversNumberedEvent()
        {
            var driver = Started(new AuthorDriver());
            // Number 1 is listed with a null action. Until it is enabled, TriggerEvent(1) raises
            // nothing, which the first assertion checks.
            var events = new dynamicevents(driver, new Dictionary<int, Action> { { 1, null } });
            var raised = 0;
            driver.Event1 += () => raised++;
            events.TriggerEvent(1);
            Assert.Equal(0, raised);
            events.EnableEvent(1, "Doorbell");
            events.TriggerEvent(1);
            Assert.Equal(1, raised);
            // Enabling the event also sets the "DynamicEvent1" translation to the given label.
            Assert.Equal("Doorbell", driver.GetLanguageTranslations("ui", "en-US")["DynamicEvent1"]);
        }

        [Fact]
        public void ASettingsHandlerServesAndChecksItsSettings()
        {
            var driver = Started(new AuthorDriver());
            Assert.Equal("first", (string)Get(Api(driver.DriverID, "config/settings")).Body["data"]["Name"]);
            // A valid POST answers "Config Updated" and stores the new Name through
            // DriverDataUpdated.
            Assert.Equal("Config Updated", (string)Send(HttpMethod.Post, Api(driver.DriverID, "config/settings"), "{\"Name\":\"second\"}").Body["data"]);
            Assert.Equal("second", driver.Saved.Name);
            Assert.Equal("Error in Config Format : Name missing", (string)Send(HttpMethod.Post, Api(driver.DriverID, "config/settings"), "{\"Name\":\"\"}").Body["data"]);
            // Requests served at the same time each get the answer to their own request.
            Parallel.For(0, 400, new ParallelOptions { MaxDegreeOfParallelism = 8 }, i => Assert.Equal(i % 2 == 0 ? "second" : "Error in Config Format : Name missing",
                (string)(i % 2 == 0 ? Get(Api(driver.DriverID, "config/settings")).Body?["data"]?["Name"] : Send(HttpMethod.Post, Api(driver.DriverID, "config/settings"), "{\"Name\":\"\"}").Body?["data"])));
        }

        [Fact]
        public void ALanguageChosenOnTheLanguagePageIsUsed()
        {
            var driver = Started(new AuthorDriver());
            // The language page carries one change command per language given to
            // ABaseHWUITranslations.
            Assert.Contains("command:LCDTRANSLATIONSCHANGEXde", driver.GetUiDefinition("ui"));
            Assert.Equal("Hello", driver.GetLanguageTranslations("ui", "en-US")["greeting"]);
            // After the command, lookups for "en-US" return the German text, so the chosen driver
            // culture takes precedence over the culture asked for.
            driver.DoCommand("LCDTRANSLATIONSCHANGEXde", new string[0]);
            Assert.Equal("de-DE", driver.DriverCulture);
            Assert.Equal("Hallo", driver.GetLanguageTranslations("ui", "en-US")["greeting"]);
            var spanish = new WelvoLioTranlations_esES();
            Assert.Equal(("Cerrar sesión", "Estado"), (spanish["logout"], spanish["DriverStatus"]));
        }

        [Fact]
        public void TheLoadingUiRefreshesThroughTheUpdateCommand()
        {
            // TempLoadingUI is built without a driver, and its definition refreshes through the
            // updateGui command.
            Assert.Contains("command:updateGui", new LC.TempLoadingUI().getUI());
            var driver = Started(new AuthorDriver());
            var changed = false;
            driver.UiDefinitionChanged += (s, e) => changed = true;
            driver.DoCommand("updateGui", new string[0]);
            // The change event may arrive after DoCommand returns, so the test waits for it
            // instead of asserting at once.
            WaitFor(() => changed);
        }

        [Fact]
        public void ASingleInstanceDriverBlocksOnlyASecondInstanceOfItsOwnProduct()
        {
            // The first instance is never started, but constructing it is already enough to block
            // a later instance of "SINGLE-A".
            var first = new SingleDriver("SINGLE-A");
            Assert.False(first.DoNotConnect);
            Assert.False(new SingleDriver("SINGLE-B").DoNotConnect);
            Assert.True(new SingleDriver("SINGLE-A").DoNotConnect);
        }

        [Fact]
        public void TheOtherUiClassesProduceTheirDefinitions()
        {
            var translations = new List<WelvoLio.UiDefinitions.LCTranslations> { new WelvoLio.UiDefinitions.LCTranslations { cmd = "fr", Label = "Francais", culture = "fr-FR" } };
            Assert.Contains("Driver Updated Please Reload App", new LC.DriverDisposedUI().getUI());
            Assert.Contains("Id Loading", new ModePairedArea.AreaTileLoadingUI().getUI());
            var disconnected = new LC.TempDisconnectedUi("Panel", "offline", true, "b", "2", false, "c", "3", false, true, true).getUI();
            // The first two constructor arguments show up joined by a colon in the definition.
            Assert.Contains("Panel:offline", disconnected);
            Assert.Contains("command:AttemptReconnect", disconnected);
            Assert.Contains("LicencePage", new LC.ABaseTILEUI().getUI());
            Assert.Contains("command:LCDTRANSLATIONSCHANGEXfr", new LC.ABaseTILEUITranslations(translations).getUI());
            Assert.Contains("command:LCDTRANSLATIONSCHANGEXfr", new LC.ABaseHWUITranslations(translations).getUI());
            // LCNoSettingUI wraps an existing UI definition, and its output still contains
            // MainPage.
            Assert.Contains("MainPage", new WelvoLio.UiDefinitions.LCNoSettingUI(new LC.ABaseHWUI()).getUI());
        }
    }
}
