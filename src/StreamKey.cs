#nullable enable

/// <summary>
/// Names a stream in a frame buffer's lookup.
/// </summary>
public sealed record StreamKey(string Name);
