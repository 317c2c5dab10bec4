/*
 * Tests control bindings on a volume element, with a linear interpolation source driving its
 * volume property over time. Controlled builds a fresh element, source and binding for each test
 * through direct imports of the controller library. Each test then attaches the binding and syncs
 * or queries at chosen nanosecond timestamps. The source holds values from 0 to 1 while the
 * property spans 0 to 10, so every expected volume is ten times the source value at that time.
 */
using System.Runtime.InteropServices;

namespace Gst.Tests;

// Controlled properties, with a binding and source made from Debian's libgstcontroller.
public class ControlTests
{
    public ControlTests() => GstFixture.Init();

    /// <summary>
    /// The controller library is a separate shared object from the core one, so it gets its own
    /// import name.
    /// </summary>
    private const string Controller = "libgstcontroller-1.0.so.0";
    [DllImport(Controller)] private static extern IntPtr gst_interpolation_control_source_new();
    [DllImport(Controller)] private static extern bool gst_timed_value_control_source_set(IntPtr self, ulong timestamp, double value);
    [DllImport(Controller)] private static extern IntPtr gst_direct_control_binding_new(IntPtr @object, string propertyName, IntPtr cs);

    /// <summary>
    /// Nanoseconds in one second. Timestamps below are fractions of it, e.g. Second / 4 is 250 ms.
    /// </summary>
    private const ulong Second = 1_000_000_000;

    // A "volume" element (0..10) whose volume follows a line from 0 at 0s to 10 at 1s.
    private static (Element Volume, ControlSource Source, ControlBinding Binding) Controlled()
    {
        var volume = Functions.ParseLaunch("volume");
        var source = ControlSource.NewFromPointer(gst_interpolation_control_source_new(), true);
        // The mode property is an enum, so the value is initialised from the enum's registered
        // type name before the integer is set into it.
        var mode = new GObject.Value(GObject.Type.FromName("GstInterpolationMode"));
        mode.Set(1); // linear
        source.SetProperty("mode", mode);
        // There are two control points, 0.0 at 0 s and 1.0 at 1 s. Linear mode fills in between,
        // giving for example 0.25 at 250 ms.
        Assert.True(gst_timed_value_control_source_set(source.Handle.DangerousGetHandle(), 0, 0.0));
        Assert.True(gst_timed_value_control_source_set(source.Handle.DangerousGetHandle(), Second, 1.0));
        // The direct binding maps the source's 0..1 onto the volume property's range, so a source
        // value of 0.5 becomes 5.0.
        var binding = ControlBinding.NewFromPointer(
            gst_direct_control_binding_new(volume.Handle.DangerousGetHandle(), "volume", source.Handle.DangerousGetHandle()), true);
        return (volume, source, binding);
    }

    private static double VolumeOf(Element volume)
    {
        // The value is typed as double first, so GetProperty has a matching value to fill.
        var value = new GObject.Value(GObject.Type.Double);
        volume.GetProperty("volume", value);
        return value.GetDouble();
    }

    [Fact]
    public void BindingDrivesTheVolumeProperty()
    {
        var (volume, _, binding) = Controlled();
        Assert.True(volume.AddControlBinding(binding));
        Assert.Same(binding, volume.GetControlBinding("volume"));
        // Syncing at 0.5 s writes 0.5 × 10 = 5.0 into the property. GetValue at 0.25 s works out
        // 2.5 without writing it.
        Assert.True(volume.SyncValues(Second / 2));
        Assert.Equal(5.0, VolumeOf(volume), 6);
        Assert.Equal(2.5, volume.GetValue("volume", Second / 4)!.GetDouble(), 6);
    }

