/*
 * Provides an abstract AV receiver driver base that adds licensing, a debug console command, a web
 * configuration API and home-tile routes to the platform's ABasicAVReceiver. The constructor
 * builds the licence object first, because user attributes, API routes and the web app all depend
 * on it. It then creates one Controller, which the licence routes, the config API and the optional
 * hardware-auth API all share. Subclasses supply both Init overloads and OnHardwareDebugUpdated.
 * Initialize calls Init and only then falls back to a default protocol and transport. Connect
 * settles the licence key, then activates, deactivates or starts demo before calling the base
 * connect, and ExtensionConfigRoomtile serves the home-tile routes.
 */
using System;
using Crestron.RAD.Common.Enums;
using Crestron.SimplSharp;
using Crestron.RAD.DeviceTypes.RADAVReceiver;
using Crestron.RAD.Common.Transports;
using System.Linq;
using System.Collections.Generic;
using WelvoLio;
using Newtonsoft.Json;


namespace WelvoLio
{
    /// <summary>
    /// One of the Initialize overloads must run before Connect, because Connect reads LicenceKey
    /// from the LcAudioVideoProtocol that Initialize sets up.
    /// </summary>
    public abstract class LcBaseAvReceiver : ABasicAVReceiver,IWelvoLio,IHomeTile
    {
        private string _instanceId = string.Empty;
        
        /// <summary>
        /// licenceHash becomes the licence's PlatformHash. Platform children skip StartCheckIn, and
        /// in Connect their licence is only checked, never activated or deactivated.
        /// </summary>
        protected LcBaseAvReceiver(string productId, bool isPlatformChild, string licenceHash)
        {
            
            ProductId = productId;
            IsPlatformChild = isPlatformChild;
            Licence = new LicenceNoneUi(this) { PlatformHash = licenceHash };
            BaseDriverSettings = new DriverSettings();
            if(!IsPlatformChild) Licence.StartCheckIn();
            AddCommonUserAttributes();
            Licence.LicenceWarning = 20;
            Licence.DaysUntilLicenceExpire = 30;
            // The command name is "LC" followed by DriverID, so DriverID 42 gives "LC42". The same
            // string is passed to the Controller below, so the console command and the web API
            // share one identifier.
            CrestronConsole.AddNewConsoleCommand(OnConsoleCommandReceived, string.Format("LC{0}", DriverID), string.Format("LC-{0} Debug for Lighting Control Drivers", DriverID), ConsoleAccessLevelEnum.AccessOperator);
            Controller = new Controller(string.Format("LC{0}", DriverID));
            // The licence routes and web app are registered on the Controller before ConfigApi
            // wraps it. All later route registrations reuse this same Controller.
            Licence.AddApiRoutes(Controller);
            Licence.InstallWebApp();
            ConfigApi = new ConfigApi(Controller,this);
            // All three routes use one handler class, which decides what to do from the HTTP
            // method and the request path. Only the hide route may contain "hide" in its path.
            ConfigApi.AddAPIRoutes(new ExtensionConfigRoomtile(this, "config/hometile", "GET Show Home Tile Setting", Controller));
            ConfigApi.AddAPIRoutes(new ExtensionConfigRoomtile(this, "config/hometile/show","POST Show the Driver Room Tile", Controller));
            ConfigApi.AddAPIRoutes(new ExtensionConfigRoomtile(this, "config/hometile/hide", "POST Hide the Driver Room Tile", Controller));
            // Interfaces are read from the runtime type, so a subclass that implements IOpenAuth
            // or IBasicAuth gets a HardwareAuthApi. Otherwise DriverHardwareAuthApi stays null.
            var ints = GetType().GetInterfaces();

            if (ints.Any(x => x == typeof(IOpenAuth) || x == typeof(IBasicAuth)))
            {
                DriverHardwareAuthApi = new HardwareAuthApi(Controller, this);
            }
        
        }
        public bool IsParent { get; set; }

        public bool IsChild { get; set; }

        public bool DoesNotRequireLicence { get; set; }

        public string ParentName { get; set; }

        public Dictionary<string, object> MetaFields { get; set; }

        public LicenceNoneUi Licence { get; }

        private protected Controller Controller;
        public IDriverSettings BaseDriverSettings { get; set; }
        public bool IsPlatformChild { get; set; }

        public string InstanceId
        {
            // The GUID is created on first read and cached in _instanceId. Every read on one
            // instance returns the same value, while each new driver object gets a different one.
            get { return _instanceId = !string.IsNullOrEmpty(_instanceId) ? _instanceId : Guid.NewGuid().ToString(); }
        }

