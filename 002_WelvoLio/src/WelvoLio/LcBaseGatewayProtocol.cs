/*
 * Gateway protocol that stores the connection and licence user attributes pushed to it and
 * re-raises every attribute change as a UserAttributeValueChanged event. It also keeps its own
 * key-indexed map of paired device drivers alongside the base class's list. Drivers added through
 * AddStaticDevice are disposed and cleared when the protocol is disposed, before the base class is
 * disposed. Connect only reports a connected state through ConnectionChangedEvent.
 */
#region DLR - SIMPL# class directives
using Crestron.SimplSharp;										// For Basic SIMPL# Classes
using Crestron.RAD.Common.Transports;                                       // For ISerialTransport
using Crestron.RAD.Common.BasicDriver;
using Crestron.RAD.DeviceTypes.Gateway;
using System;
using System.Collections.Concurrent;
#endregion DLR - SIMPL# class directives

	namespace WelvoLio
{
    /// <summary>
    /// Protocol class for a gateway device.
    /// </summary>
    public class LcBaseGatewayProtocol : AGatewayProtocol
    {
        public event EventHandler<UserAttributeValueEventArgs> UserAttributeValueChanged;

        public string CurrentHardware;
        public string Username;
        public string Password;
        public string Ipaddress;
        public string LicenceKey;
        /// <summary>
        /// Keyed by the caller-supplied key from AddStaticDevice. Dispose walks this map to dispose
        /// the drivers.
        /// </summary>
        public readonly ConcurrentDictionary<string, ABasicDriver> _pairedDevices = new ConcurrentDictionary<string, ABasicDriver>();
        public bool _enablefeedback;

        /// <summary>
        /// Constructor of the protocol class. Called by the RAD Factory.
        /// </summary>
        /// <param name="transport">An interface to send data to the device.</param>
        /// <param name="id">The device's ID.</param>

        public LcBaseGatewayProtocol(ISerialTransport transport, byte id)
            : base(transport, id)
        {
            CrestronConsole.PrintLine("Protocol Construct");
        }

        /// <summary>
        /// A known attribute id fills its matching field. Every id, known or not, is then forwarded
        /// as a string-value event.
        /// </summary>
        public override void SetUserAttribute(string attributeId, string attributeValue)
        {
            switch (attributeId)
            {
                case "LC_Common_Key_Username":
                    Username = attributeValue;
                    break;
                case "LC_Common_Key_Password":
                    Password = attributeValue;
                    break;
                case "LC_Common_Key_HardwareId":
                    var fs = attributeValue;
                    CurrentHardware = fs;
                    break;
                case "LC_Common_Key_IpAddress":
                    Ipaddress = attributeValue;
                    break;
                case "LC_Common_Key_LicenceKey":
                    LicenceKey = attributeValue;
                    break;
            }
            OnUserAttributeChanged(attributeId, attributeValue);
        }

        /// <summary>
        /// Only LC_Common_Key_EnableFeedback is stored, but the event is raised for any id.
        /// </summary>
        public override void SetUserAttribute(string attributeId, bool attributeValue)
        {
            if (attributeId == "LC_Common_Key_EnableFeedback") _enablefeedback = attributeValue;

            OnUserAttributeChanged(attributeId, attributeValue);
        }

        private void OnUserAttributeChanged(string attributeId, string attributevalue)
        {
            // The null-conditional call skips raising the event when no handler is attached.
            UserAttributeValueChanged?.Invoke(this, new UserAttributeStringValueListEventArgs(attributeId, attributevalue)); 
        }

        private void OnUserAttributeChanged(string attributeId, bool attributevalue)
        {
            UserAttributeValueChanged?.Invoke(this, new UserAttributeBoolValueEventArgs(attributeId, attributevalue)); 
        }

        /// <summary>
        /// Ushort attributes are not stored, only forwarded to subscribers.
        /// </summary>
        public override void SetUserAttribute(string attributeId, ushort attributeValue)
        {
            UserAttributeValueChanged?.Invoke(this, new UserAttributeUshortValueEventArgs(attributeId, attributeValue));
        }

        /// <summary>
        /// Disposes the protocol object.
        /// </summary>
        override public void Dispose()
        {
            CrestronConsole.PrintLine("GatewayProtocol.Dispose: Disposing of {0} drivers.", _pairedDevices.Count);
            foreach (var pairedDevice in _pairedDevices.Values)
            {
                // Null entries are skipped. Clear then empties the map of disposed drivers, and
                // base.Dispose runs last.
                if (pairedDevice != null)
                {
                    pairedDevice.Dispose();
                }
            }
            _pairedDevices.Clear();
            base.Dispose();
        }

/// <summary>
/// Adds a paired device using the specified device information.
/// </summary>
/// <param name="deviceinfo">The device information.</param>
/// <param name="driver">The driver.</param>
/// <param name="key">The unique key.</param>
public void AddStaticDevice(GatewayPairedDeviceInformation deviceinfo, ABasicDriver driver, string key)
{
    base.AddPairedDevice(deviceinfo, driver);
    // The driver is already added to the base class at this point. If the key is present, TryAdd
    // returns false and the map keeps the earlier driver.
    _pairedDevices.TryAdd(key, driver);
}

        #region Connection Changed
        /// <summary>
        /// Connects the class to the device.
        /// </summary>
        public void Connect()
        {
            // Reports the connection as up through the base class's ConnectionChangedEvent.
            this.ConnectionChangedEvent(true);
        }

        #endregion Connection Changed

    }
}
