#nullable enable

/// <summary>
/// Maps values to stream keys. Child is the child side of a join.
/// </summary>
public sealed class ListConverter : IResultMapper
{
	public ItemWrapper<StreamKey> Map(string value) => new ItemWrapper<StreamKey>(new StreamKey(value));

	public sealed class Child
	{
	}

	public readonly struct TypedMapping
	{
	}
}
