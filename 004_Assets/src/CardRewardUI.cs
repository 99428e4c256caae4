/*
 * Shows a trading-card reward as a small stack: each active dummy gets one card view, and each
 * card is dimmer than the one before. The whole stack is shifted sideways by the number of visible
 * cards. The reward text names the card's god when it has one, and the stored count later picks
 * the single-card or multiple-card open sound.
 */
using System;
using System.Collections;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class CardRewardUI : AbstractRewardUI
{
    [Header("Card translation param")]
    [SerializeField] protected Transform m_cardsTransfrom;
    [SerializeField] protected float m_deltaPerCard = 10f;

    [Header("Card dummies for instancing")]
    [SerializeField] protected Transform[] m_cardsDummy;

    [Header("PlaceHolder to destroy")][SerializeField]
    protected GameObject[] m_placeHolders;

    [HideInInspector] public UnityEvent OnCardSingleOpenSound;
    [HideInInspector] public UnityEvent OnCardMultipleOpenSound;

    int m_cardCount = 0;
    TradingCardId m_tradingCardId;
    public TradingCardId TradingCradId { get { return m_tradingCardId; } }

    private void Awake()
    {
        // Placeholders are destroyed as soon as the component wakes, so they never show at
        // runtime.
        foreach (GameObject go in m_placeHolders)
        {
            Destroy(go.gameObject);
        }
    }

    protected override void PlayOpenSound()
    {
        // A count of zero or one both use the single-card sound.
        if(m_cardCount > 1)
            OnCardMultipleOpenSound.SafeInvoke();
        else
            OnCardSingleOpenSound.SafeInvoke();
    }

    public virtual IEnumerator setInfo(TradingCardId cardId, int cardCount, bool shortText = false)
    {
        m_tradingCardId = cardId;
        m_cardCount = cardCount;

        // Prepare all needed dummies
        for (int i = 0; i < m_cardsDummy.Length; ++i)
        {
            // Dummies beyond the card count are hidden; with 3 dummies and cardCount 5, all 3
            // dummies show and the other two cards get no view.
            bool active = i < cardCount;

            Transform dummy = m_cardsDummy[i];

            dummy.gameObject.SetActive(active);

            if (active)
            {
                TradingCardAsset tradingCard = GameSingleton.Instance.GetTradingCard(cardId);
                // The loop index doubles as the card instance id, so the views get ids 0, 1, 2 in
                // dummy order.
                CardView cardView = OmgMain.PrefabFactory.CreateCardView(new CardInstance((CardInstanceId) i, tradingCard), null, null);
                // Multiplying the whole color also scales alpha, so index 0 gives 1, index 1 gives
                // 0.8 and index 2 gives 0.6, fading later cards.
                cardView.SetColor(new Color(1, 1, 1, 1) * (1 - i * 0.2f));
                cardView.transform.SetParent(dummy, false);
                cardView.transform.localPosition = Vector3.zero;
                cardView.EnableCollider(false);
            }
        }

        // The shift uses the visible count: with the default delta of 10 and 3 visible cards the
        // container moves 30 units right, and with cardCount 0 it does not move.
        m_cardsTransfrom.localPosition += Vector3.right * m_deltaPerCard * Mathf.Min(m_cardsDummy.Length, cardCount);

        var god = GameSingleton.Instance.GetTradingCard(cardId).CardData.GodType;
        // Cards with no god use the neutral keys, which take only the count.
        if (god == God.None)
        {
            m_shortText = GameSingleton.GetText(i18nTextKey.REWARD_CARD_TEXT_SHORT_NEUTRAL, cardCount);
            m_longText = GameSingleton.GetText(i18nTextKey.REWARD_CARD_TEXT_NEUTRAL, cardCount);
        }
        else
        {
            // The god's display name is uppercased before being passed as the second text
            // argument.
            string godName = i18n.DisplayedText(god).ToUpper();
            m_shortText = GameSingleton.GetText(i18nTextKey.REWARD_CARD_TEXT_SHORT, cardCount, godName);
            m_longText = GameSingleton.GetText(i18nTextKey.REWARD_CARD_TEXT, cardCount, godName);
        }

        m_text.text = m_shortText;

        yield break;
    }
}
