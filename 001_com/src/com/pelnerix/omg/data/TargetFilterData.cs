/*
 * Defines the target filter data types that configure how effects narrow their targets: an
 * abstract root with no members, an abstract base holding inclusive min/max DynamicValue bounds,
 * and many concrete filters. Each concrete type is a settings holder with a parameterless
 * constructor that keeps field defaults and a second constructor that sets its fields; none holds
 * filtering logic, which lives with whatever reads these objects. Several filters wrap a single
 * enum in a Value property, and the AP cost and health filters add nothing to the inherited
 * bounds.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace com.pelnerix.omg.data
{
    /// <summary>
    /// Has no members; it is the common type every filter here derives from, directly or through
    /// BoundNumericValueFilterData.
    /// </summary>
    [EditionName("TargetFilter")]
    public abstract class TargetFilterData
    {

    }
    /// <summary>
    /// TargetFilterData allowing to specify a min and a max.
    /// The value will be retrieved from the targets and must be within that interval.
    /// </summary>
    [EditionName("BoundNumericValueFilter")]
    public abstract class BoundNumericValueFilterData : TargetFilterData
    {
        /// <summary>
        /// Both bounds default to the constant 1, so a default-built filter describes the inclusive
        /// range 1 to 1, and subclasses that add nothing, like the AP cost and health filters,
        /// inherit exactly that default.
        /// </summary>
        private DynamicValue m_minInclusive = new ConstIntegerValue(1);
        private DynamicValue m_maxInclusive = new ConstIntegerValue(1);

        public BoundNumericValueFilterData()
        {
        }

        /// <summary>
        /// Stores both DynamicValues as given, so keeping min not above max and both non-null rests
        /// on the caller.
        /// </summary>
        public BoundNumericValueFilterData(DynamicValue minInclusive, DynamicValue maxInclusive)
        {
            m_minInclusive = minInclusive;
            m_maxInclusive = maxInclusive;
        }

        public DynamicValue MinInclusive
        {
            get
            {
                return m_minInclusive;
            }

            set
            {
                m_minInclusive = value;
            }
        }

        public DynamicValue MaxInclusive
        {
            get
            {
                return m_maxInclusive;
            }

            set
            {
                m_maxInclusive = value;
            }
        }
    }

    /// <summary>
    /// TargetFilterData to select cards according to their action point cost
    /// </summary>
    [EditionName("ActionPointsCostFilter")]
    public class ActionPointsCostFilterData : BoundNumericValueFilterData
    {

    }

    /// <summary>
    /// Sélectionne toutes les cellules d'un des côtés du plateau
    /// </summary>
    [EditionName("BoardSideFilter")]
    [Description("Sélectionne toutes les cellules d'un des côtés du plateau")]
    public class BoardSideFilterData : TargetFilterData
    {
        /// <summary>
        /// Defaults to SideFilterEnum's zero value under the parameterless constructor;
        /// SideFilterData below holds the same enum but is a separate type with its own edition
        /// name.
        /// </summary>
        private SideFilterEnum m_value;

        public BoardSideFilterData()
        {
        }

        public BoardSideFilterData(SideFilterEnum value)
        {
            m_value = value;
        }

        public SideFilterEnum Value
        {
            get
            {
                return m_value;
            }

            set
            {
                m_value = value;
            }

        }
    }

    /// <summary>
    /// <para> Filters the cells around the target,</para>
    /// <para>Arrows indicate the facing of the fighter.</para>
    /// </summary>
    [EditionName("CellsAroundFilter")]
    public class CellsAroundFilterData : TargetFilterData
    {
        /// <summary>
        /// Center defaults to false and the other three flags to true, so a default instance asks
        /// for front, behind and sides around the target but not the target's own cell.
        /// </summary>
        private bool m_center;
        private bool m_front = true;
        private bool m_behind = true;
        private bool m_sides = true;

        public CellsAroundFilterData()
        {
        }

        /// <summary>
        /// Arguments follow the field order center, front, behind, sides, and each replaces its
        /// default.
        /// </summary>
        public CellsAroundFilterData(bool center, bool front, bool behind, bool sides)
        {
            m_center = center;
            m_front = front;
            m_behind = behind;
            m_sides = sides;
        }

        public bool Center
        {
            get { return m_center; }
            set { m_center = value; }
        }

        public bool Front
        {
            get { return m_front; }
            set { m_front = value; }
        }

        public bool Behind
        {
            get { return m_behind; }
            set { m_behind = value; }
        }

        public bool Sides
        {
            get { return m_sides; }
            set { m_sides = value; }
        }
    }

    /// <summary>
    /// <para> Filters the cells around the triggerer,</para>
    /// <para>Arrows indicate the facing of the fighter.</para>
    /// </summary>
    [EditionName("CellsAroundTriggererFilter")]
    [Description("Sélectionne des cellules autour du triggerer de l'effet")]
    public class CellsAroundTriggererFilterData : TargetFilterData
    {
        /// <summary>
        /// Same flags and defaults as CellsAroundFilterData but, by its Description, centred on the
        /// effect's triggerer; the two classes share no base beyond TargetFilterData, so a change
        /// to one does not reach the other.
        /// </summary>
        private bool m_center;
        private bool m_front = true;
        private bool m_behind = true;
        private bool m_sides = true;

        public CellsAroundTriggererFilterData()
        {
        }

        public CellsAroundTriggererFilterData(bool center, bool front, bool behind, bool sides)
        {
            m_center = center;
            m_front = front;
            m_behind = behind;
            m_sides = sides;
        }

        public bool Center
        {
            get { return m_center; }
            set { m_center = value; }
        }

        public bool Front
        {
            get { return m_front; }
            set { m_front = value; }
        }

        public bool Behind
        {
            get { return m_behind; }
            set { m_behind = value; }
        }

        public bool Sides
        {
            get { return m_sides; }
            set { m_sides = value; }
        }
    }

    [EditionName("CellsInShapeFilter")]
    public class CellsInShapeFilterData : TargetFilterData
    {
        /// <summary>
        /// Shape starts at the enum's default value and size at 1 unless the two-argument
        /// constructor sets them.
        /// </summary>
        private CellsShapeFilterEnum m_shape;
        private int m_size = 1;

        public CellsInShapeFilterData()
        {
        }

        public CellsInShapeFilterData(CellsShapeFilterEnum shape, int size)
        {
            m_shape = shape;
            m_size = size;
        }
        public CellsShapeFilterEnum Shape
        {
            get
            {
                return m_shape;
            }

            set
            {
                m_shape = value;
            }
        }

        public int Size
        {
            get
            {
                return m_size;
            }

            set
            {
                m_size = value;
            }
        }
    }

    /// <summary>
    /// TargetFilterData to select a player revelation type
    /// </summary>
    [EditionName("DofusRevelationFilter")]
    public class DofusRevelationFilterData : TargetFilterData
    {
        /// <summary>
        /// Holds one enum choice, left at that enum's zero value by the parameterless constructor.
        /// </summary>
        private DofusRevelationFilterEnum m_value;

        public DofusRevelationFilterData()
        {
        }

        public DofusRevelationFilterData(DofusRevelationFilterEnum value)
        {
            m_value = value;
        }

        public DofusRevelationFilterEnum Value
        {
            get
            {
                return m_value;
            }

            set
            {
                m_value = value;
            }

        }
    }


    /// <summary>
    /// Filters are used to target specific cells based on their content
    /// </summary>
    [EditionName("EmptynessFilter")]
    public class EmptynessFilterData : TargetFilterData
    {
        /// <summary>
        /// Holds one EmptynessFilterEnum choice, left at the enum's zero value by the parameterless
        /// constructor.
        /// </summary>
        private EmptynessFilterEnum m_value;

        public EmptynessFilterData()
        {
        }

        public EmptynessFilterData(EmptynessFilterEnum value)
        {
            m_value = value;
        }

        public EmptynessFilterEnum Value
        {
            get
            {
                return m_value;
            }

            set
            {
                m_value = value;
            }

        }
    }

    /// <summary>
    /// Target fighters according to their health
    /// </summary>
    [EditionName("HealthFilter")]
    public class HealthFilterData : BoundNumericValueFilterData
    {
    }

    /// <summary>
    /// Another filter defining an arrow shape
    /// </summary>
    [EditionName("InFrontOfTargetFilter")]
    public class InFrontOfTargetFilterData : TargetFilterData
    {
        /// <summary>
        /// False by default, so the target's own column is only included once the constructor
        /// argument or the setter turns it on.
        /// </summary>
        private bool m_includingTargetColumn;

        public InFrontOfTargetFilterData()
        {
        }

        public InFrontOfTargetFilterData(bool includingTargetColumn)
        {
            m_includingTargetColumn = includingTargetColumn;
        }

        public bool IncludingTargetColumn
        {
            get
            {
                return m_includingTargetColumn;
            }

            set
            {
                m_includingTargetColumn = value;
            }
        }
    }

    /// <summary>
    /// Target only fighters that killed the fight object since the previous turn
    /// </summary>
    [EditionName("KillerFilter")]
    public class KillerFilterData : TargetFilterData
    {
    }

    /// <summary>
    /// TargetFilterData that filter the caster
    /// </summary>
    [EditionName("NotCasterFilter")]
    public class NotCasterFilterData : TargetFilterData
    {

    }

    /// <summary>
    /// TargetFilterData that filter the triggerer
    /// </summary>
    [EditionName("NotTriggererFilter")]
    public class NotTriggererFilterData : TargetFilterData
    {

    }

    /// <summary>
    /// Another filter defining a shape used to select cells
    /// </summary>
    [EditionName("OnAdjacentRowsFilter")]
    public class OnAdjacentRowsFilterData : TargetFilterData
    {
    }

    /// <summary>
    /// TargetFilterData that filter the target position row 0 = front
    /// </summary>
    [EditionName("OnSameRowFilter")]
    [Description("La même ligne (devant-derrière)")]
    public class OnSameRowFilterData : TargetFilterData
    {
        /// <summary>
        /// False by default; only the one-argument constructor or the setter turns it on.
        /// </summary>
        private bool m_firstOnly;

        public OnSameRowFilterData()
        {
        }

        public OnSameRowFilterData(bool firstOnly)
        {
            m_firstOnly = firstOnly;
        }

        public bool FirstOnly
        {
            get
            {
                return m_firstOnly;
            }

            set
            {
                m_firstOnly = value;
            }
        }
    }

    /// <summary>
    /// TargetFilterData to define a selection of board cells.
    /// 
    /// This data filters specific playing sides.
    /// </summary>
    [EditionName("PlayerFilter")]
    public class PlayerFilterData : TargetFilterData
    {
        /// <summary>
        /// Holds one PlayerFilterEnum choice, left at the enum's zero value by the parameterless
        /// constructor.
        /// </summary>
        private PlayerFilterEnum m_value;

        public PlayerFilterData()
        {
        }

        public PlayerFilterData(PlayerFilterEnum value)
        {
            m_value = value;
        }

        public PlayerFilterEnum Value
        {
            get
            {
                return m_value;
            }

            set
            {
                m_value = value;
            }

        }
    }

    /// <summary>
    /// Filters fighters according to one of their porperties.
    /// The filter can have an 'include' or an 'exclude' type.
    /// </summary>
    [EditionName("PropertyFilter")]
    public class PropertyFilterData : TargetFilterData
    {
        /// <summary>
        /// FilterType starts at the enum's zero value; the properties list starts empty and
        /// non-null even through the one-argument constructor, which sets only FilterType.
        /// </summary>
        private PropertyFilterTypeEnum m_filterType;
        private List<SummonProperty> m_properties = new List<SummonProperty>();

        public PropertyFilterData()
        {
        }

        public PropertyFilterData(PropertyFilterTypeEnum filterType)
        {
            m_filterType = filterType;
        }

        public PropertyFilterTypeEnum FilterType
        {
            get
            {
                return m_filterType;
            }

            set
            {
                m_filterType = value;
            }
        }

        /// <summary>
        /// The setter accepts any list, null included, and replaces the initializer's list outright
        /// rather than adding to it.
        /// </summary>
        public List<SummonProperty> Properties
        {
            get
            {
                return m_properties;
            }

            set
            {
                m_properties = value;
            }
        }
    }
    /// <summary>
    /// Sélectionne N cibles aléatoirement
    /// </summary>
    [EditionName("RandomSelectionFilter")]
    [Description("Sélectionne N cibles aléatoirement")]
    public class RandomSelectionFilterData : TargetFilterData
    {
        /// <summary>
        /// Starts at 1, so a default instance asks for one target; any count passed in, zero or
        /// negative included, is stored as given.
        /// </summary>
        private int m_targetsCount = 1;

        public RandomSelectionFilterData()
        {
        }

        public RandomSelectionFilterData(int targetsCount)
        {
            m_targetsCount = targetsCount;
        }

        public int TargetsCount
        {
            get
            {
                return m_targetsCount;
            }

            set
            {
                m_targetsCount = value;
            }
        }
    }
    /// <summary>
    /// Filters fighters in card (if exist) according to rarity.
    /// If there is is no card linked to the fighter, the targeting fails.
    /// </summary>
    [EditionName("RarityFilter")]
    public class RarityFilterData : TargetFilterData
    {
        /// <summary>
        /// Pairs a Comparator with a CardRarity; under the parameterless constructor both stay at
        /// their types' default values until set.
        /// </summary>
        private Comparator m_comparator;
        private CardRarity m_rarity;

        public RarityFilterData()
        {
        }

        public RarityFilterData(Comparator comparator, CardRarity rarity)
        {
            m_comparator = comparator;
            m_rarity = rarity;
        }

        public Comparator Comparator
        {
            get
            {
                return m_comparator;
            }

            set
            {
                m_comparator = value;
            }
        }

        public CardRarity Rarity
        {
            get
            {
                return m_rarity;
            }

            set
            {
                m_rarity = value;
            }
        }
    }

    /// <summary>
    /// TargetFilterData to select only cells on a specified Side
    /// </summary>
    [EditionName("SideFilter")]
    public class SideFilterData : TargetFilterData
    {
        /// <summary>
        /// Holds one SideFilterEnum choice, left at the enum's zero value by the parameterless
        /// constructor.
        /// </summary>
        private SideFilterEnum m_value;

        public SideFilterData()
        {
        }

        public SideFilterData(SideFilterEnum value)
        {
            m_value = value;
        }

        public SideFilterEnum Value
        {
            get
            {
                return m_value;
            }

            set
            {
                m_value = value;
            }

        }
    }

    /// <summary>
    /// Spawn cells.
    /// </summary>
    [EditionName("SpawnCellFilter")]
    [Description("cellules de spawn")]
    public class SpawnCellFilterData : TargetFilterData
    {
        /// <summary>
        /// Include defaults to true and IncludeExpansion to false, so a default instance includes
        /// spawn cells without their expansions.
        /// </summary>
        [Description("Are spawn cells included (true) or excluded (false)")]
        private bool m_include = true;

        [Description("If true, span cells contain expansions")]
        private bool m_includeExpansion;

        public SpawnCellFilterData()
        {
        }

        /// <summary>
        /// Argument order is include, then includeExpansion; both replace their defaults.
        /// </summary>
        public SpawnCellFilterData(bool include, bool includeExpansion)
        {
            m_include = include;
            m_includeExpansion = includeExpansion;
        }

        public bool Include
        {
            get
            {
                return m_include;
            }
            set
            {
                m_include = value;
            }
        }

        public bool IncludeExpansion
        {
            get
            {
                return m_includeExpansion;
            }
            set
            {
                m_includeExpansion = value;
            }
        }
    }

    /// <summary>
    /// Select a summon fighter that belongs to a specific family
    /// </summary>
    [EditionName("SpecificSummonFamilyFilter")]
    public class SpecificSummonFamilyFilterData : TargetFilterData
    {
        /// <summary>
        /// Left at SummonFamily's default value by the parameterless constructor.
        /// </summary>
        private SummonFamily m_family;

        public SpecificSummonFamilyFilterData()
        {
        }

        public SpecificSummonFamilyFilterData(SummonFamily family)
        {
            m_family = family;
        }

        public SummonFamily Family
        {
            get
            {
                return m_family;
            }

            set
            {
                m_family = value;
            }
        }
    }

    /// <summary>
    /// Select a summon card fighter.
    /// A SpecificSummonFilterData.
    /// </summary>
    [EditionName("SpecificSummonFilter")]
    public class SpecificSummonFilterData : TargetFilterData
    {
        /// <summary>
        /// Identifies one summon card by CardDataId, left at that type's default by the
        /// parameterless constructor.
        /// </summary>
        [EditionClass("SummonCardSelectorGUI")]
        private CardDataId m_summonCardId;

        public SpecificSummonFilterData()
        {
        }

        public SpecificSummonFilterData(CardDataId summonCardId)
        {
            m_summonCardId = summonCardId;
        }

        public CardDataId SummonCardId
        {
            get
            {
                return m_summonCardId;
            }

            set
            {
                m_summonCardId = value;
            }
        }
    }

    /// <summary>
    /// Filter to know if fighters are ally summoning or not.
    /// </summary>
    [EditionName("SummonFamilyFilter")]
    public class SummonFamilyFilterData : TargetFilterData
    {
        /// <summary>
        /// Holds one SummonFamilyFilterEnum choice, left at the enum's zero value by the
        /// parameterless constructor.
        /// </summary>
        private SummonFamilyFilterEnum m_value;

        public SummonFamilyFilterData()
        {
        }

        public SummonFamilyFilterData(SummonFamilyFilterEnum value)
        {
            m_value = value;
        }

        public SummonFamilyFilterEnum Value
        {
            get
            {
                return m_value;
            }

            set
            {
                m_value = value;
            }

        }
    }

    /// <summary>
    /// TargetFilterData allowing to select target according
    /// to their damages taken since the beginning of the turn this fighter is on.
    /// </summary>
    [EditionName("WoundsFilter")]
    public class WoundsFilterData : TargetFilterData
    {
        /// <summary>
        /// Holds one WoundsFilterEnum choice, left at the enum's zero value by the parameterless
        /// constructor.
        /// </summary>
        private WoundsFilterEnum m_value;

        public WoundsFilterData()
        {
        }

        public WoundsFilterData(WoundsFilterEnum value)
        {
            m_value = value;
        }

        public WoundsFilterEnum Value
        {
            get
            {
                return m_value;
            }

            set
            {
                m_value = value;
            }
        }
    }
}