        public string ProductId { get; set; }
        public string DeviceType { get => "AV Receiver"; }
        /// <summary>
        /// Joins the full names of every interface the runtime type implements, including inherited
        /// ones such as IWelvoLio, with commas.
        /// </summary>
        public string InterfaceList { get => string.Join(",", GetType()
            .GetInterfaces()
            .ToList().Select(tInterface => tInterface.ToString())
            .ToList()); }
        public int DriverIdExt { get => DriverID; }
        public string DriverApiUri { get => Controller.BaseUrlIp; }
        public string DriverApiPath { get => Controller.cwsPath; }
        public ConfigApi ConfigApi { get; }
        internal HardwareAuthApi DriverHardwareAuthApi { get; set; }
        public FunctionApi DriverFunctionApi { get; set; }

        /// <summary>
        /// Hands the licence and the debug-print and hardware-debug callbacks to the shared
        /// OnConsoleCommandReceivedCustom extension.
        /// </summary>
        private void OnConsoleCommandReceived(string cmdParameters)
        {
            this.OnConsoleCommandReceivedCustom(cmdParameters, Licence, PrintDriverDebug, SetHardwareDebug);
        }

        private void PrintDriverDebug()
        {
            this.PrintDriverDebugCustom(Licence);
        }


        protected abstract void Init();
        protected abstract void Init(IPAddress ipAddress, int port);

        /// <summary>
        /// Subscribed in both Initialize overloads, so every attribute change on the protocol
        /// reaches the shared handler together with the licence.
        /// </summary>
        private void BaseProtocolOnUserAttributeValueChanged(object sender, UserAttributeValueEventArgs attributeArgs)
        {
            this.BaseProtocolOnUserAttributeValueChangedCustom(attributeArgs, Licence);
        }
       
        protected abstract void OnHardwareDebugUpdated(bool hardwareDebug);

        /// <summary>
        /// Init runs first so a subclass can assign its own DeviceProtocol or ConnectionTransport.
        /// Only when DeviceProtocol is still null is a default LcAudioVideoProtocol built, over an
        /// LCBaseTransport if no transport was set.
        /// </summary>
        public void Initialize()
        {
            Init();
      
            if (DeviceProtocol == null)
            {
                if (ConnectionTransport == null) ConnectionTransport = new LCBaseTransport();
                DeviceProtocol = new LcAudioVideoProtocol(ConnectionTransport, 1);
                DeviceProtocol.Initialize(DriverData);
            }

            // A subclass that sets DeviceProtocol in Init must use an LcAudioVideoProtocol,
            // because the result of this cast is dereferenced on the next line.
            _baseProtocol = DeviceProtocol as LcAudioVideoProtocol;

            _baseProtocol.UserAttributeValueChanged += BaseProtocolOnUserAttributeValueChanged;
        }

        private LcAudioVideoProtocol _baseProtocol;

        /// <summary>
        /// Follows the same sequence as Initialize(), but the fallback transport is a TcpTransport.
        /// ipAddress and port are passed only to the subclass's Init.
        /// </summary>
        public void Initialize(IPAddress ipAddress, int port)
        {
            Init(ipAddress, port);
            
            if (DeviceProtocol == null)
            {
                if (ConnectionTransport == null) ConnectionTransport = new TcpTransport();
                DeviceProtocol = new LcAudioVideoProtocol(ConnectionTransport, 1);
                DeviceProtocol.Initialize(DriverData);
            }
            _baseProtocol = DeviceProtocol as LcAudioVideoProtocol;
            _baseProtocol.UserAttributeValueChanged += BaseProtocolOnUserAttributeValueChanged;
        }
        
        /// <summary>
        /// SaveCustom transforms driverData using the licence, and the result is stored under
        /// ProductId. GetDriverSettings reads back from the same key.
        /// </summary>
        public void saveDriverSettings(object driverData)
        {
            SaveSetting(ProductId, this.SaveCustom(driverData, Licence));
        }

        public int GetDriverId()
        {
            return DriverID;
        }

        public void AddUserAttributeCustom(UserAttributeType type, string id, string label, string description, bool persistent, UserAttributeRequiredForConnectionType connectionType)
        {
            AddUserAttribute(type, id, label, description, persistent, connectionType);
        }

        public void AddUserAttributeCustom(UserAttributeType type, string id, string label, string description, bool persistent,
            UserAttributeRequiredForConnectionType connectionType,
            UserAttributeDataType dataType, string defaultValue)
        {
            AddUserAttribute(type, id, label, description, persistent, connectionType, dataType, defaultValue);
        }

        public void AddUserAttributeCustom(UserAttributeType type, string id, string label, string description, bool persistent,
            UserAttributeRequiredForConnectionType connectionType,
            UserAttributeDataType dataType, string defaultValue, string defaultValueLabel)
        {
            AddUserAttribute(type, id, label, description, persistent, connectionType, dataType, defaultValue, defaultValueLabel);
        }

