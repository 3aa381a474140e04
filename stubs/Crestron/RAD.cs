// Stand-in for the Crestron RAD driver SDK (Crestron.RAD.*): the driver base classes that hold a
// driver's state as the controller does (id, user attributes, properties, settings), the protocol and
// transport bases, and the attributes and types that drivers declare. Not the vendor's code.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Linq;
using System.Threading;
using Crestron.RAD.Common.BasicDriver;
using Crestron.RAD.Common.Enums;
using Crestron.RAD.Common.Interfaces.ExtensionDevice;
using Crestron.RAD.Common.Transports;
using Newtonsoft.Json;

namespace Crestron.RAD.Common.Enums
{
    public enum UserAttributeType { DriverProperty, LinkType, LongString, TextBox, UriAttribute, Warning }
    public enum UserAttributeRequiredForConnectionType { Always, Optional }
    public enum UserAttributeDataType { String, Bool }
}

namespace Crestron.RAD.Common.ExtensionMethods
{
    public static class ExtensionMethods
    {
        public static bool IsNullOrWhiteSpace(this string value) => string.IsNullOrWhiteSpace(value);
    }
}

namespace Crestron.RAD.Common.Attributes.Programming
{
    public enum OperationType { Event, Get, Property, Publish, Read, Subscribe, Value }

    [AttributeUsage(AttributeTargets.All)]
    public class ProgrammableEventAttribute : Attribute
    {
        public ProgrammableEventAttribute(string name) { Name = name; }
        public string Name { get; }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class ProgrammableOperationAttribute : Attribute
    {
        /// <summary>
        /// The name is discarded here, while the SDK attribute records it.
        /// </summary>
        public ProgrammableOperationAttribute(string name) { }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class IsSupportedAttribute : Attribute
    {
        public IsSupportedAttribute(string className, string memberName) { }
        public IsSupportedAttribute(string className, string memberName, OperationType operationType) { }
    }

    [AttributeUsage(AttributeTargets.All)]
    public class DisplayAttribute : Attribute { public DisplayAttribute(string name) { } }

    [AttributeUsage(AttributeTargets.All)]
    public class MinAttribute : Attribute { public MinAttribute(int value) { } }

    [AttributeUsage(AttributeTargets.All)]
    public class MaxAttribute : Attribute { public MaxAttribute(int value) { } }
}

namespace Crestron.RAD.Common.Interfaces
{
    public interface ICloudConnected { }
    public interface ISerial { }
}

namespace Crestron.RAD.Common.Interfaces.ExtensionDevice
{
    public enum DevicePropertyType { Bool, Int, String }

    public enum OperationResultCode { Success, Error, CommandNotImplemented }

    public interface IOperationResult
    {
        OperationResultCode ResultCode { get; }
        string UserMessage { get; }
    }

    public class OperationResult : IOperationResult
    {
        public OperationResult(OperationResultCode code) : this(code, null) { }
        public OperationResult(OperationResultCode code, string message) { ResultCode = code; UserMessage = message; }
        public OperationResultCode ResultCode { get; }
        public string UserMessage { get; }
    }

    public class PropertyDefinition
    {
        /// <summary>
        /// Only Key is kept here; the name and type, and on the other constructor min, max and
        /// step, are dropped, while the SDK's definition carries them for the user interface.
        /// </summary>
        public PropertyDefinition(string key, string name, DevicePropertyType type) { Key = key; }
        public PropertyDefinition(string key, string name, DevicePropertyType type, int min, int max, int step) : this(key, name, type) { }
        public string Key { get; }
    }

    public interface IPropertyValue
    {
        object ObjectValue { get; }
    }

    public class ClassDefinition { }
    public class ObjectList { }
    public class ObjectValue { }
}

namespace Crestron.RAD.DeviceTypes.ExtensionDevice
{
    public class PropertyValue<T> : IPropertyValue
    {
        public T Value { get; set; }
        public object ObjectValue => Value;
    }

    /// <summary>
    /// Base of an extension driver. The controller calls the protected callbacks; the host stand-in and
    /// the tests reach them the same way (friend assemblies).
    /// </summary>
    public abstract class AExtensionDevice : ABasicDriver
    {
        private readonly Dictionary<string, IPropertyValue> properties = new Dictionary<string, IPropertyValue>();

        /// <summary>The property values as last published by Commit.</summary>
        internal Dictionary<string, object> CommittedValues { get; private set; } = new Dictionary<string, object>();

        internal event EventHandler UiDefinitionChanged;
        internal event EventHandler LanguageTranslationsChanged;

        protected PropertyValue<T> CreateProperty<T>(PropertyDefinition definition)
        {
            var value = new PropertyValue<T>();
            lock (properties) properties[definition.Key] = value;
            return value;
        }

