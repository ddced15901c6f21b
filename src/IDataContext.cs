#nullable enable

/// <summary>
/// Marks a data context.
/// </summary>
public interface IDataContext
{
}
