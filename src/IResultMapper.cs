#nullable enable

/// <summary>
/// Maps a value to a stream key.
/// </summary>
public interface IResultMapper
{
	ItemWrapper<StreamKey> Map(string value);
}
