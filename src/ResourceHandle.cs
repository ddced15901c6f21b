#nullable enable
using System.Collections.Generic;

/// <summary>
/// A lookup of nodes by key.
/// </summary>
public sealed class ResourceHandle<TKey, TNode> : Dictionary<TKey, TNode> where TKey : notnull
{
}
