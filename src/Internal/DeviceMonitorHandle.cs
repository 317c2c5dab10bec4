using System;

namespace Gst.Internal
{
    /// <summary>
    /// Internal representation of the <see cref="Gst.DeviceMonitor"/> object.
    /// </summary>
    public class DeviceMonitorHandle : ObjectHandle
    {
        public DeviceMonitorHandle(IntPtr handle) : base(handle)
        {
        }
    }
}
