/*
 * Turns a reward item into display data: a quantity, a localized text and a way to get a sprite.
 * GetRewardInfo checks the reward's runtime type and passes it to one builder per supported kind,
 * and each builder picks one of three private constructors. A sprite comes either from a getter
 * delegate that returns it at once or from a file name loaded out of the rewards asset bundle, and
 * LoadSpriteAsync chooses between the two. Card-list rewards carry their card ids instead of a
 * sprite.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Pelnerix.Framework.i18n;
using Assets.Code.Game.Datas.Customisation;
using com.pelnerix.omg.bundle;
using com.pelnerix.omg.data;
using JetBrains.Annotations;
using UnityEngine;

/// <summary>
/// Exactly one sprite source is set per instance: the getter, the file name, or neither for card
/// lists.
/// </summary>
public struct OfferingRewardInfo
{
    public readonly int Quantity;
    public readonly string Text;
    /// <summary>
    /// Set only by the booster builder; when present, LoadSpriteAsync calls it and never touches a
    /// bundle.
    /// </summary>
    private readonly Func<Sprite> m_spriteGetter;
    /// <summary>
    /// File name under Assets/Art/Offerings/Rewards/, used when no getter is set.
    /// </summary>
    private readonly string m_spriteName;

    /// <summary>
    /// Filled only by the card-list constructor, which always reports a quantity of 1.
    /// </summary>
    public readonly IEnumerable<TradingCardId> TradingCardIds;

    OfferingRewardInfo(int quantity, string text, Func<Sprite> spriteGetter)
    {
        Quantity = quantity;
        Text = text;
        m_spriteGetter = spriteGetter;
        this.m_spriteName = null;
        TradingCardIds = null;
    }

    OfferingRewardInfo(int quantity, string text, string spriteName)
    {
        Quantity = quantity;
        Text = text;
        m_spriteGetter = null;
        this.m_spriteName = spriteName;
        TradingCardIds = null;
    }

    OfferingRewardInfo(List<TradingCardId> tradingCardIds, string text)
    {
        Quantity = 1;
        Text = text;
        this.m_spriteGetter = null;
        this.m_spriteName = null;
        TradingCardIds = tradingCardIds;
    }

    /// <summary>
    /// The type checks run in order, so a reward that matches an earlier check is handled there.
    /// Kinds listed as not allowed, and any unknown kind, throw ArgumentException with the runtime
    /// type in the message.
    /// </summary>
    [NotNull]
    public static OfferingRewardInfo GetRewardInfo([NotNull] AbstractRewardItemData reward)
    {
        if (reward is BoosterRewardItemData) return GetBoosterRewardInfo(reward as BoosterRewardItemData);
        if (reward is WheelTokenRewardItemData) return GetTokenRewardInfo(reward as WheelTokenRewardItemData);
        if (reward is EvolutiveCardXpBonusRewardItemData) return GetEvolutiveCardXpBonusRewardInfo(reward as EvolutiveCardXpBonusRewardItemData);
        if (reward is KamaRewardItemData) return GetKamaRewardInfo(reward as KamaRewardItemData);
        if (reward is CardListRewardItemData) return GetCardRewardInfo(reward as CardListRewardItemData);
        if (reward is CustomisationRewardItemData) return GetCustomisationRewardInfo(reward as CustomisationRewardItemData);
        // Disallowed kinds get their own message so a rejected type can be told apart from one no
        // branch covers.
        if (reward is NullRewardItemData || reward is GodUnlockedRewardItemData || reward is TutorialStepRewardItemData || reward is OfferingRewardItemData || reward is AbstractCardRewardItemData) throw new ArgumentException("Reward type not allowed in offerings: " + reward.GetType());
        throw new ArgumentException("Reward type not handled: " + reward.GetType());
    }

    /// <summary>
    /// Only the first positive bonus is reported, checked as overall percent, then card-played,
    /// then Dofus-destroyed; percent 0 and card-played 20 gives quantity 20 with reward_xp.png. If
    /// all three are zero or less it throws.
    /// </summary>
    static OfferingRewardInfo GetEvolutiveCardXpBonusRewardInfo([NotNull] EvolutiveCardXpBonusRewardItemData xpReward)
    {
        if (xpReward.OverallBonusPercent > 0)
        {
            int quantity = xpReward.OverallBonusPercent;
            string text = GameSingleton.GetText(i18nTextKey.REWARD_XP_BONUS_OverallBonusPercent, quantity);
            return new OfferingRewardInfo(quantity, text, "reward_xp_up.png");
        }
        if (xpReward.CardPlayedFixedBonus > 0)
        {
            int quantity = xpReward.CardPlayedFixedBonus;
            string text = GameSingleton.GetText(i18nTextKey.REWARD_XP_BONUS_CardPlayedFixedBonus, quantity);
            return new OfferingRewardInfo(quantity, text, "reward_xp.png");
        }
        if (xpReward.DofusDestroyedFixedBonus > 0)
        {
            int quantity = xpReward.DofusDestroyedFixedBonus;
            string text = GameSingleton.GetText(i18nTextKey.REWARD_XP_BONUS_DofusDestroyedFixedBonus, quantity);
            return new OfferingRewardInfo(quantity, text, "reward_xp.png");
        }
        throw new ArgumentException("invalid reward ");
    }

    /// <summary>
    /// The lambda captures the reward, so the booster asset is looked up only when LoadSpriteAsync
    /// runs; a missing asset logs an error and gives the callback null.
    /// </summary>
    static OfferingRewardInfo GetBoosterRewardInfo([NotNull] BoosterRewardItemData boosterReward)
    {
        int quantity = boosterReward.Quantity;
        string text = GameSingleton.GetText(i18nTextKey.CHALLENGE_GAIN_BOOSTERS, quantity);
        return new OfferingRewardInfo(quantity, text, () =>
        {
            BoosterAsset boosterAsset = GameSingleton.Instance.GetBooster(boosterReward.BoosterId);
            if (boosterAsset == null)
            {
                Debug.LogError("no boosterAsset " + boosterReward.BoosterId);
                return null;
            }
            return boosterAsset.GetQuestRewardSprite();
        });
    }

    static OfferingRewardInfo GetTokenRewardInfo([NotNull] WheelTokenRewardItemData tokenReward)
    {
        // A single number is shown, so the amount must be fixed; a range such as 2 to 5 throws.
        if (tokenReward.MaxQuantity != tokenReward.MinQuantity)
            throw new ArgumentException("minQuantity must be equals to maxQuantity");
        int quantity = tokenReward.MaxQuantity;
        string text = GameSingleton.GetText(i18nTextKey.CHALLENGE_GAIN_WHEELTOKENS, quantity);
        return new OfferingRewardInfo(quantity, text, "reward_token.png");
    }

    static OfferingRewardInfo GetKamaRewardInfo([NotNull] KamaRewardItemData kamaReward)
    {
        // Same fixed-amount rule as tokens: with min and max both 100, the quantity is 100.
        if (kamaReward.MaxQuantity != kamaReward.MinQuantity)
            throw new ArgumentException("minQuantity must be equals to maxQuantity");
        int quantity = kamaReward.MaxQuantity;
        string text = GameSingleton.GetText(i18nTextKey.CHALLENGE_GAIN_KAMA, quantity);
        return new OfferingRewardInfo(quantity, text, "reward_kama.png");
    }

    /// <summary>
    /// Every customisation reward has quantity 1. The sprite file depends on the customisation type
    /// for chat dialogs, emotes, pedestals and trophies, and the text key is built from the
    /// customisation id.
    /// </summary>
    static OfferingRewardInfo GetCustomisationRewardInfo([NotNull] CustomisationRewardItemData reward)
    {
        Customisation customisationAsset = OmgMain.CustomisationDictionary.GetCustomisation(reward.Custom.Value);
        var spriteName = string.Empty;
        switch (customisationAsset.GetCustomType())
        {
            case CustomisationType.ChatDialog:
                spriteName = "reward_chat_dialog.png";
                break;
            case CustomisationType.ChatEmote:
                spriteName = "reward_emote.png";
                break;
            case CustomisationType.Pedestal:
                spriteName = "reward_pedestal.png";
                break;
            case CustomisationType.Trophy:
                spriteName = "reward_trophy.png";
                break;
        }

        var text = GameSingleton.GetText("CUSTOMISATION_NAME_" + customisationAsset.Id);
        return new OfferingRewardInfo(1, text, spriteName);
    }

    /// <summary>
    /// The sprite comes through the callback because the bundle path may finish later. A getter,
    /// when set, is called at once and the method returns. Otherwise the rewards bundle is loaded
    /// on the game singleton, and the sprite is read once loading completes.
    /// </summary>
    public void LoadSpriteAsync(MonoBehaviour coroutineContext, Action<Sprite> callback)
    {
        if (m_spriteGetter != null)
        {
            var sprite = m_spriteGetter();
            callback(sprite);
            return;
        }

        const string bundle = "offerings/rewards";
        string path = "Assets/Art/Offerings/Rewards/" + m_spriteName;

        AssetBundleUtility.LoadBundle(GameSingleton.Instance, bundle, () =>
        {
            Sprite sprite = AssetBundleManager.LoadAssetImmediate<Sprite>(bundle, path);
            callback(sprite);
        });
    }


    /// <summary>
    /// The text is each card's displayed name followed by a space, in list order, so two cards give
    /// "NameA NameB " with a trailing space. The id list is kept as given so the UI can show the
    /// cards.
    /// </summary>
    static OfferingRewardInfo GetCardRewardInfo([NotNull] CardListRewardItemData cardListReward)
    {
        var builder = new StringBuilder();
        foreach (TradingCardId tradingCardId in cardListReward.TradingCardIds)
        {
            var tradingCardAsset = GameSingleton.Instance.GetTradingCard(tradingCardId);
            builder.Append(tradingCardAsset.DisplayedName()).Append(" ");
        }

        var text = builder.ToString();
        return new OfferingRewardInfo(cardListReward.TradingCardIds, text);
    }
}
