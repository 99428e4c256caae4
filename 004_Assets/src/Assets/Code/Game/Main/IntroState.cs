/*
 * Drives startup. Enter plays the intro video once, opens IntroUI, then starts Process as a
 * separate coroutine so Enter itself can return. Process runs a nested LoginState on this state
 * machine and initializes the game while IntroUI shows progress. It then runs a second login if
 * OpenLoginUI asked for one while none was active. Finally it resumes a match, records a forfeit
 * or goes to a menu.
 */
using System.Collections;
using Pelnerix.Core;
using Pelnerix.Core.UI.VideoPlayer;
using UnityEngine;

namespace Assets.Code.Game.Main
{
    public class IntroState : MainStateBehaviour
    {
        /// <summary>
        /// Non-null only while a nested login is running, so Terminate can exit a login that is
        /// still in progress when this state ends.
        /// </summary>
        private LoginState m_loginState;
        private IntroUI m_introUI;
        /// <summary>
        /// Set by OpenLoginUI when no login is running; Process reads it once, after initialization
        /// and after IntroUI is idle, to run a second login.
        /// </summary>
        private bool m_loginPending;

        public IntroState() { }

        public override IEnumerator Enter()
        {
            // The flag is cleared and saved before playback, so the video plays on one start only,
            // even if that start is cut short.
            if (PlayerPreferences.DisplayVideoOnStart == true)
            {
                PlayerPreferences.DisplayVideoOnStart = false;
                PlayerPreferences.Save();
                VideoPlayer.PlayFullScreenMovie("intro/intro");
                while (VideoPlayer.IsRunning)
                {
                    yield return null;
                }
            }

            // Note #LoginSteam : On fait apparaître IntroUI avec son image de fond
            m_introUI = UICreator.Instance.CreateUI<IntroUI>(ResourcesLoader.UIMenu.IntroUI, false, UICreator.CanvasLevel.Standard);
            yield return StartCoroutine(m_introUI.OpenCoroutine());

            StartCoroutine(Process());
        }

        protected override IEnumerator Terminate(bool transition, Option<MainStateBehaviour> nextState)
        {
            // a login left for another state (its forced intro) is ended with this state
            if (m_loginState != null)
            {
                yield return m_loginState.Exit();
            }
            yield return CloseUI(m_introUI, transition);
        }

        /// <summary>
        /// The login is a child GameObject driven by hand: Enter, poll IsFinished each frame, then
        /// Exit and destroy. Clearing m_loginState afterwards is what makes OpenLoginUI fall back
        /// to m_loginPending.
        /// </summary>
        private IEnumerator ProcessLoginState()
        {
            GameObject go = new GameObject("LoginState");
            go.transform.SetParent(transform, false);
            m_loginState = go.AddComponent<LoginState>();

            m_loginState.IntroMode = true;
            // the login's own changes of state (its forced intro) are this machine's
            m_loginState.StateMachine = StateMachine;
            yield return m_loginState.Enter();
            while (m_loginState.IsFinished == false)
            {
                yield return null;
            }

            yield return m_loginState.Exit();
            Destroy(m_loginState.gameObject);
            m_loginState = null;
        }

        private IEnumerator Process()
        {
            yield return ProcessLoginState();

            //#LoginSteam- centralise le processus d'initialisation au même endroit que le connect manuel
            yield return m_introUI.ShowProgressBarCoroutine();
            // The progress callback feeds IntroUI's bar. If initialization fails, Process stops
            // here and no next state is chosen.
            yield return GameSingleton.Instance.Initialize(OnProgressCallback);

            if (GameSingleton.IsInitialized == false)
            {
                yield break;
            }

            m_introUI.HideProgressBar();

            if (UICreator.Instance.TopUI)
            {
                UICreator.Instance.TopUI.CurrencyCount.Hide = true;
            }
            // Waits for the intro UI to settle before any second login or change of state.
            while (m_introUI.IsIdle() == false)
            {
                yield return new WaitForEndOfFrame();
            }

            if (m_loginPending == true)
            {
                yield return ProcessLoginState();
                m_loginPending = false;
            }

            if (GameSingleton.Instance.MatchReconnection)
            {
                // On match reconnection IntroUI is closed directly, before the switch to
                // FightState and the reconnect command.
                m_introUI.Close();
                Goto<FightState>();
                OmgMain.Connection.Send(Pelnerix.OMG.Games.GamesCreationPublicProtocol.RecoInMatchCmd.DefaultInstance, Pelnerix.OMG.Network.OmgServerConnection.GAME_SERVICE_ID);
                yield break;
            }

            if (GameSingleton.Instance.MatchForfeit)
            {
                new Assets.Code.Network.MatchForfeitFrame(OmgMain.Connection);
            }

            GotoNextState();
        }

        private void GotoNextState()
        {
            if (Game.Extensions.TutorialStepExtension.IsAfterMatchTutorial(OmgMain.PlayerProfile.TutoStep))
            {
                Goto<MainMenuState>();
            }
            else
            {
                Goto<TutoMenuState>();
            }
        }

        protected void OnProgressCallback(float value, string text)
        {
            m_introUI.UpdateProgressBar(value, text);
        }

        /// <summary>
        /// Opens the running login's UI, or queues a login for Process when none is active. A
        /// request made after Process has read m_loginPending is not acted on.
        /// </summary>
        public void OpenLoginUI()
        {
            if (null != m_loginState)
            {
                m_loginState.OpenUI();
            }
            else
            {
                m_loginPending = true;
            }
        }
    }
}
