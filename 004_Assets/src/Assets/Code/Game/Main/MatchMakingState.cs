/*
 * Drives the deck-selection screen that starts a match. Enter creates the network frame, the
 * selection UI and a hidden waiting screen. Pressing play swaps the selection UI for the waiting
 * screen and asks the frame to create a game. The frame's success, cancellation and error events
 * then either move to FightState or bring the selection UI back. The chat occupation is
 * InMatchMaking while a match is sought and returns to Idle on cancellation or error. Subclasses
 * override the game-type choice, creation, cancelling and returning steps.
 */
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using Pelnerix.OMG;
using static Pelnerix.OMG.Games.Common;
using Pelnerix.OMG.Network;
using Assets.Code.Chat;
using Assets.Code.Core;
using Assets.Code.Core.Extensions;
using Assets.Code.Core.FSM;
using com.pelnerix.omg.data;
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Assets.Code.Game.Main
{
  public class MatchMakingState : MainStateBehaviour, IDeckSelectionState
  {
    /// <summary>
    /// Holds the selection UI; it is protected so subclasses can read the selected god through its
    /// UI property.
    /// </summary>
    protected readonly MatchmakingUIHelper m_matchmakingUIHelper = new MatchmakingUIHelper();
    private MatchMakingFrame m_frame;
    /// <summary>
    /// These three fields are a snapshot taken when play or unlock starts, so the game is created
    /// with the values chosen at that moment even though Open is awaited first.
    /// </summary>
    private MatchmakingUI m_currentUI;
    private GameType m_currentGameType;
    private Deck m_selectedDeck;
    private WaitVersusUIHelper m_versusUIHelper = new WaitVersusUIHelper();
    private ChatOccupation m_currentOccupation = ChatOccupation.Idle;

    public override ChatOccupation ChatOccupation
    {
      get
      {
        return m_currentOccupation;
      }
    }

    /// <summary>
    /// MatchmakingUIHelper.CreateUI calls this after the UI assets have loaded and before any UI
    /// event is hooked.
    /// </summary>
    public virtual void Initialize(MatchmakingUI ui)
    {
      ui.IsMatchmaking = true;
      ui.PlayButtonText = GameSingleton.GetText(i18nTextKey.MATCHMAKING_PLAY);
      ui.TitleText = GameSingleton.GetText(i18nTextKey.MATCHMAKING_TITLE_PARTY);
      ui.DescriptionText = GameSingleton.GetText(i18nTextKey.MATCHMAKING_TITLE_SELECT_GOD);
      ui.AllowDeckEdit = true;
      ui.AllowDeckUnlock = true;
      // GetCurrentGameType can read m_matchmakingUIHelper.UI here, because CreateUI assigns it
      // before calling Initialize.
      ui.setGameType(GetCurrentGameType());
      PlayerRank playerRank = OmgMain.PlayerProfile.PlayerRank;
      ui.setRank(playerRank.Level, playerRank.Ranking);
    }

    /// <summary>
    /// Exposes the protected base CloseUI through IDeckSelectionState so MatchmakingUIHelper can
    /// close the selection UI in its own Terminate.
    /// </summary>
    public IEnumerator CloseUI(MatchmakingUI ui, bool transition)
    {
      return base.CloseUI(ui, transition);
    }

    public void GotoDeckBuildingState()
    {
      DeckBuildingState nextState = StateMachine.Goto<DeckBuildingState>();
      // Passes the runtime type, which for a challenge is DefyMatchMakingState rather than
      // MatchMakingState.
      nextState.AddPreviousMenu(GetType());
    }

    /// <summary>
    /// Follows the same path as OnPlayClick, except that the game type comes from the god's
    /// UnlockGameType and the given deck replaces the UI's deck.
    /// </summary>
    public void UnlockGod(Deck d)
    {
      m_currentUI = m_matchmakingUIHelper.UI;
      m_currentGameType = d.God.UnlockGameType();
      m_selectedDeck = d;
      this.StartCoroutine(StartMatchCoroutine());
    }

    public void RegisterMatchmakingUIEvent(MatchmakingUI ui)
    {
      // UnregisterMatchmakingUIEvent removes these handlers with new delegates; C# matches
      // delegates by target and method, so those removals detach the handlers added here.
      ui.OnPlayClick += new Action(OnPlayClick);
      ui.OnReturnClick += new Action(onReturnClick);
      ui.OnGodSelection += new Action<God>(OnGodSelection);
      ui.OnGameTypeSelected += new Action<GameType>(OnGameTypeSelected);
    }

    private void OnGameTypeSelected(GameType type)
    {
      m_currentGameType = type;
      SetLastCurrentGameType();
    }

    private void OnGodSelection(God obj)
    {
      // The game type is recomputed because a god whose preco deck is locked forces its own
      // UnlockGameType.
      m_matchmakingUIHelper.UI.setGameType(GetCurrentGameType());
    }

    public void UnregisterMatchmakingUIEvent(MatchmakingUI ui)
    {
      ui.OnPlayClick -= new Action(OnPlayClick);
      ui.OnReturnClick -= new Action(onReturnClick);
      ui.OnGodSelection -= new Action<God>(OnGodSelection);
      ui.OnGameTypeSelected -= new Action<GameType>(OnGameTypeSelected);
    }

    public override IEnumerator Enter()
    {
      UICreator.Instance.TopUI.CurrencyCount.Hide = false;
      UICreator.Instance.TopUI.GameMenu.setState(GameMenuUI.State.Menu);
      // The frame is created before the UI so its events are hooked before play can be pressed.
      SetFrame();
      yield return m_matchmakingUIHelper.CreateUI(this);
      yield return m_versusUIHelper.Create();
      yield return null;
    }

    protected override IEnumerator Terminate(bool transition, Pelnerix.Core.Option<MainStateBehaviour> nextState)
    {
      TutoTooltipUI.CloseCurrent(TutoTooltipUI.Priority.NORMAL, false);
      if (m_versusUIHelper != null && m_versusUIHelper.ui != null)
        m_versusUIHelper.ui.OnWaitCancel = null;
      // While an opponent is awaited, the selection UI has already been closed by
      // StartMatchCoroutine, so it is terminated without a transition.
      yield return m_matchmakingUIHelper.Terminate(transition && !m_versusUIHelper.WaitOpponent);
      // The waiting screen stays up into FightState; for any other next state, or none, it is
      // closed.
      if (!nextState.HasValue || !(nextState.Value is FightState))
        yield return base.CloseUI(m_versusUIHelper.ui, transition);
      m_frame.GameCreationSuccess -= new Action(onMatchMakingSuccess);
      m_frame.GameCreationCancelled -= new Action(onMatchMakingCancelled);
      m_frame.GameCreationError -= new Action<Guid>(onMatchMakingError);
      Dispose<MatchMakingFrame>(ref m_frame);
      m_versusUIHelper = null;
    }

    private void SetFrame()
    {
      m_frame = new MatchMakingFrame(OmgMain.Connection);
      m_frame.GameCreationSuccess += new Action(onMatchMakingSuccess);
      m_frame.GameCreationCancelled += new Action(onMatchMakingCancelled);
      m_frame.GameCreationError += new Action<Guid>(onMatchMakingError);
    }

    private void OnPlayClick()
    {
      m_currentUI = m_matchmakingUIHelper.UI;
      m_currentGameType = m_currentUI.GameType;
      m_selectedDeck = m_currentUI.Deck;
      this.StartCoroutine(StartMatchCoroutine());
    }

    /// <summary>
    /// Order matters here. The play button is disabled before the awaited Open; the selection UI
    /// closes only once the waiting screen is up; and CreateGame runs last, so frame events arrive
    /// while the waiting screen is showing.
    /// </summary>
    private IEnumerator StartMatchCoroutine()
    {
      m_currentOccupation = ChatOccupation.InMatchMaking;
      // The cast uses Unity's object truthiness, which treats a destroyed object as false as well
      // as a null reference.
      if ((bool)(UnityEngine.Object)OmgMain.Chat)
        OmgMain.Chat.SetMyOccupation(ChatOccupation);
      m_currentUI.ButtonPlayInteractable(false);
      if ((bool)(UnityEngine.Object)UICreator.Instance.TopUI)
        UICreator.Instance.TopUI.CurrencyCount.Hide = true;
      yield return m_versusUIHelper.Open(m_currentGameType, m_selectedDeck.God, new Action(onCancelClick));
      m_currentUI.Close();
      CreateGame(m_currentGameType, m_selectedDeck);
      SetLastCurrentGameType();
    }

    private void onCancelClick()
    {
      // The cancel button is disabled before the request is sent, so cancel cannot be pressed
      // again while the request is pending.
      m_versusUIHelper.CancelButtonInteractable = false;
      CancelGameCreation();
    }

    private void onMatchMakingError(Guid error)
    {
      // When GetI18nKey returns null or empty for the error id, the generic creation error title
      // is used instead.
      string key = AppErrors.GetI18nKey(error);
      string alertFieldValue = string.IsNullOrEmpty(key) ? GameSingleton.GetText(i18nTextKey.MATCHMAKING_ERROR_CREATION_TITLE) : GameSingleton.GetText(key);
      string alertText = GameSingleton.GetText(i18nTextKey.MATCHMAKING_ERROR_CREATION);
      string alertOkText = GameSingleton.GetText(i18nTextKey.OK);
      PopupInfoUI popupInfoUi = PopupInfoUI.DisplayAlert(alertFieldValue, alertText, alertOkText);
      popupInfoUi.setOnOkAction(() => popupInfoUi.Close());
      // After the alert, the same recovery as a cancellation runs: the selection UI reopens, the
      // waiting screen closes and the occupation returns to Idle.
      onMatchMakingCancelled();
    }

    private void onMatchMakingCancelled()
    {
      m_matchmakingUIHelper.UI.Open();
      m_versusUIHelper.Close();
      if ((bool)(UnityEngine.Object)UICreator.Instance.TopUI)
        UICreator.Instance.TopUI.CurrencyCount.Hide = false;
      m_currentOccupation = ChatOccupation.Idle;
      if ((bool)(UnityEngine.Object)OmgMain.Chat)
        OmgMain.Chat.SetMyOccupation(ChatOccupation);
    }

    private void onMatchMakingSuccess()
    {
      // The cancel button is disabled once the game exists, and the waiting screen is kept open
      // for FightState, as handled in Terminate.
      m_versusUIHelper.CancelButtonInteractable = false;
      Goto<FightState>();
    }

    private void onReturnClick()
    {
      ReturnToLastState();
    }

    protected virtual GameType GetCurrentGameType()
    {
      // A god whose preco deck is locked overrides the stored preference; otherwise the value last
      // saved to PlayerPreferences.LastGameType is used.
      if (m_matchmakingUIHelper.UI != null && !OmgMain.PlayerProfile.IsPrecoDeckUnlocked(m_matchmakingUIHelper.UI.God))
        return m_matchmakingUIHelper.UI.God.UnlockGameType();
      return PlayerPreferences.LastGameType;
    }

    private void SetLastCurrentGameType()
    {
      // Only unranked, ranked and versus-AI are remembered as the last game type.
      if (m_currentGameType != GameType.RANDOM_UNRANKED && m_currentGameType != GameType.RANDOM_RANKED && m_currentGameType != GameType.VERSUS_IA)
        return;
      PlayerPreferences.LastGameType = m_currentGameType;
    }

    protected virtual void CreateGame(GameType selectedGameType, Deck selectedDeck)
    {
      // The optional int argument is passed with no value.
      m_frame.CreateGameCmd(selectedGameType, selectedDeck, new int?());
    }

    protected virtual void CancelGameCreation()
    {
      m_frame.CancelGameCreationCmd();
    }

    protected virtual void ReturnToLastState()
    {
      Goto<MainMenuState>();
    }
  }
}
