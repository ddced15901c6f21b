#nullable enable

/// <summary>
/// A handle key; each instance is its own identity.
/// </summary>
public sealed class HandleKey
{
}
