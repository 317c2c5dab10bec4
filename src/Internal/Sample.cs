/*
 * Declares the native entry points for samples built from a buffer, caps, a segment and an info
 * structure. The creation, copy and ref calls return owned handles, whose disposal passes the
 * pointer to the boxed free function. The getters return unowned handles, which never free what
 * they wrap.
 */
using System;
using System.Runtime.InteropServices;

namespace Gst.Internal {

    public class Sample {

	/// <summary>
	/// Any subclass of the abstract buffer, caps and segment handle types can be passed here, owned
	/// or unowned.
	/// </summary>
	[DllImport ("Gst", EntryPoint = "gst_sample_new")]
	public static extern SampleOwnedHandle New (BufferHandle buffer, CapsHandle caps, SegmentHandle segment, StructureUnownedHandle info);

	[DllImport ("Gst", EntryPoint = "gst_sample_get_type")]
	public static extern nuint GetGType ();

	[DllImport ("Gst", EntryPoint = "gst_sample_copy")]
	[Version ("1.2")]
	public static extern SampleOwnedHandle Copy (SampleHandle sample);

	[DllImport ("Gst", EntryPoint = "gst_sample_get_buffer")]
	public static extern BufferUnownedHandle GetBuffer (SampleHandle sample);

	[DllImport ("Gst", EntryPoint = "gst_sample_get_buffer_list")]
	[Version ("1.6")]
	public static extern BufferListUnownedHandle GetBufferList (SampleHandle sample);

	[DllImport ("Gst", EntryPoint = "gst_sample_get_caps")]
	public static extern CapsUnownedHandle GetCaps (SampleHandle sample);

	[DllImport ("Gst", EntryPoint = "gst_sample_get_info")]
	public static extern StructureUnownedHandle GetInfo (SampleHandle sample);

	[DllImport ("Gst", EntryPoint = "gst_sample_get_segment")]
	public static extern SegmentUnownedHandle GetSegment (SampleHandle sample);

	/// <summary>
	/// Returns a SampleOwnedHandle, so each call yields a further wrapper that releases through
	/// BoxedFree when disposed.
	/// </summary>
	[DllImport ("Gst", EntryPoint = "gst_sample_ref")]
	public static extern SampleOwnedHandle Ref (SampleHandle sample);

	[DllImport ("Gst", EntryPoint = "gst_sample_set_buffer")]
	[Version ("1.16")]
	public static extern void SetBuffer (SampleHandle sample, BufferHandle buffer);

	[DllImport ("Gst", EntryPoint = "gst_sample_set_buffer_list")]
	[Version ("1.6")]
	public static extern void SetBufferList (SampleHandle sample, BufferListHandle bufferList);

	[DllImport ("Gst", EntryPoint = "gst_sample_set_caps")]
	[Version ("1.16")]
	public static extern void SetCaps (SampleHandle sample, CapsHandle caps);

	[DllImport ("Gst", EntryPoint = "gst_sample_set_info")]
	[Version ("1.16")]
	public static extern bool SetInfo (SampleHandle sample, StructureUnownedHandle info);

	[DllImport ("Gst", EntryPoint = "gst_sample_set_segment")]
	[Version ("1.16")]
	public static extern void SetSegment (SampleHandle sample, SegmentHandle segment);

	/// <summary>
	/// Takes an unowned handle, so the wrapper passed in frees nothing by itself when it is later
	/// disposed.
	/// </summary>
	[DllImport ("Gst", EntryPoint = "gst_sample_unref")]
	public static extern void Unref (SampleUnownedHandle sample);

    }
}
