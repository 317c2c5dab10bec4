#nullable disable
// ReSharper disable InconsistentNaming

namespace Gst.Internal
{
    /// <summary>
    /// Holds no members of its own; the handle file brings it in through a static using.
    /// </summary>
    public class DeviceMonitorClass
    {
    }
}
