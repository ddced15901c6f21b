#nullable enable

/// <summary>
/// The allowed record count of a loaded item.
/// </summary>
public readonly struct Bounds
{
	public readonly int Min;

	public readonly int Max;

	public Bounds(int min, int max)
	{
		Min = min;
		Max = max;
	}
}
