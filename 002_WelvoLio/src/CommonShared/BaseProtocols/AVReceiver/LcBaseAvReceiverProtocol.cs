/*
 * Base AV receiver protocol that stores the common LC user attributes: username, password,
 * hardware id, IP address, licence key and the feedback flag. Each SetUserAttribute overload
 * stores its value where the id is known and then raises UserAttributeValueChanged with the id and
 * value. Ushort attributes are only forwarded, never stored.
 */
namespace CommonShared.BaseProtocols.AVReceiver;

using System;
using Crestron.RAD.DeviceTypes.RADAVReceiver;
using Crestron.RAD.Common.Transports;
using WelvoLio;
using Crestron.RAD.Common.BasicDriver;

public class LcBaseAvReceiverProtocol : AAVReceiverProtocol
{
    #region Variables
    /// <summary>
    /// Set only by the bool attribute "LC_Common_Key_EnableFeedback"; it keeps its default of false
    /// until then.
    /// </summary>
    public bool _enablefeedback;

	public LcBaseAvReceiverProtocol(ISerialTransport transport, byte id):base(transport, id)
	{
		
	}
	
	public string CurrentHardware;
	public string Ipaddress;
	public string LicenceKey;
	public string Password;
	public string Username;


	#endregion

	#region Functions

	public event EventHandler<UserAttributeValueEventArgs> UserAttributeValueChanged;

	/// <summary>
	/// An unknown id matches no case, so nothing is stored, but the event is still raised below.
	/// </summary>
	public override void SetUserAttribute(string attributeId, string attributeValue)
	{
		switch (attributeId)
		{
			case "LC_Common_Key_Username": Username = attributeValue; break;
			case "LC_Common_Key_Password": Password = attributeValue; break;
			case "LC_Common_Key_HardwareId": CurrentHardware = attributeValue; break;
			case "LC_Common_Key_IpAddress": Ipaddress = attributeValue; break;
			case "LC_Common_Key_LicenceKey": LicenceKey = attributeValue; break;
		}
		// The event is raised after the field is stored, so a subscriber that reads the fields
		// sees the new value.
		OnUserAttributeChanged(attributeId, attributeValue);
	}


	public override void SetUserAttribute(string attributeId, bool attributeValue)
	{
		if (attributeId == "LC_Common_Key_EnableFeedback") _enablefeedback = attributeValue;
		OnUserAttributeChanged(attributeId, attributeValue);
	}

	void OnUserAttributeChanged(string attributeId, string attributevalue)
	{
		// Copying the delegate to a local first means an unsubscribe between the null check and
		// Invoke cannot cause a null call.
		var handler = UserAttributeValueChanged;
		handler?.Invoke(this, new UserAttributeStringValueListEventArgs(attributeId, attributevalue));
	}

	void OnUserAttributeChanged(string attributeId, bool attributevalue)
	{
		var handler = UserAttributeValueChanged;
		handler?.Invoke(this, new UserAttributeBoolValueEventArgs(attributeId, attributevalue));
	}

	/// <summary>
	/// No field holds ushort attributes; subscribers to the event are their only consumer.
	/// </summary>
	public override void SetUserAttribute(string attributeId, ushort attributeValue)
	{
		var handler = UserAttributeValueChanged;
		handler?.Invoke(this, new UserAttributeUshortValueEventArgs(attributeId, attributeValue));
	}

	#endregion

	protected override void ConnectionChangedEvent(bool connection)
	{
	}

	protected override void ChooseDeconstructMethod(ValidatedRxData validatedData)
	{
	}
}
