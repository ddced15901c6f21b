/*
 * Builds a value-type frame that picks page, chunk and stream keys out of one descriptor's value
 * list, registers a fresh node under each of those keys in three lookups, and pages through a
 * static catalog that starts with eight random entity keys. FromDescriptor must run first: it
 * fills the seven page slots from positions 0 to 6, the pair from the first and last positions,
 * and the triple from the first, middle and last. OpenReader then writes one node per slot key and
 * returns a map from catalog keys to locators, and Dispose or ReleaseBuffer empties the lookups.
 * ReferenceCatalog and HandleTable hold process-wide state, set up once in their static
 * constructors.
 */
using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// Holds three groups of slot keys taken from a descriptor and three lookups keyed by those slot
/// keys. Being readonly, its fields are set once in the private constructor, and afterwards only
/// the lookups' contents change.
/// </summary>
public readonly struct FrameBuffer : IDisposable
{
    /// <summary>
    /// Slot keys fixed at creation; OpenReader uses each one as a key into the matching lookup.
    /// </summary>
    public readonly FrameBuffer.FrameSlots Slots;
    public readonly FrameBuffer.PairSlots Pairs;
    public readonly FrameBuffer.TripleSlots Triples;

    /// <summary>
    /// The lookups are reference types, as the null-conditional Clear calls require, so every copy
    /// of this struct shares the same three lookup objects. A default(FrameBuffer) leaves all three
    /// null.
    /// </summary>
    private readonly ResourceHandle<PageKey, PageNode<QueryContext>> PrimaryLookup;
    private readonly ResourceHandle<ChunkKey, ChunkNode<QueryContext>> SecondaryLookup;
    private readonly ResourceHandle<StreamKey, StreamNode> TertiaryLookup;

    private FrameBuffer(in FrameBuffer.FrameSlots slots, in FrameBuffer.PairSlots pairs, in FrameBuffer.TripleSlots triples, ResourceHandle<PageKey, PageNode<QueryContext>> primaryLookup, ResourceHandle<ChunkKey, ChunkNode<QueryContext>> secondaryLookup, ResourceHandle<StreamKey, StreamNode> tertiaryLookup)
    {
        Slots = slots;
        Pairs = pairs;
        Triples = triples;
        PrimaryLookup = primaryLookup;
        SecondaryLookup = secondaryLookup;
        TertiaryLookup = tertiaryLookup;
    }

    /// <summary>
    /// Reads the descriptor once and hands the same value list to all three slot builders, so every
    /// slot key comes from one list. The lookups start empty and stay empty until OpenReader runs.
    /// </summary>
    public static FrameBuffer FromDescriptor(FrameBuffer.IDescriptorSource source)
    {
        IValueSource values = source.Descriptor;
        return new FrameBuffer(FrameSlots.FromSource(new Source<QueryContext>(values)), PairSlots.FromScope(new SourceScope<QueryContext>(values)), TripleSlots.FromRange(new ListConverter(), values), new ResourceHandle<PageKey, PageNode<QueryContext>>(), new ResourceHandle<ChunkKey, ChunkNode<QueryContext>>(), new ResourceHandle<StreamKey, StreamNode>());
    }

    /// <summary>
    /// The null-conditional calls let a default buffer, whose lookups are null, be released without
    /// throwing. Clearing empties the shared lookup objects but keeps them, so OpenReader can fill
    /// them again later.
    /// </summary>
    public static void ReleaseBuffer(in FrameBuffer buffer)
    {
        buffer.PrimaryLookup?.Clear();
        buffer.SecondaryLookup?.Clear();
        buffer.TertiaryLookup?.Clear();
    }

    /// <summary>
    /// Passes this copy to ReleaseBuffer. Because the lookups are shared references, disposing any
    /// copy clears the nodes seen by all copies.
    /// </summary>
    public void Dispose()
    {
        ReleaseBuffer(this);
    }

    /// <summary>
    /// Writes a fresh node under every slot key: seven page, two chunk and three stream. It then
    /// builds the returned map from catalog keys alone, without reading those lookups. On a default
    /// buffer the lookups are null, so the first write throws. If two slots hold an equal key, such
    /// as Left and Right when the descriptor has one value, that entry is written twice.
    /// </summary>
    public static IdentityMap<QueryContext> OpenReader(in FrameBuffer buffer, in Paging paging, in WriteOptions options)
    {
        // The seven page refs are copied into a temporary array so that one loop covers them in
        // order, FirstRef through SeventhRef.
        foreach (ItemWrapper<PageKey> slot in new[] { buffer.Slots.FirstRef, buffer.Slots.SecondRef, buffer.Slots.ThirdRef, buffer.Slots.FourthRef, buffer.Slots.FifthRef, buffer.Slots.SixthRef, buffer.Slots.SeventhRef })
        {
            buffer.PrimaryLookup[slot.Value] = new PageNode<QueryContext>();
        }
        buffer.SecondaryLookup[buffer.Pairs.Left.Value] = new ChunkNode<QueryContext>();
        buffer.SecondaryLookup[buffer.Pairs.Right.Value] = new ChunkNode<QueryContext>();
        buffer.TertiaryLookup[buffer.Triples.Head.Value] = new StreamNode();
        buffer.TertiaryLookup[buffer.Triples.Middle.Value] = new StreamNode();
        buffer.TertiaryLookup[buffer.Triples.Tail.Value] = new StreamNode();
        // Catalog keys are filtered by the three include flags, then Offset keys are skipped and
        // at most Count are taken. For example, with all flags true, Offset 2 and Count 3 give
        // catalog indexes 2, 3 and 4, and an Offset past the end gives an empty map. Each key maps
        // to the locator from ToItemHandle. ToDictionary throws if the filtered keys contain
        // duplicates.
        return new IdentityMap<QueryContext>(ReferenceCatalog.StreamKeys(options.IncludePrimary, options.IncludeSecondary, options.IncludeTertiary).Skip(paging.Offset).Take(paging.Count).ToDictionary(key => key, ReferenceCatalog.ToItemHandle));
    }

    /// <summary>
    /// Hands every argument straight to QueryContext.Create; the buffer's lookups are not touched
    /// here.
    /// </summary>
    public static QueryContext ResolveEntry(in FrameBuffer buffer, in QuerySpec spec, in IdentityMap<QueryContext> map, in MemberCodec codec, ItemWrapper<Context> context) => QueryContext.Create(buffer, spec, map, codec, context);

    /// <summary>
    /// Seven page keys taken, in order, from the first seven positions of the descriptor values.
    /// </summary>
    public struct FrameSlots
    {
        public ItemWrapper<PageKey> FirstRef;
        public ItemWrapper<PageKey> SecondRef;
        public ItemWrapper<PageKey> ThirdRef;
        public ItemWrapper<PageKey> FourthRef;
        public ItemWrapper<PageKey> FifthRef;
        public ItemWrapper<PageKey> SixthRef;
        public ItemWrapper<PageKey> SeventhRef;

        public static FrameBuffer.FrameSlots FromSource(Source<QueryContext> source)
        {
            // Local helper that wraps the value at one position as a PageKey. Positions 0 to 6 are
            // read, so the source needs at least seven values.
            ItemWrapper<PageKey> Page(int index) => new ItemWrapper<PageKey>(new PageKey(source.Values.GetValue(index)));
            return new FrameBuffer.FrameSlots { FirstRef = Page(0), SecondRef = Page(1), ThirdRef = Page(2), FourthRef = Page(3), FifthRef = Page(4), SixthRef = Page(5), SeventhRef = Page(6) };
        }
    }

    /// <summary>
    /// Process-wide catalog initialized once by its static constructor. It creates eight entity
    /// keys from new random GUIDs, so the keys differ on every run, plus two shared Account tags
    /// and 63 numbered catalog items.
    /// </summary>
    public static class ReferenceCatalog
    {
        public static readonly Account DefaultTag;
        public static readonly Account FallbackTag;
        /// <summary>
        /// Snapshot of AllKeys taken in the static constructor. ParseSource and IsKnownKey check
        /// this set, while ToItemHandle and the named key properties read the public AllKeys list,
        /// so later edits to AllKeys do not reach this set.
        /// </summary>
        private static readonly HashSet<EntityValue> knownKeys;
        public static List<EntityValue> AllKeys;

        static ReferenceCatalog()
        {
            // AllKeys must be filled before knownKeys is built from it. The list keeps the keys in
            // generation order, and that order decides which keys the include flags in
            // GenerateKeys control.
            AllKeys = new List<EntityValue>();
            for (int i = 0; i < 8; i++)
            {
                AllKeys.Add(new EntityValue(Guid.NewGuid()));
            }
            knownKeys = new HashSet<EntityValue>(AllKeys);
            DefaultTag = new Account();
            FallbackTag = new Account();
            // Each CatalogItem receives its own ordinal, 1 through 63, matching the number in its
            // property name.
            CatalogItem01 = new CatalogItem(1);
            CatalogItem02 = new CatalogItem(2);
            CatalogItem03 = new CatalogItem(3);
            CatalogItem04 = new CatalogItem(4);
            CatalogItem05 = new CatalogItem(5);
            CatalogItem06 = new CatalogItem(6);
            CatalogItem07 = new CatalogItem(7);
            CatalogItem08 = new CatalogItem(8);
            CatalogItem09 = new CatalogItem(9);
            CatalogItem10 = new CatalogItem(10);
            CatalogItem11 = new CatalogItem(11);
            CatalogItem12 = new CatalogItem(12);
            CatalogItem13 = new CatalogItem(13);
            CatalogItem14 = new CatalogItem(14);
            CatalogItem15 = new CatalogItem(15);
            CatalogItem16 = new CatalogItem(16);
            CatalogItem17 = new CatalogItem(17);
            CatalogItem18 = new CatalogItem(18);
            CatalogItem19 = new CatalogItem(19);
            CatalogItem20 = new CatalogItem(20);
            CatalogItem21 = new CatalogItem(21);
            CatalogItem22 = new CatalogItem(22);
            CatalogItem23 = new CatalogItem(23);
            CatalogItem24 = new CatalogItem(24);
            CatalogItem25 = new CatalogItem(25);
            CatalogItem26 = new CatalogItem(26);
            CatalogItem27 = new CatalogItem(27);
            CatalogItem28 = new CatalogItem(28);
            CatalogItem29 = new CatalogItem(29);
            CatalogItem30 = new CatalogItem(30);
            CatalogItem31 = new CatalogItem(31);
            CatalogItem32 = new CatalogItem(32);
            CatalogItem33 = new CatalogItem(33);
            CatalogItem34 = new CatalogItem(34);
            CatalogItem35 = new CatalogItem(35);
            CatalogItem36 = new CatalogItem(36);
            CatalogItem37 = new CatalogItem(37);
            CatalogItem38 = new CatalogItem(38);
            CatalogItem39 = new CatalogItem(39);
            CatalogItem40 = new CatalogItem(40);
            CatalogItem41 = new CatalogItem(41);
            CatalogItem42 = new CatalogItem(42);
            CatalogItem43 = new CatalogItem(43);
            CatalogItem44 = new CatalogItem(44);
            CatalogItem45 = new CatalogItem(45);
            CatalogItem46 = new CatalogItem(46);
            CatalogItem47 = new CatalogItem(47);
            CatalogItem48 = new CatalogItem(48);
            CatalogItem49 = new CatalogItem(49);
            CatalogItem50 = new CatalogItem(50);
            CatalogItem51 = new CatalogItem(51);
            CatalogItem52 = new CatalogItem(52);
            CatalogItem53 = new CatalogItem(53);
            CatalogItem54 = new CatalogItem(54);
            CatalogItem55 = new CatalogItem(55);
            CatalogItem56 = new CatalogItem(56);
            CatalogItem57 = new CatalogItem(57);
            CatalogItem58 = new CatalogItem(58);
            CatalogItem59 = new CatalogItem(59);
            CatalogItem60 = new CatalogItem(60);
            CatalogItem61 = new CatalogItem(61);
            CatalogItem62 = new CatalogItem(62);
            CatalogItem63 = new CatalogItem(63);
        }

        /// <summary>
        /// Wraps the input's name as is; WrapTag is the variant that substitutes FallbackTag for a
        /// null or empty name.
        /// </summary>
        public static Account BuildTag(in ItemInput input) => new Account(input.Name);

        /// <summary>
        /// Null text, or text that is not a GUID, becomes a null Guid?. The overload below then
        /// returns a ParseResult with no key that still carries the scope.
        /// </summary>
        public static ParseResult ParseSource(string source, string scope = null) => ParseSource(Guid.TryParse(source, out Guid id) ? id : null, scope);

        /// <summary>
        /// A GUID outside the catalog also gives a null key. On a match, HashSet.TryGetValue
        /// returns the catalog's stored EntityValue rather than the one just built for the lookup.
        /// </summary>
        public static ParseResult ParseSource(in Guid? source = null, string scope = null) => new ParseResult(source.HasValue && knownKeys.TryGetValue(new EntityValue(source.Value), out EntityValue key) ? key : null, scope);

        /// <summary>
        /// A null array gives FallbackTag and an empty one gives DefaultTag, both shared static
        /// instances. Otherwise names are kept in order with duplicates, so inputs named a, b, a
        /// give an Account of a, b, a.
        /// </summary>
        public static Account CombineTags(params ItemInput[] inputs) => inputs == null ? FallbackTag : inputs.Length == 0 ? DefaultTag : new Account(inputs.Select(input => input.Name).ToArray());

        /// <summary>
        /// Handles null and empty the same way as CombineTags by delegating to it, but removes
        /// duplicate names, so inputs named a, b, a give a, b.
        /// </summary>
        public static Account MergeTags(params ItemInput[] inputs) => inputs == null || inputs.Length == 0 ? CombineTags(inputs) : new Account(inputs.Select(input => input.Name).Distinct().ToArray());

        public static Account WrapTag(in ItemInput input) => string.IsNullOrEmpty(input.Name) ? FallbackTag : BuildTag(input);

        /// <summary>
        /// Builds a new SettingsBlock on every read, each one pointing at the same two shared tags.
        /// </summary>
        public static SettingsBlock Settings => new SettingsBlock(DefaultTag, FallbackTag);

        /// <summary>
        /// Each named key reads AllKeys by position, from 0 here to 7 for OctonaryKey. Each throws
        /// if the list has been shortened below its position.
        /// </summary>
        public static EntityValue PrimaryKey => AllKeys[0];
        public static EntityValue SecondaryKey => AllKeys[1];
        public static EntityValue TertiaryKey => AllKeys[2];
        public static EntityValue QuaternaryKey => AllKeys[3];
        public static EntityValue QuinaryKey => AllKeys[4];
        public static EntityValue SenaryKey => AllKeys[5];
        public static EntityValue SeptenaryKey => AllKeys[6];
        public static EntityValue OctonaryKey => AllKeys[7];

        public static CatalogItem CatalogItem01 { get; }
        public static CatalogItem CatalogItem02 { get; }
        public static CatalogItem CatalogItem03 { get; }
        public static CatalogItem CatalogItem04 { get; }
        public static CatalogItem CatalogItem05 { get; }
        public static CatalogItem CatalogItem06 { get; }
        public static CatalogItem CatalogItem07 { get; }
        public static CatalogItem CatalogItem08 { get; }
        public static CatalogItem CatalogItem09 { get; }
        public static CatalogItem CatalogItem10 { get; }
        public static CatalogItem CatalogItem11 { get; }
        public static CatalogItem CatalogItem12 { get; }
        public static CatalogItem CatalogItem13 { get; }
        public static CatalogItem CatalogItem14 { get; }
        public static CatalogItem CatalogItem15 { get; }
        public static CatalogItem CatalogItem16 { get; }
        public static CatalogItem CatalogItem17 { get; }
        public static CatalogItem CatalogItem18 { get; }
        public static CatalogItem CatalogItem19 { get; }
        public static CatalogItem CatalogItem20 { get; }
        public static CatalogItem CatalogItem21 { get; }
        public static CatalogItem CatalogItem22 { get; }
        public static CatalogItem CatalogItem23 { get; }
        public static CatalogItem CatalogItem24 { get; }
        public static CatalogItem CatalogItem25 { get; }
        public static CatalogItem CatalogItem26 { get; }
        public static CatalogItem CatalogItem27 { get; }
        public static CatalogItem CatalogItem28 { get; }
        public static CatalogItem CatalogItem29 { get; }
        public static CatalogItem CatalogItem30 { get; }
        public static CatalogItem CatalogItem31 { get; }
        public static CatalogItem CatalogItem32 { get; }
        public static CatalogItem CatalogItem33 { get; }
        public static CatalogItem CatalogItem34 { get; }
        public static CatalogItem CatalogItem35 { get; }
        public static CatalogItem CatalogItem36 { get; }
        public static CatalogItem CatalogItem37 { get; }
        public static CatalogItem CatalogItem38 { get; }
        public static CatalogItem CatalogItem39 { get; }
        public static CatalogItem CatalogItem40 { get; }
        public static CatalogItem CatalogItem41 { get; }
        public static CatalogItem CatalogItem42 { get; }
        public static CatalogItem CatalogItem43 { get; }
        public static CatalogItem CatalogItem44 { get; }
        public static CatalogItem CatalogItem45 { get; }
        public static CatalogItem CatalogItem46 { get; }
        public static CatalogItem CatalogItem47 { get; }
        public static CatalogItem CatalogItem48 { get; }
        public static CatalogItem CatalogItem49 { get; }
        public static CatalogItem CatalogItem50 { get; }
        public static CatalogItem CatalogItem51 { get; }
        public static CatalogItem CatalogItem52 { get; }
        public static CatalogItem CatalogItem53 { get; }
        public static CatalogItem CatalogItem54 { get; }
        public static CatalogItem CatalogItem55 { get; }
        public static CatalogItem CatalogItem56 { get; }
        public static CatalogItem CatalogItem57 { get; }
        public static CatalogItem CatalogItem58 { get; }
        public static CatalogItem CatalogItem59 { get; }
        public static CatalogItem CatalogItem60 { get; }
        public static CatalogItem CatalogItem61 { get; }
        public static CatalogItem CatalogItem62 { get; }
        public static CatalogItem CatalogItem63 { get; }

        /// <summary>
        /// Keys at index 3 and beyond are always kept. Indexes 0, 1 and 2 are kept only when
        /// includePrimary, includeSecondary and includeTertiary are set, respectively. For example,
        /// with only includeSecondary true, the result holds indexes 1 and 3 to 7, six keys in all.
        /// </summary>
        private static IEnumerable<EntityValue> GenerateKeys(bool includePrimary, bool includeSecondary, bool includeTertiary) => AllKeys.Where((key, index) => index > 2 || (index == 0 ? includePrimary : index == 1 ? includeSecondary : includeTertiary));

        /// <summary>
        /// Public entry point used by OpenReader. The sequence is lazy, so AllKeys is read only
        /// when it is enumerated.
        /// </summary>
        public static IEnumerable<EntityValue> StreamKeys(bool includePrimary, bool includeSecondary, bool includeTertiary) => GenerateKeys(includePrimary, includeSecondary, includeTertiary);

        /// <summary>
        /// The locator carries the key's position in AllKeys; a key not in the list gets position
        /// -1.
        /// </summary>
        public static EntryLocator ToItemHandle(EntityValue key) => new EntryLocator(key, AllKeys.IndexOf(key));

        /// <summary>
        /// Returns default(EntryLocator) for a key outside knownKeys, rather than a locator with
        /// position -1.
        /// </summary>
        public static EntryLocator FindItemHandle(EntityValue key) => IsKnownKey(key) ? ToItemHandle(key) : default;

        public static bool IsKnownKey(EntityValue key) => knownKeys.Contains(key);
    }

    public struct TripleSlots
    {
        public ItemWrapper<StreamKey> Head;
        public ItemWrapper<StreamKey> Middle;
        public ItemWrapper<StreamKey> Tail;

        /// <summary>
        /// Picks the first, middle and last values, with the middle at Count / 2 by integer
        /// division. Count 7 gives positions 0, 3 and 6, Count 4 gives 0, 2 and 3, and Count 1
        /// gives position 0 for all three, so the stream keys can repeat.
        /// </summary>
        public static FrameBuffer.TripleSlots FromRange(IResultMapper mapper, IValueSource source) => new FrameBuffer.TripleSlots { Head = mapper.Map(source.GetValue(0)), Middle = mapper.Map(source.GetValue(source.Count / 2)), Tail = mapper.Map(source.GetValue(source.Count - 1)) };
    }

    /// <summary>
    /// Holds the IBatchLoader passed to its constructor in a private readonly field.
    /// </summary>
    public readonly struct TokenHandle
    {
        private readonly IBatchLoader loader;

        public TokenHandle(IBatchLoader loader)
        {
            this.loader = loader;
        }
    }

    /// <summary>
    /// Static registry of 46 handle keys, each created in the static constructor together with its
    /// own new PlanNode and exposed as a readonly field. All lookups go through handleMap.
    /// </summary>
    public static class HandleTable
    {
        private static Dictionary<ItemWrapper<HandleKey>, PlanNode> handleMap;

        public static readonly ItemWrapper<HandleKey> HandleSlot01;
        public static readonly ItemWrapper<HandleKey> HandleSlot02;
        public static readonly ItemWrapper<HandleKey> HandleSlot03;
        public static readonly ItemWrapper<HandleKey> HandleSlot04;
        public static readonly ItemWrapper<HandleKey> HandleSlot05;
        public static readonly ItemWrapper<HandleKey> HandleSlot06;
        public static readonly ItemWrapper<HandleKey> HandleSlot07;
        public static readonly ItemWrapper<HandleKey> HandleSlot08;
        public static readonly ItemWrapper<HandleKey> HandleSlot09;
        public static readonly ItemWrapper<HandleKey> HandleSlot10;
        public static readonly ItemWrapper<HandleKey> HandleSlot11;
        public static readonly ItemWrapper<HandleKey> HandleSlot12;
        public static readonly ItemWrapper<HandleKey> HandleSlot13;
        public static readonly ItemWrapper<HandleKey> HandleSlot14;
        public static readonly ItemWrapper<HandleKey> HandleSlot15;
        public static readonly ItemWrapper<HandleKey> HandleSlot16;
        public static readonly ItemWrapper<HandleKey> HandleSlot17;
        public static readonly ItemWrapper<HandleKey> HandleSlot18;
        public static readonly ItemWrapper<HandleKey> HandleSlot19;
        public static readonly ItemWrapper<HandleKey> HandleSlot20;
        public static readonly ItemWrapper<HandleKey> HandleSlot21;
        public static readonly ItemWrapper<HandleKey> HandleSlot22;
        public static readonly ItemWrapper<HandleKey> HandleSlot23;
        public static readonly ItemWrapper<HandleKey> HandleSlot24;
        public static readonly ItemWrapper<HandleKey> HandleSlot25;
        public static readonly ItemWrapper<HandleKey> HandleSlot26;
        public static readonly ItemWrapper<HandleKey> HandleSlot27;
        public static readonly ItemWrapper<HandleKey> HandleSlot28;
        public static readonly ItemWrapper<HandleKey> HandleSlot29;
        public static readonly ItemWrapper<HandleKey> HandleSlot30;
        public static readonly ItemWrapper<HandleKey> HandleSlot31;
        public static readonly ItemWrapper<HandleKey> HandleSlot32;
        public static readonly ItemWrapper<HandleKey> HandleSlot33;
        public static readonly ItemWrapper<HandleKey> HandleSlot34;
        public static readonly ItemWrapper<HandleKey> HandleSlot35;
        public static readonly ItemWrapper<HandleKey> HandleSlot36;
        public static readonly ItemWrapper<HandleKey> HandleSlot37;
        public static readonly ItemWrapper<HandleKey> HandleSlot38;
        public static readonly ItemWrapper<HandleKey> HandleSlot39;
        public static readonly ItemWrapper<HandleKey> HandleSlot40;
        public static readonly ItemWrapper<HandleKey> HandleSlot41;
        public static readonly ItemWrapper<HandleKey> HandleSlot42;
        public static readonly ItemWrapper<HandleKey> HandleSlot43;
        public static readonly ItemWrapper<HandleKey> HandleSlot44;
        public static readonly ItemWrapper<HandleKey> HandleSlot45;
        public static readonly ItemWrapper<HandleKey> HandleSlot46;

        static HandleTable()
        {
            // The dictionary must exist before the first RegisterHandle call, which adds to it;
            // assigning it any later would make registration throw.
            handleMap = new Dictionary<ItemWrapper<HandleKey>, PlanNode>();
            HandleSlot01 = RegisterHandle(new PlanNode(), new ItemWrapper<HandleKey>(new HandleKey()));
            HandleSlot02 = RegisterHandle(new PlanNode(), new ItemWrapper<HandleKey>(new HandleKey()));
            HandleSlot03 = RegisterHandle(new PlanNode(), new ItemWrapper<HandleKey>(new HandleKey()));
            HandleSlot04 = RegisterHandle(new PlanNode(), new ItemWrapper<HandleKey>(new HandleKey()));
            HandleSlot05 = RegisterHandle(new PlanNode(), new ItemWrapper<HandleKey>(new HandleKey()));
            HandleSlot06 = RegisterHandle(new PlanNode(), new ItemWrapper<HandleKey>(new HandleKey()));
            HandleSlot07 = RegisterHandle(new PlanNode(), new ItemWrapper<HandleKey>(new HandleKey()));
            HandleSlot08 = RegisterHandle(new PlanNode(), new ItemWrapper<HandleKey>(new HandleKey()));
            HandleSlot09 = RegisterHandle(new PlanNode(), new ItemWrapper<HandleKey>(new HandleKey()));
            HandleSlot10 = RegisterHandle(new PlanNode(), new ItemWrapper<HandleKey>(new HandleKey()));
            HandleSlot11 = RegisterHandle(new PlanNode(), new ItemWrapper<HandleKey>(new HandleKey()));
            HandleSlot12 = RegisterHandle(new PlanNode(), new ItemWrapper<HandleKey>(new HandleKey()));
            HandleSlot13 = RegisterHandle(new PlanNode(), new ItemWrapper<HandleKey>(new HandleKey()));
            HandleSlot14 = RegisterHandle(new PlanNode(), new ItemWrapper<HandleKey>(new HandleKey()));
            HandleSlot15 = RegisterHandle(new PlanNode(), new ItemWrapper<HandleKey>(new HandleKey()));
            HandleSlot16 = RegisterHandle(new PlanNode(), new ItemWrapper<HandleKey>(new HandleKey()));
            HandleSlot17 = RegisterHandle(new PlanNode(), new ItemWrapper<HandleKey>(new HandleKey()));
            HandleSlot18 = RegisterHandle(new PlanNode(), new ItemWrapper<HandleKey>(new HandleKey()));
            HandleSlot19 = RegisterHandle(new PlanNode(), new ItemWrapper<HandleKey>(new HandleKey()));
            HandleSlot20 = RegisterHandle(new PlanNode(), new ItemWrapper<HandleKey>(new HandleKey()));
            HandleSlot21 = RegisterHandle(new PlanNode(), new ItemWrapper<HandleKey>(new HandleKey()));
            HandleSlot22 = RegisterHandle(new PlanNode(), new ItemWrapper<HandleKey>(new HandleKey()));
            HandleSlot23 = RegisterHandle(new PlanNode(), new ItemWrapper<HandleKey>(new HandleKey()));
            HandleSlot24 = RegisterHandle(new PlanNode(), new ItemWrapper<HandleKey>(new HandleKey()));
            HandleSlot25 = RegisterHandle(new PlanNode(), new ItemWrapper<HandleKey>(new HandleKey()));
            HandleSlot26 = RegisterHandle(new PlanNode(), new ItemWrapper<HandleKey>(new HandleKey()));
            HandleSlot27 = RegisterHandle(new PlanNode(), new ItemWrapper<HandleKey>(new HandleKey()));
            HandleSlot28 = RegisterHandle(new PlanNode(), new ItemWrapper<HandleKey>(new HandleKey()));
            HandleSlot29 = RegisterHandle(new PlanNode(), new ItemWrapper<HandleKey>(new HandleKey()));
            HandleSlot30 = RegisterHandle(new PlanNode(), new ItemWrapper<HandleKey>(new HandleKey()));
            HandleSlot31 = RegisterHandle(new PlanNode(), new ItemWrapper<HandleKey>(new HandleKey()));
            HandleSlot32 = RegisterHandle(new PlanNode(), new ItemWrapper<HandleKey>(new HandleKey()));
            HandleSlot33 = RegisterHandle(new PlanNode(), new ItemWrapper<HandleKey>(new HandleKey()));
            HandleSlot34 = RegisterHandle(new PlanNode(), new ItemWrapper<HandleKey>(new HandleKey()));
            HandleSlot35 = RegisterHandle(new PlanNode(), new ItemWrapper<HandleKey>(new HandleKey()));
            HandleSlot36 = RegisterHandle(new PlanNode(), new ItemWrapper<HandleKey>(new HandleKey()));
            HandleSlot37 = RegisterHandle(new PlanNode(), new ItemWrapper<HandleKey>(new HandleKey()));
            HandleSlot38 = RegisterHandle(new PlanNode(), new ItemWrapper<HandleKey>(new HandleKey()));
            HandleSlot39 = RegisterHandle(new PlanNode(), new ItemWrapper<HandleKey>(new HandleKey()));
            HandleSlot40 = RegisterHandle(new PlanNode(), new ItemWrapper<HandleKey>(new HandleKey()));
            HandleSlot41 = RegisterHandle(new PlanNode(), new ItemWrapper<HandleKey>(new HandleKey()));
            HandleSlot42 = RegisterHandle(new PlanNode(), new ItemWrapper<HandleKey>(new HandleKey()));
            HandleSlot43 = RegisterHandle(new PlanNode(), new ItemWrapper<HandleKey>(new HandleKey()));
            HandleSlot44 = RegisterHandle(new PlanNode(), new ItemWrapper<HandleKey>(new HandleKey()));
            HandleSlot45 = RegisterHandle(new PlanNode(), new ItemWrapper<HandleKey>(new HandleKey()));
            HandleSlot46 = RegisterHandle(new PlanNode(), new ItemWrapper<HandleKey>(new HandleKey()));
        }

        /// <summary>
        /// Uses the dictionary indexer, so a key that was never registered throws
        /// KeyNotFoundException; TryGetHandleInfo is the non-throwing form.
        /// </summary>
        public static PlanNode GetHandleInfo(ItemWrapper<HandleKey> key) => handleMap[key];

        /// <summary>
        /// Returns false and sets info to its default for a key that was never registered.
        /// </summary>
        public static bool TryGetHandleInfo(ItemWrapper<HandleKey> key, out PlanNode info)
        {
            return handleMap.TryGetValue(key, out info);
        }

        /// <summary>
        /// Throws for an unregistered key, as GetHandleInfo does, and otherwise returns that node's
        /// Key.
        /// </summary>
        public static EntityValue GetKeyFor(ItemWrapper<HandleKey> key) => GetHandleInfo(key).Key;

        /// <summary>
        /// Adds the pair and returns the key, so each static field can be assigned in one
        /// statement. Dictionary.Add throws if an equal key is already present.
        /// </summary>
        private static ItemWrapper<HandleKey> RegisterHandle(PlanNode info, ItemWrapper<HandleKey> key)
        {
            handleMap.Add(key, info);
            return key;
        }
    }

    public struct PairSlots
    {
        public ItemWrapper<ChunkKey> Left;
        public ItemWrapper<ChunkKey> Right;

        /// <summary>
        /// Left is the first value and Right the last. With a single value, both hold the same
        /// chunk key.
        /// </summary>
        public static FrameBuffer.PairSlots FromScope(SourceScope<QueryContext> scope) => new FrameBuffer.PairSlots { Left = new ItemWrapper<ChunkKey>(new ChunkKey(scope.Values.GetValue(0))), Right = new ItemWrapper<ChunkKey>(new ChunkKey(scope.Values.GetValue(scope.Values.Count - 1))) };
    }

    /// <summary>
    /// Supplies the value list that FromDescriptor turns into all slot keys.
    /// </summary>
    public interface IDescriptorSource
    {
        IValueSource Descriptor { get; }
    }
}
