/*
 * Card definitions as editor-facing data. Abstract CardData holds what every card carries: id,
 * exclusivity, debug and token flags, god, rarity, AP cost, secondary costs, main and secondary
 * cast targets, highlight targets, version modifications and effects. AoeCardData adds a zone
 * type, a subtype and two flags, and reports CardType.Aoe. Fields carry Order numbers and editor
 * attributes, and the properties only get and set them.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.OMG;
using Pelnerix.OMG.Core;
using static Pelnerix.OMG.Games.Common;
using static Pelnerix.Spin.CommonMessages;
using Pelnerix.Core;

namespace com.pelnerix.omg.data
{
    /// <summary>
    /// This is the only concrete card type here; its CardType is the constant Aoe.
    /// </summary>
    [EditionName("AoeCard")]
    public class AoeCardData : CardData {
        [Order(21)]
        AoeType m_aoeType;

        [Order(22)] AoeSubType m_aoeSubType;
        public override CardType CardType => CardType.Aoe;

        /// <summary>
        /// Under the parameterless constructor this defaults to true, as does m_hiddenForOpponent;
        /// the four-argument constructor overwrites both.
        /// </summary>
        [System.ComponentModel.Description("Détruit automatiquement la zone une fois qu'elle est déclenchée")]
        [Order(24)]
        bool m_autoRemoval = true;

        public AoeType AoeType { get => m_aoeType; set => m_aoeType = value; }
        public AoeSubType AoeSubType { get => m_aoeSubType; set => m_aoeSubType = value; }
        public bool AutoRemoval { get => m_autoRemoval; set => m_autoRemoval = value; }
        [System.ComponentModel.Description("Pour les pièges, indique si l'adversaire peut les voir ou pas")]
        [Order(42)]
        bool m_hiddenForOpponent = true;

        public bool HiddenForOpponent { get => m_hiddenForOpponent; set => m_hiddenForOpponent = value; }

        public AoeCardData()
        {
        }

        /// <summary>
        /// This constructor chains to CardData's parameterless constructor, so Id, cost, targets
        /// and the other base fields keep their defaults and must be set through properties.
        /// </summary>
        public AoeCardData(AoeType aoeType, AoeSubType aoeSubType, bool autoRemoval, bool hiddenForOpponent)
        {
            m_aoeType = aoeType;
            m_aoeSubType = aoeSubType;
            m_autoRemoval = autoRemoval;
            m_hiddenForOpponent = hiddenForOpponent;
        }       
    }

    /// <summary>
    /// CardType is the only abstract member, so a subclass must at least report its type as a
    /// constant.
    /// </summary>
    [EditionName("Card")]
    public abstract class CardData
    {
        [Order(-3)]
        ExclusivityType m_exclusivity;
        [Order(-2)]
        bool m_isDebugCard;
        [Order(-1)]
        bool m_isToken;
        [Order(0)]
        God m_godType;
        [Order(1)]
        CardRarity m_rarity;
        [Order(2)]
        int m_costAP;
        [Order(3)]
#pragma warning disable 0414
        List<SecondaryCost> m_secondaryCosts = new List<SecondaryCost>();
#pragma warning restore 0414
        [Order(4)]
        CastTarget m_castTarget;
        /// <summary>
        /// MinSize 0 and MaxSize 1 record that this list holds at most one target. The property
        /// setter doesn't check this, so any list, or null, can be stored; the same holds for
        /// m_targetsToHighlightOnCast.
        /// </summary>
        [Pelnerix.Core.MinSize(0)]
        [Pelnerix.Core.MaxSize(1)]
        [Order(7)]
        List<CastTarget> m_secondaryTarget = new List<CastTarget>();
        [Order(6)]
        bool m_canCastWithNoSecondaryTarget;
        [Pelnerix.Core.MinSize(0)]
        [Pelnerix.Core.MaxSize(1)]
        [Order(9)]
        List<CastTarget> m_targetsToHighlightOnCast = new List<CastTarget>();

        [Order(-3)]
        List<VersionModification> m_versionModifications = new List<VersionModification>();
        /// <summary>
        /// Order 100 is the largest number on any field in this file.
        /// </summary>
        [Order(100)]
        List<EffectData> m_effects = new List<EffectData>();

        public ExclusivityType Exclusivity { get => m_exclusivity; set => m_exclusivity = value; }
        public bool IsDebugCard { get => m_isDebugCard; set => m_isDebugCard = value; }
        public bool IsToken { get => m_isToken; set => m_isToken = value; }
        public God GodType { get => m_godType; set => m_godType = value; }
        public CardRarity Rarity { get => m_rarity; set => m_rarity = value; }
        public int CostAP { get => m_costAP; set => m_costAP = value; }
        public List<SecondaryCost> SecondaryCosts { get => m_secondaryCosts; set => m_secondaryCosts = value; }
        public CastTarget CastTarget { get => m_castTarget; set => m_castTarget = value; }
        public List<CastTarget> SecondaryTarget { get => m_secondaryTarget; set => m_secondaryTarget = value; }
        public bool CanCastWithNoSecondaryTarget { get => m_canCastWithNoSecondaryTarget; set => m_canCastWithNoSecondaryTarget = value; }

        public List<CastTarget> TargetsToHighlightOnCast
        {
            get => m_targetsToHighlightOnCast;
            set => m_targetsToHighlightOnCast = value;
        }

        public List<VersionModification> VersionModifications { get => m_versionModifications; set => m_versionModifications = value; }
        public List<EffectData> Effects { get => m_effects; set => m_effects = value; }

        /// <summary>
        /// Scalars stay at their defaults and the lists at their empty initializers.
        /// </summary>
        public CardData() {

        }

        /// <summary>
        /// Sets every scalar field, but the five lists keep their empty initializers, so costs,
        /// targets, modifications and effects are added afterwards. Note that godType comes after
        /// costAP in the parameter list.
        /// </summary>
        public CardData(CardDataId id, ExclusivityType exclusivity, bool isDebugCard, bool isToken, CardRarity rarity, int costAP, God godType, CastTarget castTarget, bool canCastWithNoSecondaryTarget) {
            m_id = id;
            m_exclusivity = exclusivity;
            m_isDebugCard = isDebugCard;
            m_isToken = isToken;
            m_rarity = rarity;
            m_costAP = costAP;
            m_godType = godType;
            m_castTarget = castTarget;
            m_canCastWithNoSecondaryTarget = canCastWithNoSecondaryTarget;
        }

        /// <summary>
        /// Unlike the other fields, this one has no Order attribute.
        /// </summary>
        CardDataId m_id;

        public CardDataId Id { get => m_id; set => m_id = value; }
        public abstract CardType CardType { get; }
    }
}
