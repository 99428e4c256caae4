/*
 * Holds a card's four base stats (action-point cost, life, attack, movement) and a
 * per-card-instance store of stat overrides and counters. CardCharac.From picks the source of the
 * stats by the runtime type of the card data. DynamicCardValuesDictionary keeps two independent
 * maps keyed by CardInstanceId, where a later write for the same id replaces the earlier one.
 * Clear empties both maps at once.
 */
using com.pelnerix.omg.data;
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Core;
using System.Collections.Generic;
using Assets.Code.Core.Extensions;

namespace Assets.Code.Game.Cards
{
    /// <summary>
    /// Basic characteristics contain in a card.
    /// </summary>
    public class CardCharac
    {
        #region Readonly Fields

        public readonly int CostAP;
        public readonly int Life;
        public readonly int Attack;
        public readonly int MovementPoint;

        #endregion Readonly Fields

        #region Constructors

        public CardCharac(SummonCardData summonData)
        {
            CostAP = summonData.CostAP;
            Life = summonData.Life;
            Attack = summonData.Attack;
            MovementPoint = summonData.MovementPoint;
        }

        public CardCharac(
            int costAP,
            int life,
            int attack,
            int movementPoint)
        {
            CostAP = costAP;
            Life = life;
            Attack = attack;
            MovementPoint = movementPoint;
        }

        #endregion Constructors

        #region Methods

        /// <summary>
        /// Any CardData that is not a SummonCardData keeps only its cost, and life, attack and
        /// movement are set to zero; for example, a non-summon card with CostAP 3 gives (3, 0, 0,
        /// 0).
        /// </summary>
        public static CardCharac From(CardData cardData)
        {
            var summonData = cardData as SummonCardData;
            if (summonData != null)
            {
                return new CardCharac(summonData);
            }
            else
            {
                return new CardCharac(cardData.CostAP, 0, 0, 0);
            }
        }


        #endregion Methods
    }

    /// <summary>
    /// Helper Class for dynamic Card ressource
    /// </summary>
    public class DynamicCardValuesDictionary
    {
        #region Fields

        /// <summary>
        /// Replacement stats per card instance; AddModification overwrites any earlier entry for
        /// the same id rather than adding to it.
        /// </summary>
        private readonly Dictionary<CardInstanceId, CardCharac> m_modifications = new Dictionary<CardInstanceId, CardCharac>();
        /// <summary>
        /// Counters are stored separately from the modifications, so a card can have either, both
        /// or neither.
        /// </summary>
        private readonly Dictionary<CardInstanceId, CardCounter> m_counters = new Dictionary<CardInstanceId, CardCounter>();
        
        #endregion Fields

        #region Methods
        
        public void AddModification(CardInstanceId cardId, CardCharac charac)
        {
            m_modifications[cardId] = charac;
        }

        public CardCharac GetModification(CardInstanceId cardId)
        {
            return m_modifications.GetIfExists(cardId);
        }

        public void SetCounter(CardInstanceId cardId, CardCounter counter)
        {
            m_counters[cardId] = counter;
        }

        /// <summary>
        /// Returns null when no counter has been set for the id, so callers must handle a missing
        /// counter.
        /// </summary>
        public CardCounter GetCounter(CardInstanceId cardId)
        {
            if (m_counters.TryGetValue(cardId, out var val))
            {
                return val;
            }
            else
            {
                return null;
            }
        }

        /// <summary>
        /// Both maps are emptied, so every modification and counter is dropped together.
        /// </summary>
        public void Clear()
        {
            m_counters.Clear();
            m_modifications.Clear();
        }
        
        #endregion Methods
    }
}
