public static partial class DescriptorTables
{
    /// <summary>
    /// A group with one slot still exposes its descriptor twice: once as Slot01 and once through
    /// Entries.
    /// </summary>
    public static class DescriptorGroup01
    {
        public static readonly Descriptor Slot01;
        /// <summary>
        /// Entries is the combined list for the group. Readonly fixes only the array reference, not
        /// its contents, so any code in the assembly can still overwrite an element. Callers should
        /// treat the array as read-only. Being internal, it is visible only inside this assembly,
        /// while the Slot fields are public.
        /// </summary>
        internal static readonly Descriptor[] Entries;
    }

    public static class DescriptorGroup02
    {
        public static readonly Descriptor Slot01;
        internal static readonly Descriptor[] Entries;
    }

    public static class DescriptorGroup03
    {
        public static readonly Descriptor Slot01;
        public static readonly Descriptor Slot02;
        internal static readonly Descriptor[] Entries;
    }

    public static class DescriptorGroup04
    {
        public static readonly Descriptor Slot01;
        public static readonly Descriptor Slot02;
        internal static readonly Descriptor[] Entries;
    }

    public static class DescriptorGroup05
    {
        public static readonly Descriptor Slot01;
        public static readonly Descriptor Slot02;
        internal static readonly Descriptor[] Entries;
    }

    public static class DescriptorGroup06
    {
        public static readonly Descriptor Slot01;
        public static readonly Descriptor Slot02;
        internal static readonly Descriptor[] Entries;
    }

    /// <summary>
    /// Slots are numbered from 01 with no gaps. A new slot should take the next number, so the
    /// numbering keeps matching the order in which descriptors are listed.
    /// </summary>
    public static class DescriptorGroup07
    {
        public static readonly Descriptor Slot01;
        public static readonly Descriptor Slot02;
        public static readonly Descriptor Slot03;
        public static readonly Descriptor Slot04;
        public static readonly Descriptor Slot05;
        public static readonly Descriptor Slot06;
        public static readonly Descriptor Slot07;
        internal static readonly Descriptor[] Entries;
    }

    /// <summary>
    /// This group has no named slots, so its descriptors can be reached only through Entries, and
    /// only from within this assembly.
    /// </summary>
    public static class DescriptorGroup08
    {
        internal static readonly Descriptor[] Entries;
    }

    public static class DescriptorGroup09
    {
        internal static readonly Descriptor[] Entries;
    }

    public static class DescriptorGroup10
    {
        internal static readonly Descriptor[] Entries;
    }

    public static class DescriptorGroup11
    {
        public static readonly Descriptor Slot01;
        public static readonly Descriptor Slot02;
        internal static readonly Descriptor[] Entries;
    }

    public static class DescriptorGroup12
    {
        internal static readonly Descriptor[] Entries;
    }

    public static class DescriptorGroup13
    {
        internal static readonly Descriptor[] Entries;
    }

    public static class DescriptorGroup14
    {
        public static readonly Descriptor Slot01;
        internal static readonly Descriptor[] Entries;
    }

    /// <summary>
    /// This is the largest group, with seventeen named slots. Code that walks Entries should not
    /// assume any group is small or has a fixed size.
    /// </summary>
    public static class DescriptorGroup15
    {
        public static readonly Descriptor Slot01;
        public static readonly Descriptor Slot02;
        public static readonly Descriptor Slot03;
        public static readonly Descriptor Slot04;
        public static readonly Descriptor Slot05;
        public static readonly Descriptor Slot06;
        public static readonly Descriptor Slot07;
        public static readonly Descriptor Slot08;
        public static readonly Descriptor Slot09;
        public static readonly Descriptor Slot10;
        public static readonly Descriptor Slot11;
        public static readonly Descriptor Slot12;
        public static readonly Descriptor Slot13;
        public static readonly Descriptor Slot14;
        public static readonly Descriptor Slot15;
        public static readonly Descriptor Slot16;
        public static readonly Descriptor Slot17;
        /// <summary>
        /// Adding or removing a Slot field here does not change Entries by itself. Both have to be
        /// kept in step, or the single-field view and the combined-list view will disagree.
        /// </summary>
        internal static readonly Descriptor[] Entries;
    }

    public static class DescriptorGroup16
    {
        internal static readonly Descriptor[] Entries;
    }

    public static class DescriptorGroup17
    {
        public static readonly Descriptor Slot01;
        public static readonly Descriptor Slot02;
        internal static readonly Descriptor[] Entries;
    }

