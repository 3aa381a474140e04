/*
 * Keeps a process-wide registry of licensed driver instances grouped by product, serves it through
 * API handlers registered on a Controller, and runs a separate HTTP listener that accepts
 * authenticated package uploads. The static constructor registers those handlers, prepares two
 * cache policies and a console command, and starts the upload listener on a background task. Init
 * must then be called to install or upgrade the web app, read the locations and devices JSON files
 * and start watching them. Watcher events are debounced through MemoryCache entries whose expiry
 * reloads the files and, on Crestron Home, copies room and device details onto every registered
 * instance. UpdateKey and Remove keep the two registries in step, and licence changes are passed
 * on through the LicensingChanged event.
 */
using Newtonsoft.Json;

using WelvoLio.API;

using Newtonsoft.Json.Linq;

using Crestron.SimplSharp;

using System;
using System.Net;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net.Http;
using System.Runtime.Caching;
using System.Threading.Tasks;
using WelvoLio.Auth;

namespace WelvoLio
{
    /// <summary>
    /// All state is static, so every caller in the process shares one registry, one listener and
    /// one pair of file watchers.
    /// </summary>
    public static class LCCore
    {
        /// <summary>
        /// Folder that holds the extracted web app; DeleteWebapp removes it whole, and a missing
        /// version file inside it counts as needing an install.
        /// </summary>
        private const string WebAppPath = "/html/LCD";
        /// <summary>
        /// Read by getLoadedVersion to find which web app version is installed.
        /// </summary>
        private const string WebappVersionFile = "version.json";

        /// <summary>
        /// Receives every API handler in the static constructor; each handler is built with a
        /// reference back to it.
        /// </summary>
        internal static Controller controller;
        /// <summary>
        /// Returns a new dictionary on each read, so callers can enumerate or change it without
        /// affecting the registry; the LCdriver objects in it are the same ones the registry holds.
        /// </summary>
        public static Dictionary<string, LCdriver> drivers
        {
            get { return new Dictionary<string, LCdriver>(_drivers); }
        }
        /// <summary>
        /// Same copy-on-read rule as drivers, keyed by product id.
        /// </summary>
        public static Dictionary<string, LCProducts> products
        {
            get { return new Dictionary<string, LCProducts>(_products); }
        }

        /// <summary>
        /// Keyed by instance id. _products holds the same LCdriver objects again, grouped by
        /// product id and keyed by instance id inside each LCProducts; UpdateKey writes both and
        /// Remove clears both.
        /// </summary>
        private static ConcurrentDictionary<string, LCdriver> _drivers;
        private static ConcurrentDictionary<string, LCProducts> _products;

        /// <summary>
        /// Null until the locations file has been read; UpdateContext replaces it whole on each
        /// reload.
        /// </summary>
        public static Locations SystemLocations { get; set; }
        /// <summary>
        /// Null until the devices file has been read, and GatherLcDevicesFromConfig does nothing
        /// while it is null.
        /// </summary>
        public static List<Device> SystemDevices { get; set; }
        public static int ProductsCount => _products.Count;
        /// <summary>
        /// Maps each LC_DriverID attribute value to its configured device; a rebuild assigns a new
        /// dictionary instead of editing this one, so readers see either the old map or the new one
        /// whole.
        /// </summary>
        public static ConcurrentDictionary<string, Device> LcDevicesFromConfig = new ConcurrentDictionary<string, Device>();

        /// <summary>
        /// Filled during the upgrade check and after an update, for comparison and logging.
        /// </summary>
        private static Version LoadedVersion;
        private static Version LatestVersion;
        /// <summary>
        /// Guards InstallWebapp so a second call returns at once while a download is still running.
        /// </summary>
        private static bool Installing;
        private static FileSystemWatcher filewatcher;
        private static FileSystemWatcher devicesfilewatcher;
        /// <summary>
        /// Holds one short-lived entry per changed file name; entry expiry is what triggers a
        /// reload.
        /// </summary>
        private static MemoryCache memCache;
        /// <summary>
        /// Each policy is shared across events, and its AbsoluteExpiration is set again just before
        /// every add.
        /// </summary>
        private static CacheItemPolicy cacheItemPolicyForLoggingFile;
        private static CacheItemPolicy cacheItemPolicyForDeviceFile;

        /// <summary>
        /// Raised with the driver as sender by LicenceActivated and LicenceDeActivated.
        /// </summary>
        public static event EventHandler<LicenceUpdateEventargs> LicensingChanged;

