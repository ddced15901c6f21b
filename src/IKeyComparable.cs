#nullable enable

/// <summary>
/// Compares keys by readonly reference.
/// </summary>
public interface IKeyComparable<T>
{
	bool Equals2(in T other);
}
