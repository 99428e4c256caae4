/*
 * Shows one shop category as pages of six slots, with a details panel for the selected slot. The
 * slots are ShopItem components taken from the grid's children. Init picks the category and calls
 * RefreshEntries, which filters the profile's entries into m_entries. RefreshEntries then goes
 * through SetPageIndex to UpdateEntries, which fills the slots and selects the first one. Buying a
 * ShopEntry blocks the grid and the details and raises OnBuyShopEntry; OnBuyItemResult unblocks
 * and refreshes. A back-office purchase also refreshes, through a new article request.
 */
using Assets.Code.Core.Extensions;
using Assets.Code.Core.Haapi.model.shop;
using Assets.Code.Game.Shop;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using static Pelnerix.OMG.Games.ShopPublicProtocol;
using com.pelnerix.omg.data;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

namespace Assets.Code.Game.UI.Shop
{
    public class ShopArticleListUI : AbstractShopUI
    {

        /// <summary>
        /// Raised with the entry and the quantity when the details panel asks to buy a ShopEntry;
        /// the UI stays blocked until OnBuyItemResult is called.
        /// </summary>
        public event Action<ShopEntry, int> OnBuyShopEntry;

        /// <summary>
        /// Page size. UpdateEntries indexes m_items up to this count, so the grid needs at least
        /// this many ShopItem children.
        /// </summary>
        private const int ARTICLES_PER_PAGE = 6;

        [Header("Shop Articles")]
        [SerializeField]
        private Text m_title;
        [SerializeField]
        private GameObject m_gridContainer;
        [SerializeField]
        private GameObject m_gridContainerBlocker;
        [SerializeField]
        private ToggleGroup m_toggleGroup;
        [SerializeField]
        private GameObject m_shopItemPrefab;
        [SerializeField]
        private ShopItemDetails m_details;
        [SerializeField]
        private GameObject m_fxBuyXp;
        [SerializeField, Header("Navigation")]
        private Button m_previousPageButton;
        [SerializeField]
        private Text m_currentPage;
        [SerializeField]
        private Button m_nextPageButton;
        private HaapiShopLoader m_haapiShopLoader;

        /// <summary>
        /// Slots collected in Awake in grid child order; a slot's index is its position on the
        /// page.
        /// </summary>
        private List<ShopItem> m_items = new List<ShopItem>();
        /// <summary>
        /// Filtered entries of the current category. It stays null until a RefreshEntries call
        /// finds the category in the profile, and NumPages reads it.
        /// </summary>
        private List<AbstractShopEntry> m_entries;
        /// <summary>
        /// Zero-based page index, kept across refreshes and clamped to the new page count.
        /// </summary>
        private int m_currentIndex;
        private ShopCategoryId m_currentShopCategory;

        protected override void Awake()
        {
            base.Awake();

            // Initialize containers & items
            for (int i = 0, max = m_gridContainer.transform.childCount; i < max; i++)
            {
                // Every grid child must carry a ShopItem; its click events open that article or
                // entry in the details panel with quantity 1.
                var item = m_gridContainer.transform.GetChild(i).GetComponent<ShopItem>();
                item.name = "Item" + i;
                m_items.Add(item);

                item.OnSelectedArticle += article => m_details.Init(article, 1);
                item.OnSelectedShopEntry += entry => m_details.Init(entry, 1);

                item.ToggleGroup = m_toggleGroup;
            }

            // Navigation init
            m_previousPageButton.onClick.AddListener(Previous);
            m_nextPageButton.onClick.AddListener(Next);

            // Article buys go to the inherited purchase flow, while ShopEntry buys are blocked and
            // forwarded through OnBuyShopEntry.
            m_details.OnBuyRequestArticle += OnBuyArticle;
            m_details.OnBuyRequestShopEntry += OnBuyEntry;

            m_gridContainerBlocker.SetActive(false);
        }

