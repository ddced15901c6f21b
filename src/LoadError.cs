#nullable enable

/// <summary>
/// Why a load found nothing.
/// </summary>
public enum LoadError
{
	NotFound,
	OutOfRange
}
