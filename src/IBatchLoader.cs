#nullable enable

/// <summary>
/// Marks a batch loader.
/// </summary>
public interface IBatchLoader
{
}
