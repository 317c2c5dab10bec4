/*
 * Binds only the native getter for the fraction-range GType.
 */
namespace Gst.Internal {
    using System;
    using System.Runtime.InteropServices;

    public class FractionRange {
        
        [DllImport("Gst", EntryPoint="gst_fraction_range_get_type")]
        public static extern System.UIntPtr GetGType();
    }
}
