#nullable enable

/// <summary>
/// One record of an item: its key, element and payload.
/// </summary>
public sealed class RecordValue
{
	public readonly CacheKey Key;

	public readonly Element Element;

	public readonly Payload Payload;

	public RecordValue(CacheKey key, Element element, Payload payload)
	{
		Key = key;
		Element = element;
		Payload = payload;
	}
}