        public void RefreshEntries()
        {
            var entries = new List<AbstractShopEntry>();
            List<AbstractShopEntry> newEntries;

            // If the profile has no list for the category, nothing changes: m_entries and the
            // shown page keep their previous content.
            if (OmgMain.PlayerProfile.ShopItems.TryGetValue(m_currentShopCategory, out newEntries))
            {
                for (int i = 0, max = newEntries.Count; i < max; i++)
                {
                    var entry = newEntries[i];

                    if (!entry.IsValid())
                        continue;

                    // Ignore default articles (not shown in Pelnerix Shop) when they reached the purchase limit
                    if (entry is ShopEntry)
                    {
                        // A limit of 0 or less means unlimited. With a limit of 1, one purchase
                        // hides the entry, while zero purchases keep it listed.
                        int purchaseCount = OmgMain.PlayerProfile.GetPurchaseQuantity(entry.Id);
                        int purchaseLimit = entry.PurchaseLimit();
                        if (purchaseLimit > 0 && purchaseLimit <= purchaseCount)
                        {
                            continue;
                        }
                        entries.Add(entry);
                    }
                    // Shop Backoffice
                    // Only show entries that provide a valid items
                    else if (entry is BackofficeShopEntry)
                    {
                        // A back-office entry is listed only while its article is in the manager's
                        // dictionary under the same key, which UpdateEntries reads again. Entries
                        // of any other subtype are dropped.
                        var backEntry = (BackofficeShopEntry)entry;

                        if (OmgMain.PlayerProfile.HaapiShopManager.BackofficeShopItem.ContainsKey(backEntry.Key))
                        {
                            entries.Add(entry);
                        }
                    }
                }

                m_entries = entries;

                // Keeps the current page when possible: 13 entries give 3 pages, so index 4
                // becomes 2. With no entries the clamp bounds are 0 and -1, and SetPageIndex still
                // redraws because the page count is 0.
                SetPageIndex(Mathf.Clamp(m_currentIndex, 0, NumPages - 1));
            }
        }

        public void Init(ShopCategoryId id)
        {
            m_currentShopCategory = id;
            // A new category always starts on the first page, and RefreshEntries clamps from
            // there.
            m_currentIndex = 0;
            m_title.text = i18n.DisplayedTitle(id);

            RefreshEntries();

            // The web shop's articles may still be loading (the main menu asks for them): the
            // back-office entries are listed again once they are loaded.
            if (m_haapiShopLoader != null)
                m_haapiShopLoader.Cancel();
            // Any loader left from a previous Init is cancelled just above, so only the latest
            // category's loader is held here.
            m_haapiShopLoader = new HaapiShopLoader(RefreshEntries, null);
            m_haapiShopLoader.Run();
        }

        private void UpdateEntries()
        {
            int numPages = NumPages;
            m_previousPageButton.interactable = CanGoToPreviousPage;
            m_nextPageButton.interactable = CanGoToNextPage;
            // The label is one-based: index 1 of 3 pages shows "2 / 3". With no entries it shows
            // "- / -" and Next is disabled, since any index is at least -1.
            m_currentPage.text = numPages == 0 ? "- / -" : m_currentIndex + 1 + " / " + numPages;

            // Slice of m_entries for this page. For 13 entries on index 2, offset is 12 and max is
            // 13, so only slot 0 is filled and slots 1 to 5 are cleared below.
            int offset = Math.Max(0, m_currentIndex * ARTICLES_PER_PAGE);
            int max = Math.Min(m_entries.Count, offset + ARTICLES_PER_PAGE);
            int j = 0;
            for (int i = offset; i < max; i++)
            {
                AbstractShopEntry entry = m_entries[i];
                ShopItem item = m_items[j++];
                item.gameObject.SetActive(true);

                if (entry is ShopEntry)
                {
                    item.Init((entry as ShopEntry), 1);
                }
                else if (entry is BackofficeShopEntry)
                {
                    var backEntry = (entry as BackofficeShopEntry);
                    // The key was in the dictionary when RefreshEntries kept this entry; here the
                    // article itself is read by that key.
                    Article article = OmgMain.PlayerProfile.HaapiShopManager.BackofficeShopItem[backEntry.Key];
                    item.Init(article, 1);
                }
            }

            for (int i = j; i < ARTICLES_PER_PAGE; i++)
            {
                m_items[i].Clear();
            }

            // The first slot is selected after every redraw, so a page change or refresh resets
            // the details panel to it.
            var firstItem = m_items[0];
            SelectItem(firstItem);
        }

