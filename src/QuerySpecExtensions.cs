/*
 * Each method replaces one part of a QuerySpec in place through a ref receiver. SetPaging keeps
 * the sort's current context and swaps only its paging. SetOrdering replaces both context and
 * paging, and SetFilter rebuilds the filter from a context and a codec table.
 */
#nullable enable
using System.Runtime.CompilerServices;

public static class QuerySpecExtensions
{
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void SetPaging(this ref QuerySpec spec, in Paging paging)
	{
		spec.Sort = new SortList<ListConverter.Child>(spec.Sort.Context, paging);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void SetFilter(this ref QuerySpec spec, ItemWrapper<Context> context, in CodecTable codecs)
	{
		spec.Filter = new Expression<Context, CodecTable>(context.Value, codecs);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static void SetOrdering(this ref QuerySpec spec, ItemWrapper<Context> context, in Paging paging)
	{
		spec.Sort = new SortList<ListConverter.Child>(context.Value, paging);
	}
}