        /// <summary>
        /// Runs once, before the first use of any LCCore member; the dictionaries are created first
        /// because the handlers and the listener can reach them as soon as they exist.
        /// </summary>
        static LCCore()
        {
            _drivers = new ConcurrentDictionary<string, LCdriver>();
            _products = new ConcurrentDictionary<string, LCProducts>();
            controller = new Controller("LCDCore");
            // Each handler gets its route, a description and the controller; the three given an
            // AuthenticationPolicy with Post set are file/upload, webapp-update and webapp-remove.
            controller.RegisterHandler(new CoreApiBaseHandler("drivers", "lists all products in a system", controller));
            controller.RegisterHandler(new AllInstancesHandler("instances", "lists all instances in a system", controller));
            controller.RegisterHandler(new AuthApiBaseHandler("auth/login", "authenticate the user", controller));
            controller.RegisterHandler(new DetailApiBaseHandler(LcCoreMetadata.InstanceDriverDetailEndpoint, "get single instance details", controller));
            controller.RegisterHandler(new RoomsApiBaseHandler(LcCoreMetadata.RoomsEndpoint, "get System rooms", controller));
            controller.RegisterHandler(new FileUploadApiHandler("file/upload", "pkg file upload", controller, new AuthenticationPolicy { Post = true }));
            controller.RegisterHandler(new VersionApiBaseHandler("ver", "LCCore version", controller));
            controller.RegisterHandler(new UpgradeWebApiBaseHandler("webapp-update", "checks if web app requires to be updated", controller, new AuthenticationPolicy { Post = true }));
            controller.RegisterHandler(new RemoveWebApiBaseHandler("webapp-remove", "Removes the Webapp from the System", controller, new AuthenticationPolicy { Post = true }));
            controller.RegisterHandler(new RoomDetailApiBaseHandler(LcCoreMetadata.RoomDetailEndpoint,"get single room details", controller));
            controller.RegisterHandler(new DevicesApiBaseHandler("devices", "get System devices", controller));
            // The empty route registers the handler at the controller's root.
            controller.RegisterHandler(new ApiRootHandler("", "lists the core API routes", controller));

            // Entries are keyed by the changed file's name only.
            memCache = MemoryCache.Default;
            var policy = new CacheItemPolicy();
            // A removal callback runs for every kind of removal, so both callbacks check the
            // reason and act only on expiry.
            policy.RemovedCallback = RemovedCallbackLogging;
            cacheItemPolicyForLoggingFile = policy;

            policy = new CacheItemPolicy();
            policy.RemovedCallback = RemovedCallbackDevice;
            cacheItemPolicyForDeviceFile = policy;

            // Adds the console command handled by Console, available at programmer access level.
            CrestronConsole.AddNewConsoleCommand(Console, "LCCore", "WELROFEN Debug for LCD Drivers",
                ConsoleAccessLevelEnum.AccessProgrammer);

            // Started on the thread pool so the constructor returns while the listener blocks
            // waiting for requests.
            Task.Run(SpinUp);
        }


        #region FileUploadApi
        /// <summary>
        /// Stays "Unknown" until Init finds the locations directory and sets it to "CrestronHome";
        /// RemovedCallbackDevice uses that value to decide whether to run UpdateCHInfo.
        /// </summary>
        public static string Platform { get; set; } = "Unknown";
        /// <summary>
        /// The single upload listener; SpinUp creates it only when this is null.
        /// </summary>
        static HttpListener listener;

        /// <summary>
        /// Creates and starts the listener, then serves one request per loop pass for as long as it
        /// listens. On any exception it logs, closes and clears the listener and schedules itself
        /// again on a new task, so a failed start is retried until it succeeds.
        /// </summary>
        private static void SpinUp()
        {
            try
            {
                if (listener == null)
                {
                    listener = new HttpListener();
                    // The wildcard host accepts requests on this port addressed to any host name
                    // of the processor.
                    listener.Prefixes.Add("http://*:2999/");
                    listener.Start();
                    // Each pass blocks inside UploaderHandler until a request arrives, so uploads
                    // are handled one after another and a slow one delays the next.
                    while (listener.IsListening)
                    {
                        UploaderHandler();
                    }
                }
            }
            catch (Exception e)
            {
                ErrorLog.Error($"[LCD] Exception Starting Sideloader: {e}");
                listener?.Close();
                listener = null;
                Task.Run(SpinUp);
            }
        }

        /// <summary>
        /// Handles one request end to end: a CORS preflight is answered directly, anything else
        /// must carry a valid token, then FileManager stores the upload and a JSON success body is
        /// written.
        /// </summary>
        private static void UploaderHandler()
        {
            HttpListenerContext httpListenerContext = null;
            try
            {
                // Blocks until a request arrives; the result is null only when the listener has
                // already been cleared.
                httpListenerContext = listener?.GetContext();
                if (httpListenerContext == null)
                {
                    return;
                }

                // Preflight requests are answered before the token check, since browsers send them
                // without the custom authorization header.
                if (httpListenerContext.Request.HttpMethod == "OPTIONS")
                {
                    httpListenerContext.Response.AppendHeader("Access-Control-Allow-Origin", "*");
                    httpListenerContext.Response.AddHeader("Access-Control-Allow-Headers", "Content-Type, Accept, X-Requested-With");
                    httpListenerContext.Response.AddHeader("Access-Control-Allow-Methods", "GET, POST");
                    // 1728000 seconds is 20 days, the time a browser may cache this preflight
                    // answer.
                    httpListenerContext.Response.AddHeader("Access-Control-Max-Age", "1728000");
                    httpListenerContext.Response.Headers.Add("Access-Control-Allow-Headers", "headers,body,authorization,Set-Cookie,Content-Type,Access-Control-Allow-Origin,Access-Control-Allow-Methods,Access-Control-Allow-Headers,X-Frame-Options,X-Content-Type-Options,X-XSS-Protection,Cache-Control,Pragma,Strict-Transport-Security,Content-Security-Policy,Date,Server, X-WELROFEN-Authorization");
                    httpListenerContext.Response.Headers.Add("Access-Control-Expose-Headers", "headers,Set-Cookie, Content-Type, Access-Control-Allow-Origin, Access-Control-Allow-Methods, Access-Control-Allow-Headers, X-Frame-Options, X-Content-Type-Options, X-XSS-Protection, Cache-Control, Pragma, Strict-Transport-Security, Content-Security-Policy, Date, Server, X-WELROFEN-Authorization");

                    httpListenerContext.Response.StatusCode = 200;
                    // Disposing the writer also disposes the response output stream, which ends
                    // this preflight response.
                    using (StreamWriter streamWriter = new StreamWriter(httpListenerContext.Response.OutputStream, System.Text.Encoding.UTF8))
                        streamWriter.WriteLine("CORS Accepted.");

                    return;
                }

                // The real request also needs the origin header, or a browser would withhold the
                // response from the calling page.
                httpListenerContext.Response.AppendHeader("Access-Control-Allow-Origin", "*");
                httpListenerContext.Response.AddHeader("Access-Control-Allow-Methods", "GET, POST");

                // Validate the authorization token
                if (!ValidateAuthentication(httpListenerContext))
                {
                    // ValidateAuthentication has already sent the 401 and closed the response, so
                    // nothing more may be written.
                    return;
                }

                // Set before saving so that a failure in SaveFile can still replace it with 500 in
                // the catch, as long as nothing has been sent yet.
                httpListenerContext.Response.StatusCode = 200;

                // The whole request, headers and body, goes to FileManager, which reads the upload
                // itself.
                FileManager.SaveFile(httpListenerContext.Request);

                // Success is reported as a JSend-style object with status success and a short
                // message as data.
                using (StreamWriter streamWriter = new StreamWriter(httpListenerContext.Response.OutputStream, System.Text.Encoding.UTF8))
                    streamWriter.WriteLine(JsonConvert.SerializeObject(new JsendResponse { Status = Apistatus.success, Data = "File upload Success" }, Formatting.Indented));

                httpListenerContext.Response.Close();
            }
            catch (Exception e)
            {
                // Only the message is logged, not the stack trace.
                ErrorLog.Error("[LCD] File Upload : Exception: " + e.Message);
                // The client is answered with the failure instead of being left waiting.
                try
                {
                    // If the response was already sent or closed, or GetContext failed so the
                    // context is null, this throws and the fallback below runs instead.
                    httpListenerContext.Response.StatusCode = 500;
                    httpListenerContext.Response.Close();
                }
                catch (Exception)
                {
                    // The null check covers the case where no context was obtained, in which
                    // nothing is aborted.
                    httpListenerContext?.Response.Abort();
                }
            }
        }

