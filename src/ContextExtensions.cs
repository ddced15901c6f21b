/*
 * Reads the query context behind an optional source's handle and turns it into a binding holding
 * either that context or a fresh EntryKey.
 */
#nullable enable
using System.Runtime.CompilerServices;

internal static class ContextExtensions
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	internal static QueryContext? GetContext(this IOptionalSource source)
	{
		return source.Handle.Context;
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	internal static Binding<QueryContext, EntryKey> GetResult(this IOptionalSource source)
	{
		QueryContext? context = source.GetContext();
		if (context == null)
		{
			return new EntryKey();
		}
		return context;
	}
}
