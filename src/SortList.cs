#nullable enable

/// <summary>
/// The context a spec is ordered on and its paging. T only tags it.
/// </summary>
public readonly struct SortList<T>
{
	public readonly Context Context;

	public readonly Paging Paging;

	public SortList(Context context, Paging paging)
	{
		Context = context;
		Paging = paging;
	}
}
