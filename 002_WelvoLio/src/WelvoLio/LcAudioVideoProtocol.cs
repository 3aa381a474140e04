#region DLR - SIMPL# class directives
using System.Collections.Concurrent;										// For ConcurrentDictionary
using System.Linq;

using Crestron.RAD.Common.Transports;
using Crestron.RAD.DeviceTypes.AudioVideoSwitcher;

using Newtonsoft.Json;
using System;

#endregion DLR - SIMPL# class directives

namespace WelvoLio
{
	/// <summary>
	/// Class representing an AudioVideoSwitcher driver.
	/// </summary>
	public class LcAudioVideoProtocol : AAudioVideoSwitcherProtocol
	{
		/// <summary>
		/// Raised when an IUserAttributeControl value changes.
		/// </summary>
		public event EventHandler<UserAttributeValueEventArgs> UserAttributeValueChanged;

		public string CurrentHardware;
		public string Username;
		public string Password;
		public string Ipaddress;
		// "-" is the licence key attribute's "no key" value, also when the attribute is never pushed.
		public string LicenceKey = "-";
		public bool _enablefeedback;


		/// <summary>
		/// Constructor of the LcAudioVideoProtocol class. Called by the RAD Factory.
		/// </summary>
		/// <param name="transport">An interface to send data to the device.</param>
		/// <param name="id">The device's ID.</param>
		/// <remarks> Required when deriving from AAudioVideoSwitcherProtocol. </remarks>
		public LcAudioVideoProtocol(ISerialTransport transport, byte id)
			: base(transport, id)
		{

		}

		/// <summary>
		/// Same attribute handling as the gateway protocol; the change event is raised for every id
		/// after any matching field is stored.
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

		public override void SetUserAttribute(string attributeId, bool attributeValue)
		{
			if (attributeId == "LC_Common_Key_EnableFeedback") _enablefeedback = attributeValue;

			OnUserAttributeChanged(attributeId, attributeValue);
		}

		private void OnUserAttributeChanged(string attributeId, string attributevalue)
		{
			// The handler is copied to a local first so an unsubscribe between the check and the
			// call cannot cause a null call.
			EventHandler<UserAttributeValueEventArgs> handler = UserAttributeValueChanged;
			if (handler != null)
			{
				handler(this, new UserAttributeStringValueListEventArgs(attributeId, attributevalue));
			}
		}

		private void OnUserAttributeChanged(string attributeId, bool attributevalue)
		{
			EventHandler<UserAttributeValueEventArgs> handler = UserAttributeValueChanged;
			if (handler != null)
			{
				handler(this, new UserAttributeBoolValueEventArgs(attributeId, attributevalue));
			}
		}

		/// <summary>
		/// Ushort attributes are only forwarded and never stored.
		/// </summary>
		public override void SetUserAttribute(string attributeId, ushort attributeValue)
		{
			EventHandler<UserAttributeValueEventArgs> handler = UserAttributeValueChanged;
			if (handler != null)
			{
				handler(this, new UserAttributeUshortValueEventArgs(attributeId, attributeValue));
			}
		}
	}
}
