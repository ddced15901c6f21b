#nullable enable

/// <summary>
/// A node held in a frame buffer's page lookup.
/// </summary>
public sealed class PageNode<T>
{
}
