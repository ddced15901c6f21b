#nullable enable

/// <summary>
/// Base of key types that have a display name.
/// </summary>
public abstract class KeyBase
{
	public abstract string GetDisplayName();
}