    [Fact]
    public void ValueArraysAreFilledAtEachInterval()
    {
        var (volume, source, binding) = Controlled();
        volume.AddControlBinding(binding);
        var values = new[] { new GObject.Value(), new GObject.Value(), new GObject.Value() };
        // Three values starting at 0 with a 0.5 s step sample 0, 0.5 and 1 s, giving 0, 5 and 10.
        Assert.True(binding.GetGValueArray(0, Second / 2, values));
        Assert.Equal(new[] { 0.0, 5.0, 10.0 }, values.Select(v => v.GetDouble()));
        values = new[] { new GObject.Value(), new GObject.Value() };
        // Two values starting at 0.25 s, 0.5 s apart, sample 0.25 and 0.75 s, giving 2.5 and 7.5.
        Assert.True(volume.GetGValueArray("volume", Second / 4, Second / 2, values));
        Assert.Equal(new[] { 2.5, 7.5 }, values.Select(v => v.GetDouble()));
        Assert.Equal(7.5, binding.GetValue(Second * 3 / 4)!.GetDouble(), 6);

        // The source reports its own unscaled 0..1 curve: 0.25 at 0.25 s, and 0, 0.5 and 1.0 for
        // the three samples below.
        Assert.True(source.ControlSourceGetValue(Second / 4, out var cv));
        Assert.Equal(0.25, cv, 6);
        var raw = new double[3];
        Assert.True(source.ControlSourceGetValueArray(0, Second / 2, raw));
        Assert.Equal(new[] { 0.0, 0.5, 1.0 }, raw);
        // An empty source has no value to give.
        var empty = ControlSource.NewFromPointer(gst_interpolation_control_source_new(), true);
        Assert.False(empty.ControlSourceGetValue(0, out _));
    }

    [Fact]
    public void DisabledBindingsLeaveThePropertyAlone()
    {
        var (volume, _, binding) = Controlled();
        volume.AddControlBinding(binding);
        // Syncing at 0.5 s sets 5.0. Once the binding is disabled, a sync at 1 s leaves 5.0 in
        // place instead of writing 10.0.
        volume.SyncValues(Second / 2);
        binding.SetDisabled(true);
        Assert.True(binding.IsDisabled());
        // With its only binding disabled, the element reports no active bindings.
        Assert.False(volume.HasActiveControlBindings());
        volume.SyncValues(Second);
        Assert.Equal(5.0, VolumeOf(volume), 6);

        volume.SetControlBindingDisabled("volume", false);
        Assert.False(binding.IsDisabled());
        // Syncing through the binding at 0.1 s writes 0.1 × 10 = 1.0, with ClockTime.None passed
        // as the last-sync time.
        Assert.True(binding.SyncValues(volume, Second / 10, ClockTime.None));
        Assert.Equal(1.0, VolumeOf(volume), 6);

        // Disabling every binding on the element reaches this binding too, and enabling them again
        // makes the element active once more.
        volume.SetControlBindingsDisabled(true);
        Assert.True(binding.IsDisabled());
        volume.SetControlBindingsDisabled(false);
        Assert.True(volume.HasActiveControlBindings());
    }

    [Fact]
    public void RemovedBindingIsGoneAndRateSuggestsNextSync()
    {
        var (volume, _, binding) = Controlled();
        // Before it is added, no binding exists for volume. Mute never gets one, so its lookup and
        // GetValue both give null.
        Assert.Null(volume.GetControlBinding("volume"));
        volume.AddControlBinding(binding);
        Assert.Null(volume.GetControlBinding("mute"));
        Assert.Null(volume.GetValue("mute", 0));
        // Removing succeeds once and then returns false, because the binding is no longer
        // attached.
        Assert.True(volume.RemoveControlBinding(binding));
        Assert.Null(volume.GetControlBinding("volume"));
        Assert.False(volume.RemoveControlBinding(binding));

        // With a control rate of 20 ms, syncing at 0.5 s makes the suggested next sync 0.5 s + 20
        // ms = 520 ms.
        volume.SetControlRate(Second / 50);
        Assert.Equal(Second / 50, (ulong) volume.GetControlRate());
        volume.AddControlBinding(binding);
        volume.SyncValues(Second / 2);
        Assert.Equal(Second / 2 + Second / 50, (ulong) volume.SuggestNextSync());
    }
}
