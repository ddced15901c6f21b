#nullable enable

/// <summary>
/// Counts the changes applied during loads.
/// </summary>
public struct ChangeSet
{
	public int Applied;
}
