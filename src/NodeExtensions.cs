/// <summary>
/// Rebuilds a tree node over the same root. Its info is replaced with one built from the root's
/// context binding, which is an EntryKey when that context is null.
/// </summary>
public static class NodeExtensions
{
	public static TreeNode<Context2, PlanContext, TRoot, TreeTypes.TreeNodeInfo<Context2, PlanContext, TRoot>> Resolve<TRoot>(this in TreeNode<Context2, PlanContext, TRoot, TreeTypes.TreeNodeInfo<Context2, PlanContext, TRoot>> node) where TRoot : IOptionalSource
	{
		return new TreeNode<Context2, PlanContext, TRoot, TreeTypes.TreeNodeInfo<Context2, PlanContext, TRoot>>(node.Root, new TreeTypes.TreeNodeInfo<Context2, PlanContext, TRoot>(node.Root.GetResult()));
	}
}
