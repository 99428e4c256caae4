/*
 * Shows the deck-building step. The server's pending cards and deck arrive through Initialize and
 * UpdateState and are stored as TradingCardIds. Enter builds the deck-building UI from those lists
 * and the god set through CurrentGod, and each update pushes the lists to the UI again. The
 * player's picks go to the server through Frame, and the new deck comes back as another update;
 * the last cards of the deck are passed to the UI as the latest additions.
 */
using System.Collections;
using com.pelnerix.omg.data;
using System.Collections.Generic;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using static Pelnerix.OMG.Games.GamesDraftPublicProtocol;

namespace Assets.Code.Game.Main.MainStates.DraftSubStates
{
  public class DraftDeckBuildingState : DraftState.DraftSubState
  {
    /// <summary>
    /// Number of offered cards, and number picked per round; the second also sets how many trailing
    /// deck cards count as last added.
    /// </summary>
    public const int CardToChooseFromCount = 8;
    public const int CardToChooseCount = 3;
    public God CurrentGod
    {
      set
      {
        m_god = value;
      }
    }

    protected DraftDeckBuildingUI m_ui;
    protected God m_god;
    protected readonly List<TradingCardId> m_tradingCardIdsToChooseFrom = new List<TradingCardId>(CardToChooseFromCount);
    protected readonly List<TradingCardId> m_deckTradingCardIds = new List<TradingCardId>(45);
    protected readonly List<TradingCardId> m_lastCardIdsAddedToDeck = new List<TradingCardId>(CardToChooseCount);

    /// <summary>
    /// Refills both lists without touching the UI or the last-added list; Enter shows them.
    /// </summary>
    public override IEnumerator Initialize(DraftStateEvent msg)
    {
      m_tradingCardIdsToChooseFrom.Clear();
      foreach (var id in msg.PendingCardsList)
      {
        var tradingCardId = new TradingCardId(id);
        m_tradingCardIdsToChooseFrom.Add(tradingCardId);
      }

      m_deckTradingCardIds.Clear();
      foreach (var id in msg.DeckTradingCardsList)
      {
        var tradingCardId = new TradingCardId(id);
        m_deckTradingCardIds.Add(tradingCardId);
      }
      yield break;
    }

    public override IEnumerator UpdateState(DraftStateEvent msg)
    {
      m_tradingCardIdsToChooseFrom.Clear();
      foreach (var id in msg.PendingCardsList)
      {
        var tradingCardId = new TradingCardId(id);
        m_tradingCardIdsToChooseFrom.Add(tradingCardId);
      }

      m_deckTradingCardIds.Clear();
      foreach (var id in msg.DeckTradingCardsList)
      {
        var tradingCardId = new TradingCardId(id);
        m_deckTradingCardIds.Add(tradingCardId);
      }

      m_lastCardIdsAddedToDeck.Clear();
      var deckCardCount = m_deckTradingCardIds.Count;
      // With fewer than three deck cards, nothing counts as last added. A 10-card deck takes
      // indices 7, 8 and 9.
      if (deckCardCount >= CardToChooseCount)
      {
        for (int i = deckCardCount - CardToChooseCount; i < deckCardCount; i++)
        {
          m_lastCardIdsAddedToDeck.Add(m_deckTradingCardIds[i]);
        }
      }

      // Dereferences m_ui, so Enter must already have assigned it.
      yield return m_ui.SetCards(m_tradingCardIdsToChooseFrom, m_lastCardIdsAddedToDeck, m_deckTradingCardIds);
    }

    public override IEnumerator Enter()
    {
      var uiCreator = UICreator.Instance;
      uiCreator.TopUI.CurrencyCount.Hide = true;
      uiCreator.SetChatActive(true);
      yield return uiCreator.CreateUIAsync<DraftDeckBuildingUI>(ResourcesLoader.UIMenu.Draft_DeckBuildingUI, UICreator.CanvasLevel.Standard);
      var ui = uiCreator.GetUI<DraftDeckBuildingUI>(ResourcesLoader.UIMenu.Draft_DeckBuildingUI);
      m_ui = ui;
      yield return ui.Initialize(m_god, m_deckTradingCardIds);
      yield return ui.SetCards(m_tradingCardIdsToChooseFrom, m_lastCardIdsAddedToDeck, m_deckTradingCardIds);
      yield return null;
      yield return ui.OpenCoroutine();
      // Handlers are attached only after the UI has opened, so requests made earlier are not
      // heard.
      ui.OnAddCardsToDeckRequested += OnAddCardsToDeckRequested;
      ui.OnExitRequested += OnExitRequested;
    }

    protected override IEnumerator Terminate(bool transition, DraftState.DraftSubState nextState)
    {
      // m_ui stays null if Enter never reached its assignment, in which case there is nothing to
      // detach or close.
      if (null != m_ui)
      {
        m_ui.OnAddCardsToDeckRequested -= OnAddCardsToDeckRequested;
        m_ui.OnExitRequested -= OnExitRequested;
        yield return m_ui.CloseCoroutine();
        UICreator.Instance.UnloadUI(ResourcesLoader.UIMenu.Draft_DeckBuildingUI);
      }
    }

    private void OnAddCardsToDeckRequested(List<TradingCardId> tradingCardIds)
    {
      // Only sends the choice; the resulting deck arrives later in a DraftStateEvent handled by
      // UpdateState.
      Frame.SelectDraftCardsCmd(tradingCardIds);
    }

    private void OnExitRequested()
    {
      MainState.ExitDraft();
    }
  }
}
