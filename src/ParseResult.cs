#nullable enable

/// <summary>
/// The key a source named (null when nothing matched) and the scope it was parsed in.
/// </summary>
public readonly struct ParseResult
{
	public readonly EntityValue? Key;

	public readonly string? Scope;

	public ParseResult(EntityValue? key, string? scope)
	{
		Key = key;
		Scope = scope;
	}
}