        /// <summary>
        /// The article takes precedence when a slot reports both. When it reports neither, the
        /// details panel is cleared; otherwise it opens with quantity 1.
        /// </summary>
        private void SelectItem(ShopItem item)
        {
            item.Select();

            var article = item.Article;
            var entry = item.Entry;

            if (article != null)
            {
                m_details.Init(article, 1);
            }
            else if (entry != null)
            {
                m_details.Init(entry, 1);
            }
            else
            {
                m_details.Clear();
            }
        }

        private bool CanGoToPreviousPage { get { return m_currentIndex > 0; } }
        private bool CanGoToNextPage { get { return m_currentIndex < NumPages - 1; } }
        /// <summary>
        /// Ceiling of count over six: 12 entries give 2 pages, 13 give 3, and 0 give 0.
        /// </summary>
        private int NumPages { get { return Mathf.CeilToInt(m_entries.Count / (float)ARTICLES_PER_PAGE); } }

        private void Previous()
        {
            SetPageIndex(m_currentIndex - 1);
        }

        private void Next()
        {
            SetPageIndex(m_currentIndex + 1);
        }

        /// <summary>
        /// Out-of-range requests are ignored without a redraw, so Previous on the first page and
        /// Next on the last do nothing. With zero pages it redraws whatever the index.
        /// </summary>
        private void SetPageIndex(int index)
        {
            int numPages = NumPages;

            if (numPages == 0)
            {
                UpdateEntries();
                return;
            }

            if (index < 0 || index >= numPages)
            {
                return;
            }

            m_currentIndex = index;

            UpdateEntries();
        }

        public void OnPlayerKamasUpdate()
        {
            m_details.OnPlayerKamasUpdate();
        }

        /// <summary>
        /// A failure shows a popup whose text key is "SHOP_ITEM_BUY_ERROR_" followed by the
        /// result's error; a success spawns the buy effect. Either way raycasts are restored, the
        /// UI is unblocked and the list refreshed, so an entry that reached its limit disappears.
        /// </summary>
        public void OnBuyItemResult(BuyItemResultEvent result)
        {
            if (!result.Success)
            {
                var popup = PopupInfoUI.DisplayAlert(
                    GameSingleton.GetText(i18nTextKey.SHOP_ITEM_BUY_ERROR_TITLE),
                    GameSingleton.GetText("SHOP_ITEM_BUY_ERROR_" + result.Error),
                    GameSingleton.GetText(i18nTextKey.OK)
                    );
                popup.setOnOkAction(popup.Close);
            }
            else
            {
                // The effect starts at the details panel's position, is reparented under this UI
                // and scaled to 100 on each axis.
                GameObject newObj = GameObject.Instantiate(m_fxBuyXp, m_details.transform.position, m_details.transform.rotation) as GameObject;
                newObj.transform.SetParent(this.gameObject.transform);
                newObj.transform.localScale = new Vector3(100, 100, 100);
            }
            this.GetComponent<CanvasGroup>().blocksRaycasts = true;

            BlockUI(false);
            RefreshEntries();
        }

        private void OnBuyEntry(ShopEntry entry, int quantity)
        {
            // Only OnBuyItemResult lifts this block, so a result must follow every request raised
            // here.
            BlockUI(true);
            OnBuyShopEntry.SafeInvoke(entry, quantity);
        }

        private void OnBuyArticle(Article article, int quantity)
        {
            BuyArticle(article, quantity);
        }

        /// <summary>
        /// While blocked, the blocker object covers the grid and the details panel stops accepting
        /// input.
        /// </summary>
        protected override void BlockUI(bool block)
        {
            m_gridContainerBlocker.SetActive(block);
            m_details.Interactable = !block;
        }

        protected override void OnHaapiPurchaseSuccess(Article article)
        {
            base.OnHaapiPurchaseSuccess(article);

            // The purchased article's key is requested again with RefreshEntries as callback, so
            // the list is rebuilt from the updated back-office data.
            OmgMain.PlayerProfile.HaapiShopManager.RequestShopArticles(
                RefreshEntries,
                null,
                article.key.Single(),
                true
                );
        }
    }
}
