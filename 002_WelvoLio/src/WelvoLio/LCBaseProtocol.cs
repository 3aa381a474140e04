/*
 * Keeps the driver's common settings. Each user attribute the host pushes through one of the three
 * SetUserAttribute overloads is copied into a matching public field when its id is one of the
 * known keys. It is then re-raised to UserAttributeValueChanged subscribers, with event args of
 * the value's type. The string and bool overloads both store and notify, while the ushort overload
 * only notifies. LCBaseTransport is an empty subclass of the base transport.
 */
using System;
using Crestron.RAD.Common.BasicDriver;
using Crestron.RAD.Common.Transports;

namespace WelvoLio
{
    /// <summary>
    /// The driver's default protocol: stores the common user attributes pushed to it.
    /// </summary>
    public class LCBaseProtocol : ABaseDriverProtocol
    {
        public event EventHandler<UserAttributeValueEventArgs> UserAttributeValueChanged;

        public string CurrentHardware;
        public string Username;
        public string Password;
        public string Ipaddress;
        public string LicenceKey;
        public bool _enablefeedback;

        public LCBaseProtocol(ISerialTransport transport, byte id)
            : base(transport, id)
        {
        }

        public override void SetUserAttribute(string attributeId, string attributeValue)
        {
            // An id that matches no case falls through without storing anything but still reaches
            // the event below, so subscribers see every string attribute, known or not.
            switch (attributeId)
            {
                case "LC_Common_Key_Username": Username = attributeValue; break;
                case "LC_Common_Key_Password": Password = attributeValue; break;
                case "LC_Common_Key_HardwareId": CurrentHardware = attributeValue; break;
                case "LC_Common_Key_IpAddress": Ipaddress = attributeValue; break;
                case "LC_Common_Key_LicenceKey": LicenceKey = attributeValue; break;
            }
            UserAttributeValueChanged?.Invoke(this, new UserAttributeStringValueListEventArgs(attributeId, attributeValue));
        }

        public override void SetUserAttribute(string attributeId, bool attributeValue)
        {
            if (attributeId == "LC_Common_Key_EnableFeedback") _enablefeedback = attributeValue;
            UserAttributeValueChanged?.Invoke(this, new UserAttributeBoolValueEventArgs(attributeId, attributeValue));
        }

        /// <summary>
        /// No ushort attribute is kept in a field; its value reaches only the event's subscribers.
        /// </summary>
        public override void SetUserAttribute(string attributeId, ushort attributeValue)
        {
            UserAttributeValueChanged?.Invoke(this, new UserAttributeUshortValueEventArgs(attributeId, attributeValue));
        }
    }

    /// <summary>
    /// A transport that sends nothing: the driver talks to its hardware through its own library.
    /// </summary>
    public class LCBaseTransport : ATransportDriver
    {
    }
}
