#nullable enable

/// <summary>
/// A node held in a frame buffer's chunk lookup.
/// </summary>
public sealed class ChunkNode<T>
{
}
