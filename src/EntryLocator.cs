#nullable enable

/// <summary>
/// Where an entity stands in the catalog. The default value means "not found".
/// </summary>
public readonly struct EntryLocator
{
	public readonly EntityValue Key;

	public readonly int Index;

	public EntryLocator(EntityValue key, int index)
	{
		Key = key;
		Index = index;
	}
}
