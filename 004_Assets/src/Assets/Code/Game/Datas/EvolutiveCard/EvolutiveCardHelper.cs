/*
 * Works out what rolling back an evolutive card gives the player and what they lose, and returns
 * it as an EvolutiveCardRollbackResult. Kamas come from the rarity of the level-0 trading card,
 * using the buying price when that card is recyclable and the selling price when it is not.
 * Fragments come from the owned XP, capped at the max-level XP. Levels 0 through the owned level
 * are then walked to count the distinct trading cards lost and to collect card and treasure
 * offerings.
 */
using System.Collections.Generic;
using System.Linq;
using System;

using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;

using Assets.Code.Core.Extensions;
using Assets.Code.Core;
using Assets.Code.Game.Offerings;
using Assets.Code.Game.EvolutiveCards;

namespace Assets.Code.Game.Datas.EvolutiveCard
{
    /// <summary>
    /// Read-only result. Values are set once by the constructor, and the two lists are handed out
    /// as the same instances that were passed in.
    /// </summary>
    public class EvolutiveCardRollbackResult
    { 
        private int m_kamasGain;
        private int m_fragmentsGain;
        /// <summary>
        /// Number of distinct trading cards related to levels 0 through the current level.
        /// </summary>
        private int m_infiniteCardLoss;

        private List<TradingCardId> m_krosmicCardsLoss;
        /// <summary>
        /// True when any walked level lists at least one offering, of any type.
        /// </summary>
        private bool m_hasOfferings;

        private List<string> m_treasureOfferingsDesciptions;


        public EvolutiveCardRollbackResult(int mKamasGain, int mFragmentsGain, int mInfiniteCardLoss, List<TradingCardId> mKrosmicCardsLoss, bool hasOfferings
, List<string> mTreasureOfferingsDesciptions)
        {
            this.m_kamasGain = mKamasGain;
            this.m_fragmentsGain = mFragmentsGain;
            this.m_hasOfferings = hasOfferings;
            this.m_infiniteCardLoss = mInfiniteCardLoss;
            this.m_krosmicCardsLoss = mKrosmicCardsLoss;
            this.m_treasureOfferingsDesciptions = mTreasureOfferingsDesciptions;
        }

        public int KamaGain
        {
            get { return m_kamasGain; }
        }

        public int FragmentGain
        {
            get { return m_fragmentsGain; }
        }

        public int InfiniteCardLoss
        {
            get { return m_infiniteCardLoss; }
        }

        public List<TradingCardId> KrosmicCardsLoss
        {
            get { return m_krosmicCardsLoss; }
        }

        public List<string> OfferingDescriptions
        {
            get { return m_treasureOfferingsDesciptions; }
        }
        
        public bool HasOfferings
        {
            get { return m_hasOfferings; }
        }
    }

    public class EvolutiveCardHelper
    {
        public static EvolutiveCardRollbackResult ComputeEvolutiveCardRollBack(EvolutiveCardId id)
        {
            // A set, so levels that share a trading card id are counted once in the loss.
            HashSet<TradingCardId> lvl0Cards = new HashSet<TradingCardId>();
            List<TradingCardId> krosmicCardsLost = new List<TradingCardId>();
            List<string>  offeringsLost = new List<string>();

            // No null check: the id must name a loaded evolutive card, because Levels[0] is read
            // right after.
            EvolutiveCardAsset cardAsset = GameSingleton.Instance.GetEvolutiveCard(id);
            // Null when the player does not own the card; XP and level then default to 0, so only
            // level 0 is walked.
            var playedCardOwned = OmgMain.PlayerProfile.GetEvolutiveCard(id);
            TradingCardId lvl0Id = cardAsset.Data.Levels[0].RelatedTradingCardId;
            TradingCardAsset tcAsset = GameSingleton.Instance.GetTradingCard(lvl0Id);
            bool isRecyclable = OmgMain.PlayerProfile.VersionManager.IsRecyclable(tcAsset);

            int kamasReturned = isRecyclable? OmgMain.DeckConfiguration.GetBuyingPrice(tcAsset.CardData.Rarity, false) : OmgMain.DeckConfiguration.GetSellingPrice(tcAsset.CardData.Rarity, false);

            int totalXP = playedCardOwned == null ? 0 : playedCardOwned.m_xp;
            int currentLevel = playedCardOwned == null ? 0 : playedCardOwned.m_level;

            // XP beyond the max-level amount earns nothing. Integer division then drops partial
            // hundreds: 450 XP gives 4, and then 120 fragments if recyclable, otherwise 0.
            int minXPForMax = UnityEngine.Mathf.Min(EvolutiveCardsHelper.XP_AT_MAX_LEVEL, totalXP);
            int fragmentsGain = minXPForMax / 100;
            fragmentsGain = isRecyclable ? fragmentsGain * 30 : 0;
            

            bool offeringsEndOfRollBack = false;

            // Inclusive bound. Owned level 2 walks levels 0, 1 and 2, so the level must be less
            // than Levels.Count.
            for (int i = 0, level = currentLevel; i <= level; i++)
            {
                EvolutiveCardLevelData theData = cardAsset.Data.Levels[i];
                lvl0Cards.Add(theData.RelatedTradingCardId);

                foreach(OfferingId offeringId in theData.Offerings)
                {
                    // Set for every offering seen, even types that add nothing to either list.
                    offeringsEndOfRollBack = true;
                    Offering currentOffering = OmgMain.OfferingsManager.Get(offeringId);
                    // Card gains add their trading card id, and duplicates across levels are kept.
                    // Treasure offerings add their reward text. Other detail types count only
                    // toward the flag.
                    if (currentOffering.Asset.Data.Details is CardGainOfferingDetailsData)
                    {
                        CardGainOfferingDetailsData currentCardOffering = currentOffering.Asset.Data.Details as CardGainOfferingDetailsData;

                        krosmicCardsLost.Add(currentCardOffering.TradingCardId);
                    }
                    else if (currentOffering.Asset.Data.Details is TreasureOfferingDetailsData)
                    {
                        TreasureOfferingDetailsData currentTreasureCardOffering = currentOffering.Asset.Data.Details as TreasureOfferingDetailsData;
                        OfferingRewardInfo rewardInfo = OfferingRewardInfo.GetRewardInfo(currentTreasureCardOffering.Reward);
                        offeringsLost.Add(rewardInfo.Text);

                    }
                }
            }

            // Argument order matches the constructor: kamas, fragments, distinct card count, cards
            // lost, offering flag, offering texts.
            return new EvolutiveCardRollbackResult(kamasReturned, fragmentsGain, lvl0Cards.Count, krosmicCardsLost, offeringsEndOfRollBack, offeringsLost);
        }
    }
}
