/*
 * Turns reward data into an EndOfGameGains accumulator. A protocol Reward message is unpacked
 * field by field into typed ids. Offering ids are looked up through the offerings manager, and
 * each quest offering's reward item is converted into a Reward through a builder, then merged into
 * a gains object the caller passes in. Data goes from AbstractRewardItemData through FillWith on a
 * Reward.Builder to a Reward, then through CreateEndOfGameGains, and Concat merges it into that
 * gains object. Offerings that are missing or are not quests are logged and skipped, so the result
 * can hold fewer gains than the ids passed.
 */
using System.Linq;
using Assets.Code.Core.Extensions;
using static Pelnerix.OMG.Games.RewardPublicProtocol;
using Assets.Code.Game.Quests;
using com.pelnerix.omg.data;
using UnityEngine;

namespace Assets.Code.Game.Quests
{
    public static class EndOfGamesHelper
    {
        /// <summary>
        /// Each id list in the message is wrapped in its typed id, and god values are cast from int
        /// to the God enum; kamas, fragments and wheel tokens are passed on as single amounts.
        /// </summary>
        public static EndOfGameGains CreateEndOfGameGains(Reward reward)
        {
            EndOfGameGains gainRewards = new EndOfGameGains();
            gainRewards.AddKamas(reward.Kamas);
            gainRewards.AddCards(reward.TradingCardIdsList.Select(c => new TradingCardId(c)));
            gainRewards.AddBoosters(reward.BoosterUUIDList.Select(id => new BoosterId(id)));
            gainRewards.AddCardBacks(reward.CardBackList.Select(id => new CardBackId(id)));
            gainRewards.AddCustomisations(reward.CustomisationsList.Select(id => new CustomisationId(id)));
            gainRewards.AddGodsUnlocked(reward.GodUnlockedList.Select(g => (God)g));
            gainRewards.AddFragments(reward.Fragments);
            gainRewards.AddWheelToken(reward.WheelTokens);
            return gainRewards;
        }

        /// <summary>
        /// Mutates gainRewards in place, adding each offering's gains in turn; the sequence is
        /// enumerated once.
        /// </summary>
        public static void AddOfferingGains(EndOfGameGains gainRewards, System.Collections.Generic.IEnumerable<OfferingId> OfferingsList)
        {
            OfferingsList.ForEach((offeringId) =>
            {
                AddOfferingGains(gainRewards, offeringId);
            });
        }

        /// <summary>
        /// Only Quest offerings produce gains here; any other type is logged.
        /// </summary>
        private static void AddOfferingGains(EndOfGameGains gainRewards,OfferingId offeringId)
        {
            var offering = OmgMain.OfferingsManager.Get(offeringId);
            if (offering == null)
            {
                Debug.LogError("offering not found: "+ offeringId);
                return;
            }
            switch (offering.Type)
            {
                case Assets.Code.Game.Offerings.OfferingType.Quest:

                    // Quest offerings carry their reward item in QuestOfferingDetailsData details.
                    var questDetails = offering.Asset.Data.Details as QuestOfferingDetailsData;
                    var rew = questDetails.Reward.ToProto();
                    var newrew = CreateEndOfGameGains(rew);
                    // Merges this quest's gains into the caller's accumulator rather than
                    // returning them.
                    gainRewards.Concat(newrew);
                    break;
                default:
                    Debug.LogError("Offering not handle " + offering.Type +" "+ offeringId);
                    break;
            }
        }

        /// <summary>
        /// Wraps a single reward item into a complete Reward message by filling a fresh builder
        /// with it.
        /// </summary>
        private static Reward ToProto(this AbstractRewardItemData reward)
        {
            var protoBuilder = Reward.CreateBuilder();
            protoBuilder.FillWith(reward);
            return protoBuilder.Build();
        }

        /// <summary>
        /// Dispatches on the item's runtime type, and an item of any type not listed adds nothing.
        /// Boosters are repeated Quantity times, so Quantity 3 adds the same booster UUID three
        /// times and a Quantity of 0 adds none.
        /// </summary>
        public static void FillWith(this Reward.Builder rewardsBuilder, AbstractRewardItemData abstractReward)
        {
            if (abstractReward is GodUnlockedRewardItemData)
            {
                rewardsBuilder.AddGodUnlocked((int)(abstractReward as GodUnlockedRewardItemData).God);
            }
            else if (abstractReward is BoosterRewardItemData)
            {
                var booster = (abstractReward as BoosterRewardItemData);
                for (int i = 0; i < booster.Quantity; ++i)
                {
                    rewardsBuilder.AddBoosterUUID(booster.BoosterId.Value);
                }
            }
            else if (abstractReward is CardBacksRewardItemData)
            {
                rewardsBuilder.AddCardBack((abstractReward as CardBacksRewardItemData).BackUID.Value);
            }
            else if (abstractReward is KamaRewardItemData)
            {
                var kamarew = (abstractReward as KamaRewardItemData);
                // The kama amount is drawn at random between MinQuantity and MaxQuantity, so
                // converting the same quest twice can give different amounts; SetKamas sets the
                // field rather than adding to it.
                rewardsBuilder.SetKamas(UnityEngine.Random.Range(kamarew.MinQuantity, kamarew.MaxQuantity));
            }
            else if (abstractReward is CustomisationRewardItemData)
            {
                var customisation = (abstractReward as CustomisationRewardItemData);
                rewardsBuilder.AddCustomisations(customisation.Custom.Value);
            }
            else if (abstractReward is TutorialStepRewardItemData)
            {
                //do nothing.  
            }
        }
    }
}