        /// <summary>
        /// Reads and trims the authorization header; a missing, blank or unverified token gets 401
        /// with the response closed and returns false, so the caller must stop. Verification itself
        /// is left to TokenHandler.
        /// </summary>
        private static bool ValidateAuthentication(HttpListenerContext context)
        {
            string token = context.Request.Headers["X-WELROFEN-Authorization"]?.Trim();

            // Only whether a header was present is printed, never its value.
            CrestronConsole.PrintLine("Authorization header present: " + !string.IsNullOrWhiteSpace(token));

            if (string.IsNullOrWhiteSpace(token) || !TokenHandler.VerifyToken(token))
            {
                context.Response.StatusCode = 401;
                context.Response.Close();
                return false;
            }

            return true;
        }
        #endregion

        /// <summary>
        /// Console command handler; prints each loaded product and its instances' DriverId values,
        /// and ignores the command parameters. The products are copied into a list before printing.
        /// </summary>
        private static void Console(string cmdparameters)
        {
            CrestronConsole.PrintLine("|---- LCD Core ----|");
            foreach (var product in _products.Select(kvp => kvp.Value).ToList())
            {
                CrestronConsole.PrintLine("|---- Product Loaded {0}", product.ProductId);
                foreach (var instance in product.Instances.Values)
                {
                    CrestronConsole.PrintLine("|---- ---- Instance WELROFEN{0}", instance.DriverId);
                }
                CrestronConsole.PrintLine("|---- End Product ----|");
            }
            CrestronConsole.PrintLine("|---- LCD Core end ----|");
        }

        /// <summary>
        /// Initial load, in order: the web app check, the locations file, the devices file, then
        /// the driver map, which needs the devices just read. Watchers are created only for
        /// directories that exist, and an existing locations directory is what marks the platform
        /// as Crestron Home.
        /// </summary>
        public static void Init()
        {
            // VerifyWebapp is async void, so Init goes on once it first awaits and does not wait
            // for a download or upgrade to finish.
            VerifyWebapp();
            UpdateContext();
            UpdateDevices();
            GatherLcDevicesFromConfig();

            if (Directory.Exists(LcCoreMetadata.LocationsJsonDirectory))
            {
                Platform = "CrestronHome";
                if (filewatcher == null) filewatcher = new FileSystemWatcher(LcCoreMetadata.LocationsJsonDirectory);
                // Watches the whole directory but, through Filter, only the locations file;
                // creation, change and deletion all go to the same debounced handler.
                filewatcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.Attributes | NotifyFilters.Size | NotifyFilters.LastWrite | NotifyFilters.LastAccess | NotifyFilters.CreationTime | NotifyFilters.Security;
                filewatcher.Changed += WatcherOnChanged;
                filewatcher.Created += WatcherOnChanged;
                filewatcher.Deleted += WatcherOnChanged;
                filewatcher.Filter = LcCoreMetadata.LocationsJsonFilename;
                filewatcher.EnableRaisingEvents = true;
                filewatcher.Error += FilewatcherOnError;
            }

            // Same pattern for the devices file, with its own handler and policy.
            if (Directory.Exists(LcCoreMetadata.DevicesJsonDirectory))
            {
                if (devicesfilewatcher == null) devicesfilewatcher = new FileSystemWatcher(LcCoreMetadata.DevicesJsonDirectory);
                devicesfilewatcher.NotifyFilter = NotifyFilters.FileName | NotifyFilters.DirectoryName | NotifyFilters.Attributes | NotifyFilters.Size | NotifyFilters.LastWrite | NotifyFilters.LastAccess | NotifyFilters.CreationTime | NotifyFilters.Security;
                devicesfilewatcher.Changed += devicesWatcherOnChanged;
                devicesfilewatcher.Created += devicesWatcherOnChanged;
                devicesfilewatcher.Deleted += devicesWatcherOnChanged;
                devicesfilewatcher.Filter = LcCoreMetadata.DevicesJsonFilename;
                devicesfilewatcher.EnableRaisingEvents = true;
                devicesfilewatcher.Error += FilewatcherOnError;
            }
        }

