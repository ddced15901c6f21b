#nullable enable

/// <summary>
/// A tag made of names.
/// </summary>
public sealed class Account
{
	public readonly string[] Names;

	public Account(params string[] names)
	{
		Names = names;
	}
}
