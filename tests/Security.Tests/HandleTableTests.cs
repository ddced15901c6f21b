/*
 * Reads every public field of the handle table by reflection. Each slot must be registered, give
 * the same plan node from both lookups and be keyed by that node's key. 46 distinct nodes mean no
 * two slots share one, and a fresh handle key has no info.
 */
#nullable enable
using System.Collections.Generic;
using System.Reflection;
using Xunit;

public class HandleTableTests
{
	[Fact]
	public void EverySlotHasItsOwnInfoAndKey()
	{
		HashSet<PlanNode> infos = new HashSet<PlanNode>();
		foreach (FieldInfo field in typeof(FrameBuffer.HandleTable).GetFields())
		{
			ItemWrapper<HandleKey> slot = (ItemWrapper<HandleKey>)field.GetValue(null)!;
			Assert.True(FrameBuffer.HandleTable.TryGetHandleInfo(slot, out PlanNode info));
			Assert.Same(info, FrameBuffer.HandleTable.GetHandleInfo(slot));
			Assert.Same(info.Key, FrameBuffer.HandleTable.GetKeyFor(slot));
			infos.Add(info);
		}
		Assert.Equal(46, infos.Count);
	}

	[Fact]
	public void UnregisteredHandleHasNoInfo()
	{
		Assert.False(FrameBuffer.HandleTable.TryGetHandleInfo(new ItemWrapper<HandleKey>(new HandleKey()), out PlanNode info));
		Assert.Null(info);
	}
}
