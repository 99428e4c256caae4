/*
 * Reuses the card reward display for a card gained through an evolutive card. It runs the base
 * setInfo and then replaces its texts with the card name and a title that names the evolutive card
 * and its new level.
 */
using System.Collections;
using System.Collections.Generic;
using Assets.Code.Game.EvolutiveCards;
using Pelnerix.Framework.i18n;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;

public class EvolutiveCardCardRewardUI : CardRewardUI
{
    [SerializeField] private Text m_titleText;

    public IEnumerator setInfo(TradingCardId cardId, int cardCount, EvolutiveCardAsset evolutiveCard, int level, bool shortText = false)
    {
        // The base coroutine finishes first, so the texts set below overwrite whatever it wrote.
        yield return setInfo(cardId, cardCount, shortText);
        TradingCardAsset tradingCardAsset = GameSingleton.Instance.GetTradingCard(cardId);
        string displayedName = tradingCardAsset.DisplayedName();

        m_longText =
            GameSingleton.GetText(i18nTextKey.REWARD_EVOLUTIVE_CARD_TEXT, displayedName.ToUpper());
        m_shortText = displayedName;
        m_text.text = m_longText;
        // The level is zero-based and shown one higher.
        m_titleText.text = GameSingleton.GetText(i18nTextKey.REWARD_EVOLUTIVE_CARD_LEVEL_GAIN_TITLE, evolutiveCard.DisplayedName().ToUpper(), level + 1);
    }
}
