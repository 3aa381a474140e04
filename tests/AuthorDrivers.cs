/*
 * Defines small test drivers and a module that exercise optional parts of the base library through
 * the same calls a driver author would make. AuthorDriver does most of its setup in its
 * constructor: translations, a function API, a basic-auth route, a settings handler and licensed
 * features, in that order. OpenAuthDriver, SingleDriver and Receiver cover the open-auth,
 * single-instance and AV receiver base paths. PairedDevice records its own disposal, and Module
 * registers a command, a property action and an object id. BaseLibraryTests builds these types,
 * starts them through the controller host and checks the routes and values they produce.
 */
using System;
using System.Collections.Generic;
using Crestron.RAD.Common.BasicDriver;
using Crestron.RAD.Common.Interfaces.ExtensionDevice;
using Crestron.SimplSharp;
using WelvoLio;
using WelvoLio.UiDefinitions;

namespace Tests
{
    /// <summary>A driver author's driver using the base library's optional parts.</summary>
    public class AuthorDriver : LcBaseExtension, IBasicAuth
    {
        /// <summary>
        /// Assigned last in the constructor. The tests read it to reach single features by their
        /// SKU.
        /// </summary>
        internal FeatureCollection Features;
        /// <summary>
        /// Starts with Name "first", which the settings GET route returns until a valid POST
        /// replaces it through DriverDataUpdated.
        /// </summary>
        internal Settings Saved = new Settings { Name = "first" };

        public AuthorDriver() : base("AUTHORDRIVER", false, string.Empty)
        {
            // The "de" entry is what puts the LCDTRANSLATIONSCHANGEXde command into the UI. The
            // tests expect that command to switch the driver culture to de-DE.
            var languages = new List<LCTranslations> { new LCTranslations { cmd = "de", Label = "Deutsch", culture = "de-DE" } };
            UserInterface = new LC.ABaseHWUITranslations(languages);
            translationsDictionary.AddCulture("de-DE", new WelvoLioCultureBase());
            // The two-argument form sets the default text, and the three-argument form sets the
            // text for one culture. With both, "greeting" reads "Hello" until the culture becomes
            // de-DE and "Hallo" after.
            AddTranslation("greeting", "Hello");
            AddTranslation("de-DE", "greeting", "Hallo");

            DriverFunctionApi = new FunctionApi(controller, this);
            DriverHardwareAuthApi.AddAPIRoutes(new BasicAuthApi(this, "HardwareAuth/Basic", "Basic auth", controller));
            // The check passes only when Name is non-empty, and its message becomes the "Error in
            // Config Format : Name missing" answer. The getter closure reads Saved at request
            // time, so a POST accepted through DriverDataUpdated shows on the next GET.
            ConfigApi.AddAPIRoutes(new SettingsHandler<Settings>(s => new LCDataVerifyResponse { pass = !string.IsNullOrEmpty(s.Name), message = "Name missing" },
                () => Saved, this, "config/settings", "GET POST settings", controller));
            // Built after the ConfigApi routes are added and takes Licence and ConfigApi. SKU1 is
            // created as an ordinary feature and SUB1 as a subscription.
            Features = new FeatureCollection("Audio", Licence, ConfigApi, controller, this);
            Features.Create("SKU1", "Feature One");
            Features.CreateSubscription("SUB1", "Subscription One");
        }

        /// <summary>
        /// The tests expect dynamicevents to raise this event for number 1 once that number is
        /// enabled.
        /// </summary>
        public event Action Event1;

        public AuthType Type => AuthType.BasicAuth;
        public string Username { get; set; } = "panel-user";
        public string Password { get; set; } = "panel-secret";

        /// <summary>
        /// Casts the incoming data to Settings, so data of any other type throws before the base
        /// call runs. Saved is replaced first, so the base call runs with the new value in place.
        /// </summary>
        public override void DriverDataUpdated(object data)
        {
            Saved = (Settings)data;
            base.DriverDataUpdated(data);
        }

        protected override void OnHardwareDebugUpdated(bool hardwareDebug) { }
        protected override void Init() { }

        internal class Settings
        {
            public string Name { get; set; }
        }
    }

    public class OpenAuthDriver : LcBaseExtension, IOpenAuth
    {
        public OpenAuthDriver() : base("OPENAUTHDRIVER", false, string.Empty) { }
        public AuthType Type => AuthType.OpenAuth;
        public string ClientId { get; set; } = "client";
        public string ClientSecret { get; set; }
        public string QueryParams { get; set; }
        public string Code { get; set; } = "code";
        public string APIroot { get; set; }
        public string AuthUrl { get; set; }
        public string ExchangeUrl { get; set; }
        public bool ReAuthRequired { get; set; }
        public string oAuthServiceName { get; set; }
        protected override void OnHardwareDebugUpdated(bool hardwareDebug) { }
        protected override void Init() { }
    }

    public class SingleDriver : LcBaseExtension
    {
        /// <summary>
        /// Passes true as the last base argument. The tests expect a second instance with the same
        /// productId to get DoNotConnect, while an instance of another product does not.
        /// </summary>
        public SingleDriver(string productId) : base(productId, false, string.Empty, true) { }
        protected override void OnHardwareDebugUpdated(bool hardwareDebug) { }
        protected override void Init() { }
    }

    public class Receiver : LcBaseAvReceiver
    {
        public Receiver() : base("RECEIVER", false, string.Empty) { }
        protected override void Init() { }
        protected override void Init(IPAddress ipAddress, int port) { }
        protected override void OnHardwareDebugUpdated(bool hardwareDebug) { }
    }

    public class PairedDevice : ABasicDriver
    {
        /// <summary>
        /// Set by Dispose so the gateway test can see that disposing the protocol disposes its
        /// paired devices.
        /// </summary>
        public bool Disposed;
        public override void Dispose() => Disposed = true;
    }

    public class Module : BaseExtensionModule
    {
        public string Received;

        public Module(LcBaseExtension driver) : base(driver, "module")
        {
            // Appends the first parameter to the message, so parameter "5" gives "module ran 5".
            AddCommand("moduleCommand", p => new OperationResult(OperationResultCode.Success, "module ran " + p[0]));
            // Casts the value to string and keeps it in Received, where the test reads which route
            // delivered it.
            AddPropertyActionPair("moduleProperty", (value, key) => { Received = (string)value; return new OperationResult(OperationResultCode.Success); });
            // Registering "object1" lets SetDriverPropertyValue with an object id reach this
            // module's property action.
            _objectIdStore["object1"] = new ObjectValue();
        }

        protected override void AddProperties() { }
        protected override void AddUserInterfaceElements() { }
        protected override void AddTypes() { }
        public override List<Layout> GetLayouts() => Layouts;
        public override List<baseElement> GetMainPageElements() => MainPageElements;
        public override List<baseElement> GetSettingElements() => SettingElements;
        public override IEnumerable<Confirmation> GetConfirmations() => Confirmations;
        public override IEnumerable<Actionselector> GetActionSelectors() => ActionsSelectors;
        /// <summary>
        /// Returns null for every id and button name.
        /// </summary>
        public override baseElement GetIndexedSettingElements(string id, string buttonName) => null;
    }
}
