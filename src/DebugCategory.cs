using System;

namespace Gst;

/// <remarks>
/// Used to describe a debug category.
/// </remarks>
public sealed class DebugCategory
{
    public Gst.Internal.DebugCategoryOwnedHandle Handle { get; }

    public DebugCategory(Gst.Internal.DebugCategoryOwnedHandle handle) => Handle = handle;
    /// <summary>
    /// Creates a wrapper over a newly allocated native record instead of one registered by the
    /// framework.
    /// </summary>
    public DebugCategory() : this(Gst.Internal.DebugCategoryOwnedHandle.Create()) { }

    /// <summary>Frees the resources associated with a debug category as allocated by gst_debug_category_new.</summary>
    public void Free()
    {
        var category = Handle;

        // After Free the handle stays in place but the native category is released; other members
        // should not be called afterwards.
        Gst.Internal.DebugCategory.Free(category);
    }

    /// <summary>Returns the color of a debug category used when printing output in this category.</summary>
    /// <returns>The color of the debug category.</returns>
    public uint GetColor()
    {
        var category = Handle;

        var __result = Gst.Internal.DebugCategory.GetColor(category);

        return __result;
    }

    /// <summary>Returns the description of a debug category.</summary>
    /// <returns>The description of this debug category.</returns>
    public string GetDescription()
    {
        var category = Handle;

        var __result = Gst.Internal.DebugCategory.GetDescription(category);

        // The description is copied into a managed string, so it stays usable after the category
        // is freed.
        return __result.ConvertToString();
    }

    /// <summary>Returns the name of a debug category.</summary>
    /// <returns>The name of the debug category.</returns>
    public string GetName()
    {
        var category = Handle;

        var __result = Gst.Internal.DebugCategory.GetName(category);

        return __result.ConvertToString();
    }

    /// <summary>Returns the currently configured threshold of the given category.</summary>
    /// <returns>the DebugLevel that is or was active</returns>
    public Gst.DebugLevel GetThreshold()
    {
        var category = Handle;

        var __result = Gst.Internal.DebugCategory.GetThreshold(category);

        return __result;
    }

    /// <summary>Resets a debug category's threshold.</summary>
    public void ResetThreshold()
    {
        var category = Handle;

        // Resetting brings the threshold back to whatever the global debug configuration applies,
        // not necessarily a fixed level.
        Gst.Internal.DebugCategory.ResetThreshold(category);
    }

    /// <summary>Sets the threshold of the category to the given level. The &quot;*&quot; wildcard is valid for <paramref name="name"/> and will set the threshold of all categories. Moreover, if <paramref name="name"/> isn't found and contains a &quot;:&quot;, the part before the first &quot;:&quot; will be considered a category name and its threshold will be set to <paramref name="level"/> if found. If <paramref name="name"/> isn't found and contains a &quot;*&quot;, categories will be compared to <paramref name="name"/> up until the &quot;*&quot; and their thresholds also set to <paramref name="level"/>. This can be used to for example set thresholds for all plugin debug categories at once.</summary>
    /// <param name="level">The threshold to set</param>
    public void SetThreshold(Gst.DebugLevel level)
    {
        var category = Handle;

        // This overload changes only this category; the wildcard and name matching in the summary
        // does not apply, since no name is passed.
        Gst.Internal.DebugCategory.SetThreshold(category, level);
    }

    public bool Equals(DebugCategory? other)
    {
        if (other is null)
            return false;

        if (ReferenceEquals (this, other))
            return true;

        // Categories are compared by handle, not by name.
        return Handle.Equals(other.Handle);
    }

    public override bool Equals(object obj) => ReferenceEquals(this, obj) || (obj is DebugCategory other && Equals(other));
    public override int GetHashCode() => Handle.GetHashCode();
}
