#nullable enable

/// <summary>
/// A codec marker with no state.
/// </summary>
public readonly struct MemberCodec
{
}
