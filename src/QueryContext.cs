/*
 * Serves lookups, loads and typed attachments over an in-memory context of items, each holding
 * records, attachments and entries. Loads find an item by page key through FindItem, then check
 * record-count bounds and a filter. Failures come back as a LoadError inside a Binding rather than
 * as exceptions. Successful loads count work in a caller-owned ChangeSet and can stamp a fragment
 * marker. Attachments are keyed by typeof the type argument, and Dispose clears what loads and
 * attachments left on Results.
 */
#nullable enable
using System;
using System.Runtime.CompilerServices;

public sealed class QueryContext : ContextBase, IQuery<QueryContext>, IDataContext, IDisposable
{
	public readonly FrameBuffer Options;

	private QuerySpec _spec;

	private IdentityMap<QueryContext> _identityMap;

	private MemberCodec _codec;

	public readonly ItemWrapper<Context> Results;

	private QueryContext(in FrameBuffer options, in QuerySpec spec, in IdentityMap<QueryContext> identityMap, in MemberCodec codec, ItemWrapper<Context> results)
	{
		Options = options;
		_spec = spec;
		_identityMap = identityMap;
		_codec = codec;
		Results = results;
	}

	public static QueryContext Create(in FrameBuffer options, in QuerySpec spec, in IdentityMap<QueryContext> identityMap, in MemberCodec codec, ItemWrapper<Context> results)
	{
		return new QueryContext(options, spec, identityMap, codec, results);
	}

	public void Dispose()
	{
		// Items are released before Options is disposed. Each item loses its attachments and
		// marker, and then the context's own attachments are cleared.
		ReleaseAll(Results);
		Options.Dispose();
	}

	/// <summary>
	/// TM is limited to MapEntryValue.IEntityBase. JoinTo and AttachWith take
	/// DurationValue.IReferenceBase types instead.
	/// </summary>
	public ItemWrapper<TM> CastTo<TM>(ItemWrapper<Context> context) where TM : MapEntryValue.IEntityBase
	{
		// Reads the context-level attachment that Attach stored under typeof(TM). A missing entry
		// yields the default wrapper.
		return context.Value.Attached.TryGetValue(typeof(TM), out object? value) ? new ItemWrapper<TM>((TM)value) : default;
	}

	public ItemWrapper<TM> JoinTo<TM>(ItemWrapper<Context> context, ItemWrapper<ItemValue> item) where TM : DurationValue.IReferenceBase
	{
		// An item lacking a parent or child fails here and yields the default wrapper, even if a
		// TM attachment exists on it.
		if (!LoadJoin(context, item).IsOk)
		{
			return default;
		}
		return item.Value.Attached.TryGetValue(typeof(TM), out object? value) ? new ItemWrapper<TM>((TM)value) : default;
	}

	public void Attach<TM>(ItemWrapper<Context> context, ItemWrapper<TM> value) where TM : MapEntryValue.IEntityBase
	{
		// Indexer assignment overwrites an earlier attachment of the same TM rather than throwing
		// on a duplicate.
		context.Value.Attached[typeof(TM)] = value.Value;
	}

