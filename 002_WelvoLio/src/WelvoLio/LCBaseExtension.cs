/*
 * Base class for extension drivers on the Crestron platform. It covers licensing, the
 * settings-page UI properties, a password lock, debug logging, translations and command routing.
 * The constructor builds the logger, single-instance check, licence UI, property set, lock timer,
 * console command and CWS routes, in that order. Initialize then loads the saved settings and a
 * default protocol, and Connect applies the licence key, demo mode, culture, password and debug
 * settings. Property writes pass through SetDriverPropertyValue and commands through DoCommand,
 * each tried in a fixed order. Most methods write into the shared Properties dictionary and then
 * call Commit to publish the values.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Timers;
using CommonShared.BaseDrivers.ExtensionDevice.API;
using Crestron.RAD.Common.Enums;
using Crestron.RAD.Common.Interfaces.ExtensionDevice;
using Crestron.RAD.DeviceTypes.ExtensionDevice;
using Crestron.SimplSharp.CrestronIO;
using Crestron.SimplSharp.WebScripting;
using WelvoLio.UiDefinitions;
using Newtonsoft.Json;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using Crestron.SimplSharp;
using Crestron.RAD.DeviceTypes.Gateway;
using Crestron.SimplSharp.CrestronAuthentication;
using Lcd.Logging;
using Lcd.Logging.Abstractions;
using Timer = System.Timers.Timer;

namespace WelvoLio
{
    /// <summary>
    /// Subclasses supply Init and OnHardwareDebugUpdated. The shared behaviour is driven by the
    /// platform calling Initialize, Connect, GetUiDefinition, DoCommand and SetDriverPropertyValue.
    /// </summary>
    public abstract class LcBaseExtension : AExtensionDevice, IWelvoLio, IHomeTile, ILcPairedDevice
    {
        //used to indicate if the Driver tile is activated
        public bool HomeTileOptionHidden;

        //public property containing driver licencing information
        public LicenceUi Licence;

        //public property containing driver ui
        public IDriverUI UserInterface;

        /// <summary>
        /// One-shot timer (AutoReset false) of _uiLockEventDelay milliseconds. When it elapses it
        /// clears the password entry and disables login; a successful password restarts it.
        /// </summary>
        private readonly Timer _uiLockingTimer;
        /// <summary>
        /// Set to 300000 ms in the constructor, which is 5 minutes.
        /// </summary>
        private readonly long _uiLockEventDelay;
        /// <summary>
        /// Set in Initialize from DeviceProtocol and used only to subscribe to user attribute
        /// changes.
        /// </summary>
        private LCBaseProtocol _baseProtocol;
        /// <summary>
        /// CWS controller named "LC" plus the driver id. It carries the licence routes, ConfigApi
        /// and the optional HardwareAuthApi, supplies DriverApiUri and DriverApiPath, and is
        /// disposed in Dispose.
        /// </summary>
        private protected Controller controller;
        public ConfigApi ConfigApi;
        /// <summary>
        /// While true, the next GetLanguageTranslations rereads the culture file whatever its
        /// timestamp. The constructor and changeTranslations set it, and the read clears it.
        /// </summary>
        private bool newTransCultureReadReq;
        /// <summary>
        /// Filled in Connect from the stored "LCDDebug" setting or with defaults. The console, file
        /// and hardware debug setters update its fields and save it.
        /// </summary>
        private LcdDebugSettings DebugSettings;

        /// <summary>
        /// Called last in SetHardwareDebug, after the log level has been set and the settings
        /// saved.
        /// </summary>
        protected abstract void OnHardwareDebugUpdated(bool hardwareDebug);

        /// <summary>
        /// Runs in Initialize after the saved settings are loaded and before the default protocol
        /// is built. A subclass that assigns DeviceProtocol or ConnectionTransport here keeps its
        /// own.
        /// </summary>
        protected abstract void Init();
        
        /// <summary>
        /// Created by CreateLogger at the start of the constructor, before anything logs.
        /// </summary>
        public Lcd.Logging.Abstractions.ILog LcdLogger { get; private set; }

        /// <summary>
        /// These four members forward to protected base methods, so module code outside the class
        /// hierarchy can build classes, lists and objects and commit them.
        /// </summary>
        public ClassDefinition CreateModuleClassDefinition(string name) => CreateClassDefinition(name);

        public ObjectList CreateModuleList(PropertyDefinition propertyDefinition) => CreateList(propertyDefinition);

        public ObjectValue CreateModuleObject(ClassDefinition ClassDefinition) => CreateObject(ClassDefinition);

        public void ModuleCommit() => Commit();

        /// <summary>
        /// The default reaction to new driver data is a full RefreshBaseUI.
        /// </summary>
        public virtual void DriverDataUpdated(object data)
        {
            RefreshBaseUI();
        }

        /// <summary>
        /// Paired-device information for ILcPairedDevice; nothing in this class reads or sets it.
        /// </summary>
        public GatewayPairedDeviceInformation pairedDeviceInfo { get; set; }

        [JsonIgnore]
        public string Id => InstanceId;

        public string Name => ProductId;

        public string Description { get; }

        public string Manufacturer { get; }

        /// <summary>
        /// Returns CurrentHardwareName, which stays "No Hardware Set" until a subclass changes it.
        /// </summary>
        public string Model => CurrentHardwareName;

        public string DeviceType => "Extension";

        public bool IsParent { get; set; }

        public bool IsChild { get; set; }

        public bool DoesNotRequireLicence { get; set; }

        public string ParentName { get; set; }

        public Dictionary<string, object> MetaFields { get; set; }

        public string DeviceSubtype => "-";

        /// <summary>
        /// The driver UI's translations, the same list the language page is built from.
        /// </summary>
        public List<LCTranslations> AdditionalTranslations { get => UserInterface._translations; set => UserInterface._translations = value; }

        /// <summary>
        /// True for 10 seconds after UiLastUpdated, which GetUiDefinition stamps. For example, a UI
        /// built at 12:00:00 UTC reports true until 12:00:10 UTC.
        /// </summary>
        public bool UiRecentlyUpdated => DateTime.UtcNow <= UiLastUpdated.AddSeconds(10);
        public DateTime UiLastUpdated { get; set; }

        public WelvoLioTranslations translationsDictionary { get; set; }

        public string ProductId { get; set; }

        /// <summary>
        /// Guards against BaseDriverSettings being null by returning a placeholder string.
        /// </summary>
        public string InstanceId => BaseDriverSettings != null ? BaseDriverSettings.UniqueID : "InstanceIdNotSet";
        public IDriverSettings BaseDriverSettings { get; set; }

        /// <summary>
        /// Created only when the concrete driver type implements IOpenAuth or IBasicAuth.
        /// </summary>
        internal HardwareAuthApi DriverHardwareAuthApi { get; set; }

        public FunctionApi DriverFunctionApi { get; set; }
        public bool IsPlatformChild { get; set; }
        public string DriverId => BaseDriverSettings.UniqueID;

        /// <summary>
        /// Chains to the bool overload with singleInstance false, which ends at the main
        /// constructor with default(LicenceType).
        /// </summary>
        protected LcBaseExtension(string productId, bool isPlatformChild, string licenceHash) : this(productId, isPlatformChild, licenceHash, false)
        {
        }

        /// <summary>
        /// Maps singleInstance true to LicenceType.SingleInstance, otherwise to
        /// default(LicenceType).
        /// </summary>
        protected LcBaseExtension(string productId, bool isPlatformChild, string licenceHash, bool singleInstance) : this(
            productId, isPlatformChild, licenceHash, singleInstance ? LicenceType.SingleInstance : default(LicenceType))
        {
        }

        /// <summary>
        /// NoLicence takes precedence: with doesNotRequireLicence and singleInstance both true, the
        /// type passed on is NoLicence.
        /// </summary>
        protected LcBaseExtension(string productId, bool isPlatformChild, string licenceHash, bool singleInstance,
            bool doesNotRequireLicence) : this(productId, isPlatformChild, licenceHash,
            doesNotRequireLicence
                ? LicenceType.NoLicence
                : singleInstance
                    ? LicenceType.SingleInstance
                    : default(LicenceType))
        {
        }

        /// <summary>
        /// Guards the check-and-add in the Add*Property methods, so two threads cannot both create
        /// the same key.
        /// </summary>
        protected readonly object propertyLock = new object();
        /// <summary>
        /// Serializes saveDriverSettings, so concurrent saves of the settings object do not
        /// interleave.
        /// </summary>
        private readonly object saveLock = new object();

        /// <summary>
        /// Filled by AddDoCommand and consulted by DoCommand after the built-in commands; the first
        /// registration of a key wins.
        /// </summary>
        public Dictionary<string, Func<string[], IOperationResult>>
            Commands = new Dictionary<string, Func<string[], IOperationResult>>();

        /// <summary>
        /// Checked first in SetDriverPropertyValue, so a key registered here overrides both the
        /// modules and the built-in keys.
        /// </summary>
        public Dictionary<string, Func<object, IOperationResult>>
            AdditionalStringProperties = new Dictionary<string, Func<object, IOperationResult>>();

        /// <summary>
        /// DoCommand and SetDriverPropertyValue ask the modules in dictionary order, and the first
        /// module that accepts handles the call.
        /// </summary>
        public Dictionary<string, BaseExtensionModule> Modules = new Dictionary<string, BaseExtensionModule>();
        private readonly string _instanceId = string.Empty;

        /// <summary>
        ///     Internal dictionary of properties indexed by property key.
        /// </summary>
        public Dictionary<string, IPropertyValue> Properties = new Dictionary<string, IPropertyValue>();

        /// <summary>
        /// Shown through the CurrentHardware property and returned as Model.
        /// </summary>
        protected string CurrentHardwareName = "No Hardware Set";

        #region Constructors

        /// <summary>
        /// Order matters here. The logger comes first, then the single-instance check, since it can
        /// set DoNotConnect. Licence and translations follow, then settings and properties, which
        /// InitUI indexes. Next come the timer and console command, then the attributes, which are
        /// skipped when DoNotConnect is set. Last are the routes, the initial UI values and the
        /// core update routes.
        /// </summary>
        protected LcBaseExtension(string productId, bool isPlatformChild, string licenceHash, LicenceType licenceType)
        {
            //Set Licence type
            if (licenceType == LicenceType.NoLicence)
            {
                // Must be set before AddCommonProperties and AddCommonUserAttributes, which read
                // it for "licenceRequired" and to skip the licence key attribute.
                DoesNotRequireLicence = true;
            }

            CreateLogger(productId);
            ProductId = productId;

            if (licenceType == LicenceType.SingleInstance)
            {
                // SingleInstance is static and keyed by product. The first single-instance driver of
                // a product adds its product; any later one of that product shows the warning, adds
                // the link attribute and sets DoNotConnect. Dispose removes the product again.
                if (SingleInstance.Contains(productId))
                {
                    // DoNotConnect, set below, makes Connect skip licensing and GetUiDefinition
                    // return the removal UI.
                    CrestronConsole.PrintLine("Single Instance  {0}", productId);
                    AddUserAttribute(UserAttributeType.Warning, "Warn", "Single Instance Warning",
                        "This Driver does not support usage of more that one Instance per system. If you have already Loaded previously then this Driver will not appear on your system and we recommend that you remove this driver now by pressing Cancel.",
                        true, UserAttributeRequiredForConnectionType.Always);

                    var supportLink = "https://www.contoso.example/support-central/singleinstancedrivers";
                    AddUserAttribute(UserAttributeType.LinkType, "LC_Common_Key_LicenceUri", "Contoso",
                        string.Format("Follow the Link to find more information", supportLink), true,
                        UserAttributeRequiredForConnectionType.Always, UserAttributeDataType.String, supportLink,
                        "Contoso");
                    DoNotConnect = true;
                }

                // HashSet.Add is a no-op for a product already present, so repeat instances leave
                // the set unchanged.
                SingleInstance.Add(productId);
            }

            IsPlatformChild = isPlatformChild;
            // Licence holds a reference back to this driver, plus the platform hash passed in.
            Licence = new LicenceUi(this){PlatformHash = licenceHash};
            Licence.LicenceType = licenceType;

            //Set Initial Ui
            UserInterface = new LC.TempLoadingUI();

            //Set Translation dict
            translationsDictionary = new WelvoLioTranslations();
            newTransCultureReadReq = true;
            // Registers an en-US text pointing at the same per-product log folder that
            // CreateLogger uses.
            AddTranslation("FileEnableDescription", $"/user/Data/ThirdParty/LCDDrivers/{productId}/logs");

            //Set up Driver Settings
            BaseDriverSettings = new DriverSettings();
            //Add Common Properties
            AddCommonProperties();
            
            //Check Licence
            if (!IsPlatformChild)
                if (!DoesNotRequireLicence)
                    Licence.StartCheckIn();

            //Licence and debug Logic Timers
            _uiLockEventDelay = 300000;
            // RefreshBaseUI flags a check-in warning once DaysSinceLastCheckIn exceeds 20, for
            // example at 21 days.
            Licence.LicenceWarning = 20;
            // RefreshBaseUI shows 30 minus the days since check-in as days to expiry. At 25 days
            // it shows 5; past 30 the line is cleared.
            Licence.DaysUntilLicenceExpire = 30;
            _uiLockingTimer = new Timer(_uiLockEventDelay);
            _uiLockingTimer.Elapsed += UiLockingTimerOnElapsed;
            _uiLockingTimer.AutoReset = false;
            // The timer starts now, so login is forced off and the entry cleared after 5 minutes
            // even if nobody logs in.
            _uiLockingTimer.Enabled = true;

            //Debug for driver and licence
            CrestronConsole.AddNewConsoleCommand(driverconsole, $"LC{DriverID}", $"LC-{DriverID} Debug for Contoso Drivers", ConsoleAccessLevelEnum.AccessProgrammer);

            // Installs the licence web app through the Licence object.
            Licence.InstallWebApp();

            //User attributes for ip address etc
            if (!DoNotConnect) AddCommonUserAttributes();

            //**************cws routes and controller
            controller = new Controller($"LC{DriverID}");

            //Add Common Routes from Licence class
            Licence.AddApiRoutes(controller);

            //Add Config Route
            ConfigApi = new ConfigApi(controller, this);

            //Add Common Hardware Api if Authentication is Deployed
            var interfaces = GetType().GetInterfaces();
            if (interfaces.Any(x => x == typeof(IOpenAuth) || x == typeof(IBasicAuth)))
                DriverHardwareAuthApi = new HardwareAuthApi(controller, this);

            //**************Setup Initial User Interface
            InitUI();

            // Registers the shared core update routes if they are not already on the server.
            AddLcCoreUpdateHandlers();
        }

        private void CreateLogger(string productId)
        {
            // The console sink starts on and the file sink off. SetConsoleDebug and SetFileDebug
            // toggle them later, and Connect applies the saved choices.
            LcdLogger = LogFactory.GetLogger($"/user/Data/ThirdParty/LCDDrivers/{productId}/logs",
                null, 
                    new List<(string, object)>() { (productId, "LCD Driver ") },
            new SinkCondition
                {
                    CrestronConsole = true,
                    File = false
                });

            // Debug is the baseline level; SetGlobalDebug switches between it and Verbose.
            LcdLogger.LogLevel = LogEventLevel.Debug;
        }
#endregion

        #region Driver Debug

        /// <summary>
        /// Static, so it is shared by every driver instance in the process and keyed only by
        /// product id.
        /// </summary>
        public static HashSet<string> SingleInstance { get; } = new HashSet<string>();

        /// <summary>
        /// Uses reflection to read a private static "controller" field on LCCore, then its private
        /// "cwsServer" field. Each step is null-conditional, so if a field is absent nothing is
        /// registered. Routes are added only when no route with the same URL exists, so the first
        /// instance to run this adds them. The three console commands are registered alongside the
        /// update route.
        /// </summary>
        private void AddLcCoreUpdateHandlers()
        {
            //Routes for update of comms from automate using cws
            var controllerField = typeof(LCCore).GetField("controller",
                System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static |
                System.Reflection.BindingFlags.GetField);
            var cwsController = controllerField?.GetValue(null);
            var cwsServerField = cwsController?.GetType()
                .GetField("cwsServer", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.GetField);
            var server = cwsServerField?.GetValue(cwsController);

            if (server is HttpCwsServer s)
            {
                //Register Cws Routes
                var lccoreupdatehandler = new LcCoreUpdateHandler(this, "update-lc-core", "POST Updates LCCore.dll", null,
                    new AuthenticationPolicy { Post = true });
                var lccoreupdateroute = new HttpCwsRoute(lccoreupdatehandler.Path) { RouteHandler = lccoreupdatehandler };

                var lccorecurrentversionhandler = new LcCoreLatestVersionHandler(this, "latestver",
                    "GET Latest Version of LCCore.dll", null,
                    new AuthenticationPolicy {Post = true});
                var lccorecurrentverroute = new HttpCwsRoute(lccorecurrentversionhandler.Path)
                    {RouteHandler = lccorecurrentversionhandler};

                //Add Routes depending on what's required
                if (RouteNotRegistered(lccoreupdateroute))
                {
                    ErrorLog.Notice("[LCD] Adding additional Routes to Core");
                    s.AddRoute(lccoreupdateroute);
                    CrestronConsole.AddNewConsoleCommand(coreupdateconsole, "LCCoreupdate", "LCCore Update", ConsoleAccessLevelEnum.AccessProgrammer);
                    CrestronConsole.AddNewConsoleCommand(webappupdateconsole, "LCWebappUpdate", "LCWebApp Update", ConsoleAccessLevelEnum.AccessProgrammer);
                    CrestronConsole.AddNewConsoleCommand(webappbetaupdateconsole, "LCBETAWebappUpdate", "LCWebApp Update", ConsoleAccessLevelEnum.AccessProgrammer);
                }

                if (RouteNotRegistered(lccorecurrentverroute)) s.AddRoute(lccorecurrentverroute);

                // A route counts as registered when any existing route has the same Url; the
                // comparison is by URL only.
                bool RouteNotRegistered(HttpCwsRoute route) => s.Routes.All(x => x.Url != route.Url);
            }
        }

        private void webappupdateconsole(string cmdparameters)
        {
            LCCore.VerifyWebapp();
        }

        private void webappbetaupdateconsole(string cmdparameters)
        {
            // Blocks the console thread until the asynchronous install finishes.
            // GetAwaiter().GetResult() rethrows any failure unwrapped.
            LCHelpers.InstallBetaWebapp(
                    LicenceTools.VendorUrl("https://contoso.example/wp-content/uploads/woocommerce_uploads/LcdWebApp/LcdWebAppBeta.zip"))
                .GetAwaiter().GetResult();
        }

        private void coreupdateconsole(string cmdparameters)
        {
            LCCoreUpdater.Update();
        }

        /// <summary>
        /// Each Add*Property call skips a key that already exists, so a repeated key keeps its
        /// first definition and value.
        /// </summary>
        private void AddCommonProperties()
        {
            // Published as true for drivers that need a licence and false for NoLicence drivers.
            AddBoolProperty("licenceRequired", !DoesNotRequireLicence);
            //Setting Ui Visibility bool
            AddBoolProperty("enableLogin");
            AddStringProperty("textEntryValueObscured");
            AddStringProperty("textEntryErrorText");

            //home tile 
            AddBoolProperty("hometileenable", true);

            //Licence Ui
            AddBoolProperty("lcsettingpasswordenable", false);
            AddBoolProperty("lcsettingpassworddisable", true);
            AddStringProperty("textEntryLicence");
            AddStringProperty("LicenceErrorText");
            AddStringProperty("LicenceName");
            AddStringProperty("LicenceApiCheckin");
            AddStringProperty("LicenceButtonText");
            AddStringProperty("LicenceStateIcon");
            AddBoolProperty("LicenceComplete");
            AddBoolProperty("LicenceSaveButtonVis");
            AddStringProperty("LicenceApiCheckin");
            AddStringProperty("LicenceCheckinLine1");
            AddBoolProperty("LicenceCheckinWarning");
            AddStringProperty("tileIcon2");
            AddStringProperty("LicenceWarningIcon");

            AddStringProperty("CurrentHardware");

            //DebugUI
            AddBoolProperty("enableHardwareDebug");

            // These defaults match the logger's starting sinks (console on, file off) until
            // Connect applies the saved debug settings.
            AddBoolProperty("enableConsoleDebug", true);
            AddBoolProperty("enableFileDebug", false);

            AddStringProperty("currentDeviceOnlineStatus");
            AddStringProperty("currentDeviceError");

            AddBoolProperty("LCDDriverDemoset");
            AddBoolProperty("LCDDriverIset");
            AddBoolProperty("LCDDriverNotSet");
            AddBoolProperty("LCDDriverIsetNoDemo");
            AddBoolProperty("LCDDriverNotSetorDemo");

            //Get Product ID
            AddStringProperty("ProductNameProperty", ProductId);
            //Get Product Version
            var productver = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            AddStringProperty("ProductVerProperty", productver);
        }

        public bool DoNotConnect { get; set; }

        /// <summary>
        /// Hands the console text to a shared extension method, with PrintDriverDebug and
        /// SetHardwareDebug as callbacks.
        /// </summary>
        private void driverconsole(string cmdParameters)
        {
            this.OnConsoleCommandReceivedCustom(cmdParameters, Licence, PrintDriverDebug, SetHardwareDebug);
        }

        #endregion

        #region Licence

        /// <summary>
        /// Last value typed into textEntryLicence; SaveKey reads it.
        /// </summary>
        private string _currentKeyName;

        /// <summary>
        /// Three outcomes, and each hides the save button. A key under 10 characters is rejected,
        /// for example "ABC123" with 6. A fully activated (non-demo) licence must be deactivated
        /// first. Otherwise the key is stored through Licence.UpdateLicenceKey.
        /// </summary>
        private void SaveKey()
        {
            if (_currentKeyName.Length < 10)
            {
                ((PropertyValue<bool>) Properties["LicenceSaveButtonVis"]).Value = false;
                ((PropertyValue<string>) Properties["LicenceErrorText"]).Value = "Key Not Saved too Short";
            }
            else if (Licence.Iset && !Licence.DemoActive)
            {
                ((PropertyValue<bool>) Properties["LicenceSaveButtonVis"]).Value = false;
                ((PropertyValue<string>) Properties["LicenceErrorText"]).Value = "Deactivate before changing Key!";
            }
            else
            {
                Licence.UpdateLicenceKey(_currentKeyName);
                ((PropertyValue<bool>) Properties["LicenceSaveButtonVis"]).Value = false;
                ((PropertyValue<string>) Properties["LicenceErrorText"]).Value = "Key Saved now activate! ";
            }

            Commit();
        }

        /// <summary>
        /// The save button shows only while the typed text differs from the key saved in the
        /// settings.
        /// </summary>
        private void OnLicenceKeyUpdated(string licenceText)
        {
            ((PropertyValue<bool>) Properties["LicenceSaveButtonVis"]).Value = licenceText != BaseDriverSettings.LicenceKey;
            Commit();
        }

        /// <summary>
        /// Writes both the online status text and the error text, then commits in one step.
        /// </summary>
        protected void UpdateDeviceOnlineState(bool state, string error)
        {
            ((PropertyValue<string>) Properties["currentDeviceOnlineStatus"]).Value = state ? "^deviceonline" : "^deviceoffline ";
            ((PropertyValue<string>) Properties["currentDeviceError"]).Value = error;
            Commit();
        }

        #endregion

        #region Ui Refresh

        /// <summary>
        /// Clears the password entry and disables login like the timer handler, but leaves the
        /// error text as it was.
        /// </summary>
        private void LockSettingsTimerExpired(object userSpecific)
        {
            ((PropertyValue<string>) Properties["textEntryValueObscured"]).Value = string.Empty;
            ((PropertyValue<bool>) Properties["enableLogin"]).Value = false;
            Commit();
        }

        /// <summary>
        /// Input under 6 characters only updates the error text and leaves the login state
        /// unchanged; "abc12" is an example. From 6 characters it is checked against the platform
        /// credentials.
        /// </summary>
        private void OnPassUpdated(string pass)
        {
            if (pass.Length >= 6)
            {
                if (VerifyPassword(pass))
                {
                    ((PropertyValue<bool>) Properties["enableLogin"]).Value = true;
                    ((PropertyValue<string>) Properties["textEntryErrorText"]).Value = "User Authenticated!";
                    // A successful login restarts the 5-minute auto-lock window; Stop first, as
                    // Start alone does not reset a timer that is still running.
                    _uiLockingTimer.Stop();
                    _uiLockingTimer.Start();
                }
                else
                {
                    ((PropertyValue<string>) Properties["textEntryErrorText"]).Value = "Incorrect Credentials Entered!";
                    ((PropertyValue<bool>) Properties["enableLogin"]).Value = false;
                }

                Commit();
            }
            else
            {
                ((PropertyValue<string>) Properties["textEntryErrorText"]).Value = "Minimum Length is 6 characters";
                Commit();
            }
        }

        /// <summary>
        /// Runs once per timer start, on a thread-pool thread. It locks the settings page and
        /// restores the minimum-length prompt.
        /// </summary>
        private void UiLockingTimerOnElapsed(object sender, ElapsedEventArgs elapsedEventArgs)
        {
            ((PropertyValue<string>) Properties["textEntryValueObscured"]).Value = string.Empty;
            ((PropertyValue<bool>) Properties["enableLogin"]).Value = false;
            ((PropertyValue<string>) Properties["textEntryErrorText"]).Value = "Minimum Length is 6 characters";
            Commit();
        }


        /// <summary>
        /// Validates the entered password for the platform user "advanceduser" and returns its
        /// Authenticated flag.
        /// </summary>
        private bool VerifyPassword(string property)
        {
            if (Authentication.ValidateUserInformation("advanceduser", property).Authenticated) return true;
            return false;
        }

        #endregion

        #region Overrides

        /// <summary>
        ///     Call back to initialize.
        /// </summary>
        public void Initialize()
        {
            // The saved settings are loaded before the controller pushes the user attributes,
            // which save them again.
            BaseDriverSettings = GetDriverSettings() as IDriverSettings ?? BaseDriverSettings;
            // Init runs before the fallback below, so a protocol the subclass creates is not
            // replaced.
            Init();
            if (DeviceProtocol == null)
            {
                if (ConnectionTransport == null) ConnectionTransport = new LCBaseTransport();
                // The default protocol wraps LCBaseTransport, or the transport already set, and is
                // initialized with DriverData.
                DeviceProtocol = new LCBaseProtocol(ConnectionTransport, 1);

                DeviceProtocol.Initialize(DriverData);
            }

            // The next line dereferences the result, so DeviceProtocol must be an LCBaseProtocol
            // or a subclass of it.
            _baseProtocol = DeviceProtocol as LCBaseProtocol;
            _baseProtocol.UserAttributeValueChanged += BaseProtocolOnUserAttributeValueChanged;
        }

        private void BaseProtocolOnUserAttributeValueChanged(object sender, UserAttributeValueEventArgs attributeArgs)
        {
            // Attribute handling, including licence and hardware attributes, is delegated to a
            // shared extension method together with Licence.
            this.BaseProtocolOnUserAttributeValueChangedCustom(attributeArgs, Licence);
        }

        /// <summary>
        ///     Calls back to save driver settings.
        /// </summary>
        /// <param name="driverddata">The object must be JSON serializable.</param>
        public void saveDriverSettings(object driverddata)
        {
            lock (saveLock)
            {
                // The object built by SaveCustom is stored under the product id, the same key
                // GetDriverSettings reads.
                SaveSetting(ProductId, this.SaveCustom(driverddata, Licence));
            }
        }

        public int DriverIdExt => DriverID;
        /// <summary>
        /// Comma-joined full names of every interface the runtime type implements.
        /// </summary>
        public string InterfaceList => string.Join(",", GetType().GetInterfaces().ToList().Select(tinterface => tinterface.ToString()).ToList());
        public string DriverApiUri => controller.BaseUrlIp;
        public string DriverApiPath => controller.cwsPath;

        public int GetDriverId()
        {
            return DriverID;
        }

        public string UniqueId => BaseDriverSettings.UniqueID;

        /// <summary>
        /// These overloads forward to the protected AddUserAttribute, so collaborators outside the
        /// class can add attributes.
        /// </summary>
        public void AddUserAttributeCustom(UserAttributeType type, string id, string label, string description, bool persistent,
            UserAttributeRequiredForConnectionType connectionType)
        {
            AddUserAttribute(type, id, label, description, persistent, connectionType);
        }

        public void AddUserAttributeCustom(UserAttributeType type, string id, string label, string description, bool persistent,
            UserAttributeRequiredForConnectionType connectionType, UserAttributeDataType dataType, string defaultValue)
        {
            AddUserAttribute(type, id, label, description, persistent, connectionType, dataType, defaultValue);
        }

        public void AddUserAttributeCustom(UserAttributeType type, string id, string label, string description, bool persistent,
            UserAttributeRequiredForConnectionType connectionType, UserAttributeDataType dataType, string defaultValue, string defaultValueLabel)
        {
            AddUserAttribute(type, id, label, description, persistent, connectionType, dataType, defaultValue, defaultValueLabel);
        }

        public void AddUserAttributeCustom(UserAttributeType type, string id, string label, string description, bool persistent,
            UserAttributeRequiredForConnectionType connectionType, UserAttributeDataType dataType, int minLength, int maxLength,
            string defaultValue)
        {
            AddUserAttribute(type, id, label, description, persistent, connectionType, dataType, minLength, maxLength, defaultValue);
        }

        public void RemoveUserAttributeCustom(string id)
        {
            RemoveUserAttribute(id);
        }

        /// <summary>
        /// Returns null when reading or converting fails; Initialize then keeps the existing
        /// settings through its ?? fallback.
        /// </summary>
        public object GetDriverSettings()
        {
            try
            {
                var settings = GetSetting(ProductId);

                var savedSettings = this.GetSettingsCustom(settings, Licence);

                return savedSettings;
            }
            catch (Exception e)
            {
                ErrorLog.Notice("Exception-base Getting Driver Settings: " + e.Message);
            }

            return null;
        }

        /// <summary>
        /// async void: the caller regains control at the first awaited licence call, and the
        /// remaining steps run afterwards. Licensing runs first, then demo mode, then the UI,
        /// culture, password and debug settings, and the UI is refreshed at the end.
        /// </summary>
        public override async void Connect()
        {
            if (!DoNotConnect)
            {
                //Licencing

                if (!IsPlatformChild)
                {
                    //Deactivate if required otherwise activate.
                    var protocol = DeviceProtocol as LCBaseProtocol;

                    if (!DoesNotRequireLicence)
                    {
                        var dodeactivate = false;
                        // "-" is the default value of the licence key attribute, meaning no key
                        // has been entered.
                        if (protocol.LicenceKey != "-")
                        {
                            var licenceKey = protocol.LicenceKey;
                            if (protocol.LicenceKey.Contains("-DEACTIVATE"))
                            {
                                // Removes the last 11 characters, the length of "-DEACTIVATE".
                                // "ABC-DEACTIVATE" becomes "ABC", and the licence is then
                                // deactivated rather than activated.
                                licenceKey = protocol.LicenceKey.Remove(protocol.LicenceKey.Length - 11);
                                dodeactivate = true;
                            }
                            Licence.UpdateLicenceKeyFromAttribute(licenceKey);

                        }

                        // With no key entered, a licence already stored for this product is
                        // reused; otherwise "-" is passed through.
                        if (protocol.LicenceKey == "-")
                        {
                            if (LCCore.CheckifLicenceExsists(ProductId))
                                Licence.UpdateLicenceKey(LCCore.GetExsistingLicence(ProductId));
                            else
                                Licence.UpdateLicenceKeyFromAttribute(protocol.LicenceKey);
                        }

                        //Check Licence
                        Licence.CheckLicence(false);
                        // Deactivation takes priority; activation is tried only when the check
                        // left the licence unset.
                        if (dodeactivate)
                        {
                            await Licence.Deactivate(true);
                        }
                        else
                        {
                            if (!Licence.Iset)
                                await Licence.Activate(true, true);
                        }
                    }
                }
                else
                {
                    // A platform child does not handle keys itself; it only re-checks the licence
                    // state.
                    Licence.CheckLicence(false);
                }
                //*********DEMO
                if (!DoesNotRequireLicence)
                {
                    // A licensed driver left without a valid licence falls back to demo mode, then
                    // re-checks.
                    if (!Licence.Iset)
                    {
                        Licence.StartDemo();
                        Licence.CheckLicence(false);
                    }
                }
                else
                {
                    // NoLicence drivers are marked as set, so the UI and the demo flags treat them
                    // as activated.
                    Licence.Iset = true;
                    LCCore.UpdateKey(this, Licence);
                }

                // Makes the platform request the UI definition again, now with the licence state
                // resolved above.
                RaiseUiDefinitionChangedEvent();

                //check for ui translations
                var transSetting = base.GetSetting("lctranssetting");
                // Uses the culture saved by changeTranslations under "lctranssetting", otherwise
                // en-US.
                if (transSetting != null)
                    DriverCulture = (string) transSetting;
                else
                    DriverCulture = "en-US";

                //Settings Password
                var passwordSetting = GetSetting("lcsettingpasswordenable");
                // The settings password defaults to required when nothing was saved.
                if (passwordSetting != null)
                    SettingsPasswordEnable = (bool) passwordSetting;
                else
                    SettingsPasswordEnable = true;


                //Debug Settings
                try
                {
                    var debugSetting = GetSetting("LCDDebug");
                    if (debugSetting != null)
                    {
                        // A stored value of another type makes this cast throw; the catch below
                        // logs it and the debug setters are skipped.
                        DebugSettings = (LcdDebugSettings) debugSetting;
                        LcdLogger.Event(LogEventLevel.Debug, "Applying Persistant Debug Settings");
                    }
                    else
                    {
                        ErrorLog.Error("No Persistant Debug Settings Found ");
                        LcdLogger.Event(LogEventLevel.Debug, "No Persistant Debug Settings Found ");
                        // First-run defaults: global debug on, file logging on, console off. They
                        // are saved at once so the next Connect finds them.
                        DebugSettings = new LcdDebugSettings { GlobalEnable = true, FileEnable = true, ConsoleEnable = false };
                        SaveDebugSettings();
                    }

                    // Applies the three flags to the logger and the UI properties; each setter
                    // saves the settings again.
                    SetGlobalDebug(DebugSettings.GlobalEnable);
                    SetConsoleDebug(DebugSettings.ConsoleEnable);
                    SetFileDebug(DebugSettings.FileEnable);
                }
                catch (Exception e)
                {
                    ErrorLog.Error("Error Applying Debug Settings " + e.Message);
                    LcdLogger.Event(LogEventLevel.Debug, "Error Applying Debug Settings " + e.Message);
                }

                RefreshBaseUI();
            }
            else
            {
                // A blocked second instance gets only a tile icon property and no licence
                // handling.
                AddStringProperty("tileIcon", "icBackToTop");
                Commit();
            }

            // Attaches this instance id to the global log context.
            GlobalLogContextSerilog.PushProperty("InstanceID", InstanceId, false);

            // Web app verification runs 30 seconds later on the thread pool and is not awaited.
            Task.Delay(30 * 1000).ContinueWith(t =>
            {
                LCCore.VerifyWebapp();
            });
        }

        /// <summary>
        /// Duplicate keys are ignored, so the first registered handler stays.
        /// </summary>
        public void AddDoCommand(string commandKey, Func<string[], IOperationResult> method)
        {
            if (!Commands.ContainsKey(commandKey))
                Commands.Add(commandKey, method);
        }

        /// <summary>
        /// Checked in order: the built-in "tilecommand", translation change commands, the Commands
        /// dictionary, then the first module that supports the command. Anything else goes to
        /// DoCommandCallback in the background.
        /// </summary>
        protected override IOperationResult DoCommand(string command, string[] parameters)
        {
            switch (command)
            {
                case "tilecommand":
                    OnRoomTilePressed();
                    return new OperationResult(OperationResultCode.Success);
                default:
                    if (command.Contains("LCDTRANSLATIONSCHANGEX"))
                    {
                        // "LCDTRANSLATIONSCHANGEXfr" splits on 'X' into "LCDTRANSLATIONSCHANGE"
                        // and "fr", so "fr" is passed on. The prefix holds only that one X.
                        var cmdarray = command.Split('X');
                        changeTranslations(cmdarray[1]);
                        return new OperationResult(OperationResultCode.Success);
                    }

                    break;
            }

            //Get From Commands Dictionary
            if (Commands.ContainsKey(command))
                return Commands[command]?.Invoke(parameters);

            //Get Command from Modules
            foreach (var modulePair in Modules)
                if (modulePair.Value.SupportsCommand(command))
                    return modulePair.Value.DoCommand(command, parameters);


            // Success is returned at once, before the callback runs, even for a command the
            // callback does not recognise.
            Task.Run(() => DoCommandCallback(new DoCommandObject(command, parameters)));
            return new OperationResult(OperationResultCode.Success);
        }

        /// <summary>
        ///     Callback from a room tile action e.g. a tap
        /// </summary>
        public virtual void OnRoomTilePressed()
        {
        }

        /// <summary>
        /// A code that no translation entry lists, or "DEFAULT", selects en-US. Otherwise the
        /// matching entry's culture is used, and the last match wins if several share a code. For
        /// example, cmd "fr" with culture "fr-FR" gives "fr-FR". The choice forces a file reread,
        /// is saved for Connect and raises the translations changed event.
        /// </summary>
        private void changeTranslations(string driverCulture)
        {
            if (!AdditionalTranslations.Any(trans => trans.cmd == driverCulture) ||
                driverCulture == "DEFAULT")
                DriverCulture = "en-US";
            else
                foreach (var trans in AdditionalTranslations.Where(trans => trans.cmd == driverCulture)
                    .ToList())
                    DriverCulture = trans.culture;

            newTransCultureReadReq = true;
            base.SaveSetting("lctranssetting", DriverCulture);
            base.RaiseLanguageTranslationsChangedEvent();
        }

        public string DriverCulture { get; set; }
        public string RuntimeDriverCulture { get; set; }


        /// <summary>
        /// Runs on a background task. "licence" toggles the state: a demo licence is activated, a
        /// full licence is deactivated, and an unset licence is activated. Every path ends in a
        /// RefreshBaseUI.
        /// </summary>
        private async Task<object> DoCommandCallback(object userSpecific)
        {
            var doCommandObject = (DoCommandObject) userSpecific;
            var command = doCommandObject.Command;
            var parameters = doCommandObject.Parameters;
            switch (command)
            {
                case "debug":
                    PrintDriverDebug();
                    break;
                case "saveLicence":
                    SaveKey();
                    break;
                case "updateGui":
                    base.RaiseUiDefinitionChangedEvent();
                    break;
                case "licence":
                    ((PropertyValue<string>) Properties["LicenceErrorText"]).Value = "Please wait ...";
                    RefreshBaseUI();

                    if (Licence.Iset)
                    {
                        if (Licence.DemoActive)
                        {
                            await Licence.Activate(false, true);
                        }
                        else
                        {
                            await Licence.Deactivate(true);
                            
                        }
                    }
                    else
                    {
                        await Licence.Activate(false, true);
                    }

                    break;
            }

            RefreshBaseUI();
            return null;
        }

        private void PrintDriverDebug()
        {
            this.PrintDriverDebugCustom(Licence);
        }

        #endregion

        #region Private Methods

        /// <summary>
        ///     Propagates a dictionary of string commands enabling dynamic room and scheme commands.
        /// </summary>
        /// <param name="propertyKey"></param>
        /// <param name="method"></param>
        public void AddAdditionalProperty(string propertyKey, Func<object, IOperationResult> method)
        {
            // Only the first handler for a key is kept.
            if (!AdditionalStringProperties.ContainsKey(propertyKey))
                AdditionalStringProperties.Add(propertyKey, method);
        }

        /// <summary>
        /// Resolution order: AdditionalStringProperties, then the first module whose
        /// SupportsPropertyKeyAction accepts the key, then the built-in keys. Unknown keys return
        /// Error.
        /// </summary>
        protected override IOperationResult SetDriverPropertyValue<T>(string propertyKey, T value)
        {
            if (AdditionalStringProperties.ContainsKey(propertyKey))
                return AdditionalStringProperties[propertyKey]?.Invoke(value);

            foreach (var module in Modules.Values.Where(module => module.SupportsPropertyKeyAction(propertyKey)))
                return module.SetModulePropertyValue(propertyKey, value);


            switch (propertyKey)
            {
                case "textEntryValueObscured":
                    // Stores the typed text so the entry field reflects it, then validates it as a
                    // password.
                    var val = value as string;
                    ((PropertyValue<string>) Properties["textEntryValueObscured"]).Value = val;
                    OnPassUpdated(val);
                    Commit();
                    return new OperationResult(OperationResultCode.Success);
                case "textEntryLicence":
                    var key = value as string;
                    // A non-string value is rejected with an Error result, before anything is
                    // stored.
                    if (key == null)
                        return new OperationResult(OperationResultCode.Error,
                            "The value provided could not be converted to an Key.");
                    ((PropertyValue<string>) Properties["textEntryLicence"]).Value = key;
                    _currentKeyName = key;
                    OnLicenceKeyUpdated(key);
                    Commit();
                    return new OperationResult(OperationResultCode.Success);
                case "hometileenable":
                    var hometileenable = value as bool?;
                    // A value that is not a bool is ignored, but Success is still returned.
                    if (hometileenable != null) SetHometile(hometileenable);
                    return new OperationResult(OperationResultCode.Success);

                case "lcsettingpasswordenable":
                    var lcsettingpasswordenable = value as bool?;
                    if (lcsettingpasswordenable != null)
                        SetSettingPasswordRequired(lcsettingpasswordenable);
                    return new OperationResult(OperationResultCode.Success);

                //Configure Debug
                case "enableHardwareDebug":
                    var hdebug = value as bool?;
                    // The debug cases also return Success for a value that is not a bool, and
                    // change nothing.
                    if (hdebug == null) return new OperationResult(OperationResultCode.Success);
                    SetHardwareDebug((bool) hdebug);
                    Commit();
                    return new OperationResult(OperationResultCode.Success);
                case "enableConsoleDebug":
                    var cdebug = value as bool?;
                    if (cdebug == null) return new OperationResult(OperationResultCode.Success);
                    SetConsoleDebug((bool) cdebug);
                    Commit();
                    return new OperationResult(OperationResultCode.Success);
                case "enableFileDebug":
                    var fdebug = value as bool?;
                    if (fdebug == null) return new OperationResult(OperationResultCode.Success);
                    SetFileDebug((bool) fdebug);
                    Commit();
                    return new OperationResult(OperationResultCode.Success);
                default:
                    return new OperationResult(OperationResultCode.Error);
            }
        }

        /// <summary>
        /// Object-scoped property writes go only to modules. If no module supports the object id,
        /// the result is Error.
        /// </summary>
        protected override IOperationResult SetDriverPropertyValue<T>(string objectId, string propertyKey, T value)
        {
            foreach (var module in Modules.Values.Where(module => module.SupportsObject(objectId)))
                return module.SetModulePropertyValue(objectId, propertyKey, value);
            return new OperationResult(OperationResultCode.Error);
        }

        #region Debugging Methods

        /// <summary>
        /// Reads .Value, so it needs a non-null argument; SetDriverPropertyValue checks this. The
        /// choice is saved with the driver settings and the UI definition is raised again, so the
        /// tile is shown or hidden.
        /// </summary>
        public void SetHometile(bool? boolTileSet)
        {
            BaseDriverSettings.HomeTileEnable = boolTileSet.Value;
            ((PropertyValue<bool>) Properties["hometileenable"]).Value = BaseDriverSettings.HomeTileEnable;
            saveDriverSettings(BaseDriverSettings);
            Commit();
            RaiseUiDefinitionChangedEvent();
        }

        /// <summary>
        /// Saved under "lcsettingpasswordenable", which Connect reads back. RefreshBaseUI then
        /// publishes both the enable and disable flags.
        /// </summary>
        private void SetSettingPasswordRequired(bool? boolSettingRequired)
        {
            if (boolSettingRequired != null)
            {
                SaveSetting("lcsettingpasswordenable", boolSettingRequired.Value);
                SettingsPasswordEnable = boolSettingRequired.Value;
            }

            RefreshBaseUI();
        }

        /// <summary>
        /// SetGlobalDebug saves before GlobalEnable changes, so the second save below is what
        /// stores the new value.
        /// </summary>
        private void SetHardwareDebug(bool hardwareDebug)
        {
            SetGlobalDebug(hardwareDebug);
            DebugSettings.GlobalEnable = hardwareDebug;
            SaveDebugSettings();
            OnHardwareDebugUpdated(hardwareDebug);
        }

        /// <summary>
        /// A failed save is logged, not thrown, so the debug setters always complete.
        /// </summary>
        private void SaveDebugSettings()
        {
            try
            {
                SaveSetting("LCDDebug", DebugSettings);
                LcdLogger.Event(LogEventLevel.Debug, "SavedPersistant Debug Settings ");
            }
            catch (Exception e)
            {
                ErrorLog.Error("Error Saving Debug Setting " + e.Message);
            }
        }

        private void SetConsoleDebug(bool hardwareDebug)
        {
            DebugSettings.ConsoleEnable = hardwareDebug;
            ((PropertyValue<bool>) Properties["enableConsoleDebug"]).Value = hardwareDebug;
            // Turns the logger's console sink on or off to match the flag.
            LcdLogger.SetCondition(SinkConditionType.Console, hardwareDebug);
            SaveDebugSettings();
        }

        /// <summary>
        /// Verbose level lets the Verbose events from DPrint and DebugPrint through; at Debug they
        /// are filtered out.
        /// </summary>
        private void SetGlobalDebug(bool hardwareDebug)
        {
            ((PropertyValue<bool>) Properties["enableHardwareDebug"]).Value = hardwareDebug;
            if (hardwareDebug)
            {
                LcdLogger.LogLevel = LogEventLevel.Verbose;
            }
            else
            {
                LcdLogger.LogLevel = LogEventLevel.Debug;
            }

            var innerLogtext = hardwareDebug ? "On" : "Off";
            CrestronConsole.PrintLine("Lcd Debug Updated : " + innerLogtext);
            CrestronConsole.PrintLine($"LCD Debug Updated Level: {LcdLogger.LogLevel}");
            SaveDebugSettings();
        }

        private void SetFileDebug(bool hardwareDebug)
        {
            DebugSettings.FileEnable = hardwareDebug;
            ((PropertyValue<bool>) Properties["enableFileDebug"]).Value = hardwareDebug;
            LcdLogger.SetCondition(SinkConditionType.File, hardwareDebug);
            SaveDebugSettings();
        }

        #endregion

        #region Protected Methods

        /// <summary>
        /// The key doubles as the property label.
        /// </summary>
        protected void AddStringProperty(string key)
        {
            lock (propertyLock)
            {
                if (!Properties.ContainsKey(key))
                    Properties[key] = CreateProperty<string>(
                        new PropertyDefinition(key, key, DevicePropertyType.String));
            }
        }

        protected void AddBoolProperty(string key)
        {
            lock (propertyLock)
            {
                if (!Properties.ContainsKey(key))
                    Properties[key] = CreateProperty<bool>(
                        new PropertyDefinition(key, key, DevicePropertyType.Bool));
            }
        }

        protected void AddIntProperty(string key, int min, int max, int stepsize)
        {
            lock (propertyLock)
            {
                if (!Properties.ContainsKey(key))
                    Properties[key] = CreateProperty<int>(
                        new PropertyDefinition(key, key, DevicePropertyType.Int, min, max, stepsize));
            }
        }

        protected void AddIntProperty(string key)
        {
            // Default range is 0 to 100 in steps of 10.
            AddIntProperty(key, 0, 100, 10);
        }

        /// <summary>
        /// Adds an entry to the en-US culture.
        /// </summary>
        public void AddTranslation(string key, string translation)
        {
            translationsDictionary.AddTranslation("en-US", key, translation);
        }

        public void AddTranslation(string culture, string key, string translation)
        {
            translationsDictionary.AddTranslation(culture, key, translation);
        }

        /// <summary>
        /// A null or empty key is ignored. A missing key throws KeyNotFoundException and a
        /// mismatched T throws InvalidCastException. Nothing is committed here.
        /// </summary>
        public void SetValueToProperty<T>(string key, T value)
        {
            if (string.IsNullOrEmpty(key))
            {
                return;
            }

            ((PropertyValue<T>)Properties[key]).Value = value;
        }

        public void SetValueToProperty<T>(string key, T value, int delay, CancellationToken ct = default)
        {
            // If the token is already cancelled, no task is scheduled.
            if (!ct.IsCancellationRequested)
                Task.Run(() => SetValueToPropertyCallback(key, value, delay, ct), ct);
        }

        /// <summary>
        /// With a delay of 500, the value is set and committed about 500 ms later unless the token
        /// is cancelled first. Cancellation during the delay surfaces as OperationCanceledException
        /// and is swallowed.
        /// </summary>
        private async void SetValueToPropertyCallback<T>(string key, T value, int delay, CancellationToken ct)
        {
            try
            {
                DPrint("SetDelayedValue", $"SetDelayedValue {key} : {DateTime.Now.Millisecond}");
                if (ct.IsCancellationRequested) return;
                await Task.Delay(delay, ct);
                if (ct.IsCancellationRequested) return;
                DPrint("SetDelayedValue", $"Dleay Complete {key} : {DateTime.Now.Millisecond}");
                SetValueToProperty(key, value);
                Commit();
            }
            catch (OperationCanceledException)
            {
                // Intentionally blank
            }
        }

        public void AddStringProperty(string key, string value)
        {
            lock (propertyLock)
            {
                if (!Properties.ContainsKey(key))
                    Properties[key] = CreateProperty<string>(
                        new PropertyDefinition(key, key, DevicePropertyType.String));
            }

            // A null value is stored as an empty string.
            SetValueToProperty<string>(key, value ?? string.Empty);
        }

        public void AddBoolProperty(string key, bool value)
        {
            lock (propertyLock)
            {
                if (!Properties.ContainsKey(key))
                    Properties[key] = CreateProperty<bool>(
                        new PropertyDefinition(key, key, DevicePropertyType.Bool));
            }

            SetValueToProperty(key, value);
        }

        public void AddIntProperty(string key, int value)
        {
            AddIntProperty(key);
            SetValueToProperty(key, value);
        }

        public void AddIntProperty(string key, int value, int min, int max, int step)
        {
            AddIntProperty(key, min, max, step);
            SetValueToProperty(key, value);
        }

        #endregion

        #endregion

        #region Optional Methods

        /// <summary>
        ///     Saves driver settings.
        /// </summary>
        public void SaveDriverSettings()
        {
            saveDriverSettings(BaseDriverSettings);
        }

        /// <summary>
        ///     Calls back to perform debug prints.
        /// </summary>
        /// <param name="methodName">The method where the statement was printed, it must be provied in each call back.</param>
        /// <param name="message">The message what will be logged.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        [Obsolete("DebugPrint is deprecated, please use Dprint instead.")]
        public void DebugPrint(string methodName, string message)
        {
            // methodName is not used; only the message is logged, at Verbose.
            LcdLogger.Event(LogEventLevel.Verbose, message);
        }

        /// <summary>
        ///     Calls back to perform debug prints for events and actions to be displayed within remote logging.
        /// </summary>
        /// <param name="msg">The message what will be logged.</param>
        public void LogEventsandActions(string msg)
        {
            // Tags the message with the driver id directly followed by the product id.
            LcdLogger.Event(LogEventLevel.Information, "[EVENTSANDACTIONS][" + DriverId + ProductId + "]: " + msg);
        }

        /// <summary>
        /// Calls back to perform debug prints.
        /// </summary>
        /// <param name="message">The message what will be logged.</param>
        /// <param name="callerName">The method being called.</param>
        [MethodImpl(MethodImplOptions.AggressiveInlining)]
        public virtual void DPrint(string message, [CallerMemberName] string callerName = "")
        {
            // Goes to the base Log only when EnableLogging is set, and always to LcdLogger at
            // Verbose.
            if (EnableLogging)
                Log("[" + callerName + "]: " + message);

            LcdLogger.Event(LogEventLevel.Verbose, "[" + callerName + "]: " + message);
        }

        #endregion

        #region UI

        /// <summary>
        /// Starting state: save button hidden, password entry empty, login disabled, all in one
        /// commit.
        /// </summary>
        private void InitUI()
        {
            ((PropertyValue<bool>)Properties["LicenceSaveButtonVis"]).Value = false;

            ((PropertyValue<string>) Properties["textEntryValueObscured"]).Value = string.Empty;
            ((PropertyValue<bool>) Properties["enableLogin"]).Value = false;

            Commit();
        }

        /// <summary>
        /// Stamps UiLastUpdated and picks the UI. A blocked instance gets the removal UI. An
        /// unlicensed driver gets the not-activated view, and an activated one optionally shows the
        /// home tile. The properties are refreshed before the definition string is returned.
        /// </summary>
        protected override string GetUiDefinition(string uiFolderPath)
        {
            OnUiUpdated();

            if (DoNotConnect)
            {
                UserInterface = new LC.RemoveMeUI();
            }
            else
            {
                if (!Licence.Iset)
                {
                    // UpdateUserInterface runs before the not-activated view is applied.
                    UserInterface.UpdateUserInterface();
                    UserInterface.UILicenceNotActivated();
                }
                else
                {
                    UserInterface.UILicenceActivated();

                    if (!HomeTileOptionHidden)
                        UserInterface.Showhometile(BaseDriverSettings.HomeTileEnable);
                }

                RefreshBaseUI();
            }

            return UserInterface.getUI();
        }

        private void OnUiUpdated()
        {
            // UTC, as UiRecentlyUpdated compares it with UtcNow.
            UiLastUpdated = DateTime.UtcNow;
        }

        protected override ReadOnlyCollection<string> GetSupportedCultures(string translationsFolderPath)
        {
            // Cultures come from the keys in translationsDictionary, which always has en-US from
            // the constructor.
            return new ReadOnlyCollection<string>(translationsDictionary.Keys.ToList());
        }

        protected override Crestron.SimplSharp.ReadOnlyDictionary<string, string> GetLanguageTranslations(
            string translationsFolderPath,
            string culture)
        {
            // When the UI defines extra translations, the driver's chosen culture replaces the one
            // requested.
            if (AdditionalTranslations.Count > 0)
                culture = DriverCulture;

            if (string.IsNullOrEmpty(culture))
                culture = "en-US";

            // TranslationFilesLastRead starts at DateTime.MinValue, so the first time-based check
            // is far over one hour.
            var timeSince = (DateTime.UtcNow - TranslationFilesLastRead).TotalHours;
            if (newTransCultureReadReq)
            {
                // A forced read does not update TranslationFilesLastRead.
                AddTranslationsFromFile(translationsFolderPath, culture, newTransCultureReadReq);
                newTransCultureReadReq = false;
            }
            else if (timeSince > 1)
            {
                // Otherwise the file is reread at most once an hour, and AddTranslationsFromFile
                // still skips a file whose timestamp is unchanged.
                TranslationFilesLastRead = DateTime.UtcNow;
                AddTranslationsFromFile(translationsFolderPath, culture);
            }


            // An unknown culture falls back to en-US, and RuntimeDriverCulture is updated only for
            // a supported culture.
            if (!translationsDictionary.ContainsKey(culture))
            {
                ErrorLog.Notice("[LCD] " + ProductId +
                                " Extension Driver Culture not supported returning en-US ");
                return new Crestron.SimplSharp.ReadOnlyDictionary<string, string>(translationsDictionary["en-US"]);
            }
            else
            {
                RuntimeDriverCulture = culture;

                return new Crestron.SimplSharp.ReadOnlyDictionary<string, string>(translationsDictionary[culture]);
            }
        }

        public DateTime TranslationFilesLastRead { get; set; }

        /// <summary>
        /// Reads folder + separator + culture + ".json"; for "fr-FR" that is fr-FR.json. A missing
        /// file changes nothing. Entries are merged into the dictionary rather than replacing it.
        /// </summary>
        private void AddTranslationsFromFile(string translationsFolderPath, string culture, bool newReadRequired = false)
        {
            var transFilePath =
                translationsFolderPath + Path.DirectorySeparatorChar + culture + ".json";

            if (File.Exists(transFilePath))
            {
                var tmpTransFileTime = File.GetLastWriteTime(transFilePath);

                // Non-short-circuit OR; both operands are simple values, so the result is the same
                // as with ||. The file is read when it changed since the last read, or when forced.
                if ((tmpTransFileTime != translationsDictionary.GetLastModifiedTime(culture)) | newReadRequired)
                {
                    // The timestamp is recorded before parsing, so a file that fails to parse is
                    // not retried until it changes again.
                    translationsDictionary.UpdateLastModifiedTime(culture, tmpTransFileTime);
                    var lines = File.ReadToEnd(transFilePath, Encoding.UTF8);
                    try
                    {
                        var tmpDict = new Dictionary<string, string>();
                        tmpDict = JsonConvert.DeserializeObject<Dictionary<string, string>>(lines);

                        foreach (var pair in tmpDict)
                            translationsDictionary.AddTranslation(culture, pair.Key, pair.Value);
                    }
                    catch (Exception)
                    {
                        // A parse failure is logged, and translations already loaded for the
                        // culture stay in place.
                        ErrorLog.Error($"LCDriver_{DriverID} Error Deserializing Translation File");
                    }
                }
            }
        }

        private string ReadUiDefinition(string path)
        {
            if (File.Exists(path))
            {
                var data = File.ReadToEnd(path, Encoding.UTF8);
                return data;
            }

            if (EnableLogging)
                Log($"UI File not found {path}");
            // A missing file yields an empty string rather than an exception.
            return "";
        }
        
        //Called on load and such to update all properties in driver ui
        public void RefreshBaseUI()
        {
            // With no settings or no saved key, the licence field shows "-", the same marker
            // Connect treats as no key.
            if (BaseDriverSettings != null && BaseDriverSettings.LicenceKey != null)
                ((PropertyValue<string>) Properties["textEntryLicence"]).Value = BaseDriverSettings.LicenceKey;
            else
                ((PropertyValue<string>) Properties["textEntryLicence"]).Value = "-";

            ((PropertyValue<bool>) Properties["hometileenable"]).Value = BaseDriverSettings.HomeTileEnable;

            SetValueToProperty("lcsettingpasswordenable", SettingsPasswordEnable);
            SetValueToProperty("lcsettingpassworddisable", !SettingsPasswordEnable);

            // Demo mode shows fixed texts and leaves LicenceStateIcon unchanged.
            if (Licence.DemoActive)
            {
                ((PropertyValue<string>) Properties["LicenceName"]).Value = "Demo Licence";
                ((PropertyValue<string>) Properties["LicenceApiCheckin"]).Value = "Demo Active";
                ((PropertyValue<string>) Properties["LicenceButtonText"]).Value = "Activate";
                
            }
            else
            {
                ((PropertyValue<string>) Properties["LicenceName"]).Value = "Site Licence";
                ((PropertyValue<string>) Properties["LicenceApiCheckin"]).Value =
                    Licence.Iset ? "Licence Activated" : "Licence Deactivated or Failed";
                ((PropertyValue<string>) Properties["LicenceButtonText"]).Value =
                    Licence.Mset ? "Activate" : "De-Activate";

                ((PropertyValue<string>) Properties["LicenceStateIcon"]).Value =
                    Licence.Iset ? "icSecurityOn" : "icAlertRegular";
            }
            
            ((PropertyValue<bool>)Properties["LicenceComplete"]).Value = Licence.Iset;
            ((PropertyValue<bool>)Properties["LicenceCheckinWarning"]).Value =
                Licence.DaysSinceLastCheckIn > Licence.LicenceWarning;
            ((PropertyValue<string>) Properties["tileIcon2"]).Value = Licence.DaysSinceLastCheckIn > Licence.LicenceWarning
                ? "icAlertRegular"
                : "";

            // A saved key containing "PERP" shows "No Expiry " and blanks the check-in line,
            // whatever the demo state.
            if (BaseDriverSettings.LicenceKey != null && BaseDriverSettings.LicenceKey.Contains("PERP"))
            {
                ((PropertyValue<string>) Properties["LicenceCheckinLine1"]).Value =
                    "No Expiry ";
                ((PropertyValue<string>) Properties["LicenceApiCheckin"]).Value = string.Empty;
            }
            else
            {
                if (Licence.DemoActive)
                {
                    ((PropertyValue<string>) Properties["LicenceCheckinLine1"]).Value =
                        "Demo Mode Active ";
                    ((PropertyValue<string>) Properties["LicenceApiCheckin"]).Value = string.Empty;
                }
                else
                {
                    if (!Licence.Iset)
                    {
                        ((PropertyValue<string>) Properties["LicenceApiCheckin"]).Value =
                            string.Empty;
                        ((PropertyValue<string>) Properties["LicenceCheckinLine1"]).Value =
                            string.Empty;
                    }
                    else
                    {
                        // Fewer than 2 days counts as checked in today. For example, 1 day shows
                        // the today message, while 3 days shows "Warning last check in 3 days
                        // ago!".
                        if (Licence.DaysSinceLastCheckIn < 2 || Licence.DaysSinceLastCheckIn == 0)
                        {
                            ((PropertyValue<string>) Properties["LicenceApiCheckin"]).Value =
                                "^LicenceCheckedinToday";
                            ((PropertyValue<string>) Properties["LicenceCheckinLine1"]).Value =
                                string.Empty;

                        }
                        else
                        {
                            ((PropertyValue<string>) Properties["LicenceApiCheckin"]).Value =
                                $"Warning last check in {Licence.DaysSinceLastCheckIn} days ago!";

                        }

                        // With the defaults, 27 days gives 30 - 27 = 3 and "expires in 3 days!".
                        // 31 days gives -1 and the line is cleared.
                        if (Licence.DaysUntilLicenceExpire - Licence.DaysSinceLastCheckIn < 0)

                        {
                            ((PropertyValue<string>) Properties["LicenceCheckinLine1"]).Value =
                                string.Empty;

                        }
                        else
                        {
                            if (!Licence.DemoActive)
                                ((PropertyValue<string>) Properties["LicenceCheckinLine1"]).Value =
                                    $"Driver Licence expires in {Licence.DaysUntilLicenceExpire - Licence.DaysSinceLastCheckIn} days!";
                            else
                                ((PropertyValue<string>) Properties["LicenceCheckinLine1"]).Value =
                                    string.Empty;

                        }
                    }
                }
            }

            ((PropertyValue<string>) Properties["CurrentHardware"]).Value = CurrentHardwareName;

            // These flags are published by the commit below.
            SetValueToProperty("LCDDriverDemoset",Licence.DemoActive);
            // These flags let the UI bind visibility to each licence combination; for example, an
            // activated demo sets Demoset, Iset and NotSetorDemo.
            SetValueToProperty("LCDDriverIset", Licence.Iset);
            SetValueToProperty("LCDDriverNotSet", !Licence.Iset);
            SetValueToProperty("LCDDriverIsetNoDemo", Licence.Iset && !Licence.DemoActive);
            SetValueToProperty("LCDDriverNotSetorDemo", !Licence.Iset || Licence.DemoActive);
            
            Commit();
        }

        public bool SettingsPasswordEnable { get; set; }
        public bool SupportsAdditionalTranslations { get; set; }
        
        #endregion

        #region Common Driver Parameters

        /// <summary>
        /// Public wrapper so collaborators can raise the protected UI definition changed event.
        /// </summary>
        public void RaiseUiDefinitionChangedEventCustom()
        {
            base.RaiseUiDefinitionChangedEvent();
        }

        //Common User Attributes for all Drivers
        private void AddCommonUserAttributes()
        {
            this.AddCommonUserAttributesCustom(Licence);

            //Additional Hardware properties for more than one Driver only!
            AddUserAttribute(UserAttributeType.DriverProperty, "LC_Common_Key_HardwareId",
                "Hardware Type", "Hardware Currently Supported See Documentation", true,
                UserAttributeRequiredForConnectionType.Always, UserAttributeDataType.String, "WebRelay");

            AddUserAttribute(UserAttributeType.DriverProperty, "LC_Common_Key_IpAddress",
                "IP Address", "Hardware IP Address", true,
                UserAttributeRequiredForConnectionType.Always, UserAttributeDataType.String, "-");
            AddUserAttribute(UserAttributeType.DriverProperty, "LC_Common_Key_Username",
                "Username", "Hardware Username", true,
                UserAttributeRequiredForConnectionType.Always, UserAttributeDataType.String, "--");
            AddUserAttribute(UserAttributeType.DriverProperty, "LC_Common_Key_Password",
                "password", "Hardware Password", true,
                UserAttributeRequiredForConnectionType.Always, UserAttributeDataType.String, "--");

            AddUserAttribute(UserAttributeType.DriverProperty, "LC_Common_Key_EnableFeedback",
                "Enable Real Feedback", "Enable feedback if supported", true,
                UserAttributeRequiredForConnectionType.Always, UserAttributeDataType.Bool, "False");

            // The licence key attribute defaults to "-", the no-key marker Connect checks.
            if (!DoesNotRequireLicence)
                AddUserAttribute(UserAttributeType.DriverProperty, "LC_Common_Key_LicenceKey",
                    "Licence Key", "Licence Key", true,
                    UserAttributeRequiredForConnectionType.Always, UserAttributeDataType.String, "-");
        }

        #endregion

        //Take down cws for subscribing from client
        public override void Dispose()
        {
            // Removes this instance's console command, disposes the controller, timer and licence,
            // and clears the product from the single-instance set, then disposes the base.
            CrestronConsole.RemoveConsoleCommand($"LC{DriverID}");
            controller?.Dispose();
            _uiLockingTimer.Dispose();
            Licence?.Dispose();
            SingleInstance.Remove(ProductId);
            base.Dispose();
        }

        // ReSharper disable once InconsistentNaming
        string IWelvoLio.DriverPath => this.DriverPath;
    }
}
