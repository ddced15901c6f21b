#nullable enable

/// <summary>
/// A numbered catalog item.
/// </summary>
public sealed class CatalogItem
{
	public readonly int Number;

	public CatalogItem(int number)
	{
		Number = number;
	}
}
