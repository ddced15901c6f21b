/*
 * Checks that the setters change the spec variable they are called on. SetPaging replaces only the
 * paging and keeps the sort context, SetOrdering replaces both, and SetFilter sets the filter
 * source.
 */
#nullable enable
using Xunit;

public class QuerySpecTests
{
	[Fact]
	public void SettersChangeTheCallersSpec()
	{
		Context first = new Context();
		Context second = new Context();
		QuerySpec spec = QuerySpec.Create(default, new SortList<ListConverter.Child>(first, new Paging(0, 5)), default);
		spec.SetPaging(new Paging(10, 20));
		Assert.Same(first, spec.Sort.Context);
		Assert.Equal((10, 20), (spec.Sort.Paging.Offset, spec.Sort.Paging.Count));
		spec.SetOrdering(new ItemWrapper<Context>(second), new Paging(1, 2));
		Assert.Same(second, spec.Sort.Context);
		Assert.Equal((1, 2), (spec.Sort.Paging.Offset, spec.Sort.Paging.Count));
		spec.SetFilter(new ItemWrapper<Context>(first), default);
		Assert.Same(first, spec.Filter.Source);
	}
}
