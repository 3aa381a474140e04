using Crestron.SimplSharp;

using Crestron.RAD.Common.BasicDriver;
using Crestron.RAD.Common.Device;
using Crestron.RAD.Common.DataStore;						// For DataStore

using Crestron.RAD.DeviceTypes.Generic;						// For GenericIpDevice
using Crestron.RAD.DeviceTypes.VideoConferencing;

using Crestron.RAD.DeviceTypes.ConfiguredCodec.General;
using Crestron.RAD.DeviceTypes.ConfiguredCodec.GUI;

namespace WelvoLio
{
    /// <summary>
    /// Persisted driver settings; LicenceKey is what GET_KEY prints.
    /// </summary>
    public class DriverSettings : IDriverSettings
    {
        public bool HomeTileEnable { get; set; }
        public string Hash { get; set; }
        public string LicenceKey { get; set; }
        public string UniqueID { get; set; }
    }
}
