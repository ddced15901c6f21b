#nullable enable

/// <summary>
/// A node of a query plan tree: its root and its info.
/// </summary>
public readonly struct TreeNode<TContext, TPlan, TRoot, TInfo>
{
	public readonly TRoot Root;

	public readonly TInfo Info;

	public TreeNode(TRoot root, TInfo info)
	{
		Root = root;
		Info = info;
	}
}
