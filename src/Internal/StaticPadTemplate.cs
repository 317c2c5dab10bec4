/*
 * Wraps native pointers to pad-template structures in safe handles whose field accessors copy the
 * whole structure into a managed StaticPadTemplateData, read or change one field, and for setters
 * write the whole structure back. Every accessor first refuses a closed or zero handle, so the
 * layout of StaticPadTemplateData must match the native structure exactly. Copies go through
 * GObject's boxed copy, keyed by this type's GType, and come back as owned or unowned handle
 * subclasses. Equality and hashing use only the native pointer, so separate handle objects over
 * the same memory compare equal.
 */
namespace Gst.Internal;

public abstract partial class StaticPadTemplateArrayHandle(bool ownsHandle) : global::System.Runtime.InteropServices.SafeHandle(global::System.IntPtr.Zero, ownsHandle)
{
    /// <summary>
    /// Zero is the only invalid pointer, matching the IntPtr.Zero passed to the base constructor,
    /// so a handle that was never given a pointer reports invalid and SafeHandle skips releasing
    /// it.
    /// </summary>
    public sealed override global::System.Boolean IsInvalid
    {
        get
        {
            return handle == global::System.IntPtr.Zero;
        }
    }
}

/// <summary>
/// Internal representation of the GstStaticPadTemplate type.
/// </summary>
/// <gir>
/// <type name="StaticPadTemplate" glib:type-name="GstStaticPadTemplate" glib:get-type="gst_static_pad_template_get_type" c:type="GstStaticPadTemplate">
/// <doc xml:space="preserve">Use the static versions of the structures when you initialize them
/// in a static context (i.e. when declaring them at the top level of a
/// .c file) and the non-static variants when registering them.
///
/// Padtemplates describe the possible media types a pad or an elementfactory can
/// handle. This allows for both inspection of handled types before loading the
/// element plugin as well as identifying pads on elements that are not yet
/// created (request or sometimes pads).</doc>
/// </type>
/// </gir>
public abstract partial class StaticPadTemplateHandle(bool ownsHandle) : global::System.Runtime.InteropServices.SafeHandle(global::System.IntPtr.Zero, ownsHandle), global::System.IEquatable<StaticPadTemplateHandle>
{
    /// <summary>
    /// This property is sealed, so no subclass can change the rule that only a zero pointer is
    /// invalid, and every accessor below depends on that rule together with IsClosed.
    /// </summary>
    public sealed override global::System.Boolean IsInvalid
    {
        get
        {
            return handle == global::System.IntPtr.Zero;
        }
    }

    /// <summary>
    /// Creates a new instance of StaticPadTemplate for a newly allocated handle returning an Owned version that
    /// will call g_boxed_free when disposed or garbage collected.
    /// </summary>
    /// <returns>A new StaticPadTemplateOwnedHandle instance.</returns>
    public StaticPadTemplateOwnedHandle OwnedCopy()
    {
        // GObject duplicates the boxed value for this type's GType. The new pointer goes to a
        // handle that, per the summary, frees it with g_boxed_free when it is disposed or
        // collected.
        return new StaticPadTemplateOwnedHandle(GObject.Internal.Functions.BoxedCopy(StaticPadTemplate.GetGType(), handle));
    }

    /// <summary>
    /// Creates a new instance of StaticPadTemplate for a newly allocated handle returning a version with no handle ownership.
    /// </summary>
    /// <returns>A new StaticPadTemplateUnownedHandle instance.</returns>
    public StaticPadTemplateUnownedHandle UnownedCopy()
    {
        // Makes the same boxed copy as OwnedCopy, but the returned handle does not own the new
        // pointer, so disposing it will not free the copy.
        return new StaticPadTemplateUnownedHandle(GObject.Internal.Functions.BoxedCopy(StaticPadTemplate.GetGType(), handle));
    }

    /// <summary>
    /// Gets the value of the <c>name_template</c> field.
    /// <para>
    /// name template
    /// </para>
    /// </summary>
    /// <returns>
    /// name template
    /// </returns>
    /// <exception cref="global::System.InvalidOperationException">
    /// <para>
    /// This instance is invalid because it has been closed or disposed.
    /// </para>
    /// </exception>
    public global::System.IntPtr GetNameTemplate()
    {
        // IsClosed covers a disposed handle and IsInvalid covers a zero pointer. In both cases the
        // call throws rather than reading memory that may be gone.
        if (IsClosed || IsInvalid)
            throw new global::System.InvalidOperationException("Handle is closed or invalid");
        // PtrToStructure copies the entire native structure just to return one field. The result
        // is a raw pointer that still refers to native memory and is not turned into a string
        // here.
        return global::System.Runtime.InteropServices.Marshal.PtrToStructure<StaticPadTemplateData>(handle).NameTemplate;
    }

