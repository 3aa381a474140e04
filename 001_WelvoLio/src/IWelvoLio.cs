/*
 * Contracts for a driver: a context with an instance id, stored settings (home tile flag, hash,
 * licence key, unique id), and the driver interface, which exposes its identity, API location,
 * version, path and type and can add and remove custom user attributes.
 */
using Crestron.RAD.Common.Enums;
using Newtonsoft.Json;


namespace WelvoLio
{
    public interface IDriverContext
    {
        string InstanceId { get; set; }
    }

    public interface IDriverSettings
    {
        bool HomeTileEnable { get; set; }
        string Hash { get; set; }
        string LicenceKey { get; set; }

        string UniqueID { get; set; }
    }

    public interface IWelvoLio
    {
        /// <summary>
        /// JsonIgnore keeps the settings object out of the driver's Newtonsoft JSON, while the
        /// properties below are written as DriverID, DriverAPI and DriverAPIPath.
        /// </summary>
        [JsonIgnore]
        IDriverSettings BaseDriverSettings { get; set; }

        void saveDriverSettings(object driverddata);

        string InterfaceList { get; }

        [JsonProperty("DriverID")]
        int DriverIdExt { get; }

        [JsonProperty("DriverAPI")]
        string DriverApiUri { get; }

        [JsonProperty("DriverAPIPath")]
        string DriverApiPath { get; }

        int GetDriverId();

        void AddUserAttributeCustom(UserAttributeType type, string id, string label, string description, bool persistent, UserAttributeRequiredForConnectionType connectionType);

        /// <summary>
        /// Each overload extends the previous one's arguments: this one adds a data type and a
        /// default value, and the next adds a label for that default.
        /// </summary>
        void AddUserAttributeCustom(UserAttributeType type, string id, string label, string description, bool persistent, UserAttributeRequiredForConnectionType connectionType, UserAttributeDataType dataType, string defaultValue);

        void AddUserAttributeCustom(UserAttributeType type, string id, string label, string description, bool persistent, UserAttributeRequiredForConnectionType connectionType, UserAttributeDataType dataType, string defaultValue, string defaultValueLabel);

        void RemoveUserAttributeCustom(string id);

        bool IsPlatformChild { get; set; }
        string InstanceId { get; }
        string ProductId { get; set; }

        string DriverVersion { get; }

        string DriverPath { get; }

        string DeviceType { get; }
    }
}
