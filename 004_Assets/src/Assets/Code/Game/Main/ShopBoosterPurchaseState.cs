/*
 * Shop sub-state for buying boosters. Enter loads the booster UI and hooks UI and player-profile
 * events, re-running that hookup whenever OmgMain reports a loaded profile. It then waits a frame,
 * refreshes the booster count, opens the UI and may start the shop-cards tutorial. Purchases
 * follow the same local Kamas check as the article lists. A successful purchase can trigger the
 * first-booster tutorial, which highlights the open-boosters button until it is clicked or the
 * state ends. Asking to open boosters only changes ShopModel.CurrentState, and ShopState reacts by
 * leaving the shop for the booster-opening state.
 */
using System.Collections;
using Assets.Art.UI.NewUI.Code.Common;
using Assets.Code.Game.Main.TutoStates;
using com.pelnerix.omg.data;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using ShopEntry = com.pelnerix.omg.data.ShopEntry;

namespace Assets.Code.Game.Main
{
    public class ShopBoosterPurchaseState : ShopState.ShopSubState
    {
        BoosterUI m_ui;
        #region State lifecycle

        public override IEnumerator Enter()
        {
            UICreator uiCreator = UICreator.Instance;
            yield return uiCreator.CreateUIAsync<BoosterUI>(ResourcesLoader.UIMenu.Shop_ShopBoosterPurchaseUI);
            m_ui = uiCreator.GetUI<BoosterUI>(ResourcesLoader.UIMenu.Shop_ShopBoosterPurchaseUI);

            RegisterEvents();
            // RegisterEvents is called now for the current profile and again on each profile load.
            OmgMain.OnPlayerProfileLoaded += RegisterEvents;

            yield return null;
            m_ui.UpdateBoosterCount();
            m_ui.Open();

            InitUiFromTutorialStep();
        }

        protected override IEnumerator Terminate(bool transition, Pelnerix.Core.Option<ShopState.ShopSubState> nextState)
        {
            // Tutorial highlight, click listener and tooltip are removed first, so none of them
            // outlives this state.
            CleanTuto();
            
            UnregisterEvents();
            OmgMain.OnPlayerProfileLoaded -= RegisterEvents;

            if (m_ui != null)
            {
                yield return CloseUI(m_ui, transition);
                m_ui = null;
            }
        }

        #endregion

        #region Events

        private void RegisterEvents()
        {
            // The UI handlers are removed before being added, so repeated calls leave one copy of
            // each on m_ui. The PlayerProfile subscriptions below go onto whichever profile
            // OmgMain holds at the time of the call.
            m_ui.OnBuyShopEntry -= OnItemBuy;
            m_ui.OnOpenBoosters -= OnOpenBoosters;
            m_ui.onValidateGuestRequest -= OnValidateGuestRequest;
            m_ui.OnBuyShopEntry += OnItemBuy;
            m_ui.OnOpenBoosters += OnOpenBoosters;
            m_ui.onValidateGuestRequest += OnValidateGuestRequest;

            OmgMain.PlayerProfile.OnBuyItemResult += m_ui.OnBuyItemResult;
            OmgMain.PlayerProfile.OnBuyItemResult += TutoFirstBooster;
            OmgMain.PlayerProfile.OnKamasUpdate += OnPlayerKamasUpdate;
            OmgMain.PlayerProfile.OnBoosterCountUpdate += OnBoosterCountUpdate;
        }

        private void UnregisterEvents()
        {
            // The UI-side handlers need m_ui; the profile-only handlers are removed either way.
            if (m_ui != null)
            {
                m_ui.OnBuyShopEntry -= OnItemBuy;
                m_ui.OnOpenBoosters -= OnOpenBoosters;
                m_ui.onValidateGuestRequest -= OnValidateGuestRequest;
                OmgMain.PlayerProfile.OnBuyItemResult -= m_ui.OnBuyItemResult;
            }
            OmgMain.PlayerProfile.OnBuyItemResult -= TutoFirstBooster;
            OmgMain.PlayerProfile.OnKamasUpdate -= OnPlayerKamasUpdate;
            OmgMain.PlayerProfile.OnBoosterCountUpdate -= OnBoosterCountUpdate;
        }