        public void RemoveUserAttributeCustom(string id)
        {
            RemoveUserAttribute(id);
        }

        public object GetDriverSettings()
        {
            return this.GetSettingsCustom(GetSetting(ProductId), Licence);
        }
        /// <summary>
        /// For a standalone driver, an attribute key other than "-" wins, and a trailing
        /// "-DEACTIVATE" marks it for deactivation. A "-" key falls back to a key stored in LCCore
        /// for this ProductId, or else "-" is passed on as is. Platform children only check the
        /// licence they already have. Any driver still unlicensed afterwards enters demo before
        /// base.Connect runs.
        /// </summary>
        public override async void Connect()
        {
            if (!IsPlatformChild)
            {
                var protocol = DeviceProtocol as LcAudioVideoProtocol;
                var dodeactivate = false;
                if (protocol.LicenceKey != "-")
                {
                    var licenceKey = protocol.LicenceKey;
                    if (protocol.LicenceKey.Contains("-DEACTIVATE"))
                    {
                        // Drops the last 11 characters, which is the length of "-DEACTIVATE". For
                        // example, "AB12-CD34-DEACTIVATE" becomes "AB12-CD34".
                        licenceKey = protocol.LicenceKey.Remove(protocol.LicenceKey.Length - 11);
                        dodeactivate = true;
                    }

                    Licence.UpdateLicenceKeyFromAttribute(licenceKey);
                }

                if (protocol.LicenceKey == "-")
                {
                    if (LCCore.CheckifLicenceExsists(ProductId))
                    {
                        CrestronConsole.PrintLine("LicenceKey Updated From LCCore");
                        Licence.UpdateLicenceKey(LCCore.GetExsistingLicence(ProductId));
                    }
                    else
                    {
                        Licence.UpdateLicenceKeyFromAttribute(protocol.LicenceKey);
                    }
                }

                // The check runs before activation so Iset reflects any key already applied.
                // Activate is then attempted only when the check left Iset false.
                Licence.CheckLicence(false);
                if (dodeactivate)
                {
                    await Licence.Deactivate(true);
                }
                else
                {
                    if (!Licence.Iset) await Licence.Activate(true, true);
                }
            }
            else
            {
                Licence.CheckLicence(false);
            }
            
            

            // Reached both when activation did not set the licence and for unlicensed platform
            // children. The second CheckLicence runs after demo has started.
            if (!Licence.Iset)
            {
                Licence.StartDemo();
                Licence.CheckLicence(false);
            }

            base.Connect();
        }

        private void AddCommonUserAttributes()
        {
            this.AddCommonUserAttributesCustom(Licence);
        }

        public void SetHometile(bool? boolTileSet)
        {
            BaseDriverSettings.HomeTileEnable = boolTileSet.Value;
            saveDriverSettings(BaseDriverSettings);
        }

        private void SetHardwareDebug(bool hardwareDebug)
        {
            OnHardwareDebugUpdated(hardwareDebug);
        }

        public override void Dispose()
        {
            Licence.Dispose();
            base.Dispose();
        }
        /// <summary>
        /// This explicit implementation exposes the base DriverPath through IWelvoLio.
        /// </summary>
        string IWelvoLio.DriverPath => DriverPath;
    }
    
    /// <summary>
    /// Serves the three home-tile routes registered in the receiver constructor, with no
    /// authentication policy passed.
    /// </summary>
    class ExtensionConfigRoomtile : ConfigApiBaseHandler
    {
        internal ExtensionConfigRoomtile(IWelvoLio driver, string cwspath, string cwshint, Controller controller)
            : base(driver, cwspath, cwshint, controller, null)
        {

        }

        protected override void Post()
        {
            // Any POST path without "hide", including the show route, enables the tile.
            if(Request.Path.Contains("hide")) ((IHomeTile) Driver).SetHometile(false);
            else ((IHomeTile)Driver).SetHometile(true);
            ResponseHometileState();
        }

        protected override void Get()
        {
            ResponseHometileState();
        }

        private void ResponseHometileState()
        {
            Response.StatusCode = 200;
            Response.ContentType = "application/json";
            // GET and POST both answer with the current HomeTileEnable setting. For example, the
            // data is {"hometileenabled": false} right after a hide.
            var data = new Dictionary<string, bool>{{"hometileenabled", Driver.BaseDriverSettings.HomeTileEnable}};
            Response.Write(JsonConvert.SerializeObject(new JsendResponse{Status = Apistatus.success, Data = data}, Formatting.Indented), true);
        }

    }
    
}
