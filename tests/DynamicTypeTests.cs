/*
 * Checks DynamicTypeFactory end to end. Load returns the GType named by a plugin's dynamic type
 * factory, or Invalid for an unknown name. DynamicTypeRegister adds a registry feature for a type,
 * and registering the same type twice reuses that feature.
 */
namespace Gst.Tests;

// Dynamic types.
public class DynamicTypeTests
{
    public DynamicTypeTests() => GstFixture.Init();

    [Fact]
    public void LoadGivesTheTypeOfAPluginsDynamicTypeFactory()
    {
        // gst-plugins-base's pbtypes plugin offers this one.
        var type = DynamicTypeFactory.Load("GstVideoMultiviewFlagsSet");
        Assert.Equal("GstVideoMultiviewFlagsSet", type.Name);
        Assert.Equal(type, GObject.Type.FromName("GstVideoMultiviewFlagsSet"));
        // An unknown name gives GObject.Type.Invalid rather than throwing.
        Assert.Equal(GObject.Type.Invalid, DynamicTypeFactory.Load("NoSuchDynamicType"));
    }

    [Fact]
    public void RegisteredTypeGetsAFactoryThatLoadsIt()
    {
        var plugin = Registry.Get().FindPlugin("coreelements")!;
        var type = SharedTaskPool.GetGType();
        // The type is registered under the coreelements plugin, so a registry feature named after
        // the type appears, and Load can then resolve it.
        Assert.True(Functions.DynamicTypeRegister(plugin, type));
        var feature = Registry.Get().LookupFeature("GstSharedTaskPool");
        Assert.IsType<DynamicTypeFactory>(feature);
        Assert.Equal(type, DynamicTypeFactory.Load("GstSharedTaskPool"));
        // Registering it again keeps the one factory.
        Assert.True(Functions.DynamicTypeRegister(plugin, type));
        Assert.Same(feature, Registry.Get().LookupFeature("GstSharedTaskPool"));
    }
}
