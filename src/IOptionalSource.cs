#nullable enable

/// <summary>
/// A source that may hold a query context; the caller implements it.
/// </summary>
public interface IOptionalSource
{
	ContextHandle Handle { get; }
}
