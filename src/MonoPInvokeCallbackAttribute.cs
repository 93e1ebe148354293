using System;

/// <summary>
/// Attribute for using IL2CPP scripting backend and adding support for reverse P/Invoke wrappers.
/// </summary>
public sealed class MonoPInvokeCallbackAttribute : Attribute
{
    /// <summary>
    /// The type argument is not stored, and nothing here reads it.
    /// </summary>
    public MonoPInvokeCallbackAttribute(Type type)
    {
    }
}
