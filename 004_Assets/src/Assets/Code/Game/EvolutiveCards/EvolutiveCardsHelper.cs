using System;
using System.Collections.Generic;
using System.Linq;
using com.pelnerix.omg.data;
using static Pelnerix.OMG.Player.PlayerPublicProtocol;
using UnityEngine;

using Assets.Code.Core.Extensions;

namespace Assets.Code.Game.EvolutiveCards
{
    public static class EvolutiveCardsHelper
    {
        // Définit ce qu'on appelle le "palier"
        // Arrivé à n temoignages sur un content unique, le joueur débloque une récompense
        public const int NUM_LEVELS = 9;

        public const int MIN_RANK_STAR = 1;
        public const int MAX_RANK_STAR = 3;
        public const int MAX_LEVEL = NUM_LEVELS - 1;

        // XP gagné à chaque témoignage avec le contenu en question (voir PrologueProgressionMatch::AddEvolutiveCardXpGain)
        public const int XP_GAIN = 100;

        // Nombre de kamas à payer pour ajouter des XP à la carte sur le panneau de sélection des contenus
        public const int KAMA_COST = 30; 

        // XP total à atteindre pour le dernier palier
        public static readonly int XP_AT_MAX_LEVEL;

        // Dictionnaires XP / Nombre de témoignages à atteindre et réciproquement
        private static readonly SortedDictionary<int, int> XP_BY_LEVELS;
        private static readonly SortedDictionary<int, int> LEVELS_BY_XP;

        static EvolutiveCardsHelper()
        {
            XP_BY_LEVELS = new SortedDictionary<int, int>();
            LEVELS_BY_XP = new SortedDictionary<int, int>();

            // Each entry is the extra XP needed to go from level i to i+1, so XP_BY_LEVELS runs 0,
            // 200, 500, 900, 1400, 2000, 2800, 3800, 5000 for levels 0 to 8.
            int[] xpStairs = new int[] { 200, 300, 400, 500, 600, 800, 1000, 1200 };

            // Add base level
            XP_BY_LEVELS[0] = 0;

            // Build dictionaries for generic access to xp requirements
            for (int i = 0; i < xpStairs.Length; i++)
            {
                XP_BY_LEVELS[i + 1] = XP_BY_LEVELS[i] + xpStairs[i];
            }

            // Build opposite dictionary to retrieve level by xp
            XP_BY_LEVELS.ForEach(pair => LEVELS_BY_XP[pair.Value] = pair.Key);

            // With eight stairs the highest key is 8, which equals MAX_LEVEL, so this lookup works
            // only while the stair count stays NUM_LEVELS - 1.
            XP_AT_MAX_LEVEL = XP_BY_LEVELS[MAX_LEVEL];
        }

        /// <summary>
        /// Returns the level of the highest threshold not above xp, e.g. 950 XP gives level 3
        /// (threshold 900). A negative xp matches nothing and falls back to level 0.
        /// </summary>
        public static int GetLevelAtXp(int xp)
        {
            return LEVELS_BY_XP.LastOrDefault(pair => pair.Key <= xp).Value;
        }

        /// <summary>
        /// Returns -1 for a level outside 0..MAX_LEVEL, including the level after the last.
        /// </summary>
        public static int GetXpForLevel(int level)
        {
            return XP_BY_LEVELS.GetIfExists(level, -1);
        }

        /// <summary>
        /// Returns -1 at or beyond MAX_LEVEL to mean no XP can be bought; callers test for that
        /// value.
        /// </summary>
        public static int GetXpGainKamaCostAtLevel(int level)
        {
            if (level >= MAX_LEVEL)
                return -1;

            return KAMA_COST;
        }
    }

    public static class EvolutiveCardExtensions
    {
        public static bool IsMaxLevel(this EvolutiveCard card)
        {
            return card.m_level >= EvolutiveCardsHelper.MAX_LEVEL;
        }

