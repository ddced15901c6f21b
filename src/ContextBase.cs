#nullable enable

/// <summary>
/// Base of query contexts.
/// </summary>
public abstract class ContextBase
{
}
