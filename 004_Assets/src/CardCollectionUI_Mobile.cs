/*
 * Mobile version of the card collection window. Switching layout only shows or hides the deck
 * window and its mana curve button, and a search button slides the search field in and out through
 * animator triggers. Holding a card, either in the collection list or in the deck, opens the zoom
 * view with the number of copies owned, which is 0 when the id is not in m_cardsCount.
 */
using Assets.Code.Core.Extensions;
using Assets.Art.UI.NewUI.Code.Collection;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class CardCollectionUI_Mobile : CardCollectionWindowUI
{
    #region Mobile

    [Header("Mobile Part")]
    [SerializeField]
    [Space(10)]
    private Button m_searchButton;

    [SerializeField]
    private Animator m_searchFieldAnimator;

    private bool m_searchFieldVisible = false;

    #endregion Mobile

    #region Unity functions

    protected override void Start()
    {
        base.Start();
        m_searchButton.onClick.AddListener(onResearchButtonClick);
        m_cardList.OnCardHoldDown += onCardHoldDown;
        m_deckWindow.OnCardHoldDown += onDeckCardHoldDown;
    }

    #endregion Unity functions

    #region Layout

    protected override void SetLayoutMode(CollectionDisplayMode mode)
    {
        m_deckWindow.gameObject.SetActive(mode == CollectionDisplayMode.DECKBUILDING);
        m_deckWindow.ManaCurveButton.gameObject.SetActive(mode == CollectionDisplayMode.DECKBUILDING);
    }

    private void onResearchButtonClick()
    {
        m_searchFieldVisible = !m_searchFieldVisible;
        // Both triggers are reset first because an Animator trigger stays set until a transition
        // consumes it, and a quick second tap could otherwise fire the stale one.
        m_searchFieldAnimator.ResetTrigger("Show");
        m_searchFieldAnimator.ResetTrigger("Hide");
        m_searchFieldAnimator.SetTrigger(m_searchFieldVisible ? "Show" : "Hide");
        if (m_searchFieldVisible)
        {
            // Showing activates and selects the field; hiding only clears the selection and leaves
            // the field active.
            m_researchField.gameObject.SetActive(true);
            GameSingleton.EventSystem.SetSelectedGameObject(m_researchField.gameObject);
        }
        else
        {
            GameSingleton.EventSystem.SetSelectedGameObject(null);
        }
    }

    #endregion Layout

    #region Events

    private void onCardHoldDown(CardListSlot slot)
    {
        ClearInputModule();
        OpenCardZoom(slot.CardView.TradingCard, m_cardsCount.GetIfExists(slot.CardView.TradingCard.Id, 0));
    }

    private void onDeckCardHoldDown(DeckCard deckCard)
    {
        ClearInputModule();
        OpenCardZoom(deckCard.TradingCardAsset, m_cardsCount.GetIfExists(deckCard.TradingCardAsset.Id, 0));
    }

    /// <summary>
    /// Runs the current input module's deactivate and then activate handling, so this happens
    /// before the zoom view opens on a hold.
    /// </summary>
    private void ClearInputModule()
    {
        GameSingleton.EventSystem.currentInputModule.DeactivateModule();
        GameSingleton.EventSystem.currentInputModule.ActivateModule();
    }

    #endregion Events
}