        /// <summary>
        /// Errors are only printed; the watcher is not recreated here.
        /// </summary>
        private static void FilewatcherOnError(object sender, ErrorEventArgs e)
        {
            CrestronConsole.PrintLine($"Filewatcher error: {e.GetException()}");
        }

        /// <summary>
        /// Debounces bursts of events: the first event for a file name adds a cache entry that
        /// expires 500 ms later, and AddOrGetExisting leaves that entry alone for later events. If
        /// a save raises Changed three times within 100 ms, only one entry exists and one reload
        /// runs when it expires, no earlier than 500 ms after the first event.
        /// </summary>
        private static void WatcherOnChanged(object sender, FileSystemEventArgs e)
        {

            cacheItemPolicyForLoggingFile.AbsoluteExpiration = DateTimeOffset.Now.AddMilliseconds(500);
            memCache.AddOrGetExisting(e.Name, e, cacheItemPolicyForLoggingFile);
        }
        /// <summary>
        /// Same debounce for the devices file, using the device policy so expiry reaches
        /// RemovedCallbackDevice.
        /// </summary>
        private static void devicesWatcherOnChanged(object sender, FileSystemEventArgs e)
        {

            cacheItemPolicyForDeviceFile.AbsoluteExpiration = DateTimeOffset.Now.AddMilliseconds(500);
            memCache.AddOrGetExisting(e.Name, e, cacheItemPolicyForDeviceFile);
        }

        /// <summary>
        /// On expiry of a devices-file entry, rereads the devices, rebuilds the driver map and, on
        /// Crestron Home, refreshes the room and device details held by each instance; removals for
        /// other reasons are ignored.
        /// </summary>
        static void RemovedCallbackDevice(CacheEntryRemovedArguments arguments)
        {
            if (arguments.RemovedReason != CacheEntryRemovedReason.Expired)
                return;

            UpdateDevices();
            GatherLcDevicesFromConfig();
            if(Platform == "CrestronHome") UpdateCHInfo();
        }
        /// <summary>
        /// On expiry of a locations-file entry, rereads the locations only.
        /// </summary>
        static void RemovedCallbackLogging(CacheEntryRemovedArguments arguments)
        {
            if (arguments.RemovedReason != CacheEntryRemovedReason.Expired)
                return;

            UpdateContext();
        }

        /// <summary>
        /// Rebuilds LcDevicesFromConfig from SystemDevices: every value of an LC_DriverID user
        /// attribute becomes a key mapping to its device. When two devices carry the same value,
        /// TryAdd keeps the first one met, so if A and then B both hold "7", "7" maps to A. Any
        /// exception is printed and the previous map stays in use.
        /// </summary>
        public static void GatherLcDevicesFromConfig()
        {
            try
            {
                if (SystemDevices != null)
                {
                    var map = new ConcurrentDictionary<string, Device>();
                    // The result selector yields a device once per matching attribute, so a device
                    // with two such attributes is visited twice; TryAdd makes the repeat harmless.
                    var lcDevices = SystemDevices.SelectMany(device => device.UserAttributes.Where(attribute => attribute.AttributeId == "LC_DriverID"),
                        (device, attribute) => device);

                    foreach (var lcDevice in lcDevices)
                    {
                        foreach (string inst in lcDevice.UserAttributes
                            .Where(attribute => attribute.AttributeId == "LC_DriverID")
                            .Select(attribute => attribute.DefaultValue))
                        {
                            // The map is rebuilt from the file each time, so a moved, renamed or
                            // removed driver shows as the configuration now has it.
                            map.TryAdd(inst, lcDevice);
                        }
                    }
                    // Published by swapping the reference only after the new map is complete.
                    LcDevicesFromConfig = map;
                }
            }
            catch (Exception e)
            {
                CrestronConsole.PrintLine("Error {0}", e);
            }
        }

        /// <summary>
        /// For every instance whose DriverId appears in the driver map, copies the configured room
        /// id, device id, room name, device name, make and model onto it; instances with no match
        /// keep what they had. Version data is then fetched when missing or older than 10 days, one
        /// blocking call per instance.
        /// </summary>
        public static void UpdateCHInfo()
        {
           
            foreach (var product in _products)
            {
                foreach (var instance in product.Value.Instances)
                {
                    if (LcDevicesFromConfig.ContainsKey(instance.Value.DriverId))
                    {
                        instance.Value.CHRoomID = LcDevicesFromConfig[instance.Value.DriverId].RoomId;
                        instance.Value.CHdriverID = LcDevicesFromConfig[instance.Value.DriverId].Id;
                        instance.Value.CHRoomName = getRoomName(LcDevicesFromConfig[instance.Value.DriverId].RoomId);
                        instance.Value.CHInstanceName = LcDevicesFromConfig[instance.Value.DriverId].Name;
                        instance.Value.CHMake = LcDevicesFromConfig[instance.Value.DriverId].Make;
                        instance.Value.CHModel = LcDevicesFromConfig[instance.Value.DriverId].Model;
                    }
                    if (instance.Value.VersionInfo == null)
                    {
                        UpdateVersionData(instance.Value);
                    }
                    else
                    {
                        // last_updated is the round-trip "O" string written by UpdateVersionData,
                        // and ParseExact expects exactly that format. A stamp 11 days old triggers
                        // a refresh; one 9 days old is kept.
                        if (DateTime.ParseExact(instance.Value.VersionInfo.last_updated, "O", CultureInfo.InvariantCulture).AddDays(10) <
                            DateTime.Now)
                        {
                            UpdateVersionData(instance.Value);
                        }
                    }

                }
            }
        }

