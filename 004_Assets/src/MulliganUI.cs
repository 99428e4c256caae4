using System;
using System.Collections;
using System.Collections.Generic;
using Pelnerix.Framework.i18n;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Opening-hand exchange screen: shows the starting hand, lets the player mark the cards to
/// replace and confirm, then plays the server's result (replaced, completed and bonus cards, the
/// opponent's exchange) before the cards go to the hand.
/// </summary>
public class MulliganUI : AnimatedMenu
{
    [SerializeField] private Button m_confirmButton;
    [SerializeField] private Text m_titleText;
    [SerializeField] private Text m_descriptionText;
    [SerializeField] private Text m_countdownText;
    [SerializeField] private Text m_opponentText;

    [Header("Cards")]
    [SerializeField] private Transform[] m_cardSlots = new Transform[0];
    [SerializeField] private Color m_replacedCardColor = new Color(0.5f, 0.5f, 0.5f);
    [SerializeField] private float m_cardDelay = 0.2f;

    private readonly List<CardView> m_cardViews = new List<CardView>();
    private readonly HashSet<CardInstanceId> m_toReplace = new HashSet<CardInstanceId>();
    private bool m_selectionEnabled = true;
    private Coroutine m_countdown;

    /// <summary>
    /// Raised on confirm with the ids of the cards marked for replacement (possibly none).
    /// </summary>
    public event Action<IEnumerable<CardInstanceId>> OnReplace;

    public Button ConfirmButton
    {
        get { return m_confirmButton; }
    }

    private void Start()
    {
        m_titleText.text = GameSingleton.GetText(i18nTextKey.MULLIGAN_TITLE);
        m_descriptionText.text = GameSingleton.GetText(i18nTextKey.MULLIGAN_DESCRIPTION);
        m_confirmButton.onClick.AddListener(OnConfirmClick);
    }

    /// <summary>
    /// Replaces the shown hand; the cards stay hidden until DrawCards.
    /// </summary>
    public void SetCards(List<ICardInstance> cards)
    {
        RemoveCardViews();
        m_toReplace.Clear();
        foreach (ICardInstance card in cards)
        {
            CardView view = CreateCardView(card, m_cardViews.Count);
            view.gameObject.SetActive(false);
        }
    }

    public IEnumerator DrawCards()
    {
        foreach (CardView view in m_cardViews)
        {
            view.gameObject.SetActive(true);
            yield return new WaitForSeconds(m_cardDelay);
        }
    }

    /// <summary>
    /// Ends the choice: cards can no longer be marked and lose their mark.
    /// </summary>
    public IEnumerator ClearCards()
    {
        m_selectionEnabled = false;
        StopCountdown();
        foreach (CardView view in m_cardViews)
        {
            view.SetColor(Color.white);
        }
        yield break;
    }

    /// <summary>
    /// Swaps each removed card, in place, for the added card at the same index.
    /// </summary>
    public IEnumerator ReplaceCards(List<CardInstanceId> removedCards, List<ICardInstance> addedCards)
    {
        for (int i = 0; i < removedCards.Count && i < addedCards.Count; ++i)
        {
            int index = m_cardViews.FindIndex(v => v.CardInstance.Id == removedCards[i]);
            if (index < 0)
            {
                Debug.LogWarning("MulliganUI: no card " + removedCards[i] + " to replace.");
                continue;
            }
            Destroy(m_cardViews[index].gameObject);
            CardView view = CreateCardView(addedCards[i], index);
            m_cardViews.RemoveAt(m_cardViews.Count - 1);
            m_cardViews[index] = view;
            yield return new WaitForSeconds(m_cardDelay);
        }
    }

    public IEnumerator DrawCompletedMulliganCards(List<ICardInstance> addedCards)
    {
        foreach (ICardInstance card in addedCards)
        {
            CreateCardView(card, m_cardViews.Count);
            yield return new WaitForSeconds(m_cardDelay);
        }
    }

