#nullable enable

/// <summary>
/// Tags the plan of a plan tree node.
/// </summary>
public sealed class PlanContext
{
}