    public static class DescriptorGroup18
    {
        public static readonly Descriptor Slot01;
        public static readonly Descriptor Slot02;
        public static readonly Descriptor Slot03;
        public static readonly Descriptor Slot04;
        public static readonly Descriptor Slot05;
        public static readonly Descriptor Slot06;
        internal static readonly Descriptor[] Entries;
    }

    public static class DescriptorGroup19
    {
        internal static readonly Descriptor[] Entries;
    }

    public static class DescriptorGroup20
    {
        public static readonly Descriptor Slot01;
        internal static readonly Descriptor[] Entries;
    }

    public static class DescriptorGroup21
    {
        public static readonly Descriptor Slot01;
        internal static readonly Descriptor[] Entries;
    }

    public static class DescriptorGroup22
    {
        internal static readonly Descriptor[] Entries;
    }

    public static class DescriptorGroup23
    {
        internal static readonly Descriptor[] Entries;
    }

    public static class DescriptorGroup24
    {
        public static readonly Descriptor Slot01;
        public static readonly Descriptor Slot02;
        internal static readonly Descriptor[] Entries;
    }

    public static class DescriptorGroup25
    {
        internal static readonly Descriptor[] Entries;
    }

    /// <summary>
    /// The group numbers are part of the type names that other code refers to. Renumbering or
    /// reordering groups breaks those references, even though the numbers carry no ordering at
    /// runtime.
    /// </summary>
    public static class DescriptorGroup26
    {
        public static readonly Descriptor Slot01;
        public static readonly Descriptor Slot02;
        public static readonly Descriptor Slot03;
        public static readonly Descriptor Slot04;
        public static readonly Descriptor Slot05;
        public static readonly Descriptor Slot06;
        public static readonly Descriptor Slot07;
        public static readonly Descriptor Slot08;
        public static readonly Descriptor Slot09;
        public static readonly Descriptor Slot10;
        public static readonly Descriptor Slot11;
        public static readonly Descriptor Slot12;
        internal static readonly Descriptor[] Entries;
    }

    public static class DescriptorGroup27
    {
        internal static readonly Descriptor[] Entries;
    }

    public static class DescriptorGroup28
    {
        internal static readonly Descriptor[] Entries;
    }

    public static class DescriptorGroup29
    {
        public static readonly Descriptor Slot01;
        public static readonly Descriptor Slot02;
        public static readonly Descriptor Slot03;
        public static readonly Descriptor Slot04;
        internal static readonly Descriptor[] Entries;
    }

    public static class DescriptorGroup30
    {
        internal static readonly Descriptor[] Entries;
    }

    public static class DescriptorGroup31
    {
        internal static readonly Descriptor[] Entries;
    }

    public static class DescriptorGroup32
    {
        internal static readonly Descriptor[] Entries;
    }

    public static class DescriptorGroup33
    {
        internal static readonly Descriptor[] Entries;
    }

    public static class DescriptorGroup34
    {
        public static readonly Descriptor Slot01;
        public static readonly Descriptor Slot02;
        internal static readonly Descriptor[] Entries;
    }

    public static class DescriptorGroup35
    {
        public static readonly Descriptor Slot01;
        public static readonly Descriptor Slot02;
        public static readonly Descriptor Slot03;
        public static readonly Descriptor Slot04;
        internal static readonly Descriptor[] Entries;
    }

    public static class DescriptorGroup36
    {
        public static readonly Descriptor Slot01;
        public static readonly Descriptor Slot02;
        public static readonly Descriptor Slot03;
        public static readonly Descriptor Slot04;
        internal static readonly Descriptor[] Entries;
    }

    public static class DescriptorGroup37
    {
        internal static readonly Descriptor[] Entries;
    }

    public static class DescriptorGroup38
    {
        internal static readonly Descriptor[] Entries;
    }

    public static class DescriptorGroup39
    {
        public static readonly Descriptor Slot01;
        internal static readonly Descriptor[] Entries;
    }

    public static class DescriptorGroup40
    {
        public static readonly Descriptor Slot01;
        public static readonly Descriptor Slot02;
        public static readonly Descriptor Slot03;
        internal static readonly Descriptor[] Entries;
    }

    public static class DescriptorGroup41
    {
        internal static readonly Descriptor[] Entries;
    }

    public static class DescriptorGroup42
    {
        /// <summary>
        /// The last group, like the other slotless ones, offers only its combined list. Lookups
        /// against it must go through Entries and cannot use a named field.
        /// </summary>
        internal static readonly Descriptor[] Entries;
    }
}
