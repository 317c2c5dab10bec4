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
			TypeDictionary.Add<Gst.Pad>,
			TypeDictionary.Add<Gst.Registry>,
			TypeDictionary.Add<Gst.SystemClock>,
			TypeDictionary.Add<Gst.SharedTaskPool>,
			TypeDictionary.Add<Gst.Stream>,
			TypeDictionary.Add<Gst.ControlBinding>,
			TypeDictionary.Add<Gst.ControlSource>,
			TypeDictionary.Add<Gst.Device>,
			TypeDictionary.Add<Gst.DeviceMonitor>,
			TypeDictionary.Add<Gst.DeviceProvider>,
			TypeDictionary.Add<Gst.DeviceProviderFactory>,
			TypeDictionary.Add<Gst.DynamicTypeFactory>,
			TypeDictionary.Add<Gst.TypeFindFactory>,
			TypeDictionary.Add<Gst.URIHandlerHelper>,

			// Records
			TypeDictionary.Add<Gst.MiniObject>,
			TypeDictionary.Add<Gst.Structure>,
			TypeDictionary.Add<Gst.Query>,
			TypeDictionary.Add<Gst.Context>,
			TypeDictionary.Add<Gst.Sample>,
			TypeDictionary.Add<Gst.Segment>,
			TypeDictionary.Add<Gst.DateTime>,
			TypeDictionary.Add<Gst.Uri>,
			TypeDictionary.Add<Gst.StaticCaps>,
			TypeDictionary.Add<Gst.StaticPadTemplate>,
		};
	}
}
