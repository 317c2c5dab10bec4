#nullable disable
// ReSharper disable InconsistentNaming

namespace Gst.Internal
{
    /// <summary>
    /// Holds no members; its native layout is not exposed, so no size-based copying is possible.
    /// </summary>
    public class DeviceMonitorPrivate
    {
    }
}
