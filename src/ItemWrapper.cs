#nullable enable

/// <summary>
/// Wraps one value. Equality is the struct's own, field by field.
/// </summary>
public readonly struct ItemWrapper<T>
{
	public readonly T Value;

	public ItemWrapper(T value)
	{
		Value = value;
	}
}
