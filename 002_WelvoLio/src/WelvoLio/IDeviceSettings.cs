/*
 * Exposes a read-write DeviceSettings object for the implementing type.
 */
namespace WelvoLio
{
    public interface IDeviceSettings
    {
        DeviceSettings Device { get; set; }
    }
}
