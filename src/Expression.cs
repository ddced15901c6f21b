#nullable enable

/// <summary>
/// A source and the value applied to it.
/// </summary>
public readonly struct Expression<TSource, TValue>
{
	public readonly TSource Source;

	public readonly TValue Value;

	public Expression(TSource source, TValue value)
	{
		Source = source;
		Value = value;
	}
}
