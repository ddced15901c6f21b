/*
 * Checks the catalog's static helpers: tags built from input names, the default and fallback tags,
 * streaming of known keys under three flags, key lookup and parsing by Guid or string, and the 63
 * numbered catalog items.
 */
#nullable enable
using System;
using Xunit;
using static FrameBuffer.ReferenceCatalog;

public class ReferenceCatalogTests
{
	[Fact]
	public void TagsAreBuiltFromInputNames()
	{
		ItemInput a = new ItemInput("a");
		ItemInput b = new ItemInput("b");
		Assert.Equal(new[] { "a" }, BuildTag(a).Names);
		Assert.Equal(new[] { "b" }, WrapTag(b).Names);
		// An empty name gives the shared fallback tag, not a tag holding "".
		Assert.Same(FallbackTag, WrapTag(new ItemInput("")));
		Assert.Equal(new[] { "a", "b", "a" }, CombineTags(a, b, a).Names);
		Assert.Equal(new[] { "a", "b" }, MergeTags(a, b, a).Names);
		Assert.Same(DefaultTag, Settings.DefaultTag);
		Assert.Same(FallbackTag, Settings.FallbackTag);
		Assert.NotSame(DefaultTag, FallbackTag);
	}

	[Fact]
	public void NullInputsGiveTheFallbackTagAndNoInputsTheDefault()
	{
		// For both builders, a null params array gives the fallback tag and an empty one the
		// default tag.
		Assert.Same(FallbackTag, CombineTags(null!));
		Assert.Same(DefaultTag, CombineTags());
		Assert.Same(FallbackTag, MergeTags(null!));
		Assert.Same(DefaultTag, MergeTags());
	}

	[Fact]
	public void KnownKeysStreamParseAndResolve()
	{
		// The flags pick the primary, secondary and tertiary keys in that order. The quaternary
		// through octonary keys follow in both calls.
		Assert.Equal(new[] { PrimaryKey, TertiaryKey, QuaternaryKey, QuinaryKey, SenaryKey, SeptenaryKey, OctonaryKey }, StreamKeys(true, false, true));
		Assert.Equal(new[] { SecondaryKey, QuaternaryKey, QuinaryKey, SenaryKey, SeptenaryKey, OctonaryKey }, StreamKeys(false, true, false));
		Assert.True(IsKnownKey(SenaryKey));
		EntryLocator handle = FindItemHandle(TertiaryKey);
		Assert.Same(TertiaryKey, handle.Key);
		Assert.Equal(2, handle.Index);
		ParseResult parsed = ParseSource(QuinaryKey.Id, "scope");
		Assert.Same(QuinaryKey, parsed.Key);
		Assert.Equal("scope", parsed.Scope);
		Assert.Same(QuinaryKey, ParseSource(QuinaryKey.Id.ToString()).Key);
		for (int number = 1; number <= 63; number++)
		{
			// Each CatalogItemNN property, read by reflection, must carry the number in its name,
			// e.g. CatalogItem07 carries 7.
			Assert.Equal(number, ((CatalogItem)typeof(FrameBuffer.ReferenceCatalog).GetProperty($"CatalogItem{number:00}")!.GetValue(null)!).Number);
		}
	}

	[Fact]
	public void UnknownKeysAndStringsFindNothing()
	{
		EntityValue unknown = new EntityValue(Guid.NewGuid());
		Assert.False(IsKnownKey(unknown));
		Assert.Null(FindItemHandle(unknown).Key);
		Assert.Null(ParseSource(unknown.Id).Key);
		// A string that is not a Guid gives no key rather than throwing.
		Assert.Null(ParseSource("not a guid").Key);
	}
}
