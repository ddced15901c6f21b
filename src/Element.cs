#nullable enable

/// <summary>
/// The element a record belongs to.
/// </summary>
public sealed class Element
{
}
