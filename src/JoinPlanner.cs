#nullable enable

/// <summary>
/// Plans joins; Parent is the parent side of a join.
/// </summary>
public sealed class JoinPlanner
{
	public sealed class Parent
	{
	}
}
