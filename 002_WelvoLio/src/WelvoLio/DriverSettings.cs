



/*
 * Driver-level settings for IDriverSettings: home tile flag, hash, licence key and unique ID.
 */
namespace WelvoLio
{
    public class DriverSettings : IDriverSettings
    {
        public bool HomeTileEnable { get; set; }
        public string Hash { get; set; }
        public string LicenceKey { get; set; }
        public string UniqueID { get; set; }
    }
}