    /// <summary>
    /// Sets the value of the <c>name_template</c> field.
    /// <para>
    /// name template
    /// </para>
    /// </summary>
    /// <param name="value">
    /// name template
    /// </param>
    /// <exception cref="global::System.InvalidOperationException">
    /// <para>
    /// This instance is invalid because it has been closed or disposed.
    /// </para>
    /// </exception>
    public void SetNameTemplate(global::System.IntPtr value)
    {
        if (IsClosed || IsInvalid)
            throw new global::System.InvalidOperationException("Handle is closed or invalid");
        // This starts a read-modify-write: the full structure is copied out so that every other
        // field is written back unchanged.
        var data = global::System.Runtime.InteropServices.Marshal.PtrToStructure<StaticPadTemplateData>(handle);
        data.NameTemplate = value;
        // Because fDeleteOld is false, the marshaller frees nothing the old field values pointed
        // to. The previous name pointer is simply overwritten.
        global::System.Runtime.InteropServices.Marshal.StructureToPtr(data, handle, false);
    }

    /// <summary>
    /// Gets the value of the <c>direction</c> field.
    /// <para>
    /// whether this is a src or sink pad
    /// </para>
    /// </summary>
    /// <returns>
    /// whether this is a src or sink pad
    /// </returns>
    /// <exception cref="global::System.InvalidOperationException">
    /// <para>
    /// This instance is invalid because it has been closed or disposed.
    /// </para>
    /// </exception>
    public global::Gst.PadDirection GetDirection()
    {
        if (IsClosed || IsInvalid)
            throw new global::System.InvalidOperationException("Handle is closed or invalid");
        return global::System.Runtime.InteropServices.Marshal.PtrToStructure<StaticPadTemplateData>(handle).Direction;
    }

    /// <summary>
    /// Sets the value of the <c>direction</c> field.
    /// <para>
    /// whether this is a src or sink pad
    /// </para>
    /// </summary>
    /// <param name="value">
    /// whether this is a src or sink pad
    /// </param>
    /// <exception cref="global::System.InvalidOperationException">
    /// <para>
    /// This instance is invalid because it has been closed or disposed.
    /// </para>
    /// </exception>
    public void SetDirection(global::Gst.PadDirection value)
    {
        if (IsClosed || IsInvalid)
            throw new global::System.InvalidOperationException("Handle is closed or invalid");
        var data = global::System.Runtime.InteropServices.Marshal.PtrToStructure<StaticPadTemplateData>(handle);
        // The enum is stored as its underlying value, so any integer cast to PadDirection is
        // written exactly as given.
        data.Direction = value;
        global::System.Runtime.InteropServices.Marshal.StructureToPtr(data, handle, false);
    }

    /// <summary>
    /// Gets the value of the <c>presence</c> field.
    /// <para>
    /// when this pad will become available
    /// </para>
    /// </summary>
    /// <returns>
    /// when this pad will become available
    /// </returns>
    /// <exception cref="global::System.InvalidOperationException">
    /// <para>
    /// This instance is invalid because it has been closed or disposed.
    /// </para>
    /// </exception>
    public global::Gst.PadPresence GetPresence()
    {
        if (IsClosed || IsInvalid)
            throw new global::System.InvalidOperationException("Handle is closed or invalid");
        return global::System.Runtime.InteropServices.Marshal.PtrToStructure<StaticPadTemplateData>(handle).Presence;
    }

    /// <summary>
    /// Sets the value of the <c>presence</c> field.
    /// <para>
    /// when this pad will become available
    /// </para>
    /// </summary>
    /// <param name="value">
    /// when this pad will become available
    /// </param>
    /// <exception cref="global::System.InvalidOperationException">
    /// <para>
    /// This instance is invalid because it has been closed or disposed.
    /// </para>
    /// </exception>
    public void SetPresence(global::Gst.PadPresence value)
    {
        if (IsClosed || IsInvalid)
            throw new global::System.InvalidOperationException("Handle is closed or invalid");
        var data = global::System.Runtime.InteropServices.Marshal.PtrToStructure<StaticPadTemplateData>(handle);
        // The same copy, change and write-back pattern as SetDirection applies, so a concurrent
        // write to another field between the read and the write-back would be overwritten.
        data.Presence = value;
        global::System.Runtime.InteropServices.Marshal.StructureToPtr(data, handle, false);
    }

