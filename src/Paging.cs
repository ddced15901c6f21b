#nullable enable

/// <summary>
/// How many entries to skip and how many to take.
/// </summary>
public readonly struct Paging
{
	public readonly int Offset;

	public readonly int Count;

	public Paging(int offset, int count)
	{
		Offset = offset;
		Count = count;
	}
}
