#nullable enable

/// <summary>
/// Holds either a value or an error; IsOk tells which one.
/// </summary>
public readonly struct Binding<T, TError>
{
	public readonly T Value;

	public readonly TError Error;

	public readonly bool IsOk;

	private Binding(T value, TError error, bool isOk)
	{
		Value = value;
		Error = error;
		IsOk = isOk;
	}

	public static implicit operator Binding<T, TError>(T value) => new Binding<T, TError>(value, default!, true);

	public static implicit operator Binding<T, TError>(TError error) => new Binding<T, TError>(default!, error, false);
}
