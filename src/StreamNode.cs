#nullable enable

/// <summary>
/// A node held in a frame buffer's stream lookup.
/// </summary>
public sealed class StreamNode
{
}