        /// <summary>
        /// These three ignore their argument and give an empty object, where the SDK builds the
        /// described class, list or object.
        /// </summary>
        protected ClassDefinition CreateClassDefinition(string name) => new ClassDefinition();
        protected ObjectList CreateList(PropertyDefinition definition) => new ObjectList();
        protected ObjectValue CreateObject(ClassDefinition definition) => new ObjectValue();

        /// <summary>
        /// Here Commit only copies the current value of every created property into
        /// CommittedValues; the SDK sends the changed values out to the user interface.
        /// </summary>
        protected void Commit()
        {
            lock (properties) CommittedValues = properties.ToDictionary(p => p.Key, p => p.Value.ObjectValue);
        }

        protected void RaiseUiDefinitionChangedEvent() => UiDefinitionChanged?.Invoke(this, EventArgs.Empty);
        protected void RaiseLanguageTranslationsChangedEvent() => LanguageTranslationsChanged?.Invoke(this, EventArgs.Empty);

        protected internal virtual IOperationResult DoCommand(string command, string[] parameters) => new OperationResult(OperationResultCode.CommandNotImplemented);
        protected internal virtual IOperationResult SetDriverPropertyValue<T>(string propertyKey, T value) => new OperationResult(OperationResultCode.CommandNotImplemented);
        protected internal virtual IOperationResult SetDriverPropertyValue<T>(string objectId, string propertyKey, T value) => new OperationResult(OperationResultCode.CommandNotImplemented);
        protected internal virtual string GetUiDefinition(string uiFolderPath) => null;
        protected internal virtual ReadOnlyCollection<string> GetSupportedCultures(string translationsFolderPath) => new ReadOnlyCollection<string>(new List<string>());
        protected internal virtual Crestron.SimplSharp.ReadOnlyDictionary<string, string> GetLanguageTranslations(string translationsFolderPath, string culture) => null;
    }
}

namespace Crestron.RAD.Common.Transports
{
    public interface ISerialTransport { }

    /// <summary>
    /// Opens no connection here; the SDK's TCP transport connects to the device and carries its
    /// data.
    /// </summary>
    public class TcpTransport : ATransportDriver { }
}

namespace Crestron.RAD.Common.BasicDriver
{
    public class ValidatedRxData { }

    public abstract class ATransportDriver : ISerialTransport { }

    public abstract class ABaseDriverProtocol : IDisposable
    {
        /// <summary>
        /// The transport and id are dropped here, so no data flows between the protocol and a
        /// transport, unlike the SDK, whose protocol keeps both and sends and receives through the
        /// transport.
        /// </summary>
        protected ABaseDriverProtocol(ISerialTransport transport, byte id) { }

        public virtual void Initialize(object driverData) { DriverData = driverData; }
        internal object DriverData { get; private set; }
        public virtual void SetUserAttribute(string attributeId, string attributeValue) { }
        public virtual void SetUserAttribute(string attributeId, bool attributeValue) { }
        public virtual void SetUserAttribute(string attributeId, ushort attributeValue) { }
        protected virtual void ConnectionChangedEvent(bool connection) { }
        protected virtual void ChooseDeconstructMethod(ValidatedRxData validatedData) { }
        public virtual void Dispose() { }
    }

    /// <summary>A user attribute as the driver declared it; the controller's setup fills in its value.</summary>
    public class UserAttribute
    {
        public string Id { get; set; }
        public UserAttributeDataType DataType { get; set; }
        public string DefaultValue { get; set; }
        /// <summary>The value the controller pushes: the one it persisted for the attribute, else the default.</summary>
        public string Value { get; set; }
    }

    /// <summary>
    /// Base of every driver: a unique id given at construction, user attributes, and settings kept in
    /// one file per driver id under CRESTRON_DATA_DIR (default ./data), so they survive a restart.
    /// </summary>
    public abstract class ABasicDriver : IDisposable
    {
        private static int lastId;
        private static readonly JsonSerializerSettings SettingsFormat = new JsonSerializerSettings { TypeNameHandling = TypeNameHandling.All };
        private readonly List<UserAttribute> userAttributes = new List<UserAttribute>();
        private readonly HashSet<string> removedAttributes = new HashSet<string>();

        protected ABasicDriver()
        {
            DriverID = Interlocked.Increment(ref lastId);
        }

        public int DriverID { get; }
        public bool Connected { get; set; }
        public ATransportDriver ConnectionTransport { get; set; }
        public ABaseDriverProtocol DeviceProtocol { get; set; }
        public object DriverData { get; set; }
        public bool EnableLogging { get; set; }
        public string DriverVersion => GetType().Assembly.GetName().Version.ToString();
        public string DriverPath => Path.GetDirectoryName(GetType().Assembly.Location);

        internal IReadOnlyList<UserAttribute> UserAttributes { get { lock (userAttributes) return userAttributes.ToList(); } }

