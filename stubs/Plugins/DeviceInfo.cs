// Stand-in for Plugin.DeviceInfo (the device, not served here): the device id comes from
// the RENLELOR_DEVICE_ID setting, else from this machine's name.
using System;

namespace Plugin.DeviceInfo
{
    public class CrossDeviceInfo
    {
        public static CrossDeviceInfo Current { get; } = new CrossDeviceInfo();

        public string Id => Environment.GetEnvironmentVariable("RENLELOR_DEVICE_ID") ?? Environment.MachineName;
    }
}
