#nullable enable

/// <summary>
/// Tags the context of a plan tree node.
/// </summary>
public sealed class Context2
{
}
