/*
 * Builds a frame buffer from eight values and checks how its slots, pair and triple are filled. It
 * then opens a reader, resolves a query context from it and disposes the buffer. Count reads a
 * private lookup field by reflection, so the test can see how many nodes each lookup holds before
 * and after Dispose.
 */
#nullable enable
using System.Collections;
using System.Reflection;
using Xunit;
using static FrameBuffer.ReferenceCatalog;

public class FrameBufferTests
{
	private static int Count(FrameBuffer buffer, string lookup) => ((ICollection)typeof(FrameBuffer).GetField(lookup, BindingFlags.NonPublic | BindingFlags.Instance)!.GetValue(buffer)!).Count;

	[Fact]
	public void BufferOpensAReaderResolvesAContextAndReleases()
	{
		FrameBuffer buffer = FrameBuffer.FromDescriptor(new TestSource("a", "b", "c", "d", "e", "f", "g", "h"));
		Assert.Equal(new PageKey("a"), buffer.Slots.FirstRef.Value);
		Assert.Equal(new PageKey("g"), buffer.Slots.SeventhRef.Value);
		Assert.Equal((new ChunkKey("a"), new ChunkKey("h")), (buffer.Pairs.Left.Value, buffer.Pairs.Right.Value));
		Assert.Equal(new[] { "a", "e", "h" }, new[] { buffer.Triples.Head.Value.Name, buffer.Triples.Middle.Value.Name, buffer.Triples.Tail.Value.Name });

		// Skipping one and taking three, with the secondary group off, leaves the tertiary,
		// quaternary and quinary keys in the map.
		IdentityMap<QueryContext> map = FrameBuffer.OpenReader(buffer, new Paging(1, 3), new WriteOptions(true, false, true));
		Assert.Equal(new[] { TertiaryKey, QuaternaryKey, QuinaryKey }, map.Entries.Keys);
		Assert.Equal((7, 2, 3), (Count(buffer, "PrimaryLookup"), Count(buffer, "SecondaryLookup"), Count(buffer, "TertiaryLookup")));

		Context context = new Context();
		QueryContext query = FrameBuffer.ResolveEntry(buffer, default, map, default, new ItemWrapper<Context>(context));
		Assert.Same(context, query.Results.Value);
		Assert.Equal(3, query.ResolveEntry(QuaternaryKey).Index);

		// The lookups held 7, 2 and 3 nodes; Dispose must empty all three.
		buffer.Dispose();
		Assert.Equal((0, 0, 0), (Count(buffer, "PrimaryLookup"), Count(buffer, "SecondaryLookup"), Count(buffer, "TertiaryLookup")));
		FrameBuffer.ReleaseBuffer(default);
	}
}
