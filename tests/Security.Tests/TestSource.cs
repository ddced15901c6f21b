#nullable enable

/// <summary>
/// Values and a descriptor source that the tests hand in, as a caller would.
/// </summary>
internal sealed class TestSource : IValueSource, FrameBuffer.IDescriptorSource
{
	private readonly string[] values;

	public TestSource(params string[] values)
	{
		this.values = values;
	}

	public int Count => values.Length;

	public string GetValue(int index) => values[index];

	public IValueSource Descriptor => this;

	/// <summary>
	/// A query context over the given context, joined as a caller joins it: buffer, reader, entry.
	/// </summary>
	public static QueryContext Open(Context context)
	{
		FrameBuffer buffer = FrameBuffer.FromDescriptor(new TestSource("a", "b", "c", "d", "e", "f", "g", "h"));
		IdentityMap<QueryContext> map = FrameBuffer.OpenReader(buffer, new Paging(0, 8), new WriteOptions(true, false, true));
		return FrameBuffer.ResolveEntry(buffer, default, map, default, new ItemWrapper<Context>(context));
	}
}
