/*
 * Tests a query context opened over a context with two items. The "page" item holds three records
 * keyed first, second, first. xUnit builds a new instance for each test, so every test starts from
 * a fresh context, item and query. The tests cover entry resolution, attaching and selecting
 * values, the load methods with their errors, and release on Dispose.
 */
#nullable enable
using Xunit;
using static FrameBuffer.ReferenceCatalog;

public class QueryContextTests
{
	private static readonly PageKey Page = new PageKey("page");

	private readonly Context context = new Context();

	private readonly ItemValue item = new ItemValue(new Payload("item"));

	private readonly CacheKey first = CacheKey.Of("first", PrimaryKey);

	private readonly CacheKey second = CacheKey.Of("second", PrimaryKey);

	private readonly QueryContext query;

	private readonly ItemWrapper<Context> results;

	public QueryContextTests()
	{
		context.Items[Page] = item;
		context.Items[new PageKey("other")] = new ItemValue(new Payload("other"));
		// Order matters below: index 0 is first/"0", index 1 second/"1", index 2 first/"2", so the
		// key first appears twice.
		item.Records.Add(new RecordValue(first, new Element(), new Payload("0")));
		item.Records.Add(new RecordValue(second, new Element(), new Payload("1")));
		item.Records.Add(new RecordValue(first, new Element(), new Payload("2")));
		query = TestSource.Open(context);
		results = query.Results;
	}

	private ItemWrapper<ItemValue> Item => new ItemWrapper<ItemValue>(item);

	[Fact]
	public void EntriesResolveAndComponentsAttachSelectAndRelease()
	{
		Assert.Equal(2, query.ResolveEntry(TertiaryKey).Index);
		Assert.True(query.HasEntry(OctonaryKey));
		Assert.False(query.HasEntry(SecondaryKey));
		// A key the query does not hold resolves to a locator with a null Key.
		Assert.Null(query.ResolveEntry(SecondaryKey).Key);

		MapEntryValue entry = new MapEntryValue();
		query.Attach(results, new ItemWrapper<MapEntryValue>(entry));
		Assert.Same(entry, query.CastTo<MapEntryValue>(results).Value);

		DurationValue duration = new DurationValue();
		query.AttachWith(results, Item, new ItemWrapper<DurationValue>(duration));
		// The duration is attached, yet JoinTo finds nothing until the item has both Parent and
		// Child set.
		Assert.Null(query.JoinTo<DurationValue>(results, Item).Value);
		item.Parent = new JoinPlanner.Parent();
		item.Child = new ListConverter.Child();
		Assert.Same(duration, query.JoinTo<DurationValue>(results, Item).Value);

		context.Entries[new ChunkKey("chunk")] = entry;
		item.Entries[Page] = duration;
		Assert.Same(entry, query.Select<MapEntryValue>(results, new ItemWrapper<ChunkKey>(new ChunkKey("chunk"))).Value.Value);
		Assert.Same(duration, query.SelectWith<DurationValue>(results, Item, new ItemWrapper<PageKey>(Page)).Value.Value);

		// Set just before Dispose so the test can see Dispose clear it.
		item.Marker = new Fragment.FragmentMarker();
		query.Dispose();
		Assert.Empty(context.Attached);
		Assert.Empty(item.Attached);
		Assert.Null(item.Marker);
		// After Dispose, CastTo finds nothing.
		Assert.Null(query.CastTo<MapEntryValue>(results).Value);
	}

	[Fact]
	public void SelectOfAMissingOrOtherTypedEntryIsNotFound()
	{
		// A value of the wrong type under an existing key is NotFound, the same as a missing key.
		context.Entries[new ChunkKey("chunk")] = new DurationValue();
		Assert.Equal(LoadError.NotFound, query.Select<MapEntryValue>(results, new ItemWrapper<ChunkKey>(new ChunkKey("chunk"))).Error);
		Assert.False(query.Select<MapEntryValue>(results, new ItemWrapper<ChunkKey>(new ChunkKey("none"))).IsOk);
		item.Entries[Page] = new MapEntryValue();
		Assert.Equal(LoadError.NotFound, query.SelectWith<DurationValue>(results, Item, new ItemWrapper<PageKey>(Page)).Error);
	}