        /// <summary>
        /// Waits synchronously for the version fetch, then stamps the time only when a result came
        /// back, so an instance left without data is fetched again on the next pass.
        /// </summary>
        private static void UpdateVersionData(LCdriver instance)
        {
            UpdateDriverWebMetaData(instance).GetAwaiter().GetResult();
            if (instance.VersionInfo != null)
            {
                instance.VersionInfo.last_updated = DateTime.Now.ToString("O");
            }
        }

        /// <summary>
        /// Replaces VersionInfo with whatever LicenceTools returns for the product, null included.
        /// </summary>
        private static async Task UpdateDriverWebMetaData(LCdriver driver)
        {
            driver.VersionInfo = await LicenceTools.GetAllVersionInfo(driver.ProductId);
        }

        /// <summary>
        /// Linear search of the loaded rooms by RegistryId; returns "Unknown" when no locations are
        /// loaded or no room matches.
        /// </summary>
        private static string getRoomName(int roomId)
        {
            if (SystemLocations != null)
            {
                foreach (Room room in SystemLocations.Rooms)
                {
                    if (roomId == room.RegistryId) return room.Name;
                }
            }

            return "Unknown";
        }
        /// <summary>
        /// Rereads and parses the locations file if it exists; if it is missing, the previously
        /// loaded SystemLocations is kept, so deleting the file does not clear it.
        /// </summary>
        private static void UpdateContext()
        {
            if (File.Exists(Path.Combine(LcCoreMetadata.LocationsJsonDirectory, LcCoreMetadata.LocationsJsonFilename)))
            {
                var str = FileControl.readFile(Path.Combine(LcCoreMetadata.LocationsJsonDirectory,
                    LcCoreMetadata.LocationsJsonFilename));
                SystemLocations = Parsers.ParseLocations(str);
            }
        }
        /// <summary>
        /// Same rule for devices: the JSON is parsed into a dynamic object for
        /// Parsers.ParseDevices, and a missing file keeps the previous list.
        /// </summary>
        private static void UpdateDevices()
        {
            if (File.Exists(Path.Combine(LcCoreMetadata.DevicesJsonDirectory, LcCoreMetadata.DevicesJsonFilename)))
            {
                var str = FileControl.readFile(Path.Combine(LcCoreMetadata.DevicesJsonDirectory,
                    LcCoreMetadata.DevicesJsonFilename));
                var devicesJson = JsonConvert.DeserializeObject<dynamic>(str);
                SystemDevices = Parsers.ParseDevices(devicesJson);
            }
        }

        /// <summary>
        /// Does nothing when the folder is absent; there is no await, so the delete runs before the
        /// call returns.
        /// </summary>
        public static async void RemoveWebapp()
        {

            if (!Directory.Exists(WebAppPath)) return;
            CrestronConsole.PrintLine($"{nameof(LCCore)} Uninstalling Webapp...");

            DeleteWebapp();
        }

        /// <summary>
        /// With no folder, creates it and installs a fresh copy; otherwise asks IsUpgradeRequired
        /// and, on true, deletes and reinstalls.
        /// </summary>
        public static async void VerifyWebapp()
        {
            if (!Directory.Exists(WebAppPath))
            {
                CrestronConsole.PrintLine($"{nameof(LCCore)} Installing Webapp...");
                Directory.CreateDirectory(WebAppPath);
                await InstallWebapp(false);
            }
            else
            {
                bool IsUpgradeReq = await IsUpgradeRequired();
                if (IsUpgradeReq)
                {
                    CrestronConsole.PrintLine($"{nameof(LCCore)} Upgrading Webapp...\n");
                    // ReInstallWebapp is async void, so this method completes before the reinstall
                    // has finished.
                    ReInstallWebapp();
                }
                else
                {
                    CrestronConsole.PrintLine($"{nameof(LCCore)} Webapp Up to Date...\n");
                }
            }
        }

        /// <summary>
        /// Returns true when the version file is missing, or when the installed version compares
        /// lower than the latest one reported by LicenceTools. For example 1.2.0 against 1.3.0
        /// gives -1 and true, while equal versions give false. A null latest version compares lower
        /// than any Version, so it also gives false.
        /// </summary>
        private static async Task<bool> IsUpgradeRequired()
        {
            try
            {
                if (!File.Exists(Path.Combine(WebAppPath, WebappVersionFile))) return true;
                LoadedVersion = getLoadedVersion();
                LatestVersion = await LicenceTools.GetVersion(LcCoreMetadata.WebAppProductId);
                int compare = LoadedVersion.CompareTo(LatestVersion);
                if (compare < 0) return true;

                return false;
            }

            catch (Exception e)
            {
                // Frame 0 of the exception's own trace is the method where it was thrown, which is
                // the name printed.
                string methodName = new System.Diagnostics.StackTrace(e).GetFrame(0).GetMethod().Name;
                CrestronConsole.PrintLine($"Error in {methodName} : {e.Message}");
            }

            // Any failure, such as the server being unreachable or an unparsable version, leaves
            // the installed web app as it is.
            return false;

        }

