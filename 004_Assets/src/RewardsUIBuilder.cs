using System.Collections;
using System.Collections.Generic;
using System.Linq;
using com.pelnerix.omg.data;
using UnityEngine;
using Reward = Pelnerix.OMG.Games.RewardPublicProtocol.Reward;

/// <summary>
/// Builds the reward panels of a server reward: one panel per kind of gain (kamas, wheel tokens,
/// fragments, then one per card, card back, customisation, booster and god), each instantiated
/// from RewardsAssets, hidden, and filled. The caller places and opens them.
/// </summary>
public class RewardsUIBuilder
{
    public readonly List<AbstractRewardUI> m_rewards = new List<AbstractRewardUI>();

    public IEnumerator initAndSetupRewards(Reward reward, RewardsAssets assets)
    {
        if (reward.Kamas > 0)
        {
            yield return Add(assets.KamaReward).setInfo(reward.Kamas);
        }
        if (reward.WheelTokens > 0)
        {
            yield return Add(assets.WheelTokenReward).setInfo(reward.WheelTokens);
        }
        if (reward.Fragments > 0)
        {
            yield return Add(assets.FragmentReward).setInfo(reward.Fragments);
        }
        // The same card won several times is one panel with its count.
        foreach (IGrouping<uint, uint> card in reward.TradingCardIdsList.GroupBy(id => id))
        {
            yield return Add(assets.CardReward).setInfo(new TradingCardId(card.Key), card.Count());
        }
        foreach (uint cardBack in reward.CardBackList)
        {
            yield return Add(assets.CardBackReward).setInfo(new CardBackId(cardBack));
        }
        foreach (uint customisation in reward.CustomisationsList)
        {
            yield return Add(assets.CustomisationReward).setInfo(new CustomisationId(customisation));
        }
        foreach (IGrouping<uint, uint> booster in reward.BoosterUUIDList.GroupBy(id => id))
        {
            yield return Add(assets.BoosterReward).setInfo(new BoosterId(booster.Key), booster.Count());
        }
        foreach (int god in reward.GodUnlockedList)
        {
            yield return Add(assets.GodReward).setInfo((God)god);
        }
    }

    private T Add<T>(T prefab) where T : AbstractRewardUI
    {
        T panel = Object.Instantiate(prefab);
        panel.gameObject.SetActive(false);
        panel.Interactable = false;
        m_rewards.Add(panel);
        return panel;
    }
}
