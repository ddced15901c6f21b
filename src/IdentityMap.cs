#nullable enable
using System.Collections.Generic;

/// <summary>
/// Maps entities to their locators. T only tags the map.
/// </summary>
public readonly struct IdentityMap<T>
{
	internal readonly Dictionary<EntityValue, EntryLocator> Entries;

	internal IdentityMap(Dictionary<EntityValue, EntryLocator> entries)
	{
		Entries = entries;
	}
}
