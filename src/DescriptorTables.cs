public static partial class DescriptorTables
{
    /// <summary>
    /// DescriptorGroup01 holds one descriptor built with the pair (1, 1). The first argument
    /// repeats the group number in the class name and the second repeats the slot number. Every
    /// group below follows this pattern, so a new slot N in group G would be created as new
    /// Descriptor(G, N).
    /// </summary>
    public static class DescriptorGroup01
    {
        /// <summary>
        /// Slot01 is public and readonly, so outside code can read it but only this type's static
        /// constructor can assign it. Until that constructor has run, the field holds its default
        /// value.
        /// </summary>
        public static readonly Descriptor Slot01;
        /// <summary>
        /// Entries lists the same descriptors as the Slot fields, in ascending slot order. Being
        /// internal, it is reachable only inside this assembly, while each Slot field is public.
        /// </summary>
        internal static readonly Descriptor[] Entries;

        /// <summary>
        /// Because the type has an explicit static constructor, the runtime runs it exactly once,
        /// at the first access to any static member of the group, and other threads wait until it
        /// finishes. If it throws, for example from the Descriptor constructor, every later access
        /// to the group raises TypeInitializationException.
        /// </summary>
        static DescriptorGroup01()
        {
            Slot01 = new Descriptor(1, 1);
            // Entries must be built after the Slot fields are assigned, because the array
            // initializer reads the fields' values at that moment. Moving this line above the
            // assignment would fill the array with default values instead of the descriptors.
            Entries = new[] { Slot01 };
        }
    }

    public static class DescriptorGroup02
    {
        public static readonly Descriptor Slot01;
        internal static readonly Descriptor[] Entries;

        static DescriptorGroup02()
        {
            // Group 2 mirrors group 1 with the pair (2, 1). Across all groups shown, no (group,
            // slot) pair is created twice.
            Slot01 = new Descriptor(2, 1);
            Entries = new[] { Slot01 };
        }
    }

    /// <summary>
    /// Group 3 is the first with two slots, so its Entries array has length 2.
    /// </summary>
    public static class DescriptorGroup03
    {
        public static readonly Descriptor Slot01;
        public static readonly Descriptor Slot02;
        internal static readonly Descriptor[] Entries;

        static DescriptorGroup03()
        {
            Slot01 = new Descriptor(3, 1);
            Slot02 = new Descriptor(3, 2);
            // An element's position in Entries is its slot number minus one, so Slot02 sits at
            // Entries[1]. Reordering this array literal would change which descriptor an index
            // returns.
            Entries = new[] { Slot01, Slot02 };
        }
    }

    /// <summary>
    /// Groups 4, 5 and 6 share group 3's two-slot shape and differ only in the first constructor
    /// argument.
    /// </summary>
    public static class DescriptorGroup04
    {
        public static readonly Descriptor Slot01;
        public static readonly Descriptor Slot02;
        internal static readonly Descriptor[] Entries;

        static DescriptorGroup04()
        {
            Slot01 = new Descriptor(4, 1);
            Slot02 = new Descriptor(4, 2);
            Entries = new[] { Slot01, Slot02 };
        }
    }

    public static class DescriptorGroup05
    {
        public static readonly Descriptor Slot01;
        public static readonly Descriptor Slot02;
        internal static readonly Descriptor[] Entries;

        static DescriptorGroup05()
        {
            Slot01 = new Descriptor(5, 1);
            Slot02 = new Descriptor(5, 2);
            Entries = new[] { Slot01, Slot02 };
        }
    }

    public static class DescriptorGroup06
    {
        public static readonly Descriptor Slot01;
        public static readonly Descriptor Slot02;
        internal static readonly Descriptor[] Entries;

        static DescriptorGroup06()
        {
            Slot01 = new Descriptor(6, 1);
            Slot02 = new Descriptor(6, 2);
            Entries = new[] { Slot01, Slot02 };
        }
    }

    /// <summary>
    /// Group 7 has seven slots, numbered 1 through 7 with no gaps.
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

        static DescriptorGroup07()
        {
            Slot01 = new Descriptor(7, 1);
            Slot02 = new Descriptor(7, 2);
            Slot03 = new Descriptor(7, 3);
            Slot04 = new Descriptor(7, 4);
            Slot05 = new Descriptor(7, 5);
            Slot06 = new Descriptor(7, 6);
            Slot07 = new Descriptor(7, 7);
            // Worked example: Entries.Length is 7, and Slot05, built as (7, 5), is found at
            // Entries[4]. A slot field left out of this literal would still be readable on its own
            // but would never appear in Entries.
            Entries = new[] { Slot01, Slot02, Slot03, Slot04, Slot05, Slot06, Slot07 };
        }
    }

    /// <summary>
    /// Group 8 declares no Slot fields, and its Entries is an empty array rather than null.
    /// </summary>
    public static class DescriptorGroup08
    {
        internal static readonly Descriptor[] Entries;

        static DescriptorGroup08()
        {
            // A zero-length array lets a foreach over Entries run zero times with no null check.
            // Indexing it, even Entries[0], throws IndexOutOfRangeException.
            Entries = new Descriptor[0];
        }
    }

    /// <summary>
    /// Groups 9 and 10 are empty in the same way as group 8.
    /// </summary>
    public static class DescriptorGroup09
    {
        internal static readonly Descriptor[] Entries;

        static DescriptorGroup09()
        {
            Entries = new Descriptor[0];
        }
    }

    public static class DescriptorGroup10
    {
        internal static readonly Descriptor[] Entries;

        static DescriptorGroup10()
        {
            Entries = new Descriptor[0];
        }
    }

    /// <summary>
    /// Group 11 follows three empty groups and again has two slots, (11, 1) and (11, 2). Group
    /// numbers continue without gaps whether or not a group has slots.
    /// </summary>
    public static class DescriptorGroup11
    {
        public static readonly Descriptor Slot01;
        public static readonly Descriptor Slot02;
        internal static readonly Descriptor[] Entries;

        static DescriptorGroup11()
        {
            Slot01 = new Descriptor(11, 1);
            Slot02 = new Descriptor(11, 2);
            Entries = new[] { Slot01, Slot02 };
        }
    }

    /// <summary>
    /// Groups 12 and 13 are empty, and each still gets its own zero-length array.
    /// </summary>
    public static class DescriptorGroup12
    {
        internal static readonly Descriptor[] Entries;

        static DescriptorGroup12()
        {
            Entries = new Descriptor[0];
        }
    }

    public static class DescriptorGroup13
    {
        internal static readonly Descriptor[] Entries;

        static DescriptorGroup13()
        {
            Entries = new Descriptor[0];
        }
    }

    /// <summary>
    /// Group 14 has a single slot, so Entries holds exactly that one descriptor.
    /// </summary>
    public static class DescriptorGroup14
    {
        public static readonly Descriptor Slot01;
        internal static readonly Descriptor[] Entries;

        static DescriptorGroup14()
        {
            Slot01 = new Descriptor(14, 1);
            Entries = new[] { Slot01 };
        }
    }

    /// <summary>
    /// Group 15 is the largest group, with seventeen slots.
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
        internal static readonly Descriptor[] Entries;

        static DescriptorGroup15()
        {
            Slot01 = new Descriptor(15, 1);
            Slot02 = new Descriptor(15, 2);
            Slot03 = new Descriptor(15, 3);
            Slot04 = new Descriptor(15, 4);
            Slot05 = new Descriptor(15, 5);
            Slot06 = new Descriptor(15, 6);
            Slot07 = new Descriptor(15, 7);
            Slot08 = new Descriptor(15, 8);
            Slot09 = new Descriptor(15, 9);
            Slot10 = new Descriptor(15, 10);
            Slot11 = new Descriptor(15, 11);
            Slot12 = new Descriptor(15, 12);
            Slot13 = new Descriptor(15, 13);
            Slot14 = new Descriptor(15, 14);
            Slot15 = new Descriptor(15, 15);
            Slot16 = new Descriptor(15, 16);
            Slot17 = new Descriptor(15, 17);
            // Worked example: Entries.Length is 17, and Slot17, built as (15, 17), is at
            // Entries[16]. Adding an eighteenth slot takes three edits that must match: a new
            // field, its assignment above this line, and its name at the end of this literal.
            Entries = new[] { Slot01, Slot02, Slot03, Slot04, Slot05, Slot06, Slot07, Slot08, Slot09, Slot10, Slot11, Slot12, Slot13, Slot14, Slot15, Slot16, Slot17 };
        }
    }

    /// <summary>
    /// Group 16 is empty.
    /// </summary>
    public static class DescriptorGroup16
    {
        internal static readonly Descriptor[] Entries;

        static DescriptorGroup16()
        {
            Entries = new Descriptor[0];
        }
    }

    /// <summary>
    /// Group 17 has two slots, (17, 1) and (17, 2).
    /// </summary>
    public static class DescriptorGroup17
    {
        public static readonly Descriptor Slot01;
        public static readonly Descriptor Slot02;
        internal static readonly Descriptor[] Entries;

        static DescriptorGroup17()
        {
            Slot01 = new Descriptor(17, 1);
            Slot02 = new Descriptor(17, 2);
            Entries = new[] { Slot01, Slot02 };
        }
    }

    /// <summary>
    /// Group 18 has six slots, numbered 1 through 6.
    /// </summary>
    public static class DescriptorGroup18
    {
        public static readonly Descriptor Slot01;
        public static readonly Descriptor Slot02;
        public static readonly Descriptor Slot03;
        public static readonly Descriptor Slot04;
        public static readonly Descriptor Slot05;
        public static readonly Descriptor Slot06;
        internal static readonly Descriptor[] Entries;

        static DescriptorGroup18()
        {
            Slot01 = new Descriptor(18, 1);
            Slot02 = new Descriptor(18, 2);
            Slot03 = new Descriptor(18, 3);
            Slot04 = new Descriptor(18, 4);
            Slot05 = new Descriptor(18, 5);
            Slot06 = new Descriptor(18, 6);
            // Worked example: Slot06, built as (18, 6), lands at Entries[5], and the array length
            // is 6.
            Entries = new[] { Slot01, Slot02, Slot03, Slot04, Slot05, Slot06 };
        }
    }

    public static class DescriptorGroup19
    {
        internal static readonly Descriptor[] Entries;

        static DescriptorGroup19()
        {
            Entries = new Descriptor[0];
        }
    }

    /// <summary>
    /// Groups 20 and 21 each hold a single slot, built as (20, 1) and (21, 1).
    /// </summary>
    public static class DescriptorGroup20
    {
        public static readonly Descriptor Slot01;
        internal static readonly Descriptor[] Entries;

        static DescriptorGroup20()
        {
            Slot01 = new Descriptor(20, 1);
            Entries = new[] { Slot01 };
        }
    }

    public static class DescriptorGroup21
    {
        public static readonly Descriptor Slot01;
        internal static readonly Descriptor[] Entries;

        static DescriptorGroup21()
        {
            Slot01 = new Descriptor(21, 1);
            Entries = new[] { Slot01 };
        }
    }

    /// <summary>
    /// Groups 22 and 23 are empty.
    /// </summary>
    public static class DescriptorGroup22
    {
        internal static readonly Descriptor[] Entries;

        static DescriptorGroup22()
        {
            Entries = new Descriptor[0];
        }
    }

    public static class DescriptorGroup23
    {
        internal static readonly Descriptor[] Entries;

        static DescriptorGroup23()
        {
            Entries = new Descriptor[0];
        }
    }

    /// <summary>
    /// Group 24 has two slots in the same layout as group 3.
    /// </summary>
    public static class DescriptorGroup24
    {
        public static readonly Descriptor Slot01;
        public static readonly Descriptor Slot02;
        internal static readonly Descriptor[] Entries;

        static DescriptorGroup24()
        {
            Slot01 = new Descriptor(24, 1);
            Slot02 = new Descriptor(24, 2);
            Entries = new[] { Slot01, Slot02 };
        }
    }

    /// <summary>
    /// Group 25 is empty.
    /// </summary>
    public static class DescriptorGroup25
    {
        internal static readonly Descriptor[] Entries;

        static DescriptorGroup25()
        {
            Entries = new Descriptor[0];
        }
    }

    /// <summary>
    /// Group 26 has twelve slots. Its field names keep two-digit numbering, Slot01 to Slot12, so
    /// they sort in slot order.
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

        static DescriptorGroup26()
        {
            Slot01 = new Descriptor(26, 1);
            Slot02 = new Descriptor(26, 2);
            Slot03 = new Descriptor(26, 3);
            Slot04 = new Descriptor(26, 4);
            Slot05 = new Descriptor(26, 5);
            Slot06 = new Descriptor(26, 6);
            Slot07 = new Descriptor(26, 7);
            Slot08 = new Descriptor(26, 8);
            Slot09 = new Descriptor(26, 9);
            Slot10 = new Descriptor(26, 10);
            Slot11 = new Descriptor(26, 11);
            Slot12 = new Descriptor(26, 12);
            // Worked example: Slot10, built as (26, 10), is at Entries[9], and Entries.Length is
            // 12.
            Entries = new[] { Slot01, Slot02, Slot03, Slot04, Slot05, Slot06, Slot07, Slot08, Slot09, Slot10, Slot11, Slot12 };
        }
    }

    /// <summary>
    /// Groups 27 and 28 are empty.
    /// </summary>
    public static class DescriptorGroup27
    {
        internal static readonly Descriptor[] Entries;

        static DescriptorGroup27()
        {
            Entries = new Descriptor[0];
        }
    }

    public static class DescriptorGroup28
    {
        internal static readonly Descriptor[] Entries;

        static DescriptorGroup28()
        {
            Entries = new Descriptor[0];
        }
    }

    /// <summary>
    /// Group 29 has four slots, numbered 1 through 4.
    /// </summary>
    public static class DescriptorGroup29
    {
        public static readonly Descriptor Slot01;
        public static readonly Descriptor Slot02;
        public static readonly Descriptor Slot03;
        public static readonly Descriptor Slot04;
        internal static readonly Descriptor[] Entries;

        static DescriptorGroup29()
        {
            Slot01 = new Descriptor(29, 1);
            Slot02 = new Descriptor(29, 2);
            Slot03 = new Descriptor(29, 3);
            Slot04 = new Descriptor(29, 4);
            Entries = new[] { Slot01, Slot02, Slot03, Slot04 };
        }
    }

    /// <summary>
    /// Groups 30 through 33 form the longest run of empty groups, each with a zero-length Entries
    /// array.
    /// </summary>
    public static class DescriptorGroup30
    {
        internal static readonly Descriptor[] Entries;

        static DescriptorGroup30()
        {
            Entries = new Descriptor[0];
        }
    }

    public static class DescriptorGroup31
    {
        internal static readonly Descriptor[] Entries;

        static DescriptorGroup31()
        {
            Entries = new Descriptor[0];
        }
    }

    public static class DescriptorGroup32
    {
        internal static readonly Descriptor[] Entries;

        static DescriptorGroup32()
        {
            Entries = new Descriptor[0];
        }
    }

    public static class DescriptorGroup33
    {
        internal static readonly Descriptor[] Entries;

        static DescriptorGroup33()
        {
            Entries = new Descriptor[0];
        }
    }

    /// <summary>
    /// Group 34 has two slots, (34, 1) and (34, 2).
    /// </summary>
    public static class DescriptorGroup34
    {
        public static readonly Descriptor Slot01;
        public static readonly Descriptor Slot02;
        internal static readonly Descriptor[] Entries;

        static DescriptorGroup34()
        {
            Slot01 = new Descriptor(34, 1);
            Slot02 = new Descriptor(34, 2);
            Entries = new[] { Slot01, Slot02 };
        }
    }

    /// <summary>
    /// Groups 35 and 36 have the same four-slot shape and differ only in their first constructor
    /// argument.
    /// </summary>
    public static class DescriptorGroup35
    {
        public static readonly Descriptor Slot01;
        public static readonly Descriptor Slot02;
        public static readonly Descriptor Slot03;
        public static readonly Descriptor Slot04;
        internal static readonly Descriptor[] Entries;

        static DescriptorGroup35()
        {
            Slot01 = new Descriptor(35, 1);
            Slot02 = new Descriptor(35, 2);
            Slot03 = new Descriptor(35, 3);
            Slot04 = new Descriptor(35, 4);
            Entries = new[] { Slot01, Slot02, Slot03, Slot04 };
        }
    }

    public static class DescriptorGroup36
    {
        public static readonly Descriptor Slot01;
        public static readonly Descriptor Slot02;
        public static readonly Descriptor Slot03;
        public static readonly Descriptor Slot04;
        internal static readonly Descriptor[] Entries;

        static DescriptorGroup36()
        {
            Slot01 = new Descriptor(36, 1);
            Slot02 = new Descriptor(36, 2);
            Slot03 = new Descriptor(36, 3);
            Slot04 = new Descriptor(36, 4);
            // Slot04, built as (36, 4), is at Entries[3].
            Entries = new[] { Slot01, Slot02, Slot03, Slot04 };
        }
    }

    /// <summary>
    /// Groups 37 and 38 are empty.
    /// </summary>
    public static class DescriptorGroup37
    {
        internal static readonly Descriptor[] Entries;

        static DescriptorGroup37()
        {
            Entries = new Descriptor[0];
        }
    }

    public static class DescriptorGroup38
    {
        internal static readonly Descriptor[] Entries;

        static DescriptorGroup38()
        {
            Entries = new Descriptor[0];
        }
    }

    /// <summary>
    /// Group 39 has one slot, built as (39, 1).
    /// </summary>
    public static class DescriptorGroup39
    {
        public static readonly Descriptor Slot01;
        internal static readonly Descriptor[] Entries;

        static DescriptorGroup39()
        {
            Slot01 = new Descriptor(39, 1);
            Entries = new[] { Slot01 };
        }
    }

    /// <summary>
    /// Group 40 has three slots, so Entries has length 3, with Slot03 at index 2.
    /// </summary>
    public static class DescriptorGroup40
    {
        public static readonly Descriptor Slot01;
        public static readonly Descriptor Slot02;
        public static readonly Descriptor Slot03;
        internal static readonly Descriptor[] Entries;

        static DescriptorGroup40()
        {
            Slot01 = new Descriptor(40, 1);
            Slot02 = new Descriptor(40, 2);
            Slot03 = new Descriptor(40, 3);
            Entries = new[] { Slot01, Slot02, Slot03 };
        }
    }

    /// <summary>
    /// Groups 41 and 42 close the table as empty groups. Their Entries arrays still exist with
    /// length 0, so code that walks every group gets an empty array rather than a null reference.
    /// </summary>
    public static class DescriptorGroup41
    {
        internal static readonly Descriptor[] Entries;

        static DescriptorGroup41()
        {
            Entries = new Descriptor[0];
        }
    }

    public static class DescriptorGroup42
    {
        internal static readonly Descriptor[] Entries;

        static DescriptorGroup42()
        {
            Entries = new Descriptor[0];
        }
    }
}
