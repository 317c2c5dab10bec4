/*
 * Binds the flag-set GType getter and Register, which derives a flag-set GType from an existing
 * flags type.
 */
namespace Gst.Internal {
    using System;
    using System.Runtime.InteropServices;
    
    public class FlagSet {
        
        [DllImport("Gst", EntryPoint="gst_flagset_get_type")]
        public static extern System.UIntPtr GetGType();
        
        [DllImport("Gst", EntryPoint="gst_flagset_register")]
        [Version("1.6")]
        public static extern System.UIntPtr Register(GObject.Type flagsType);
    }
}
