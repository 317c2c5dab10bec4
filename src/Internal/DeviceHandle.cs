using System;

namespace Gst.Internal
{
    /// <summary>
    /// Internal representation of the <see cref="Gst.Device"/> object.
    /// </summary>
    public class DeviceHandle : ObjectHandle
    {
        public DeviceHandle(IntPtr handle) : base(handle)
        {
        }
    }
}