        /// <summary>
        /// Reads the version file and parses it into a Version; any read or parse failure returns
        /// the fixed fallback version instead of throwing.
        /// </summary>
        private static Version getLoadedVersion()
        {
            try
            {
                var str = FileControl.readFile(Path.Combine(WebAppPath, WebappVersionFile));
                var tmp = Parsers.ParseVersion(str);
                // Strips surrounding double quotes, so a parsed value of "\"1.4.2\"" becomes
                // "1.4.2" before Version parses it.
                var version = tmp.Trim(new Char[] { '\"' });
                return new Version(version);
            }
            catch (Exception e)
            {
                CrestronConsole.PrintLine($"Error in get Loaded Version : {e.Message}");
            }
            return new Version(0, 0, 1, 1);
        }

        /// <summary>
        /// Deletes the current copy first so that files dropped from the new release do not linger,
        /// then installs with updated set so the new version gets logged.
        /// </summary>
        private static async void ReInstallWebapp()
        {
            DeleteWebapp();
            await InstallWebapp(true);
        }

        /// <summary>
        /// Deletes the folder's files, then each subfolder recursively, then the folder itself; an
        /// error partway is printed and can leave part of the app on disk.
        /// </summary>
        private static void DeleteWebapp()
        {
            try
            {
                if (Directory.Exists(WebAppPath))
                {
                    DirectoryInfo directoryInfo = new DirectoryInfo(WebAppPath);

                    foreach (FileInfo file in directoryInfo.GetFiles())
                    {
                        file.Delete();
                    }
                    foreach (DirectoryInfo subDirectory in directoryInfo.GetDirectories())
                    {
                        subDirectory.Delete(true);
                    }
                    Directory.Delete(WebAppPath);
                }
            }
            catch (Exception e)
            {
                string methodName = new StackTrace(e).GetFrame(0).GetMethod().Name;
                CrestronConsole.PrintLine($"Error in {methodName} : {e.Message}");
            }

        }


        /// <summary>
        /// Downloads the web app zip and extracts each entry under the install folder, keeping
        /// every path inside it. On a failed status nothing is extracted; when updated is set, the
        /// version is read again and a notice logged. Installing is cleared in finally, even after
        /// an exception.
        /// </summary>
        private static async Task InstallWebapp(bool updated)
        {
            // A concurrent call returns straight away and does not wait for the running install.
            if (Installing) { return; }
            Installing = true;
            try
            {
                if (!Directory.Exists(WebAppPath))
                {
                    Directory.CreateDirectory(WebAppPath);
                }

                using var client = new HttpClient();

                using var response = await client.GetAsync(LcCoreMetadata.WebappDownloadUrl);
                if (response.IsSuccessStatusCode)
                {
                    using var stream = await response.Content.ReadAsStreamAsync();
                    var ar = new ZipArchive(stream, ZipArchiveMode.Read);
                    var basePath = Path.GetFullPath(WebAppPath);
                    // The prefix ends in a separator so that a sibling folder sharing the name's
                    // start does not pass the check; an entry "../LCDX/a.js" resolves to
                    // /html/LCDX/a.js, which does not start with "/html/LCD/".
                    var basePrefix = basePath.EndsWith(Path.DirectorySeparatorChar.ToString()) ? basePath : basePath + Path.DirectorySeparatorChar;
                    foreach (var entry in ar.Entries)
                    {
                        var path = Path.GetFullPath(Path.Combine(WebAppPath, entry.FullName));
                        // Entries that resolve outside the install folder are skipped; the folder
                        // itself is allowed.
                        if (!path.StartsWith(basePrefix, StringComparison.Ordinal) && !string.Equals(path, basePath, StringComparison.Ordinal))
                        {
                            CrestronConsole.PrintLine($"{nameof(LCCore)} Skipping webapp archive entry outside install folder: {entry.FullName}");
                            continue;
                        }
                        // An entry with an empty Name is a directory entry, so only the folder is
                        // created.
                        if (string.IsNullOrEmpty(entry.Name))
                        {
                            Directory.CreateDirectory(Path.GetDirectoryName(path));
                        }
                        else
                        {
                            using var entryStream = entry.Open();
                            Directory.CreateDirectory(Path.GetDirectoryName(path));
                            // File.Create overwrites any file already at that path.
                            using var file = File.Create(path);
                            entryStream.CopyTo(file);
                        }
                    }
                }
                else
                {
                    if (updated)
                    {
                        LoadedVersion = getLoadedVersion();
                        ErrorLog.Notice("WELROFEN Web App Download Error");
                    }
                }
            }
            catch (Exception e)
            {
                string methodName = new StackTrace(e).GetFrame(0).GetMethod().Name;
                CrestronConsole.PrintLine($"Error in {methodName} : {e.Message}");
            }
            finally
            {
                Installing = false;
            }
            // Runs after failures too; getLoadedVersion then gives the fallback if no version file
            // was written.
            if (updated)
            {
                try
                {
                    LoadedVersion = getLoadedVersion();
                    ErrorLog.Notice("WELROFEN Web App Updated Version {0}", LoadedVersion);
                }
                catch (Exception e)
                {
                    CrestronConsole.PrintLine($"Error in New Webapp Version Metadata : {e.Message}");
                }
            }
        }

