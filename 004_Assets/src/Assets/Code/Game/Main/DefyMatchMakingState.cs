/*
 * A matchmaking state for a challenge against a named opponent. Instead of using the network frame
 * and menu navigation of MatchMakingState, it passes game creation, cancelling and returning to
 * callbacks set by its owner. Each callback receives OpponentName. The owner must set the name
 * before the selection UI is initialised and the actions before they can fire. Terminate clears
 * the name and all three callbacks before running the base teardown, so the next entry must set
 * them again.
 */
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using static Pelnerix.OMG.Games.Common;
using Assets.Code.Chat;
using com.pelnerix.omg.data;
using System;
using System.Collections;

namespace Assets.Code.Game.Main
{
  public class DefyMatchMakingState : MatchMakingState
  {
    private string m_opponentName;
    public string OpponentName
    {
      get { return m_opponentName; }
      set { m_opponentName = value; }
    }

    public Action<string> ReturnAction { get; set; }
    public Action<Deck, string> PlayAction { get; set; }
    public Action<string> CancelWhileWaitingAction { get; set; }


    /// <summary>
    /// Reports InMatchMaking for the whole stay, whereas the base state stays Idle until a match is
    /// started.
    /// </summary>
    public override ChatOccupation ChatOccupation
    {
      get
      {
        return ChatOccupation.InMatchMaking;
      }
    }

    protected override IEnumerator Terminate(bool transition, Pelnerix.Core.Option<MainStateBehaviour> nextState)
    {
      OpponentName = null;
      ReturnAction = null;
      PlayAction = null;
      CancelWhileWaitingAction = null;
      return base.Terminate(transition, nextState);
    }

    public override void Initialize(MatchmakingUI ui)
    {
      base.Initialize(ui);
      // Reads the field directly, so OpponentName must already be set when
      // MatchmakingUIHelper.CreateUI calls this.
      ui.TitleText = GameSingleton.GetText(i18nTextKey.MATCHMAKING_TITLE_CHALLENGE, m_opponentName);
      ui.AllowDeckEdit = false;
    }

    protected override GameType GetCurrentGameType()
    {
      if (m_matchmakingUIHelper.UI != null && !OmgMain.PlayerProfile.IsPrecoDeckUnlocked(m_matchmakingUIHelper.UI.God))
        return m_matchmakingUIHelper.UI.God.UnlockGameType();
      // A challenge with an unlocked hero is always a friendly game.
      return GameType.FRIENDLY;
    }

    protected override void CreateGame(GameType selectedGameType, Deck selectedDeck)
    {
      // Invoked without a null check, so PlayAction must be set before play is pressed; by now
      // StartMatchCoroutine has already shown the waiting screen and closed the selection UI.
      PlayAction(selectedDeck, OpponentName);
    }

    protected override void CancelGameCreation()
    {
      CancelWhileWaitingAction.SafeInvoke(OpponentName);
    }

    protected override void ReturnToLastState()
    {
      ReturnAction.SafeInvoke(OpponentName);
    }
  }
}
