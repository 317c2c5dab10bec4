#nullable disable
// ReSharper disable InconsistentNaming

namespace Gst.Internal
{
    /// <summary>
    /// Holds no members; its native layout is not exposed.
    /// </summary>
    public class DevicePrivate
    {
    }
}
