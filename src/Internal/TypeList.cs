namespace Gst.Internal {

	using System;
	using TypeDictionary = GObject.Internal.TypeDictionary;

	/// <summary>
	/// The library's wrapper classes that the GObject layer must know, one registration a line,
	/// so that a native instance is wrapped as its most derived known class. A new wrapper class
	/// (one that is both a GObject.GTypeProvider and a GObject.InstanceFactory) gets a line here.
	/// </summary>
	internal static class TypeList {
		internal static readonly Action[] Registrations = {
			// Objects
			TypeDictionary.Add<Gst.Object>,
			TypeDictionary.Add<Gst.Element>,
			TypeDictionary.Add<Gst.Bin>,
			TypeDictionary.Add<Gst.Pad>,
			TypeDictionary.Add<Gst.GhostPad>,
			TypeDictionary.Add<Gst.ProxyPad>,
			TypeDictionary.Add<Gst.PadTemplate>,
			TypeDictionary.Add<Gst.Bus>,
			TypeDictionary.Add<Gst.Clock>,
			TypeDictionary.Add<Gst.SystemClock>,
			TypeDictionary.Add<Gst.Allocator>,
			TypeDictionary.Add<Gst.BufferPool>,
			TypeDictionary.Add<Gst.TaskPool>,
			TypeDictionary.Add<Gst.SharedTaskPool>,
			TypeDictionary.Add<Gst.Task>,
			TypeDictionary.Add<Gst.Plugin>,
			TypeDictionary.Add<Gst.PluginFeature>,
			TypeDictionary.Add<Gst.Registry>,
			TypeDictionary.Add<Gst.TypeFindFactory>,
			TypeDictionary.Add<Gst.DynamicTypeFactory>,
			TypeDictionary.Add<Gst.DeviceProviderFactory>,
			TypeDictionary.Add<Gst.Device>,
			TypeDictionary.Add<Gst.DeviceMonitor>,
			TypeDictionary.Add<Gst.DeviceProvider>,
			TypeDictionary.Add<Gst.Stream>,
			TypeDictionary.Add<Gst.ControlBinding>,
			TypeDictionary.Add<Gst.ControlSource>,
			TypeDictionary.Add<Gst.URIHandlerHelper>,

			// Records
			TypeDictionary.Add<Gst.MiniObject>,
			TypeDictionary.Add<Gst.Buffer>,
			TypeDictionary.Add<Gst.BufferList>,
			TypeDictionary.Add<Gst.Caps>,
			TypeDictionary.Add<Gst.CapsFeatures>,
			TypeDictionary.Add<Gst.Event>,
			TypeDictionary.Add<Gst.Message>,
			TypeDictionary.Add<Gst.Query>,
			TypeDictionary.Add<Gst.Memory>,
			TypeDictionary.Add<Gst.Context>,
			TypeDictionary.Add<Gst.Sample>,
			TypeDictionary.Add<Gst.TagList>,
			TypeDictionary.Add<Gst.Promise>,
			TypeDictionary.Add<Gst.Structure>,
			TypeDictionary.Add<Gst.Segment>,
			TypeDictionary.Add<Gst.DateTime>,
			TypeDictionary.Add<Gst.Uri>,
			TypeDictionary.Add<Gst.Iterator>,
			TypeDictionary.Add<Gst.IdStr>,
			TypeDictionary.Add<Gst.ParseContext>,
			TypeDictionary.Add<Gst.AllocationParams>,
			TypeDictionary.Add<Gst.StaticCaps>,
			TypeDictionary.Add<Gst.StaticPadTemplate>,
		};
	}
}
