/*
 * Groups a query's filter expression, sort list and projection as one mutable struct.
 * QuerySpecExtensions replaces these public fields through a ref, which changes the caller's own
 * copy.
 */
#nullable enable
using System.Runtime.CompilerServices;

public struct QuerySpec
{
	public Expression<Context, CodecTable> Filter;

	public SortList<ListConverter.Child> Sort;

	public Expression<ListConverter.Child, ListConverter.TypedMapping> Projection;

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	private QuerySpec(in Expression<Context, CodecTable> filter, in SortList<ListConverter.Child> sort, in Expression<ListConverter.Child, ListConverter.TypedMapping> projection)
	{
		Filter = filter;
		Sort = sort;
		Projection = projection;
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public static QuerySpec Create(in Expression<Context, CodecTable> filter, in SortList<ListConverter.Child> sort, in Expression<ListConverter.Child, ListConverter.TypedMapping> projection)
	{
		return new QuerySpec(filter, sort, projection);
	}
}