        #endregion

        #region Tutorial

        private void InitUiFromTutorialStep()
        {
            // Runs only while the ShopCards block is not done; the coroutine marks it done, so the
            // tooltip appears once.
            if (!OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.ShopCards))
            {
                StartCoroutine(TutoShopCards());
            }
        }

        private IEnumerator TutoShopCards()
        {
            // Polls each frame until the UI's opening has finished, so the tooltip is placed on
            // the UI's final layout.
            while (!m_ui.hasFinishedOpening)
            {
                yield return null;
            }
            // Anchored at the UI's centre and offset 300 units down.
            TutoTooltipUI.Display(GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.TUTO_STATE_SHOP_CARDS), m_ui.GetComponent<RectTransform>(), new Vector2(0.5f, 0.5f), new Vector2(0, -300), true, param: new TutoTooltipUI.DisplayParams(null, int.MinValue, 2));

            TutoHelper.UnlockTutoBlock(TutorialBlock.ShopCards);
        }

        private void TutoFirstBooster(Pelnerix.OMG.Games.ShopPublicProtocol.BuyItemResultEvent result)
        {
            // Failed purchases, including the locally built NOT_ENOUGH_KAMAS result, never start
            // this tutorial.
            if (!result.Success)
            {
                return;
            }

            if (OmgMain.PlayerProfile.IsTutorialBlockDone(TutorialBlock.FirstBooster))
            {
                return;
            }
            m_ui.OpenBoostersButton.gameObject.Highlightable(true);
            // Clicking the button runs CleanTuto, which removes this same listener, so the
            // highlight ends on the first click.
            m_ui.OpenBoostersButton.onClick.AddListener(CleanTuto);
            TutoTooltipUI.Display(GameSingleton.GetText(Pelnerix.Framework.i18n.i18nTextKey.TUTO_STATE_OPEN_YOUR_FIRST_BOOSTER), m_ui.OpenBoostersButton.GetComponent<RectTransform>(), new Vector2(1f, 0.5f), Vector2.zero, false);
        }

        /// <summary>
        /// Also called from Terminate; removing a listener or closing a tooltip that is not present
        /// is harmless here.
        /// </summary>
        private void CleanTuto()
        {
            m_ui.OpenBoostersButton.onClick.RemoveListener(CleanTuto);
            m_ui.OpenBoostersButton.gameObject.Highlightable(false);
            TutoTooltipUI.CloseCurrent(TutoTooltipUI.Priority.NORMAL);
        }

        #endregion

        #region UI events

        private void OnPlayerKamasUpdate(uint u, uint u1, bool arg3)
        {
            m_ui.OnPlayerKamasUpdate();
        }
        private void OnBoosterCountUpdate()
        {
            m_ui.UpdateBoosterCount();
        }
        private void OnOpenBoosters()
        {
            // Setting the model raises OnStateChanged, and ShopState answers OpenBooster by
            // switching to the top-level ShopOpenBoosterState, which ends this sub-state.
            ShopModel.CurrentState = ShopModel.State.OpenBooster;
        }

        private void OnItemBuy(ShopEntry item, int quantity)
        {
            uint currentKamas = OmgMain.PlayerProfile.Kamas;
            if (currentKamas < item.Price)
            {
                var buyCommandErrorEvent = Pelnerix.OMG.Games.ShopPublicProtocol.BuyItemResultEvent.CreateBuilder();
                buyCommandErrorEvent.SetSuccess(false);
                buyCommandErrorEvent.SetError(Pelnerix.OMG.Games.ShopPublicProtocol.BuyItemResultEvent.Types.BuyError.NOT_ENOUGH_KAMAS);
                OmgMain.PlayerProfile.OnBuyItemResultEvent(buyCommandErrorEvent.Build());
            }
            else
            {
                OmgMain.PlayerProfileSynchroFrame.BuyItemCmd(item.Id, quantity);
            }
        }

        #endregion
    }
}
