#nullable enable

/// <summary>
/// Marks a query over T.
/// </summary>
public interface IQuery<T>
{
}