        /// <summary>
        /// Takes the product and instance ids from the registered entry, removes it from _drivers
        /// and from its product's instances, and drops the product once it has no instances left. A
        /// null or unknown id changes nothing.
        /// </summary>
        public static void Remove(string instanceID)
        {
            if (instanceID is not null && _drivers.ContainsKey(instanceID))
            {
                string productId = _drivers[instanceID].ProductId;
                string instance = _drivers[instanceID].InstanceID;

                _drivers.TryRemove(instanceID, out _);
                if (productId is not null && _products.ContainsKey(productId))
                {
                    if (instance is not null && _products[productId].Instances.ContainsKey(instance))
                        _products[productId]._instancebacker.TryRemove(instance, out _);
                    if (_products[productId]._instancebacker.Count == 0)
                    {
                        _products.TryRemove(productId, out _);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the licence key of an active instance of the product, or "-" when the product is
        /// unknown or has no active instance; with several active instances the last one enumerated
        /// wins.
        /// </summary>
        public static string GetExsistingLicence(string ProductID)
        {
            string key = "-";
            if (products.ContainsKey(ProductID))
            {
                foreach (var product in products[ProductID].Instances)
                {
                    if (product.Value.Active)
                    {
                        key = product.Value.Driver.BaseDriverSettings.LicenceKey;
                    }
                }
            }
            return key;
        }

        /// <summary>
        /// True as soon as one instance of the product is active.
        /// </summary>
        public static bool CheckifLicenceExsists(string ProductID)
        {
            if (products.ContainsKey(ProductID))
            {
                foreach (var product in products[ProductID].Instances)
                {
                    if (product.Value.Active)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Builds the LCdriver first, then ignores drivers with a blank instance id. The same
        /// object is stored in _drivers and in its product's instances, replacing any earlier entry
        /// with that instance id; a product seen for the first time is created here.
        /// </summary>
        public static void UpdateKey(IWelvoLio driver, ILCLicence licence)
        {
            LCdriver current = new LCdriver(driver, licence);

            if (String.IsNullOrWhiteSpace(driver.InstanceId)) return;
            if (_drivers.ContainsKey(driver.InstanceId))
            {
                _drivers[driver.InstanceId] = current;
            }
            else
            {
                _drivers.TryAdd(driver.InstanceId, current);
            }
            if (_products.ContainsKey(driver.ProductId))
            {
                if (_products[driver.ProductId].Instances.ContainsKey(driver.InstanceId))
                {
                    _products[driver.ProductId]._instancebacker[driver.InstanceId] = current;
                }
                else
                {
                    _products[driver.ProductId]._instancebacker.TryAdd(driver.InstanceId, current);
                }
            }
            else
            {
                try
                {
                    // GetOrAdd hands back the product that won a concurrent add, so this instance
                    // is added to it either way.
                    _products.GetOrAdd(driver.ProductId, new LCProducts(driver.ProductId))._instancebacker.TryAdd(driver.InstanceId, current);

                }
                catch (KeyNotFoundException)
                {
                    CrestronConsole.PrintLine("[KEYNOTFOUND]");
                }
                catch (Exception e)
                {
                    CrestronConsole.PrintLine("[KEYNOTFOUND]{0}", e);
                }
            }

        }

        /// <summary>
        /// Forwards activation to LicensingChanged subscribers with the product id and the driver's
        /// current licence key.
        /// </summary>
        public static void LicenceActivated(IWelvoLio driver, ILCLicence licence)
        {
            LicensingChanged?.Invoke(driver, new LicenceUpdateEventargs { LicenceAction = LicenceAction.Activated, ProductId = driver.ProductId, LicenceKey = driver.BaseDriverSettings.LicenceKey });
        }

        /// <summary>
        /// Same as LicenceActivated but with the Deactivated action.
        /// </summary>
        public static void LicenceDeActivated(IWelvoLio driver, ILCLicence licence)
        {
            LicensingChanged?.Invoke(driver, new LicenceUpdateEventargs { LicenceAction = LicenceAction.Deactivated, ProductId = driver.ProductId, LicenceKey = driver.BaseDriverSettings.LicenceKey });
        }

        /// <summary>
        /// Returns our legal text to be reported on dashboards.
        /// </summary>
        public static string GetLegalText()
        {
            // Paragraphs are separated by CRLF inside one string.
            string legaltext = "This software provided by Northwind Automation Ltd either by download from our website or by direct installation on your Crestron home system using the Crestron Home Setup App which downloads the software via the drivers.crestron.io Portal API. Is subject to a licence.\r\n" +
                "Licenses can be purchased from our website using the links earlier in this document. By Installing this software on your Crestron home System you are accepting the Software download terms and conditions as detailed on our website www.northwind-automation.example:\r\n" +
                "Please also see some of excerpts of our warranties and Limitations below\r\n" +
                "We warrant to you that your software programs will be supplied to you with reasonable care and skill.\r\n" +
                "We will not be liable to you in respect of any losses arising out of any event or events beyond our reasonable control.\r\n" +
                "We will not be liable to you in respect of any business losses, including (without limitation) loss of or damage to profits, income, revenue, use, production, anticipated savings, business, contracts, commercial opportunities or goodwill.\r\n" +
                "We will not be liable to you in respect of any loss or corruption of any data, database or software.\r\n" +
                "We will not be liable to you in respect of any special, indirect or consequential loss or damage.\r\n" +
                "We will endeavour, through best efforts, to maintain the software programs functionality as detailed in in the software datasheet and any bug fixes will be provided where the software falls short of reasonable acceptance tests.\r\n" +
                "Where software is providing control of 3rd party devices or reliant on 3rd party Operating systems no warranty is provided with respect to the reliability of the controlled device or changes to device protocol or indeed that of the consuming operating system.\r\n" +
                "The costs of uninstalling and reinstalling software and all commissioning, setup and testing resulting from a bug fix or free of charge upgrade are not included in the licence cost.\r\n" +
                "Software products may be offered as products which offer extended functionality for the same device or function in the future. These may be separate, Purchasable products.\r\n" +
                "Please also note for the avoidance of doubt that these excerpts from our software download agreement are superseded by the live full document. Documentation contained in download packages may be out of date and the live document is the relevant contractual document .";
            return legaltext;
        }

        /// <summary>
        /// Prints every product, then its instances numbered from 1, with instance id, active flag
        /// and licence key; numbering restarts for each product.
        /// </summary>
        public static void PrintDriverstoConsole()
        {
            CrestronConsole.PrintLine("\r\n\nSystem Drivers:\n\r");
            foreach (var product in _products.Values)
            {
                CrestronConsole.PrintLine($"Driver: {product.ProductId}");
                int index = 1;
                foreach (var instance in product.Instances.Values)
                {
                    CrestronConsole.PrintLine($"  {index}:Driver: {instance.InstanceID} {instance.Active} {instance.Driver.BaseDriverSettings.LicenceKey}");
                    index++;
                }
            }
        }
        /// <summary>
        /// Formats the LCD url
        /// </summary>
        public static string getWebAppUrl()
        {
            //Get Addapter ID
            var adapter = CrestronEthernetHelper.GetAdapterdIdForSpecifiedAdapterType(EthernetAdapterType.EthernetLANAdapter);

            string ipAddress = CrestronEthernetHelper.GetEthernetParameter(CrestronEthernetHelper.ETHERNET_PARAMETER_TO_GET.GET_CURRENT_IP_ADDRESS, adapter);
            string port = CrestronEthernetHelper.GetEthernetParameter(CrestronEthernetHelper.ETHERNET_PARAMETER_TO_GET.GET_SERVICE_PORT, adapter);
            string url = $"http://{ipAddress}{(port=="80"?"":":"+port)}/LCD/index.html";
            return url;
        }

        /// <summary>
        /// One product's instances as serialized for the API: ProductID, InstanceCount and an
        /// Instances list. The concurrent _instancebacker is the store LCCore changes, and
        /// Instances and _instances are copies made on each read.
        /// </summary>
        public class LCProducts
        {
            [JsonProperty("ProductID")]
            public string ProductId { get; set; }
            [JsonProperty("InstanceCount")]
            public int InstanceCount => Instances.Count;
            [JsonIgnore]
            public Dictionary<string, LCdriver> Instances => new Dictionary<string, LCdriver>(_instancebacker);
            [JsonProperty("Instances")]
            public List<LCdriver> _instances => Instances.Select(kvp => kvp.Value).ToList();
            [JsonIgnore]
            public readonly ConcurrentDictionary<string, LCdriver> _instancebacker;
            public LCProducts(string productId)
            {
                ProductId = productId;
                _instancebacker = new ConcurrentDictionary<string, LCdriver>();
            }
        }

        /// <summary>
        /// Registry entry for one driver instance: identity values are copied from the driver at
        /// construction, the read-only pass-through properties query the driver on every read, the
        /// CH fields are filled by UpdateCHInfo and VersionInfo by UpdateVersionData.
        /// </summary>
        public class LCdriver
        {
            public LCdriver(IWelvoLio driver, ILCLicence licence)
            {
                ProductId = driver.ProductId;
                InstanceID = driver.InstanceId;
                Licence = licence;
                Driver = driver;
                // Stored as text so it can be matched against LC_DriverID attribute values in
                // LcDevicesFromConfig.
                DriverId = driver.DriverIdExt.ToString();
                InterfaceList = driver.InterfaceList;
            }

            private async Task UpdateWebMetaData()
            {
                    VersionInfo = await LicenceTools.GetAllVersionInfo(ProductId);
            }

            public LicenceTools.VersionMessage VersionInfo { get; set; }
            public string InterfaceList { get; }
            public string DriverId { get; set; }
            [JsonIgnore]
            public IWelvoLio Driver { get; set; }

            //Driver Identity Data
            public string ProductId { get; set; }
            [JsonIgnore]
            public ILCLicence Licence { get; set; }
            public string InstanceID { get; set; }
            /// <summary>
            /// An instance counts as active only while its licence is set and not in demo mode.
            /// </summary>
            public bool Active => Licence.Iset && !Licence.DemoActive;


            [JsonProperty("DriverRootApi")]
            public string DriverRootAPI => Driver.DriverApiUri == null ? "" : Driver.DriverApiUri;
            public string LoadedVersion => Driver.DriverVersion;
            public bool IsPlatformChild => Driver.IsPlatformChild;
            public string DeviceType => Driver.DeviceType;
            public string DriverPath => Driver.DriverPath;

            /// <summary>
            /// Remain 0 or null until a configured device with the matching driver id is found.
            /// </summary>
            public int CHRoomID { get; set; }
            public int CHdriverID { get; set; }
            public string CHRoomName { get; set; }
            public string CHInstanceName { get; set; }
            public string CHMake { get; set; }
            public string CHModel { get; set; }
        }

    }
}
