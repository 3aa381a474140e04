/*
 * Holds the route templates, the folder and file names of the Crestron Home location and device
 * JSON files, and the web-app product id and download address. The download address is computed on
 * every read through LicenceTools.VendorUrl, so setting LC_VENDOR_SERVER sends the download to
 * another host while keeping the same path.
 */
namespace WelvoLio
{
    /// <summary>
    /// Routes, Crestron Home configuration files and web-app constants of LCCore.
    /// </summary>
    internal static class LcCoreMetadata
    {
        internal const string InstanceDriverDetailEndpoint = "instances/{data}";
        internal const string RoomsEndpoint = "rooms";
        internal const string RoomDetailEndpoint = "rooms/{data}";

        internal const string LocationsJsonDirectory = "/user/Data/CrestronHome";
        internal const string LocationsJsonFilename = "locations.json";
        internal const string DevicesJsonDirectory = "/user/Data/CrestronHome";
        internal const string DevicesJsonFilename = "devices.json";

        internal const string WebAppProductId = "LCDWEBAPP";
        /// <summary>
        /// An expression-bodied property rather than a const, because VendorUrl reads the
        /// environment each time it is called.
        /// </summary>
        internal static string WebappDownloadUrl => LicenceTools.VendorUrl("https://downloads.example/wp-content/uploads/woocommerce_uploads/LcdWebApp/LcdWebApp.zip");
    }
}
