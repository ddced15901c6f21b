#nullable enable

/// <summary>
/// Which of the first three key groups a reader includes.
/// </summary>
public readonly struct WriteOptions
{
	public readonly bool IncludePrimary;

	public readonly bool IncludeSecondary;

	public readonly bool IncludeTertiary;

	public WriteOptions(bool includePrimary, bool includeSecondary, bool includeTertiary)
	{
		IncludePrimary = includePrimary;
		IncludeSecondary = includeSecondary;
		IncludeTertiary = includeTertiary;
	}
}
