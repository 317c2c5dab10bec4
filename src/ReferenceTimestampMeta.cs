/*
 * Wraps the reference timestamp meta record in a handle-holding class with handle-based equality,
 * and can fetch the meta's registered MetaInfo.
 */
namespace Gst;

public sealed class ReferenceTimestampMeta
{
	public Gst.Internal.ReferenceTimestampMetaOwnedHandle Handle { get; private set; }

	public ReferenceTimestampMeta(Gst.Internal.ReferenceTimestampMetaOwnedHandle handle) => Handle = handle;
	
	public ReferenceTimestampMeta() => Handle = Gst.Internal.ReferenceTimestampMetaOwnedHandle.Create();

	[Version("1.14")]
	public static Gst.MetaInfo GetInfo()
	{
		var outPtr = Gst.Internal.ReferenceTimestampMeta.GetInfo();
		// The pointer from native code is passed through Copy before it is wrapped in the
		// MetaInfo.
		return new Gst.MetaInfo(outPtr.Copy());
	}

	public bool Equals(ReferenceTimestampMeta? other)
	{
		if (other is null)
			return false;
		
		if (ReferenceEquals(this, other))
			return true;
		
		// Two wrappers are equal when their handles are equal, even if they are different objects.
		return Handle.Equals(other.Handle);
	}

	public override bool Equals(object? obj)
		=> ReferenceEquals(this, obj)
		   || obj is ReferenceTimestampMeta other && Equals(other);

	public override int GetHashCode()
		=> Handle.GetHashCode();
}
