#nullable enable

/// <summary>
/// A map entry; IEntityBase marks the values a context attaches and selects.
/// </summary>
public sealed class MapEntryValue : MapEntryValue.IEntityBase
{
	public interface IEntityBase
	{
	}
}
