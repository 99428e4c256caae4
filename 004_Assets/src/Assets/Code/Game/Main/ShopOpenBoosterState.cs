/*
 * Top-level state for opening boosters. It is reached from the shop's OpenBooster choice and does
 * not run as a shop sub-state. Enter loads the opening UI and subscribes to profile booster
 * events, resubscribing on every profile load, as well as to UI events. It then opens the UI and
 * may start the first-booster tutorial. Clicking a booster sends OpenBoosterCmd; the profile's
 * OnBoosterOpened then hands the cards to the UI to reveal. While the opening animation is not
 * idle, the quest manager UI is frozen, and Terminate unfreezes it. Revealing a first Infinite
 * card runs a one-time highlight tutorial that keeps the UI from destroying it until the tooltip
 * finishes.
 */
using System.Collections;
using Assets.Art.UI.NewUI.Code.Common;
using Assets.Code.Game.Main.TutoStates;
using Assets.Code.Game.UI.Common;
using Assets.Code.Game.UI.Shop;
using com.pelnerix.omg.data;
using UnityEngine;

namespace Assets.Code.Game.Main
{
    public class ShopOpenBoosterState : MainStateBehaviour
    {
        private OpenBoosterUI m_ui;
        /// <summary>
        /// Card highlighted by the first-Infinite tutorial; it stays set until FinishInfiniteTuto
        /// fades it and clears it.
        /// </summary>
        private CardView m_revealedInifinite = null;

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
            UICreator uiCreator = UICreator.Instance;
            yield return uiCreator.CreateUIAsync<OpenBoosterUI>(ResourcesLoader.UIMenu.Shop_ShopOpenBoostersUI);
            m_ui = uiCreator.GetUI<OpenBoosterUI>(ResourcesLoader.UIMenu.Shop_ShopOpenBoostersUI);

            OmgMain.OnPlayerProfileLoaded += RegisterEvents;
            RegisterEvents();

            RegisterUIEvents();

            yield return null;

            m_ui.Open();

            InitUiFromTutorialStep();
        }

        protected override IEnumerator Terminate(bool transition, Pelnerix.Core.Option<MainStateBehaviour> nextState)
        {
            UnregisterUIEvents();

            UnregisterEvents();
            OmgMain.OnPlayerProfileLoaded -= RegisterEvents;

            CleanTuto();

            // The freeze set by OnOpenBoosterStateChange is lifted here, so leaving during an
            // animation does not leave the quest manager frozen.
            var questManagerUI = UICreator.Instance.GetUI<QuestManagerUI>(ResourcesLoader.UIMenu.QuestManagerUI);
            if (questManagerUI)
            {
                questManagerUI.Freezed = false;
            }

            if(m_ui != null)
            {
                yield return CloseUI(m_ui, transition);
                m_ui = null;
            }
        }

        #endregion

        #region Events

        #region Player Profile Events

        private void RegisterEvents()
        {
            // The UI's own UpdateBoosterCount is subscribed directly, so the count follows profile
            // changes without a wrapper.
            OmgMain.PlayerProfile.OnBoosterCountUpdate += m_ui.UpdateBoosterCount;
            OmgMain.PlayerProfile.OnBoosterOpened += OnBoosterOpened;
        }

        private void UnregisterEvents()
        {
            if (m_ui != null)
            {
                OmgMain.PlayerProfile.OnBoosterCountUpdate -= m_ui.UpdateBoosterCount;
            }
            OmgMain.PlayerProfile.OnBoosterOpened -= OnBoosterOpened;

        }

        #endregion

        #region UI Events

        private void RegisterUIEvents()
        {
            m_ui.onOpenBooster += OnOpenBooster;
            m_ui.onReturn += OnReturn;
            m_ui.onCollection += OnCollection;
            m_ui.onShop += OnShop;
            m_ui.onOpeningComplete += OnOpeningComplete;
            m_ui.onCardRevealed += OnCardRevealed;
            m_ui.onOpenBoosterStateChange += OnOpenBoosterStateChange;
        }

        private void UnregisterUIEvents()
        {
            if(m_ui == null)
            {
                return;
            }
            m_ui.onOpenBooster -= OnOpenBooster;
            m_ui.onReturn -= OnReturn;
            m_ui.onCollection -= OnCollection;
            m_ui.onShop -= OnShop;
            m_ui.onOpeningComplete -= OnOpeningComplete;
            m_ui.onCardRevealed -= OnCardRevealed;
            m_ui.onOpenBoosterStateChange -= OnOpenBoosterStateChange;
        }

        #endregion

        #endregion

        #region State implementation

        #region Tutorial