    public IEnumerator DrawBonusCards(List<ICardInstance> bonusCards)
    {
        m_descriptionText.text = GameSingleton.GetText(i18nTextKey.MULLIGAN_SECOND_PLAYER_BONUS_CARD);
        yield return DrawCompletedMulliganCards(bonusCards);
    }

    /// <summary>
    /// Hands the shown cards over to the hand, one after another, with the draw animation.
    /// </summary>
    public IEnumerator PushCardsToHand()
    {
        List<CardView> views = new List<CardView>(m_cardViews);
        m_cardViews.Clear();
        foreach (CardView view in views)
        {
            ICardInstance card = view.CardInstance;
            Destroy(view.gameObject);
            OmgMain.InstantiateCardInOwnHand(card, true);
            yield return new WaitForSeconds(m_cardDelay);
        }
    }

    public IEnumerator OpponentChangeCards(int cardChangedCount)
    {
        if (m_opponentText != null)
        {
            m_opponentText.gameObject.SetActive(true);
            m_opponentText.text = GameSingleton.GetText(i18nTextKey.MULLIGAN_REPLACE_CARD) + " " + cardChangedCount;
        }
        yield break;
    }

    /// <summary>
    /// Shows the seconds left to choose, counting down to zero.
    /// </summary>
    public void StartTimeoutCountdown(int seconds)
    {
        StopCountdown();
        m_countdown = StartCoroutine(Countdown(seconds));
    }

    public void WaitForOpponent()
    {
        m_descriptionText.text = GameSingleton.GetText(i18nTextKey.MULLIGAN_WAITING_OPPONENT);
    }

    private IEnumerator Countdown(int seconds)
    {
        m_countdownText.gameObject.SetActive(true);
        for (int s = seconds; s >= 0; --s)
        {
            m_countdownText.text = s.ToString();
            yield return new WaitForSeconds(1f);
        }
        m_countdown = null;
    }

    private void StopCountdown()
    {
        if (m_countdown != null)
        {
            StopCoroutine(m_countdown);
            m_countdown = null;
        }
        if (m_countdownText != null)
        {
            m_countdownText.gameObject.SetActive(false);
        }
    }

    private void OnConfirmClick()
    {
        m_confirmButton.interactable = false;
        m_selectionEnabled = false;
        if (OnReplace != null)
        {
            OnReplace(new List<CardInstanceId>(m_toReplace));
        }
    }

    private void OnCardClick(CardView view)
    {
        if (!m_selectionEnabled)
        {
            return;
        }
        CardInstanceId id = view.CardInstance.Id;
        if (m_toReplace.Remove(id))
        {
            view.SetColor(Color.white);
        }
        else
        {
            m_toReplace.Add(id);
            view.SetColor(m_replacedCardColor);
        }
    }

    /// <summary>
    /// A view of the allied card in the given slot (the last slot when there are more cards than
    /// slots), added at the end of the shown cards.
    /// </summary>
    private CardView CreateCardView(ICardInstance card, int slot)
    {
        CardView view = OmgMain.PrefabFactory.CreateCardView(card, OmgMain.FightInfo.Allied);
        Transform parent = m_cardSlots.Length > 0 ? m_cardSlots[Mathf.Min(slot, m_cardSlots.Length - 1)] : transform;
        view.transform.SetParent(parent, false);
        view.transform.localPosition = Vector3.zero;
        Button button = view.gameObject.GetComponent<Button>();
        if (button == null)
        {
            button = view.gameObject.AddComponent<Button>();
        }
        button.onClick.AddListener(() => OnCardClick(view));
        m_cardViews.Add(view);
        return view;
    }

    private void RemoveCardViews()
    {
        foreach (CardView view in m_cardViews)
        {
            if (view != null)
            {
                Destroy(view.gameObject);
            }
        }
        m_cardViews.Clear();
    }
}