	public void AttachWith<TM>(ItemWrapper<Context> context, ItemWrapper<ItemValue> item, ItemWrapper<TM> value) where TM : DurationValue.IReferenceBase
	{
		// Stores on the item, not the context, so JoinTo reads it back and ReleaseAll clears it
		// per item.
		item.Value.Attached[typeof(TM)] = value.Value;
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public EntryLocator ResolveEntry(EntityValue entity)
	{
		return _identityMap.Entries.TryGetValue(entity, out EntryLocator locator) ? locator : default;
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public bool HasEntry(EntityValue entity)
	{
		return _identityMap.Entries.ContainsKey(entity);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void ApplyChanges(ItemWrapper<Context> context, ItemWrapper<ItemValue> item, ref ChangeSet changes, ItemWrapper<Fragment.FragmentMarker>? marker)
	{
		// Counts one applied change per call. A null marker leaves the item's existing marker in
		// place.
		changes.Applied++;
		if (marker.HasValue)
		{
			item.Value.Marker = marker.Value.Value;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void Release(ItemWrapper<Context> context, ItemWrapper<ItemValue> item)
	{
		item.Value.Attached.Clear();
		item.Value.Marker = null;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void ApplyAll(ItemWrapper<Context> context, ref ChangeSet changes, ItemWrapper<Fragment.FragmentMarker>? marker)
	{
		foreach (ItemValue item in context.Value.Items.Values)
		{
			ApplyChanges(context, new ItemWrapper<ItemValue>(item), ref changes, marker);
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void ReleaseAll(ItemWrapper<Context> context)
	{
		foreach (ItemValue item in context.Value.Items.Values)
		{
			Release(context, new ItemWrapper<ItemValue>(item));
		}
		context.Value.Attached.Clear();
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	internal Binding<ItemWrapper<ItemValue>, LoadError> LoadRelated(ItemWrapper<Context> context, ItemWrapper<PageKey> pageKey, in Bounds bounds, in FilterSpec filter, ref ChangeSet changes, ItemWrapper<Fragment.FragmentMarker>? marker)
	{
		// On success every item in the context gets the change, not only the one found. With three
		// items, Applied rises by three and all three take the marker. A failure passes through
		// with nothing applied.
		Binding<ItemWrapper<ItemValue>, LoadError> found = FindItem(context, pageKey, bounds, filter);
		if (found.IsOk)
		{
			ApplyAll(context, ref changes, marker);
		}
		return found;
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	internal ItemWrapper<ItemValue> LoadSingle(ItemWrapper<Context> context, ItemWrapper<PageKey> pageKey, in Bounds bounds, in FilterSpec filter, ref ChangeSet changes, ItemWrapper<Fragment.FragmentMarker>? marker)
	{
		Binding<ItemWrapper<ItemValue>, LoadError> found = FindItem(context, pageKey, bounds, filter);
		if (found.IsOk)
		{
			ApplyChanges(context, found.Value, ref changes, marker);
		}
		// Only the found item is changed, adding one to Applied. A failed lookup comes back only
		// as the default wrapper, with no error code.
		return found.Value;
	}

	/// <summary>
	/// The one rule behind LoadRelated and LoadSingle: the item under the page key, when its record
	/// count is within the bounds and the filter accepts it. An error's Value is the default.
	/// </summary>
	private static Binding<ItemWrapper<ItemValue>, LoadError> FindItem(ItemWrapper<Context> context, ItemWrapper<PageKey> pageKey, in Bounds bounds, in FilterSpec filter)
	{
		if (!context.Value.Items.TryGetValue(pageKey.Value, out ItemValue? item))
		{
			return LoadError.NotFound;
		}
		// Both bounds are inclusive: with Min 1 and Max 5, a count of 5 passes, while 0 or 6 gives
		// OutOfRange. This range check runs before the filter.
		if (item.Records.Count < bounds.Min || item.Records.Count > bounds.Max)
		{
			return LoadError.OutOfRange;
		}
		// A null Match accepts every item. A rejection reports NotFound, the same as a missing
		// key.
		if (filter.Match != null && !filter.Match(item))
		{
			return LoadError.NotFound;
		}
		return new ItemWrapper<ItemValue>(item);
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	internal Binding<Payload, LoadError> LoadKey(ItemWrapper<Context> context, ItemWrapper<ItemValue> item)
	{
		// The item must still be among this context's item values before its key is returned as
		// the payload.
		return context.Value.Items.ContainsValue(item.Value) ? item.Value.Key : LoadError.NotFound;
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public Binding<ItemWrapper<TM>, LoadError> Select<TM>(ItemWrapper<Context> context, ItemWrapper<ChunkKey> chunkKey) where TM : MapEntryValue.IEntityBase
	{
		// An entry that exists under the chunk key but is not a TM also reports NotFound.
		return context.Value.Entries.TryGetValue(chunkKey.Value, out object? entry) && entry is TM selected ? new ItemWrapper<TM>(selected) : LoadError.NotFound;
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public Binding<ItemWrapper<TM>, LoadError> SelectWith<TM>(ItemWrapper<Context> context, ItemWrapper<ItemValue> item, ItemWrapper<PageKey> pageKey) where TM : DurationValue.IReferenceBase
	{
		return item.Value.Entries.TryGetValue(pageKey.Value, out object? entry) && entry is TM selected ? new ItemWrapper<TM>(selected) : LoadError.NotFound;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private Binding<(ItemWrapper<JoinPlanner.Parent>, ItemWrapper<ListConverter.Child>), LoadError> LoadJoin(ItemWrapper<Context> context, ItemWrapper<ItemValue> item)
	{
		// Both parent and child must be present. JoinTo uses only the success flag, not the pair.
		if (item.Value.Parent == null || item.Value.Child == null)
		{
			return LoadError.NotFound;
		}
		return (new ItemWrapper<JoinPlanner.Parent>(item.Value.Parent), new ItemWrapper<ListConverter.Child>(item.Value.Child));
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal Binding<(ItemWrapper<Element>, ItemWrapper<RecordValue>), LoadError> LoadSlice(ItemWrapper<Context> context, ItemWrapper<ItemValue> item, int start, in CacheKey key)
	{
		// Start is inclusive and must lie in [0, Count). With 4 records, start 4 gives OutOfRange,
		// while start 3 checks only the last record.
		if (start < 0 || start >= item.Value.Records.Count)
		{
			return LoadError.OutOfRange;
		}
		for (int index = start; index < item.Value.Records.Count; index++)
		{
			RecordValue record = item.Value.Records[index];
			// The first matching record at or after start wins. The pair puts the element ahead of
			// the record.
			if (record.Key.Equals2(key))
			{
				return (new ItemWrapper<Element>(record.Element), new ItemWrapper<RecordValue>(record));
			}
		}
		return LoadError.NotFound;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal Binding<Payload, LoadError> LoadFirst(ItemWrapper<Context> context, ItemWrapper<ItemValue> item, int start)
	{
		return start >= 0 && start < item.Value.Records.Count ? item.Value.Records[start].Payload : LoadError.OutOfRange;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal Binding<(ItemWrapper<RecordValue>, ItemWrapper<Element>), LoadError> LoadSliceDesc(ItemWrapper<Context> context, ItemWrapper<ItemValue> item, int end, in CacheKey key)
	{
		// End is exclusive and must lie in [1, Count]. With 4 records, end 4 scans indexes 3 down
		// to 0, and end 0 gives OutOfRange.
		if (end <= 0 || end > item.Value.Records.Count)
		{
			return LoadError.OutOfRange;
		}
		for (int index = end - 1; index >= 0; index--)
		{
			RecordValue record = item.Value.Records[index];
			if (record.Key.Equals2(key))
			{
				// The last match before end wins. The pair order is record then element, the
				// reverse of LoadSlice.
				return (new ItemWrapper<RecordValue>(record), new ItemWrapper<Element>(record.Element));
			}
		}
		return LoadError.NotFound;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal Binding<Payload, LoadError> LoadLast(ItemWrapper<Context> context, ItemWrapper<ItemValue> item, int end)
	{
		// Uses LoadSliceDesc's bounds and reads the record just before end, so end equal to Count
		// yields the final payload.
		return end > 0 && end <= item.Value.Records.Count ? item.Value.Records[end - 1].Payload : LoadError.OutOfRange;
	}
}
