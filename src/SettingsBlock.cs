#nullable enable

/// <summary>
/// The catalog's default and fallback tags.
/// </summary>
public readonly struct SettingsBlock
{
	public readonly Account DefaultTag;

	public readonly Account FallbackTag;

	public SettingsBlock(Account defaultTag, Account fallbackTag)
	{
		DefaultTag = defaultTag;
		FallbackTag = fallbackTag;
	}
}
