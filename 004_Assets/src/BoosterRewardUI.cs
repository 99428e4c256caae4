/*
 * Shows a booster reward by spawning the booster's opening animation, set to its idle state, under
 * one container and its reward effect under another. It then fills the reward label with a
 * count-based text. The method is an iterator, so none of this runs until the caller iterates it,
 * for example through StartCoroutine, and it then completes in a single step.
 */
using System.Collections;
using Pelnerix.Framework.i18n;
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Game.UI.Shop;
using com.pelnerix.omg.data;
using UnityEngine;

public class BoosterRewardUI : AbstractRewardUI
{
    [SerializeField] private Transform m_boosterAnimContainer;
    [SerializeField] private Transform m_boosterFxContainer;

    public IEnumerator setInfo(BoosterId boosterId, int count, bool shortText = false)
    {
        BoosterAsset boosterAsset = GameSingleton.Instance.GetBooster(boosterId);

        // Load the booster and set the transform
        BoosterAnimationController boosterController = Instantiate(boosterAsset.GetOpenBoosterPrefab()).GetComponent<BoosterAnimationController>();
        boosterController.gameObject.transform.SetParent(m_boosterAnimContainer, Vector3.zero, Vector3.one * 1.5f);
        boosterController.name = "BoosterAnim";

        // Start the idle animation of the booster
        boosterController.OnOpenBoosterStateChange(OpenBoosterAnimationController.OpenBoosterState.IDLE);

        // Load the fx and set the transform
        var fx = Instantiate(boosterAsset.GetBoosterRewardFXPrefab());
        // worldPositionStays false makes the effect keep its prefab-local transform relative to
        // the container instead of its world pose.
        fx.transform.SetParent(m_boosterFxContainer, false);

        m_shortText = GameSingleton.GetText(i18nTextKey.REWARD_BOOSTER_TEXT_SHORT, count);
        m_longText = GameSingleton.GetText(i18nTextKey.REWARD_BOOSTER_TEXT, count);

        m_text.text = m_shortText;

        yield break;
    }
}
