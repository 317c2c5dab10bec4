using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {
	/// <summary>
	/// Non-owning Poll handle; releasing it is a programming error.
	/// </summary>
	public class PollUnownedHandle : PollHandle {
		private static PollUnownedHandle? nullHandle;
		public static PollUnownedHandle NullHandle => nullHandle ??= new PollUnownedHandle ();

		internal PollUnownedHandle () : base (false)
		{
		}

		public PollUnownedHandle (IntPtr ptr) : base (false)
		{
			SetHandle (ptr);
		}

		protected override bool ReleaseHandle ()
		{
			throw new Exception ("UnownedHandle must not be freed");
		}
	}

	/// <summary>
	/// Owns a GstPoll and frees it with gst_poll_free.
	/// </summary>
	public class PollOwnedHandle : PollHandle {
		internal PollOwnedHandle () : base (true)
		{
		}

		public PollOwnedHandle (IntPtr ptr) : base (true)
		{
			SetHandle (ptr);
		}

		protected override bool ReleaseHandle ()
		{
			Gst.Internal.Poll.Free (handle);
			return true;
		}
	}

	/// <summary>
	/// Raw P/Invoke entry points for GstPoll.
	/// </summary>
	public class Poll {
		[DllImport ("Gst", EntryPoint = "gst_poll_free")]
		public static extern void Free (IntPtr set);
	}
}
