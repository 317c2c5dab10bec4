/*
 * Binds only the native getter for the fraction GType.
 */
namespace Gst.Internal {
    using System;
    using System.Runtime.InteropServices;

    public class Fraction {
        
        [DllImport("Gst", EntryPoint="gst_fraction_get_type")]
        public static extern System.UIntPtr GetGType();
    }
}
