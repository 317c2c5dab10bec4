namespace Gst;

using System;
#if NETSTANDARD2_0_OR_GREATER || NET8_0_OR_GREATER
using System.Diagnostics.CodeAnalysis;
#endif

#nullable enable

[GObject.Handle<Gst.Internal.DynamicTypeFactoryHandle>]
public partial class DynamicTypeFactory : Gst.PluginFeature, GObject.GTypeProvider, GObject.InstanceFactory
{
	protected internal DynamicTypeFactory(Gst.Internal.DynamicTypeFactoryHandle handle)
		: base(handle)
	{
	}

	[Obsolete("Regular C# constructors on native classes will be removed in a future version. Please see the linked documentation for more details. It contains scenarios and possible solutions to prepare for the upcoming changes.", DiagnosticId = "GirCore1007", UrlFormat = "https://gircore.github.io/docs/integration/diagnostic/1007.html")]
	public DynamicTypeFactory(params GObject.ConstructArgument[] constructArguments)
		: this(CreateLegacy(constructArguments))
	{
	}

	[Obsolete("This constructor is a workaround to keep legacy APIs alive. Do not use it.")]
	protected DynamicTypeFactory(GObject.CreationData data) : base(data)
	{}

	public static new DynamicTypeFactory NewWithProperties(GObject.ConstructArgument[] constructArguments)
	{
		var ptr = GObject.Internal.Object.NewWithProperties(
			gtype: GetGType(),
			constructArguments: constructArguments
		);
		return CreateInstance(ptr);
	}

	public static new DynamicTypeFactory NewFromPointer(nint ptr, bool ownsHandle)
	{
		return GObject.Internal.InstanceWrapper.WrapHandle<DynamicTypeFactory>(ptr, ownsHandle);
	}

	// Creates a new instance
	static DynamicTypeFactory CreateInstance(nint ptr)
	{
		var wrapper = new DynamicTypeFactory(new Gst.Internal.DynamicTypeFactoryHandle(ptr));

		GObject.Internal.InstanceCache.AddToggleRef(wrapper);
		GObject.Internal.Object.RefSink(ptr);
		GObject.Internal.Object.Unref(ptr);

		return wrapper;
	}


	//Backward compatibility layer
	static GObject.CreationData CreateLegacy(GObject.ConstructArgument[] arguments)
	{
		var handle = new Gst.Internal.DynamicTypeFactoryHandle(GObject.Internal.Object.NewWithProperties(gtype: GetGType(), constructArguments: arguments));
		return new GObject.CreationData()
		{
			Handle = handle,
			Setup = (@obj) =>
			{
				GObject.Internal.InstanceCache.AddToggleRef(@obj);
				var ptr = @obj.Handle.DangerousGetHandle();
				GObject.Internal.Object.RefSink(ptr);
				GObject.Internal.Object.Unref(ptr);
			}
		};
	}


	public static new GObject.Type GetGType() => Gst.Internal.DynamicTypeFactory.GetGType();


	// Instance factory
	static object GObject.InstanceFactory.Create(nint ptr, bool ownsHandle)
	{
		var wrapper = new DynamicTypeFactory(new Gst.Internal.DynamicTypeFactoryHandle(ptr));
		GObject.Internal.InstanceCache.AddToggleRef(wrapper);
		return wrapper;
	}

	/// <summary>
	/// Loads the type associated with the factory named `factoryname`.
	/// </summary>
	public static GObject.Type @Load(string factoryname)
	{
		using var factorynameOwnedHandle = GLib.Internal.NonNullableUtf8StringOwnedHandle.Create(factoryname);
		var __result = Gst.Internal.DynamicTypeFactory.Load(factorynameOwnedHandle);
		return (GObject.Type) __result;
	}
}
