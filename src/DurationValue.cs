#nullable enable

/// <summary>
/// A duration; IReferenceBase marks the values an item attaches and selects.
/// </summary>
public sealed class DurationValue : DurationValue.IReferenceBase
{
	public interface IReferenceBase
	{
	}
}
