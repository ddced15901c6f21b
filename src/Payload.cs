#nullable enable

/// <summary>
/// The text a record or item carries.
/// </summary>
public readonly struct Payload
{
	public readonly string Value;

	public Payload(string value)
	{
		Value = value;
	}
}
