using System;

namespace Gst;

/// <remarks>
/// Used to describe a debug message.
/// </remarks>
public sealed class DebugMessage
{
    public Gst.Internal.DebugMessageOwnedHandle Handle { get; }

    /// <summary>
    /// Only wraps an existing handle; there is no parameterless constructor, so messages come from
    /// native code.
    /// </summary>
    public DebugMessage(Gst.Internal.DebugMessageOwnedHandle handle) => Handle = handle;

    /// <summary>Returns the debugging message.</summary>
    /// <returns>The debugging message.</returns>
    public string Get()
    {
        var message = Handle;

        var __result = Gst.Internal.DebugMessage.Get(message);

        // The text is copied into a managed string at the time of the call.
        return __result.ConvertToString();
    }

    /// <summary>Returns an identifier for the debugging message. This can be used for explicit and stable message references in debug logs.</summary>
    /// <returns>The debugging message identifier.</returns>
    [Version("1.22")]
    public string GetId()
    {
        var message = Handle;

        // The identifier is returned as a managed string copy.
        var __result = Gst.Internal.DebugMessage.GetId(message);

        return __result.ConvertToString();
    }

    public bool Equals(DebugMessage? other)
    {
        if (other is null)
            return false;

        if (ReferenceEquals (this, other))
            return true;

        // Compared by handle, so two messages with the same text are still distinct.
        return Handle.Equals(other.Handle);
    }

    public override bool Equals(object obj) => ReferenceEquals(this, obj) || (obj is DebugMessage other && Equals(other));
    public override int GetHashCode() => Handle.GetHashCode();
}
