/*
 * An internal contract, visible only inside this assembly, that pairs a settable Crestron
 * GatewayPairedDeviceInformation with read-only identity strings.
 */
using Crestron.RAD.DeviceTypes.Gateway;

namespace WelvoLio
{
	internal interface ILcPairedDevice
	{
		GatewayPairedDeviceInformation pairedDeviceInfo { get; set; }

		string Id { get; }
		string Name { get; }
		string Description { get; }
		string Manufacturer { get; }
		string Model { get; }
		string DeviceType { get; }
		string DeviceSubtype { get; }
	}
}
