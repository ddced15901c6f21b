#nullable enable

/// <summary>
/// The values a slot group is read from. T only tags it.
/// </summary>
public readonly struct Source<T>
{
	public readonly IValueSource Values;

	public Source(IValueSource values)
	{
		Values = values;
	}
}
