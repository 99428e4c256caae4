/*
 * Runs the loading screen before a fight as a sub-state. Enter closes any leftover spectator
 * popup, shows the wait and versus screen until its versus animation ends, runs LoadFight and
 * marks the LoadingDone step. It then branches: a reconnection jumps to the running-game state
 * with the saved message, a player sends the loading-ready message, and a spectator gets a waiting
 * text. Terminate closes and unloads the loading screens, opens the front game UI, releases unused
 * assets and sets MemoryManager.InMatch.
 */
using static Pelnerix.OMG.Games.GamesInitPublicProtocol;
using Pelnerix.OMG.Network;

namespace Assets.Code.Game.Main.FightStates {
using System.Collections;
using UnityEngine;
using Assets.Code.Core;


public partial class PrepareFightState : FightStateBehaviour {

    protected PlaygroundView m_playgroundView;
    /// <summary>
    /// Must be set before Terminate runs, because ShowFrontGameUI calls Open on it without a null
    /// check.
    /// </summary>
    protected FrontGameUI m_frontGameUI;

    protected WaitOpponentVersusUI m_waitVersusUI;
    protected PopupInfoUI m_spectatorPopup;

    public PrepareFightState() {
    }

    public override IEnumerator Enter() {
        if (m_spectatorPopup != null) {
            m_spectatorPopup.Close();
            m_spectatorPopup = null;
        }

        yield return ShowLoadingUI();
        yield return LoadFight();

        FightStateMachine stateMachine = (FightStateMachine)SubStateMachine;
        stateMachine.FightFrame.SetStep(FightFrame.FightStep.LoadingDone);

        FightInfo info = OmgMain.FightInfo;
        // A reconnect message takes precedence over both the player and spectator branches.
        if (info.RecoMessage != null) {
            // GotoRunningGame returns the next state, so the reconnect message is handed over
            // here.
            PrepareToLoadRunningGameFightState prepareToLoadingRunningGameFightState = ((FightStateMachine)SubStateMachine).GotoRunningGame();
            prepareToLoadingRunningGameFightState.ReconnectionMessage = info.RecoMessage;
        }
        else if (!info.IsSpectator) {
            PlayerReadyCmd readyMessage = PlayerReadyCmd.CreateBuilder().SetPhase(PlayerReadyCmd.Types.PhaseDone.LOADING).Build();
            OmgMain.Connection.Send(readyMessage, OmgServerConnection.GAME_SERVICE_ID);
        }
        else if (m_waitVersusUI != null) {
            m_waitVersusUI.SearchingText = GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.MATCHMAKING_WAITING_OPPONENT, new object[]{});
        }
    }

    protected override IEnumerator Terminate(bool transition, FightStateBehaviour nextState) {
        yield return HideLoadingUI(transition);
        yield return ShowFrontGameUI();
        // Unused assets are released only after the loading screens have been unloaded.
        yield return Resources.UnloadUnusedAssets();
        MemoryManager.InMatch = true;
    }

    protected IEnumerator ShowLoadingUI() {
        FightInfo fightInfo = OmgMain.FightInfo;
        UICreator uiCreator = UICreator.Instance;

        uiCreator.TopUI.GameMenuInteractable = false;
        // An already loaded versus UI is reused as is; only a newly created one gets its searching
        // text, HUD visibility and wait info set.
        m_waitVersusUI = uiCreator.GetUI<WaitOpponentVersusUI>(ResourcesLoader.UIMenu.WaitOpponentVersusUI);
        if (m_waitVersusUI == null) {
            yield return uiCreator.CreateUIAsync<WaitOpponentVersusUI>(ResourcesLoader.UIMenu.WaitOpponentVersusUI, UICreator.CanvasLevel.Standard);
            m_waitVersusUI = uiCreator.GetUI<WaitOpponentVersusUI>(ResourcesLoader.UIMenu.WaitOpponentVersusUI);
            // Spectating is checked first, so a spectator who also has a reconnect message sees
            // the spectating text.
            if (fightInfo.IsSpectator) {
                m_waitVersusUI.SearchingText = GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.MATCHMAKING_SPECTATING, new object[] { });
            }
            else if (fightInfo.RecoMessage != null) {
                m_waitVersusUI.SearchingText = GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.MATCHMAKING_RECONNECTING, new object[] { });
            }
            // The wait HUD is hidden in tutorial fights.
            m_waitVersusUI.WaitHudVisible = !fightInfo.FightConfig.IsTuto;
            yield return m_waitVersusUI.setWaitInfo(OmgMain.PlayerProfile, fightInfo.Allied.God, fightInfo.FightConfig.GameType);
        }
        m_waitVersusUI.Open();

        // The loop waits until the open animation ends, the versus info is set and the progress is
        // reset to 0, and then it waits for the versus animation.
        while (!m_waitVersusUI.hasFinishedOpening) {
            yield return new WaitForEndOfFrame();
        }

        yield return m_waitVersusUI.setVersusInfo(fightInfo);

        m_waitVersusUI.LoadingProgress = 0;

        while (!m_waitVersusUI.hasFinishedVersus) {
            yield return new WaitForEndOfFrame();
        }

        // Because Enter calls LoadFight only after this returns, the finished versus screen stays
        // up half a second before loading begins.
        yield return new WaitForSeconds(0.5f);
    }

    protected IEnumerator HideLoadingUI(bool transition) {
        UICreator uiCreator = UICreator.Instance;
        // The background is switched off before the versus UI closes, and one more frame passes
        // after the close before both UIs are unloaded.
        yield return new WaitForEndOfFrame();
        uiCreator.UniverseBackground.SetState(false);
        yield return CloseUI(m_waitVersusUI, transition);
        yield return new WaitForEndOfFrame();

        uiCreator.UnloadUI(ResourcesLoader.UIMenu.WaitOpponentVersusUI);
        m_waitVersusUI = null;
        uiCreator.UnloadUI(ResourcesLoader.UIMenu.UniverseBackgroundUI);
    }

    protected IEnumerator ShowFrontGameUI() {
        // The game menu is made interactable again here, after ShowLoadingUI disabled it, but only
        // when the top canvas and TopUI exist; it is put in the tutorial or regular fight state.
        if (null != GameSingleton.Instance.CanvasUITop) {
            FightInfo fightInfo = OmgMain.FightInfo;
            TopUI topUI = UICreator.Instance.TopUI;
            if (null != topUI) {
                topUI.GameMenuInteractable = true;
                topUI.GameMenu.setState(fightInfo.FightConfig.IsTuto ? GameMenuUI.State.TutoFight : GameMenuUI.State.Fight);
            }
        }
        m_frontGameUI.Open();
        yield break;
    }
}
}
