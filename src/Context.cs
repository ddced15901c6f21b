#nullable enable
using System;
using System.Collections.Generic;

/// <summary>
/// The items, entries and attached values a query works on.
/// </summary>
public sealed class Context
{
	public readonly Dictionary<PageKey, ItemValue> Items = new Dictionary<PageKey, ItemValue>();

	public readonly Dictionary<ChunkKey, object> Entries = new Dictionary<ChunkKey, object>();

	public readonly Dictionary<Type, object> Attached = new Dictionary<Type, object>();
}
