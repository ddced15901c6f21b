#nullable enable

/// <summary>
/// A list of values that the caller hands in.
/// </summary>
public interface IValueSource
{
	int Count { get; }

	string GetValue(int index);
}
