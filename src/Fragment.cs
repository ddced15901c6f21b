#nullable enable

/// <summary>
/// A fragment of a query; its marker is set on items when changes are applied.
/// </summary>
public sealed class Fragment
{
	public sealed class FragmentMarker
	{
	}
}
