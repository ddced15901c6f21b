#nullable enable

/// <summary>
/// Names a chunk in a frame buffer's lookup.
/// </summary>
public sealed record ChunkKey(string Name);
