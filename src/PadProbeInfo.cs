/*
 * GstPadProbeInfo laid out as the C struct, so the probe adapter reads it from the native pointer
 * in one step and hands the managed callback a copy. The private padding after the public fields
 * is kept so the size matches the C struct.
 */
using System.Runtime.InteropServices;

namespace Gst;

/// <summary>
/// Info passed in the <see cref="Gst.PadProbeCallback" />.
/// </summary>
[StructLayout(LayoutKind.Sequential)]
public readonly struct PadProbeInfo
{
	private readonly Gst.PadProbeType _type;
	private readonly CULong _id;
	private readonly IntPtr _data;
	private readonly ulong _offset;
	private readonly uint _size;
	private readonly IntPtr _reserved0;
	private readonly IntPtr _reserved1;
	private readonly IntPtr _reserved2;
	private readonly IntPtr _reserved3;

	/// <summary>
	/// the current probe type
	/// </summary>
	public Gst.PadProbeType Type => _type;

	/// <summary>
	/// the id of the probe
	/// </summary>
	public ulong Id => _id.Value;

	/// <summary>
	/// type specific data, check the <see cref="Type" /> to know the datatype (a GstBuffer,
	/// GstBufferList, GstEvent or GstQuery pointer). This field can be zero.
	/// </summary>
	public IntPtr Data => _data;

	/// <summary>
	/// offset of pull probe, this field is valid when <see cref="Type" /> contains
	/// <see cref="Gst.PadProbeType.Pull" />
	/// </summary>
	public ulong Offset => _offset;

	/// <summary>
	/// size of pull probe, this field is valid when <see cref="Type" /> contains
	/// <see cref="Gst.PadProbeType.Pull" />
	/// </summary>
	public uint Size => _size;
}
