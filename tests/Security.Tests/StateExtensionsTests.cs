#nullable enable
using System;
using Xunit;

public class StateExtensionsTests
{
	[Fact]
	public void ValuesAreUnsetWhenNullEmptyOrNameless()
	{
		// IsUnset is called on null references here, so it must treat null as unset instead of
		// dereferencing it.
		Assert.True(((EntityValue)null!).IsUnset());
		Assert.True(new EntityValue(Guid.Empty).IsUnset());
		Assert.False(new EntityValue(Guid.NewGuid()).IsUnset());
		Assert.True(((Account)null!).IsUnset());
		Assert.True(new Account().IsUnset());
		Assert.False(new Account("name").IsUnset());
	}
}
