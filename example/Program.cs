/*
 * Runs the library's public calls on values it builds itself and prints each result. The calls
 * covered are cache key equality, unset checks, a frame buffer with a reader and query context,
 * optional-source resolution, query spec setters, catalog tags and keys, and attaching and
 * selecting values. The later steps share one context and one query. What is put into the context
 * and the item before the attach and select calls is what those calls find, so the query is
 * disposed only after its last use.
 */
#nullable enable
using System;
using System.Linq;
using static FrameBuffer.ReferenceCatalog;

// Runs the library's public jobs on input it makes and prints what came back.
EntityValue owner = new EntityValue(Guid.NewGuid());
CacheKey key = CacheKey.Of("name", owner);
// The copy's owner has the same Id and EntityValue equality goes by Id, so the first comparison
// prints true; a new Guid gives a different owner and false.
Console.WriteLine($"cache key {key}: equal to a copy {key.Equals(CacheKey.Of("name", new EntityValue(owner.Id)))}, to another owner's {key.Equals(CacheKey.Of("name", new EntityValue(Guid.NewGuid())))}");
Console.WriteLine($"unset: empty entity {new EntityValue(Guid.Empty).IsUnset()}, nameless account {new Account().IsUnset()}, named account {new Account("name").IsUnset()}");

// For these eight values the frame buffer tests expect first page "a", chunk pair "a".."h" and
// middle stream "e".
FrameBuffer buffer = FrameBuffer.FromDescriptor(new Values("a", "b", "c", "d", "e", "f", "g", "h"));
IdentityMap<QueryContext> map = FrameBuffer.OpenReader(buffer, new Paging(1, 4), new WriteOptions(true, true, false));
Context context = new Context();
ItemWrapper<Context> results = new ItemWrapper<Context>(context);
// The query's results wrap the same context that is filled with items and entries further down, so
// its later calls see those writes.
QueryContext query = FrameBuffer.ResolveEntry(buffer, default, map, default, results);
Console.WriteLine($"frame buffer: first page {buffer.Slots.FirstRef.Value.Name}, chunks {buffer.Pairs.Left.Value.Name}..{buffer.Pairs.Right.Value.Name}, middle stream {buffer.Triples.Middle.Value.Name}");
Console.WriteLine($"reader (skip 1, take 4, tertiary off): secondary key at {query.ResolveEntry(SecondaryKey).Index}, holds primary {query.HasEntry(PrimaryKey)}, holds tertiary {query.HasEntry(TertiaryKey)}");

// Both nodes have the same type and differ only in whether their handle holds a query context.
// Without one, Result holds the error key, whose display name is printed.
var withContext = new TreeNode<Context2, PlanContext, Optional, TreeTypes.TreeNodeInfo<Context2, PlanContext, Optional>>(new Optional(query), default).Resolve();
var withoutContext = new TreeNode<Context2, PlanContext, Optional, TreeTypes.TreeNodeInfo<Context2, PlanContext, Optional>>(new Optional(null), default).Resolve();
Console.WriteLine($"optional source: with a context ok {withContext.Info.Result.IsOk}, without it the error {withoutContext.Info.Result.Error.GetDisplayName()}");

QuerySpec spec = QuerySpec.Create(default, default, default);
spec.SetPaging(new Paging(5, 10));
spec.SetFilter(results, default);
spec.SetOrdering(results, new Paging(spec.Sort.Paging.Offset, 20));
Console.WriteLine($"query spec: paging {spec.Sort.Paging.Offset}/{spec.Sort.Paging.Count}, filter on the context {spec.Filter.Source == context}, ordered on it {spec.Sort.Context == context}");

