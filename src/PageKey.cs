#nullable enable

/// <summary>
/// Names a page in a frame buffer's lookup.
/// </summary>
public sealed record PageKey(string Name);
