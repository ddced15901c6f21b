/*
 * A key type whose display name is its runtime class name.
 */
#nullable enable
using System.Runtime.CompilerServices;

public sealed class EntryKey : KeyBase
{
	[MethodImpl(MethodImplOptions.NoInlining)]
	public override string GetDisplayName()
	{
		return GetType().Name;
	}
}