        /// <summary>
        /// No overload here keeps the label, description, attribute type or connection requirement,
        /// and the longer ones also drop the length limits or the default label; the SDK records
        /// them for the setup screen.
        /// </summary>
        protected void AddUserAttribute(UserAttributeType type, string attributeId, string label, string description, bool persistent, UserAttributeRequiredForConnectionType requiredForConnection)
            => AddUserAttribute(type, attributeId, label, description, persistent, requiredForConnection, UserAttributeDataType.String, null);

        /// <summary>
        /// Declares an attribute. A persistent attribute that the driver declares again with a new value
        /// (after removing it) keeps that value, and it is pushed on the next start, as the controller does.
        /// </summary>

        protected void AddUserAttribute(UserAttributeType type, string attributeId, string label, string description, bool persistent, UserAttributeRequiredForConnectionType requiredForConnection, UserAttributeDataType dataType, int minLength, int maxLength, string defaultValue)
            => AddUserAttribute(type, attributeId, label, description, persistent, requiredForConnection, dataType, defaultValue);

        protected void AddUserAttribute(UserAttributeType type, string attributeId, string label, string description, bool persistent, UserAttributeRequiredForConnectionType requiredForConnection, UserAttributeDataType dataType, string defaultValue, string defaultValueLabel)
            => AddUserAttribute(type, attributeId, label, description, persistent, requiredForConnection, dataType, defaultValue);

        protected void AddUserAttribute(UserAttributeType type, string attributeId, string label, string description, bool persistent, UserAttributeRequiredForConnectionType requiredForConnection, UserAttributeDataType dataType, string defaultValue)
        {
            lock (userAttributes)
            {
                var value = defaultValue;
                if (removedAttributes.Remove(attributeId) && persistent) SaveSetting("UserAttribute:" + attributeId, defaultValue);
                else value = GetSetting("UserAttribute:" + attributeId) as string ?? defaultValue;
                userAttributes.RemoveAll(a => a.Id == attributeId);
                userAttributes.Add(new UserAttribute { Id = attributeId, DataType = dataType, DefaultValue = defaultValue, Value = value });
            }
        }

        protected void RemoveUserAttribute(string attributeId)
        {
            lock (userAttributes)
            {
                userAttributes.RemoveAll(a => a.Id == attributeId);
                removedAttributes.Add(attributeId);
            }
        }

        private string SettingsFile => Path.Combine(Crestron.SimplSharp.CrestronEthernetHelper.Setting("CRESTRON_DATA_DIR", "data"), $"driver{DriverID}.settings.json");

        private Dictionary<string, object> ReadSettings()
        {
            var file = SettingsFile;
            return File.Exists(file)
                ? JsonConvert.DeserializeObject<Dictionary<string, object>>(File.ReadAllText(file), SettingsFormat)
                : new Dictionary<string, object>();
        }

        protected object GetSetting(string key)
        {
            lock (userAttributes)
            {
                object value;
                return ReadSettings().TryGetValue(key, out value) ? value : null;
            }
        }

        protected void SaveSetting(string key, object value)
        {
            lock (userAttributes)
            {
                var settings = ReadSettings();
                settings[key] = value;
                Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(SettingsFile)));
                File.WriteAllText(SettingsFile, JsonConvert.SerializeObject(settings, SettingsFormat));
            }
        }

        protected void Log(string message)
        {
            if (EnableLogging) Crestron.SimplSharp.CrestronConsole.PrintLine(message);
        }

        public virtual void Connect() { }
        public virtual void Dispose() { }
    }
}

namespace Crestron.RAD.DeviceTypes.Gateway
{
    public class GatewayPairedDeviceInformation { }

    public abstract class AGatewayProtocol : ABaseDriverProtocol
    {
        private readonly List<ABasicDriver> pairedDevices = new List<ABasicDriver>();
        protected AGatewayProtocol(ISerialTransport transport, byte id) : base(transport, id) { }
        internal IReadOnlyList<ABasicDriver> PairedDevices => pairedDevices;
        /// <summary>
        /// The pairing information is ignored and only the driver is listed, where the SDK uses
        /// that information to describe the paired device.
        /// </summary>
        protected void AddPairedDevice(GatewayPairedDeviceInformation info, ABasicDriver driver) => pairedDevices.Add(driver);
    }
}

namespace Crestron.RAD.DeviceTypes.RADAVReceiver
{
    public abstract class AAVReceiverProtocol : ABaseDriverProtocol
    {
        protected AAVReceiverProtocol(ISerialTransport transport, byte id) : base(transport, id) { }
    }

    public abstract class ABasicAVReceiver : ABasicDriver { }
}

namespace Crestron.RAD.DeviceTypes.AudioVideoSwitcher
{
    public abstract class AAudioVideoSwitcherProtocol : ABaseDriverProtocol
    {
        protected AAudioVideoSwitcherProtocol(ISerialTransport transport, byte id) : base(transport, id) { }
    }
}
