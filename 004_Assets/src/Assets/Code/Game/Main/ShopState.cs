/*
 * Top-level shop state that hosts a child state machine for the booster and article-list screens.
 * Enter creates that machine, loads the shop UI and a hidden gift-code UI, and seeds
 * ShopModel.CurrentState from ShopOpenState. It then subscribes to model and UI events and, one
 * frame later, opens the UI and shows the starting screen. Changes to ShopModel.CurrentState
 * either switch the sub-state or leave for the booster-opening state. Sub-states relay
 * guest-validation requests, which open a shared ValidateGuest window. Terminate tears down the
 * UIs, the validation window, the events and the sub-state machine in that order.
 */
using System;
using System.Collections;
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Core.FSM;
using Assets.Code.Game.Main.TutoStates;
using Assets.Code.Game.UI.Login;
using com.pelnerix.omg.data;
using JetBrains.Annotations;
using UnityEngine;

namespace Assets.Code.Game.Main
{
    public class ShopState : MainStateBehaviour
    {
        /// <summary>
        /// When set, the return button calls this instead of going to the main menu.
        /// </summary>
        public System.Action OnReturnClickOverride;

        [UsedImplicitly]
        public class SubStateMachine : StateMachine<ShopState.ShopSubState>
        {

        }

        private SubStateMachine m_subStateMachine;
        private ShopUI m_ui;
        private ShopGiftCodeUI m_giftCodeUI;
        private ValidateGuest m_validateGuest;

        public override Code.Chat.ChatOccupation ChatOccupation
        {
            get
            {
                return Code.Chat.ChatOccupation.InShop;
            }
        }

        #region State lifecycle

        public override IEnumerator Enter()
        {
            CreateSubStateMachine();

            UICreator uiCreator = UICreator.Instance;
            yield return uiCreator.CreateUIAsync<ShopUI>(ResourcesLoader.UIMenu.Shop_ShopUI);
            m_ui = uiCreator.GetUI<ShopUI>(ResourcesLoader.UIMenu.Shop_ShopUI);

            yield return uiCreator.CreateUIAsync<ShopGiftCodeUI>(ResourcesLoader.UIMenu.Shop_ShopGiftCodeUI);
            m_giftCodeUI = uiCreator.GetUI<ShopGiftCodeUI>(ResourcesLoader.UIMenu.Shop_ShopGiftCodeUI);
            m_giftCodeUI.gameObject.SetActive(false);

            // This runs before RegisterEvents, so any change event it raises is not heard here;
            // LoadUI enters the screen directly instead.
            ShopModel.CurrentState = ShopModel.ShopOpenState;

            RegisterEvents();

            RegisterUIEvents();

            yield return null;

            LoadUI();
        }

        protected override IEnumerator Terminate(bool transition, Pelnerix.Core.Option<MainStateBehaviour> nextState)
        {
            // UI unsubscription comes first, before the UIs are released and their fields cleared.
            UnregisterUIEvents();

            if (m_giftCodeUI != null)
            {
                UICreator.Instance.UnloadUI(m_giftCodeUI);
                m_giftCodeUI = null;
            }

            if (m_validateGuest != null)
            {
                // Disposed before its UI is closed, and the UI is reached through the
                // ValidateGuest object.
                m_validateGuest.Dispose();
                yield return CloseUI(m_validateGuest.UI, transition);
                m_validateGuest = null;
            }

            if (m_ui != null)
            {
                yield return CloseUI(m_ui, transition);
                m_ui = null;
            }
            UnregisterEvents();

            if (m_subStateMachine != null)
            {
                // The sub-state machine is terminated last, which lets the active sub-state run
                // its own Terminate.
                yield return m_subStateMachine.Terminate(transition);
                m_subStateMachine = null;
            }
        }

        #endregion

        #region Events

        private void RegisterEvents()
        {
            ShopModel.OnStateChanged += OnStateChanged;
            ShopModel.OnCloseRequest += OnCloseRequest;
        }

        private void UnregisterEvents()
        {
            ShopModel.OnStateChanged -= OnStateChanged;
            ShopModel.OnCloseRequest -= OnCloseRequest;
        }

        private void RegisterUIEvents()
        {
            m_ui.OnReturn += OnReturnClick;
            m_ui.OnGiftCode += OnGiftCodeClick;
            m_giftCodeUI.OnValidateCode += OnValidateCode;
        }

        private void UnregisterUIEvents()
        {
            if(m_ui != null)
            {
                m_ui.OnReturn -= OnReturnClick;
                m_ui.OnGiftCode -= OnGiftCodeClick;
            }
            if(m_giftCodeUI != null)
            {
                m_giftCodeUI.OnValidateCode -= OnValidateCode;
            }
        }