Console.WriteLine($"descriptor group 03: slots {DescriptorTables.DescriptorGroup03.Slot01.Group}.{DescriptorTables.DescriptorGroup03.Slot01.Slot} and {DescriptorTables.DescriptorGroup03.Slot02.Group}.{DescriptorTables.DescriptorGroup03.Slot02.Slot}");
ItemInput a = new ItemInput("a");
ItemInput b = new ItemInput("b");
// CombineTags keeps the repeated "a" and prints a,b,a, while MergeTags drops it and prints a,b.
Console.WriteLine($"tags: build [{string.Join(",", BuildTag(a).Names)}], wrap of no name is the fallback {WrapTag(default) == Settings.FallbackTag}, combine [{string.Join(",", CombineTags(a, b, a).Names)}], merge [{string.Join(",", MergeTags(a, b, a).Names)}]");
// An entity with a new Guid is not in the catalog, so its handle's Key is null and "none" is
// printed.
Console.WriteLine($"keys: {StreamKeys(false, true, true).Count()} stream keys without the primary, parse by Guid {ParseSource(QuinaryKey.Id).Key == QuinaryKey}, by string {ParseSource(QuinaryKey.Id.ToString()).Key == QuinaryKey}, unknown key's handle {FindItemHandle(new EntityValue(Guid.NewGuid())).Key?.ToString() ?? "none"}");
Console.WriteLine($"catalog item {CatalogItem42.Number}, handle 01's key {FrameBuffer.HandleTable.GetKeyFor(FrameBuffer.HandleTable.HandleSlot01)}");

ItemValue item = new ItemValue(new Payload("item"));
ItemWrapper<ItemValue> wrapped = new ItemWrapper<ItemValue>(item);
// Select and SelectWith look values up by these keys: the entry under "chunk" in the context, and
// the duration under "page" in the item's entries.
context.Items[new PageKey("page")] = item;
MapEntryValue entry = new MapEntryValue();
DurationValue duration = new DurationValue();
context.Entries[new ChunkKey("chunk")] = entry;
item.Entries[new PageKey("page")] = duration;
query.Attach(results, new ItemWrapper<MapEntryValue>(entry));
query.AttachWith(results, wrapped, new ItemWrapper<DurationValue>(duration));
item.Parent = new JoinPlanner.Parent();
item.Child = new ListConverter.Child();
Console.WriteLine($"attach/cast {query.CastTo<MapEntryValue>(results).Value == entry}, attach-with/join {query.JoinTo<DurationValue>(results, wrapped).Value == duration}");
// No entry was stored under "none", so the last call fails and its error is printed.
Console.WriteLine($"select {query.Select<MapEntryValue>(results, new ItemWrapper<ChunkKey>(new ChunkKey("chunk"))).IsOk}, select-with {query.SelectWith<DurationValue>(results, wrapped, new ItemWrapper<PageKey>(new PageKey("page"))).IsOk}, select of a missing chunk {query.Select<MapEntryValue>(results, new ItemWrapper<ChunkKey>(new ChunkKey("none"))).Error}");
query.Dispose();
// Dispose releases what was attached to the context and to the item, so the sum prints 0.
Console.WriteLine($"disposed: attached values left {context.Attached.Count + item.Attached.Count}");

/// <summary>
/// The values and descriptor source this example hands to the frame buffer.
/// </summary>
sealed class Values : IValueSource, FrameBuffer.IDescriptorSource
{
	/// <summary>
	/// The params array is kept as passed, not copied.
	/// </summary>
	private readonly string[] values;

	public Values(params string[] values)
	{
		this.values = values;
	}

	public int Count => values.Length;

	/// <summary>
	/// Indexes the array directly, so an index outside 0..Count-1 throws IndexOutOfRangeException.
	/// </summary>
	public string GetValue(int index) => values[index];

	/// <summary>
	/// Returns the same object, so the buffer reads its descriptors from these values.
	/// </summary>
	public IValueSource Descriptor => this;
}

/// <summary>
/// An optional source that may hold a query context.
/// </summary>
sealed class Optional : IOptionalSource
{
	public Optional(QueryContext? context)
	{
		// A null context still gives a handle; resolving a node over it then binds the error key
		// instead of a context.
		Handle = new ContextHandle(context);
	}

	public ContextHandle Handle { get; }
}