    /// <summary>
    /// Gets the value of the <c>static_caps</c> field.
    /// <para>
    /// caps for this pad
    /// </para>
    /// </summary>
    /// <returns>
    /// caps for this pad
    /// </returns>
    /// <exception cref="global::System.InvalidOperationException">
    /// <para>
    /// This instance is invalid because it has been closed or disposed.
    /// </para>
    /// </exception>
    /// <gir>
    /// <property name="static_caps" writable="1" transfer-ownership="none">
    /// <type name="StaticCaps" c:type="GstStaticCaps"/>
    /// </property>
    /// </gir>
    public global::Gst.Internal.StaticCapsData GetStaticCaps()
    {
        if (IsClosed || IsInvalid)
            throw new global::System.InvalidOperationException("Handle is closed or invalid");
        // StaticCapsData is returned by value, so changing the result has no effect on native
        // memory until it is passed to SetStaticCaps.
        return global::System.Runtime.InteropServices.Marshal.PtrToStructure<StaticPadTemplateData>(handle).StaticCaps;
    }

    /// <summary>
    /// Sets the value of the <c>static_caps</c> field.
    /// <para>
    /// caps for this pad
    /// </para>
    /// </summary>
    /// <param name="value">
    /// caps for this pad
    /// </param>
    /// <exception cref="global::System.InvalidOperationException">
    /// <para>
    /// This instance is invalid because it has been closed or disposed.
    /// </para>
    /// </exception>
    public void SetStaticCaps(global::Gst.Internal.StaticCapsData value)
    {
        if (IsClosed || IsInvalid)
            throw new global::System.InvalidOperationException("Handle is closed or invalid");
        var data = global::System.Runtime.InteropServices.Marshal.PtrToStructure<StaticPadTemplateData>(handle);
        // The whole nested caps structure is replaced, not merged with the existing one.
        data.StaticCaps = value;
        global::System.Runtime.InteropServices.Marshal.StructureToPtr(data, handle, false);
    }

    /// <summary>
    /// Indicates whether this instance and a specified object are equal.
    /// </summary>
    /// <returns><c>true</c> if <c>other</c> and this instance are the same type and represent the same value; otherwise, <c>false</c>.</returns>
    /// <param name="other">Another object to compare to. </param>
    public global::System.Boolean Equals(StaticPadTemplateHandle other)
    {
        // A null argument is never equal, so Equals(null) returns false instead of throwing.
        if (other is null)
            return false;

        if (ReferenceEquals(this, other))
            return true;
        // Two distinct handle objects are equal exactly when they wrap the same native address. A
        // boxed copy counts as equal to its source only if the copy returned that same address.
        return handle.Equals(other.handle);
    }

    /// <summary>
    /// Indicates whether this instance and a specified object are equal.
    /// </summary>
    /// <returns><c>true</c> if <c>obj</c> and this instance are the same type and represent the same value; otherwise, <c>false</c>.</returns>
    /// <param name="obj">Another object to compare to.</param>
    public override global::System.Boolean Equals(global::System.Object? obj)
    {
        if (ReferenceEquals(this, obj))
            return true;
        // The type pattern accepts any subclass, so an owned handle and an unowned handle over one
        // pointer are equal.
        return obj is StaticPadTemplateHandle o && Equals(o);
    }

    public override global::System.Int32 GetHashCode()
    {
        // The hash uses the pointer alone, in line with Equals, so equal handles always produce
        // the same hash.
        return handle.GetHashCode();
    }
}

/// <summary>
/// Raw P/Invoke entry points for gst_static_pad_template_*.
/// </summary>
public partial class StaticPadTemplate {

	[global::System.Runtime.InteropServices.DllImport("Gst", EntryPoint = "gst_static_pad_template_get")]
	public static extern global::System.IntPtr Get(Gst.Internal.StaticPadTemplateHandle padTemplate);

	[global::System.Runtime.InteropServices.DllImport("Gst", EntryPoint = "gst_static_pad_template_get_caps")]
	public static extern Gst.Internal.CapsOwnedHandle GetCaps(Gst.Internal.StaticPadTemplateHandle templ);

	[global::System.Runtime.InteropServices.DllImport("Gst", EntryPoint = "gst_static_pad_template_get_type")]
	public static extern nuint GetGType();

}
