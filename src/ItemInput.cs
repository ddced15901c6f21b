#nullable enable

/// <summary>
/// One named input to the catalog's tag builders.
/// </summary>
public readonly struct ItemInput
{
	public readonly string Name;

	public ItemInput(string name)
	{
		Name = name;
	}
}
