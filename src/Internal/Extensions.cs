/*
 * Converts arrays of native pointers into arrays of marshalled structures.
 */
namespace Gst.Internal {
    internal static class Extensions {

        public static T[] MarshalToStructure<T>(this System.IntPtr[] array) {
            T[] managedArray = new T[array.Length];
            
            // Loop through the IntPtr array and marshal each structure
            for (int i = 0; i < array.Length; i++)
            {
                // Each element is marshalled separately, and one null result aborts the whole
                // conversion.
                managedArray[i] = System.Runtime.InteropServices.Marshal.PtrToStructure<T>(array[i]) ?? throw new System.Exception("Cant marshal IntPtr[] because one element is not marshallable");
            }
            
            return managedArray;
        }
    }
}
