/*
 * Shop sub-states that list purchasable articles for the current shop category. Enter builds the
 * article list UI and wires its buy and guest-validation events, plus the profile's
 * purchase-result and Kamas events. It then waits one frame and initializes and opens the list.
 * Terminate unhooks everything and closes the UI. A purchase the player cannot afford is answered
 * locally with a failed result; any other purchase becomes a buy command on the profile sync
 * frame.
 */
using System.Collections;
using Assets.Code.Game.UI.Shop;
using com.pelnerix.omg.data;

namespace Assets.Code.Game.Main
{
    /// <summary>
    /// Empty subclass that exists as a distinct type, so ShopState's GotoSubstate, which reuses the
    /// current sub-state only when it already is the requested type, makes a real transition
    /// between the custom list and the Kamas list.
    /// </summary>
    public class ShopArticlesListCustoState : ShopArticlesListState
    {
    }

    public class ShopArticlesListKamasState : ShopArticlesListState
    {
    }

    public abstract class ShopArticlesListState : ShopState.ShopSubState
    {
        ShopArticleListUI m_ui;

        #region State lifecycle

        public override IEnumerator Enter()
        {
            UICreator uiCreator = UICreator.Instance;
            yield return uiCreator.CreateUIAsync<ShopArticleListUI>(ResourcesLoader.UIMenu.Shop_ShopArticlesListUI);
            m_ui = uiCreator.GetUI<ShopArticleListUI>(ResourcesLoader.UIMenu.Shop_ShopArticlesListUI);

            RegisterEvents();

            yield return null;

            // The category is read once here, so ShopModel.CurrentShopCategory has to be set
            // before this state is entered.
            m_ui.Init(ShopModel.CurrentShopCategory);

            m_ui.Open();
        }

        protected override IEnumerator Terminate(bool transition, Pelnerix.Core.Option<ShopState.ShopSubState> nextState)
        {
            UnregisterEvents();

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
            m_ui.OnBuyShopEntry += OnItemBuy;
            m_ui.onValidateGuestRequest += OnValidateGuestRequest;

            OmgMain.PlayerProfile.OnBuyItemResult += m_ui.OnBuyItemResult;
            OmgMain.PlayerProfile.OnKamasUpdate += OnPlayerKamasUpdate;
        }

        private void UnregisterEvents()
        {
            // Only the UI-side handlers need m_ui; the null check covers a state whose UI was
            // never assigned.
            if (m_ui != null)
            {
                m_ui.OnBuyShopEntry -= OnItemBuy;
                m_ui.onValidateGuestRequest -= OnValidateGuestRequest;
                OmgMain.PlayerProfile.OnBuyItemResult -= m_ui.OnBuyItemResult;
            }
            OmgMain.PlayerProfile.OnKamasUpdate -= OnPlayerKamasUpdate;
        }

        #endregion
        #region PlayerProfile events
        /// <summary>
        /// The three arguments are ignored; the UI is only told to refresh.
        /// </summary>
        private void OnPlayerKamasUpdate(uint u, uint u1, bool arg3)
        {
            m_ui.OnPlayerKamasUpdate();
        }
        #endregion
        #region UI events

        private void OnItemBuy(ShopEntry item, int quantity)
        {
            uint currentKamas = OmgMain.PlayerProfile.Kamas;
            // Only the unit price is checked here. With 150 Kamas and a price of 200, a
            // NOT_ENOUGH_KAMAS failure is built and handed to the profile's result entry point and
            // no command is sent; with 250 Kamas, BuyItemCmd goes out with the id and quantity.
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