        private void InitUiFromTutorialStep()
        {
            // Needs both the block not done and at least one booster; with zero boosters there is
            // nothing to click, so no tooltip is shown.
            if (!OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.FirstBooster)
                && OmgMain.PlayerProfile.TotalBoosters > 0)
            {
                StartCoroutine(TutoFirstBooster());
            }
        }

        private IEnumerator TutoFirstBooster()
        {
            while (!m_ui.hasFinishedOpening)
            {
                yield return null;
            }
            var displayParam = new TutoTooltipUI.DisplayParams(null, int.MinValue, 1);
            TutoTooltipUI.Display(GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.TUTO_STATE_CLICK_ON_YOUR_BOOSTER_TO_OPEN), m_ui.GetBoosterPileContainer(), new Vector2(1f, 0.5f), new Vector2(0, 0), false, param: displayParam);
            // Subscribed only after the tooltip is shown, so the first opening-state change closes
            // that tooltip.
            m_ui.onOpenBoosterStateChange += TutoFirstBoosterClean;
        }

        private void TutoFirstBoosterClean(OpenBoosterAnimationController.OpenBoosterState obj)
        {
            // Unsubscribes itself, so it runs once per tutorial display.
            m_ui.onOpenBoosterStateChange -= TutoFirstBoosterClean;
            CleanTuto();
        }

        private void CleanTuto()
        {
            TutoTooltipUI.CloseCurrent(TutoTooltipUI.Priority.NORMAL);
        }

        /// <summary>
        /// Passed as the tooltip's callback in OnCardRevealed; it fades the highlight to 0 over 0.2
        /// and allows the UI to destroy cards again.
        /// </summary>
        private void FinishInfiniteTuto()
        {
            if(m_revealedInifinite != null)
            {
                m_revealedInifinite.TweenHighlightAlpha(0.0f, 0.2f, true);
                m_revealedInifinite = null;
            }
            m_ui.LockDestruction = false;
        }

        #endregion

        #region UI Events

        private void OnCardRevealed(CardView cardView)
        {
            if (OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.FirstInfinite))
            {
                return;
            }

            // Only Infinite rarity continues. The block is unlocked on the first match, so later
            // Infinite cards in the same or a later booster skip the tutorial.
            if (cardView.TradingCard.CardDataAsset.Data.Rarity != CardRarity.Infinite)
            {
                return;
            }
            m_revealedInifinite = cardView;
            m_revealedInifinite.TweenHighlightAlpha(1.0f, 0.2f, true);
            TutoHelper.UnlockTutoBlock(TutorialBlock.FirstInfinite);
            // Locked so the highlighted card stays on screen while the tooltip is shown.
            m_ui.LockDestruction = true;
            // The tooltip is anchored on the card's grandparent transform and calls
            // FinishInfiniteTuto when it ends.
            TutoTooltipUI.Display(GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.TUTO_STATE_OPEN_YOUR_FIRST_INFINITE), m_revealedInifinite.transform.parent.parent.GetComponent<RectTransform>(), new Vector2(0.5f, 0f), new Vector2(0f, 0f), true, FinishInfiniteTuto, new TutoTooltipUI.DisplayParams(null, int.MinValue, 2));
        }

        #region PlayerProfile events

        private void OnBoosterOpened(System.Collections.Generic.IList<TradingCardAsset> obj)
        {
            m_ui.DisplayBoosterContent(obj);
        }

        #endregion

        #endregion

        private void OnOpeningComplete()
        {
            // Completing any opening marks the first-booster tutorial done if it is not already.
            if (!OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.FirstBooster))
            {
                TutoHelper.UnlockTutoBlock(TutorialBlock.FirstBooster);
            }
        }

        #endregion
        #region Click Events

        private void OnShop()
        {
            // ShopState reads ShopOpenState on Enter, so it is set before the transition to land
            // on the booster screen.
            ShopModel.ShopOpenState = ShopModel.State.Booster;
            Goto<ShopState>();
        }

        void OnCollection()
        {
            var collectionState = StateMachine.Goto<CardCollectionState>();
            // Records this state's type as the previous menu for the collection state.
            collectionState.AddPreviousMenu(GetType());
        }

        void OnReturn()
        {
            Goto<MainMenuState>();
        }

        void OnOpenBooster(BoosterId type)
        {
            // The tutorial tooltip is closed before the command goes out; the resulting cards
            // arrive through OnBoosterOpened.
            TutoTooltipUI.CloseCurrent(TutoTooltipUI.Priority.NORMAL);
            OmgMain.PlayerProfileSynchroFrame.OpenBoosterCmd(type);
        }

        private void OnOpenBoosterStateChange(OpenBoosterAnimationController.OpenBoosterState state)
        {
            var questManagerUI = UICreator.Instance.GetUI<QuestManagerUI>(ResourcesLoader.UIMenu.QuestManagerUI);
            if (questManagerUI == null)
            {
                return;
            }
            // Frozen for every state other than IDLE, and unfrozen once the animation returns to
            // IDLE.
            questManagerUI.Freezed = state != OpenBoosterAnimationController.OpenBoosterState.IDLE;
        }

        #endregion
    }
}
