/*
 * Shows the trading cards a dungeon room rewards, one DungeonRewardCards slot per card, and runs
 * the base open two frames after Open is called. setInfo fills the slots from a shared
 * CardViewPool sorted by rarity and remembers which slot holds the newly obtained card, whose
 * unlock animation UnlockCard plays. The delayed open is a coroutine run on GameSingleton, so its
 * handle is kept to stop it on a repeated Open or on destroy.
 */
using System.Collections;
using System.Linq;
using Pelnerix.Framework.Helpers.Extensions;
using com.pelnerix.omg.data;
using UnityEngine;

public class DungeonRewardCardFeedback : AnimatedMenu
{
    [SerializeField]
    DungeonRewardCards[] m_dungeonCards;

    private DungeonRoomData    m_roomData;
    private DungeonRewardCards m_unlockedDungeonCard;
    private CardViewPool       m_cardPool;
    /// <summary>
    /// Handle of the pending delayed open, cleared when it finishes; the coroutine belongs to
    /// GameSingleton, not to this object.
    /// </summary>
    private Coroutine          m_delayOpenCoroutine;

    [SerializeField]
    [HideInInspector]
    private UnityEngine.Events.UnityEvent OnOpenSound;

    [HideInInspector]
    [SerializeField]
    private UnityEngine.Events.UnityEvent OnCloseSound;

    private void OnDestroy()
    {
        if(m_cardPool != null)
        {
            m_cardPool.destroy();
            m_cardPool = null;
        }

        // The coroutine runs on GameSingleton, so destroying this object would not stop it;
        // without this it could still call base.Open on a destroyed menu.
        if(m_delayOpenCoroutine != null && GameSingleton.HasInstance)
        {
            GameSingleton.Instance.StopCoroutine(m_delayOpenCoroutine);
            m_delayOpenCoroutine = null;
        }
    }

    #region Public Methods
    public override void Open()
    {
        gameObject.SetActive(true);
        if(m_delayOpenCoroutine != null)
        {
            GameSingleton.Instance.StopCoroutine(m_delayOpenCoroutine);
            m_delayOpenCoroutine = null;
        }
        m_delayOpenCoroutine = GameSingleton.Instance.StartCoroutine(delayOpenCoroutine());
    }

    public override void Close()
    {
        base.Close();
        OnCloseSound.SafeInvoke();
    }

    private IEnumerator delayOpenCoroutine()
    {
        yield return null;
        yield return null;
        base.Open();
        OnOpenSound.SafeInvoke();
        m_delayOpenCoroutine = null;
    }

    public void setInfo(DungeonRoomData room, TradingCardId tradingCardId)
    {
        if (m_cardPool == null)
        {
            m_cardPool = new CardViewPool("DungeonRewardCardFeedbackPool_cardView");
        }

        m_cardPool.releaseAllItem();

        m_roomData            = room;
        m_unlockedDungeonCard = null;
        // Ascending rarity; OrderBy is stable, so cards of equal rarity keep the room's order.
        var orderedCards = m_roomData.TradingCards.Select(x => GameSingleton.Instance.GetTradingCard(x))
                           .OrderBy(x => x.CardData.Rarity).ToList();
        for (var i = 0; i < orderedCards.Count;++i)
        {
            if (i < m_dungeonCards.Length)
            {
                var maxCardCountForRarity = OmgMain.PlayerProfile.DungeonStateModel.GetMaxCardCountFor(orderedCards[i].CardData.Rarity);
                var cardCount = OmgMain.PlayerProfile.GetCardCount(orderedCards[i].Id);

                var dungeonCard = m_dungeonCards[i];
                dungeonCard.gameObject.SetActive(true);

                if (orderedCards[i].Id == tradingCardId)
                {
                    m_unlockedDungeonCard = dungeonCard;
                    // The newly obtained card is shown with one fewer than owned, floored at 0, so
                    // its unlock animation can count it up: owning 3 shows 2.
                    dungeonCard.setInfo(orderedCards[i], Mathf.Max(0, cardCount - 1), maxCardCountForRarity, m_cardPool);
                }
                else
                {
                    dungeonCard.setInfo(orderedCards[i], cardCount, maxCardCountForRarity, m_cardPool);
                }
            }
            else
            {
                // Cards beyond the number of slots are logged and not shown.
                Debug.LogError("[DungeonCardsPreviewUI] can handle only : " + m_dungeonCards.Length + " cards");
            }
        }

        for(int i = orderedCards.Count; i < m_dungeonCards.Length; ++i)
        {
            m_dungeonCards[i].gameObject.SetActive(false);
        }
    }
    #endregion

    private void UnlockCard()
    {
        // Does nothing when setInfo found no card matching the given id.
        if(m_unlockedDungeonCard != null)
        {
            m_unlockedDungeonCard.PlayUnlockAnim();
        }
    }
}
