#nullable enable

/// <summary>
/// One slot of a descriptor group.
/// </summary>
public readonly struct Descriptor
{
	public readonly int Group;

	public readonly int Slot;

	public Descriptor(int group, int slot)
	{
		Group = group;
		Slot = slot;
	}
}
