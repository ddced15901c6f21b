#nullable enable
using System;
using System.Collections.Generic;

/// <summary>
/// An item of a context: its key, records, entries, attached values and join parts.
/// </summary>
public sealed class ItemValue
{
	public readonly Payload Key;

	public readonly List<RecordValue> Records = new List<RecordValue>();

	public readonly Dictionary<PageKey, object> Entries = new Dictionary<PageKey, object>();

	public readonly Dictionary<Type, object> Attached = new Dictionary<Type, object>();

	public JoinPlanner.Parent? Parent;

	public ListConverter.Child? Child;

	public Fragment.FragmentMarker? Marker;

	public ItemValue(Payload key)
	{
		Key = key;
	}
}