        public static bool CanBuyXpGain(this EvolutiveCard card)
        {
            return CanBuyXpGain(card.m_level);
        }

        /// <summary>
        /// Buying needs a level below the max and at least the cost in kamas on the player profile.
        /// </summary>
        public static bool CanBuyXpGain(int level)
        {
            int kamaCost = EvolutiveCardsHelper.GetXpGainKamaCostAtLevel(level);
            return (kamaCost != -1 && kamaCost <= OmgMain.PlayerProfile.Kamas);
        }
    }

    public static class EvolutiveCardAssetExtensions
    {
        /// <summary>
        /// Retourne la nouvelle deck card si la carte monte d'un nouveau niveau, null sinon
        /// </summary>
        public static TradingCardId? GetUnlockedTradingCardId(this EvolutiveCardAsset asset, int level)
        {
            // The last level has no next entry, so it never unlocks a new trading card.
            if (level >= asset.Data.Levels.Count - 1)
                return null;

            var curData = asset.Data.Levels[level];
            var nextData = asset.Data.Levels[level + 1];

            // A new trading card counts as unlocked only when the next level points to a different
            // one.
            if (curData.RelatedTradingCardId == nextData.RelatedTradingCardId)
                return null;

            return nextData.RelatedTradingCardId;
        }

        /// <summary>
        /// Collects the offerings of every level from 0 up to the given one inclusive. A negative
        /// level, or any exception, gives an empty sequence.
        /// </summary>
        public static IEnumerable<OfferingId> GetUnlockedOfferingIds(this EvolutiveCardAsset asset, int level)
        {
            try
            {
                if (level >= 0)
                {
                    // On limite la récompense actuelle par le nombre de récompenses disponibles
                    level = Math.Min(level, asset.Data.Levels.Count);
                    // Take clamps to the list length, so a level at or above Count yields all
                    // levels.
                    return asset.Data.Levels.Take(level + 1).SelectMany(o => o.Offerings);
                }
            }
            catch (Exception ex)
            {
                Debug.LogError(ex);
            }

            return Enumerable.Empty<OfferingId>();
        }
    }

    public class EvolutiveCard
    {
        private readonly EvolutiveCardAsset m_data;
        public readonly EvolutiveCardId m_id;
        public readonly int m_level;
        public readonly int m_xp;       // Nombre de temoignages fait avec ce contenu

        public EvolutiveCard(EvolutiveCardId mId, int mXp)
        {
            m_id = mId;
            m_xp = mXp;
            // The level comes from the XP, so both always stay consistent for one instance.
            m_level = EvolutiveCardsHelper.GetLevelAtXp(m_xp);
            m_data = GameSingleton.Instance.GetEvolutiveCard(mId);

            // The card is still built when no asset is found, so Data and GetUnlockedOfferingIds
            // can then hit a null.
            if (m_data == null)
            {
                Debug.LogError("no card with id=" + mId);
            }
        }

        public EvolutiveCardAsset Data
        {
            get { return m_data; }
        }

        /// <summary>
        /// At MAX_LEVEL this returns -1 because no higher level exists.
        /// </summary>
        public int GetXpForNextLevel()
        {
            return EvolutiveCardsHelper.GetXpForLevel(m_level + 1);
        }

        public IEnumerable<OfferingId> GetUnlockedOfferingIds()
        {
            return m_data.GetUnlockedOfferingIds(m_level);
        }

        public static IEnumerable<EvolutiveCard> From(EvolutiveCardsXpEvent e)
        {
            // ToList runs the conversion at once, so card assets are looked up when this is
            // called, not later on enumeration.
            return e.CardXpList.Select(card => EvolutiveCard.From(card)).ToList();
        }

        public static EvolutiveCard From(EvolutiveCardsXpEvent.Types.EvolutiveCardXp e)
        {
            return new EvolutiveCard(new EvolutiveCardId(e.EvolutiveCardId), (int)e.Xp);
        }
    }
}
