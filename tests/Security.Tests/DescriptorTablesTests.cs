/*
 * Checks the descriptor tables by reflection. There are 42 nested group types, and each group's
 * private Entries array lists exactly its public Slot fields in order. Slot i+1 of group N equals
 * Descriptor(N, i+1), and group 08 has no slots.
 */
#nullable enable
using System.Reflection;
using Xunit;

public class DescriptorTablesTests
{
	[Fact]
	public void EachGroupListsItsOwnSlotsInOrder()
	{
		Assert.Equal(new[] { DescriptorTables.DescriptorGroup03.Slot01, DescriptorTables.DescriptorGroup03.Slot02 }, DescriptorTables.DescriptorGroup03.Entries);
		Assert.Empty(DescriptorTables.DescriptorGroup08.Entries);
		System.Type[] groups = typeof(DescriptorTables).GetNestedTypes();
		Assert.Equal(42, groups.Length);
		foreach (System.Type group in groups)
		{
			// The number is the type name's suffix, e.g. DescriptorGroup03 gives 3.
			int number = int.Parse(group.Name.Substring("DescriptorGroup".Length));
			Descriptor[] entries = (Descriptor[])group.GetField("Entries", BindingFlags.NonPublic | BindingFlags.Static)!.GetValue(null)!;
			Assert.Equal(group.GetFields().Length, entries.Length);
			for (int i = 0; i < entries.Length; i++)
			{
				Assert.Equal(new Descriptor(number, i + 1), entries[i]);
				Assert.Equal(entries[i], group.GetField($"Slot{i + 1:00}")!.GetValue(null));
			}
		}
	}
}
