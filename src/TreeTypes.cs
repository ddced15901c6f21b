#nullable enable

/// <summary>
/// Types that go with query plan tree nodes.
/// </summary>
public static class TreeTypes
{
	/// <summary>
	/// What a node resolved to: its query context or the error key.
	/// </summary>
	public readonly struct TreeNodeInfo<TContext, TPlan, TRoot>
	{
		public readonly Binding<QueryContext, EntryKey> Result;

		public TreeNodeInfo(Binding<QueryContext, EntryKey> result)
		{
			Result = result;
		}
	}
}
