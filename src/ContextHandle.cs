/*
 * Wraps a possibly null query context that ContextExtensions reads back.
 */
#nullable enable

public readonly struct ContextHandle
{
	internal readonly QueryContext? Context;

	public ContextHandle(QueryContext? context)
	{
		Context = context;
	}
}