	[Fact]
	public void LoadsFindItemsKeysAndRecords()
	{
		ChangeSet changes = default;
		Fragment.FragmentMarker marker = new Fragment.FragmentMarker();
		ItemWrapper<Fragment.FragmentMarker>? given = new ItemWrapper<Fragment.FragmentMarker>(marker);
		// The filter accepts the item and Bounds(0, 3) admits its three records. The call returns
		// the item, applies one change and sets the given marker on it.
		Assert.Same(item, query.LoadSingle(results, new ItemWrapper<PageKey>(Page), new Bounds(0, 3), new FilterSpec(value => value.Key.Value == "item"), ref changes, given).Value);
		Assert.Equal(1, changes.Applied);
		Assert.Same(marker, item.Marker);
		// Bounds(3, 3) matches exactly three records. Applied goes from 1 to 3, so this call
		// applies two changes.
		Assert.Same(item, query.LoadRelated(results, new ItemWrapper<PageKey>(Page), new Bounds(3, 3), default, ref changes, null).Value.Value);
		Assert.Equal(3, changes.Applied);

		Assert.Equal("item", query.LoadKey(results, Item).Value.Value);
		// The tuple order differs: LoadSlice returns (element, record) and LoadSliceDesc returns
		// (record, element). From index 1 the test expects the first-keyed record at index 2; the
		// descending call from 2 expects record 0.
		var slice = query.LoadSlice(results, Item, 1, first).Value;
		Assert.Same(item.Records[2], slice.Item2.Value);
		Assert.Same(item.Records[2].Element, slice.Item1.Value);
		var sliceDesc = query.LoadSliceDesc(results, Item, 2, first).Value;
		Assert.Same(item.Records[0], sliceDesc.Item1.Value);
		Assert.Same(item.Records[0].Element, sliceDesc.Item2.Value);
		// With three records, LoadFirst(1) gives record 1's payload "1" and LoadLast(3) gives
		// record 2's "2".
		Assert.Equal("1", query.LoadFirst(results, Item, 1).Value.Value);
		Assert.Equal("2", query.LoadLast(results, Item, 3).Value.Value);
	}

	[Fact]
	public void LoadsReportMissingRejectedAndOutOfRange()
	{
		ChangeSet changes = default;
		ItemWrapper<PageKey> missing = new ItemWrapper<PageKey>(new PageKey("missing"));
		ItemWrapper<PageKey> page = new ItemWrapper<PageKey>(Page);
		FilterSpec reject = new FilterSpec(value => false);
		// LoadSingle signals failure with a null value. This covers a missing page, Bounds(4, 9)
		// whose minimum exceeds the three records, and a filter that rejects the item.
		Assert.Null(query.LoadSingle(results, missing, new Bounds(0, 9), default, ref changes, null).Value);
		Assert.Null(query.LoadSingle(results, page, new Bounds(4, 9), default, ref changes, null).Value);
		Assert.Null(query.LoadSingle(results, page, new Bounds(0, 9), reject, ref changes, null).Value);
		// LoadRelated gives NotFound for a missing page or a rejected item, and OutOfRange when
		// the three records exceed Bounds(0, 2).
		Assert.Equal(LoadError.NotFound, query.LoadRelated(results, missing, new Bounds(0, 9), default, ref changes, null).Error);
		Assert.Equal(LoadError.OutOfRange, query.LoadRelated(results, page, new Bounds(0, 2), default, ref changes, null).Error);
		Assert.Equal(LoadError.NotFound, query.LoadRelated(results, page, new Bounds(0, 9), reject, ref changes, null).Error);
		// None of the failed loads may apply a change.
		Assert.Equal(0, changes.Applied);

		// A default Payload has a null Value, so the item has no key to load.
		Assert.Equal(LoadError.NotFound, query.LoadKey(results, new ItemWrapper<ItemValue>(new ItemValue(default))).Error);
		// Limits with three records: LoadSlice fails at 3, LoadSliceDesc at 0, LoadFirst at 3 and
		// LoadLast at 4.
		Assert.Equal(LoadError.OutOfRange, query.LoadSlice(results, Item, 3, first).Error);
		// Both records named first are owned by PrimaryKey, so a key with the secondary owner
		// matches none.
		Assert.Equal(LoadError.NotFound, query.LoadSlice(results, Item, 0, CacheKey.Of("first", SecondaryKey)).Error);
		Assert.Equal(LoadError.OutOfRange, query.LoadSliceDesc(results, Item, 0, first).Error);
		Assert.Equal(LoadError.NotFound, query.LoadSliceDesc(results, Item, 2, CacheKey.Of("none", PrimaryKey)).Error);
		Assert.Equal(LoadError.OutOfRange, query.LoadFirst(results, Item, 3).Error);
		Assert.Equal(LoadError.OutOfRange, query.LoadLast(results, Item, 4).Error);
	}
}
