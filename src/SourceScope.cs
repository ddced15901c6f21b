#nullable enable

/// <summary>
/// The values a slot group is read from. T only tags it.
/// </summary>
public readonly struct SourceScope<T>
{
	public readonly IValueSource Values;

	public SourceScope(IValueSource values)
	{
		Values = values;
	}
}
