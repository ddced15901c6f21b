#nullable enable
using System;

/// <summary>
/// Decides which items a load accepts; a null Match accepts all.
/// </summary>
public readonly struct FilterSpec
{
	public readonly Func<ItemValue, bool>? Match;

	public FilterSpec(Func<ItemValue, bool>? match)
	{
		Match = match;
	}
}
