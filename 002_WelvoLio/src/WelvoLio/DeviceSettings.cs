/*
 * Settings record for one device: identity, network address, credentials and enabled/connected
 * flags, plus a display name derived from the connection state.
 */
using Newtonsoft.Json;

using Crestron.RAD.Common.BasicDriver;
using System.Collections.Concurrent;


using Crestron.SimplSharp.CrestronIO;				// For File
using Crestron.SimplSharp.Reflection;

namespace WelvoLio
{
	/// <summary>
	/// Class for Device Settings
	/// </summary>
	public class DeviceSettings
	{
		public DeviceSettings()
		{
			ID = 0;
			Name = "";
			ShortName = "";
			IPAddress = "";
			UserName = "";
			Password = "";
			DeviceEnabled = false;
			IsConnected = false;
		}

		public int ID { get; set; }
		public string Name { get; set; }
		public string ShortName { get; set; }
		public string IPAddress { get; set; }
		public string UserName { get; set; }
		public string Password { get; set; }
		public bool DeviceEnabled { get; set; }
		public bool IsConnected { get; set; }
		/// <summary>
		/// Appends " ( Connected )" only while IsConnected is true, so Name "Lounge" shows as
		/// "Lounge ( Connected )"; otherwise it shows just the name.
		/// </summary>
		public string DisplayName => Name + (IsConnected ? " ( Connected )" : "");
	}
}
