namespace Gst;

/// <summary>
/// GstElement is the abstract base class needed to construct an element that
/// can be used in a GStreamer pipeline.
/// </summary>
[GObject.Handle<Gst.Internal.ElementHandle>]
public class Element : Gst.Object, GObject.GTypeProvider, GObject.InstanceFactory
{
	protected internal Element(Gst.Internal.ElementHandle handle)
		: base(handle)
	{
	}

	[global::System.Obsolete("Regular C# constructors on native classes will be removed in a future version. Use NewWithProperties instead.")]
	public Element(params GObject.ConstructArgument[] constructArguments)
		: this(CreateLegacy(constructArguments))
	{
	}

	[global::System.Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
	protected Element(GObject.CreationData data): base(data)
	{
	}

	public static new Element NewWithProperties(GObject.ConstructArgument[] constructArguments) => CreateInstance(GObject.Internal.Object.NewWithProperties(GetGType(), constructArguments));

	public static new Element NewFromPointer(nint ptr, bool ownsHandle) => GObject.Internal.InstanceWrapper.WrapHandle<Element>(ptr, ownsHandle);

	/// <summary>
	/// The toggle ref is registered first, then the new reference is sunk and released. This leaves
	/// the toggle reference as the only one keeping the native object alive.
	/// </summary>
	private static new Element CreateInstance(nint ptr)
	{
		var instance = new Element(new Gst.Internal.ElementHandle(ptr));
		GObject.Internal.InstanceCache.AddToggleRef(instance);
		GObject.Internal.Object.RefSink(ptr);
		GObject.Internal.Object.Unref(ptr);
		return instance;
	}

	private static GObject.CreationData CreateLegacy(GObject.ConstructArgument[] arguments)
	{
		var handle = new Gst.Internal.ElementHandle(GObject.Internal.Object.NewWithProperties(GetGType(), arguments));

		return new GObject.CreationData
		{
			Handle = handle,
			Setup = obj =>
			{
				// Same ref sequence as CreateInstance, deferred until the managed object exists.
				GObject.Internal.InstanceCache.AddToggleRef(obj);
				var ptr = obj.Handle.DangerousGetHandle();
				GObject.Internal.Object.RefSink(ptr);
				GObject.Internal.Object.Unref(ptr);
			}
		};
	}

	public static new GObject.Type GetGType()
	{
		return new GObject.Type(Gst.Internal.Element.GetGType());
	}

	static object GObject.InstanceFactory.Create(IntPtr ptr, bool ownsHandle)
	{
		// No ref or unref here: the pointer's reference is taken over as it is.
		var instance = new Element(new Gst.Internal.ElementHandle(ptr));
		GObject.Internal.InstanceCache.AddToggleRef(instance);
		return instance;
	}
}
