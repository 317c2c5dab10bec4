#nullable disable
// ReSharper disable InconsistentNaming

namespace Gst.Internal
{
    /// <summary>
    /// Holds no members of its own; the handle file brings it in through a static using, so native
    /// bindings for the device class would be added here.
    /// </summary>
    public class DeviceClass
    {
    }
}
