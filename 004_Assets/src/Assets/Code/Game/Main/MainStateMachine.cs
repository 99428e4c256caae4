/*
 * Singleton state machine for the main states. Start records the instance and enters IntroState.
 * Every Goto raises OnStateChanged and then sends the new state's chat occupation to chat when
 * chat is connected. ReturnToLogin reopens the login UI in place when it is already on screen.
 */
using System;
using Assets.Code.Core.FSM;
using Assets.Code.Chat;
using Pelnerix.Core;
using Pelnerix.Framework.Helpers.Extensions;
using JetBrains.Annotations;
using UnityEngine;

namespace Assets.Code.Game.Main {
    public class MainStateMachine : StateMachine<MainStateBehaviour> {
        private static MainStateMachine m_instance;

        public static MainStateMachine Instance{
            get { return m_instance; }
        }

        public event Action<MainStateBehaviour> OnStateChanged;

        public void ReturnToLogin() {
            if (CurrentState is LoginState) {
                var loginState = CurrentState as LoginState;
                loginState.OpenUI();
            }
            else if (CurrentState is IntroState) {
                var introState = CurrentState as IntroState;
                introState.OpenLoginUI();
            }
            else {
                // Any other state returns through IntroState.
                GotoLoginState();
            }
        }

        [UsedImplicitly]
        private void Start () {
            // If a second machine starts, an error is logged and the previous instance is
            // destroyed before this one replaces it.
            if (m_instance != null) {
                Debug.LogError("MainStateMachine already exists!!");
                Destroy(m_instance);
            }

            m_instance = this;

            GotoLoginState();
        }

        private void GotoLoginState() {
            Goto<IntroState>();
        }

        public void SetCurrentChatOccupation() {
            WithChatOccupation targetState = CurrentState;
            // The occupation is sent only when there is a current state and chat exists and is
            // connected.
            if (targetState != null && OmgMain.Chat != null && OmgMain.Chat.IsConnected) {
                OmgMain.Chat.SetMyOccupation(targetState.ChatOccupation);
            }
        }

        /// <summary>
        /// Listeners of OnStateChanged run before the chat occupation update.
        /// </summary>
        public override S Goto<S>() {
            S state = base.Goto<S>();
            OnStateChanged.SafeInvoke(state);
            SetCurrentChatOccupation();
            return state;
        }
    }
}
