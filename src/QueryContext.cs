#nullable enable
using System;
using System.Runtime.CompilerServices;

/// <summary>
/// Loads, selects and attaches entries for one query. Dispose is part of the contract, so owners
/// must dispose each instance when done with it.
/// </summary>
public sealed class QueryContext : ContextBase, IQuery<QueryContext>, IDataContext, IDisposable
{
	/// <summary>
	/// Options and Results are readonly fields. The references are fixed after construction, but
	/// the objects they point to may still change.
	/// </summary>
	public readonly FrameBuffer Options;

	private QuerySpec _spec;

	private IdentityMap<QueryContext> _identityMap;

	private MemberCodec _codec;

	public readonly ItemWrapper<Context> Results;

	/// <summary>
	/// The arguments are passed by readonly reference to avoid copying the structs. The results
	/// wrapper is passed by value.
	/// </summary>
	public static QueryContext Create(in FrameBuffer options, in QuerySpec spec, in IdentityMap<QueryContext> identityMap, in MemberCodec codec, ItemWrapper<Context> results)
	{
		return null!;
	}

	public void Dispose()
	{
	}

	/// <summary>
	/// TMVirt is limited to MapEntryValue.IEntityBase. JoinTo and AttachWith take
	/// DurationValue.IReferenceBase types instead.
	/// </summary>
	public ItemWrapper<TMVirt> CastTo<TMVirt>(ItemWrapper<Context> context) where TMVirt : MapEntryValue.IEntityBase
	{
		return default;
	}

	public ItemWrapper<TMVirt> JoinTo<TMVirt>(ItemWrapper<Context> context, ItemWrapper<ItemValue> item) where TMVirt : DurationValue.IReferenceBase
	{
		return default;
	}

	public void Attach<TMVirt>(ItemWrapper<Context> context, ItemWrapper<TMVirt> value) where TMVirt : MapEntryValue.IEntityBase
	{
	}

	public void AttachWith<TMVirt>(ItemWrapper<Context> context, ItemWrapper<ItemValue> item, ItemWrapper<TMVirt> value) where TMVirt : DurationValue.IReferenceBase
	{
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public EntryLocator ResolveEntry(EntityValue entity)
	{
		return default;
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public bool HasEntry(EntityValue entity)
	{
		return default;
	}

	/// <summary>
	/// The ChangeSet is passed by reference, so any changes are written back to the caller's
	/// instance. The marker may be null.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private void ApplyChanges(ItemWrapper<Context> context, ItemWrapper<ItemValue> item, ref ChangeSet changes, ItemWrapper<Fragment.FragmentMarker>? marker)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void Release(ItemWrapper<Context> context, ItemWrapper<ItemValue> item)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void ApplyAll(ItemWrapper<Context> context, ref ChangeSet changes, ItemWrapper<Fragment.FragmentMarker>? marker)
	{
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	private void ReleaseAll(ItemWrapper<Context> context)
	{
	}

	/// <summary>
	/// This returns either the loaded item or a LoadError, and callers must check which one they
	/// got.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	internal Binding<ItemWrapper<ItemValue>, LoadError> LoadRelated(ItemWrapper<Context> context, ItemWrapper<PageKey> pageKey, in Bounds bounds, in FilterSpec filter, ref ChangeSet changes, ItemWrapper<Fragment.FragmentMarker>? marker)
	{
		return default;
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	internal ItemWrapper<ItemValue> LoadSingle(ItemWrapper<Context> context, ItemWrapper<PageKey> pageKey, in Bounds bounds, in FilterSpec filter, ref ChangeSet changes, ItemWrapper<Fragment.FragmentMarker>? marker)
	{
		return default;
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	internal Binding<Payload, LoadError> LoadKey(ItemWrapper<Context> context, ItemWrapper<ItemValue> item)
	{
		return default;
	}

	/// <summary>
	/// Select finds entries by chunk key, while SelectWith finds them by item and page key.
	/// </summary>
	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public Binding<ItemWrapper<TM>, LoadError> Select<TM>(ItemWrapper<Context> context, ItemWrapper<ChunkKey> chunkKey) where TM : MapEntryValue.IEntityBase
	{
		return default;
	}

	[MethodImpl(MethodImplOptions.AggressiveInlining)]
	public Binding<ItemWrapper<TM>, LoadError> SelectWith<TM>(ItemWrapper<Context> context, ItemWrapper<ItemValue> item, ItemWrapper<PageKey> pageKey) where TM : DurationValue.IReferenceBase
	{
		return default;
	}

	/// <summary>
	/// NoInlining keeps this larger load path out of the inlined callers.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	private Binding<(ItemWrapper<JoinPlanner.Parent>, ItemWrapper<ListConverter.Child>), LoadError> LoadJoin(ItemWrapper<Context> context, ItemWrapper<ItemValue> item)
	{
		return default;
	}

	/// <summary>
	/// The slice starts at start and returns the element before the record. LoadSliceDesc uses end
	/// and returns the two in reverse order.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	internal Binding<(ItemWrapper<Element>, ItemWrapper<RecordValue>), LoadError> LoadSlice(ItemWrapper<Context> context, ItemWrapper<ItemValue> item, int start, in CacheKey key)
	{
		return default;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal Binding<Payload, LoadError> LoadFirst(ItemWrapper<Context> context, ItemWrapper<ItemValue> item, int start)
	{
		return default;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal Binding<(ItemWrapper<RecordValue>, ItemWrapper<Element>), LoadError> LoadSliceDesc(ItemWrapper<Context> context, ItemWrapper<ItemValue> item, int end, in CacheKey key)
	{
		return default;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	internal Binding<Payload, LoadError> LoadLast(ItemWrapper<Context> context, ItemWrapper<ItemValue> item, int end)
	{
		return default;
	}
}