        #endregion

        private void OnCloseRequest()
        {
            Goto<MainMenuState>();
        }

        private void OnStateChanged(ShopModel.State state)
        {
            // The three sub-state cases relay the sub-state's guest-validation request to this
            // state. OpenBooster leaves ShopState altogether, so this state's Terminate runs.
            switch (state)
            {
                case ShopModel.State.ArticlesListCustos:
                    var custoState = GotoSubstate<ShopArticlesListCustoState>();
                    custoState.onValidateGuestRequest += OnValidateGuestRequest;
                    break;
                case ShopModel.State.ArticlesListKamas:
                    var kamasState = GotoSubstate<ShopArticlesListKamasState>();
                    kamasState.onValidateGuestRequest += OnValidateGuestRequest;
                    break;
                case ShopModel.State.Booster:
                    var boosterState = GotoSubstate<ShopBoosterPurchaseState>();
                    boosterState.onValidateGuestRequest += OnValidateGuestRequest;
                    break;
                case ShopModel.State.OpenBooster:
                    Goto<ShopOpenBoosterState>();
                    break;
            }
        }

        #region Init

        void OnReturnClick()
        {
            if (OnReturnClickOverride != null)
            {
                OnReturnClickOverride();
                return;
            }
            Goto<MainMenuState>();
        }

        void OnGiftCodeClick()
        {
            // Moved to the last sibling so it draws above the other UI under the same parent.
            m_giftCodeUI.transform.SetAsLastSibling();
            m_giftCodeUI.Open();
        }

        void OnValidateCode(string code)
        {

        }

        #region Loading

        private void LoadUI()
        {
            m_ui.Open();

            StartCoroutine(Tutorial());
            // Called directly, not through the CurrentState setter, so the starting screen is
            // entered even when CurrentState already held that value and no event fired.
            OnStateChanged(ShopModel.ShopOpenState);
        }

        #endregion

        #endregion


        #region SubState

        private void CreateSubStateMachine()
        {
            // The machine lives on a child GameObject of this state, so it shares this state's
            // transform hierarchy.
            var subStateMachineObject = new GameObject("SubStateMachine");
            subStateMachineObject.transform.SetParent(transform, false);
            m_subStateMachine = subStateMachineObject.AddComponent<SubStateMachine>();
        }

        private S GotoSubstate<S>() where S : ShopSubState
        {
            // Asking for the sub-state that is already current returns it without a transition;
            // for example, Booster to Booster keeps the same instance.
            if (m_subStateMachine.CurrentState is S)
            {
                return m_subStateMachine.CurrentState as S;
            }
            return m_subStateMachine.Goto<S>();
        }

        /// <summary>
        /// Base for the shop screens. It gives them onValidateGuestRequest, which they raise
        /// through OnValidateGuestRequest when their UI asks for guest validation.
        /// </summary>
        public abstract class ShopSubState : StateBehaviour<ShopSubState>
        {

            #region Events

            public event System.Action onValidateGuestRequest;

            protected void OnValidateGuestRequest()
            {
                onValidateGuestRequest.SafeInvoke();
            }

            #endregion
        }


        #endregion

        #region Tutorial

        private void TutoShopWithKamas()
        {
            TutoHelper.UnlockTutoBlock(TutorialBlock.ShopWithKama);
        }

        private IEnumerator Tutorial()
        {
            // Waits for the shop UI to finish opening before checking the tutorial.
            while (!m_ui.hasFinishedOpening)
            {
                yield return null;
            }

            // Unlocks the block only when it is not yet done and the player has at least 200
            // Kamas; 250 unlocks it and 199 does not.
            if (!OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.ShopWithKama)
                && OmgMain.PlayerProfile.Kamas >= 200)
            {
                TutoShopWithKamas();
            }
        }

        #endregion

        #region Validate Guest

        void OnValidateGuestRequest()
        {
            StartCoroutine(InitValidateGuestCoroutine());
        }

        IEnumerator InitValidateGuestCoroutine()
        {
            // Created and executed only once, under the shop UI's transform; later requests reuse
            // the same instance and just wait for it and reopen its window.
            if (m_validateGuest == null)
            {
                m_validateGuest = new ValidateGuest();
                yield return m_validateGuest.Execute(m_ui.transform, OmgMain.PlayerProfile.IsExternal);
            }
            while (!m_validateGuest.HasFinishedOpening)
            {
                yield return null;
            }
            m_validateGuest.OpenWindow();
        }

        #endregion
    }
}
