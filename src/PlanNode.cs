#nullable enable
using System;

/// <summary>
/// A plan node with a new entity key of its own.
/// </summary>
public sealed class PlanNode
{
	public readonly EntityValue Key;

	public PlanNode()
	{
		Key = new EntityValue(Guid.NewGuid());
	}
}
