/*
 * Checks that keys built from the same name and an owner with an equal Id agree under ==, Equals,
 * Equals2, the object overload and hashing, and print as name@Id. A different owner, a name
 * differing only in case, or a non-key object are not equal.
 */
#nullable enable
using System;
using Xunit;

public class CacheKeyTests
{
	[Fact]
	public void KeysCompareHashAndPrintByNameAndOwner()
	{
		EntityValue owner = new EntityValue(Guid.NewGuid());
		CacheKey key = CacheKey.Of("name", owner);
		CacheKey same = CacheKey.Of("name", new EntityValue(owner.Id));
		Assert.True(key == same);
		Assert.True(key.Equals(same) && key.Equals2(same) && key.Equals((object)same));
		Assert.Equal(key.GetHashCode(), same.GetHashCode());
		Assert.Equal("name@" + owner.Id, key.ToString());
	}

	[Fact]
	public void KeysDifferingInOwnerOrNameCaseAreNotEqual()
	{
		EntityValue owner = new EntityValue(Guid.NewGuid());
		CacheKey key = CacheKey.Of("name", owner);
		Assert.False(key == CacheKey.Of("name", new EntityValue(Guid.NewGuid())));
		Assert.False(key.Equals2(CacheKey.Of("Name", owner)));
		Assert.False(key.Equals((object)"name"));
	}
}
