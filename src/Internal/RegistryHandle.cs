/*
 * Wraps a registry pointer in the shared ObjectHandle base, adding nothing.
 */
using System;

namespace Gst.Internal {
	public class RegistryHandle : ObjectHandle {

		public RegistryHandle (nint handle) : base(handle) {}
	}
}
