/*
 * Resolves a plan tree node whose root is an optional source and checks the bound result. With a
 * query context in the handle the result is ok and holds that same context. Without one it holds
 * the error key, whose display name is "EntryKey".
 */
#nullable enable
using Xunit;

public class OptionalSourceTests
{
	private sealed class OptionalSource : IOptionalSource
	{
		public OptionalSource(QueryContext? context)
		{
			Handle = new ContextHandle(context);
		}

		public ContextHandle Handle { get; }
	}

	private static TreeNode<Context2, PlanContext, OptionalSource, TreeTypes.TreeNodeInfo<Context2, PlanContext, OptionalSource>> Resolve(QueryContext? context)
	{
		var node = new TreeNode<Context2, PlanContext, OptionalSource, TreeTypes.TreeNodeInfo<Context2, PlanContext, OptionalSource>>(new OptionalSource(context), default);
		var resolved = node.Resolve();
		// Resolve must keep the same root instance.
		Assert.Same(node.Root, resolved.Root);
		return resolved;
	}

	[Fact]
	public void ResolveWithoutContextBindsTheErrorKey()
	{
		var result = Resolve(null).Info.Result;
		Assert.False(result.IsOk);
		Assert.Equal("EntryKey", result.Error.GetDisplayName());
	}

	[Fact]
	public void ResolveWithContextBindsIt()
	{
		QueryContext context = TestSource.Open(new Context());
		var result = Resolve(context).Info.Result;
		Assert.True(result.IsOk);
		Assert.Same(context, result.Value);
	}
}
