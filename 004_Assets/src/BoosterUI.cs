/*
 * Runs the boosters tab of the shop. Each of the first two sorted extensions fills a group of item
 * slots, and the details panel shows the selected entry. The details panel raises the buy
 * requests. Entry purchases are checked against the player's kamas, and the UI stays locked until
 * OnBuyItemResult arrives. Closing the tab destroys the particle systems found under the buy
 * button.
 */
using System;
using System.Collections.Generic;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using Pelnerix.OMG.Games;
using Assets.Art.UI.NewUI.Code.Common;
using Assets.Code.Core.Extensions;
using Assets.Code.Core.Haapi.model.shop;
using Assets.Code.Game.Shop;
using Assets.Code.Game.UI.Shop;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

public class BoosterUI : AbstractShopUI {
  [SerializeField] [Header("Shop Items")] private ShopItem m_shopItem1;
  [SerializeField] private ShopItem m_shopItem2;
  [SerializeField] private ShopItem m_shopItem3;
  [SerializeField] private ShopItem m_shopItem4;

  [SerializeField] [Header("Selected Item")] private ShopItemDetails m_details;

  [SerializeField] private Button m_openBoostersButton;
  [SerializeField] private Counter m_boosterCounter;

  [SerializeField] [Header("FX")] private GameObject m_fxBuyXp;
  
  public event Action<ShopEntry, int> OnBuyShopEntry;
  public event Action OnOpenBoosters;

  public Button OpenBoostersButton { get { return m_openBoostersButton; } }

  /// <summary>
  /// Init runs before the slot and detail events are subscribed, so the first selection made in
  /// Init is not sent back through OnSelectedShopEntry.
  /// </summary>
  private void Start() {
    OnClose += delegate {
      m_details.BuyButton.GetComponentsInChildren<ParticleSystem>().ForEach(delegate(ParticleSystem o) {
        Destroy(o.gameObject);
      });
    };
    
    m_openBoostersButton.onClick.AddListener(delegate {
      if (null != OnOpenBoosters) {
        OnOpenBoosters();
      }
    });
    
    Init();
    m_shopItem1.OnSelectedShopEntry += OnSelectedShopEntry;
    m_shopItem2.OnSelectedShopEntry += OnSelectedShopEntry;
    m_shopItem3.OnSelectedShopEntry += OnSelectedShopEntry;
    m_shopItem4.OnSelectedShopEntry += OnSelectedShopEntry;

    m_details.OnBuyRequestArticle += OnBuyArticle;
    m_details.OnBuyRequestShopEntry += OnBuyEntry;
  }

  
  /// <summary>
  /// The first sorted extension fills three slots and the second fills one. The details panel
  /// starts on slot 1's entry, when there is one, with a quantity of 1.
  /// </summary>
  public void Init() {
    SetShopEntry(getShopEntriesByExtensionSortIndex(0), new[] { m_shopItem1, m_shopItem2, m_shopItem3 });
    SetShopEntry(getShopEntriesByExtensionSortIndex(1), new[] { m_shopItem4 });

    if (null != m_shopItem1.Entry) {
      m_details.Init(m_shopItem1.Entry, 1);
    }
  }

  /// <summary>
  /// Looks up the shop category of the extension at that sorted position. It returns null when the
  /// player has no items in that category, and SetShopEntry then hides the slots.
  /// </summary>
  private List<AbstractShopEntry> getShopEntriesByExtensionSortIndex(int sortedId) {
    ShopCategoryId shopCategoryId = GameSingleton.Instance.ExtensionsDictionary.GetSortedExtensions()[sortedId].Data.ShopCategory;
    return OmgMain.PlayerProfile.ShopItems.GetIfExists(shopCategoryId, null);
  }


  /// <summary>
  /// Entries that are not BackofficeShopEntry are looked up under an empty key. Only entries whose
  /// key is found in the manager's backoffice items end up in the list, and a missing category
  /// gives an empty list.
  /// </summary>
  private List<Article> getArticlesByCategoryId(uint categoryId) {
    List<AbstractShopEntry> entriesForCategory = null;
    List<Article> articles = new List<Article>();
    if (OmgMain.PlayerProfile.ShopItems.TryGetValue(new ShopCategoryId(categoryId), out entriesForCategory)) {
      for (int i = 0; i < entriesForCategory.Count; i++) {
        BackofficeShopEntry backofficeShopEntry = entriesForCategory[i] as BackofficeShopEntry;
        string itemId = backofficeShopEntry == null ? string.Empty : backofficeShopEntry.Key;
        Article article;
        if (OmgMain.PlayerProfile.HaapiShopManager.BackofficeShopItem.TryGetValue(itemId, out article)) {
          articles.Add(article);
        }
      }
    }
    return articles;
  }

  /// <summary>
  /// Fills the slots in order and hides the rest. For example, 2 entries for 3 slots shows slots 0
  /// and 1 and hides slot 2, and extra entries beyond the slot count are ignored. An entry that is
  /// not a ShopEntry is passed to Init as null.
  /// </summary>
  public void SetShopEntry(List<AbstractShopEntry> shopEntries, ShopItem[] shopItemsUI) {
    if (null == shopEntries) {
      for (int i = 0; i < shopItemsUI.Length; i++) shopItemsUI[i].gameObject.SetActive(false);
      return;
    }

    for (int i = 0; i < shopItemsUI.Length; i++) {
      if (i < shopEntries.Count) {
        ShopEntry entry = shopEntries[i] as ShopEntry;
        shopItemsUI[i].Init(entry, 1);
        shopItemsUI[i].gameObject.SetActive(true);
      } else {
        shopItemsUI[i].gameObject.SetActive(false);
      }
    }
  }

  /// <summary>
  /// Same slot filling as SetShopEntry, but for articles.
  /// </summary>
  public void SetArticle(List<Article> articles, ShopItem[] shopItemsUI) {
    if (null == articles) {
      for (int i = 0; i < shopItemsUI.Length; i++) shopItemsUI[i].gameObject.SetActive(false);
      return;
    }

    for (int i = 0; i < shopItemsUI.Length; i++) {
      if (i < articles.Count) {
        shopItemsUI[i].Init(articles[i], 1);
        shopItemsUI[i].gameObject.SetActive(true);
      } else {
        shopItemsUI[i].gameObject.SetActive(false);
      }
    }
  }

  public void OnPlayerKamasUpdate() {
    m_details.OnPlayerKamasUpdate();
  }

  public void UpdateBoosterCount() {
    m_boosterCounter.SetValue(OmgMain.PlayerProfile.TotalBoosters);
    // The open button is hidden when the player owns no boosters.
    m_openBoostersButton.gameObject.SetActive(OmgMain.PlayerProfile.TotalBoosters != 0);
  }

  /// <summary>
  /// On failure, the popup text key is built from the server's error code appended to a fixed
  /// prefix. On success, the FX is spawned at the buy button, parented to this panel and scaled up
  /// by 100. Both paths unlock the UI locked by OnBuyEntry and reset the quantity to 1.
  /// </summary>
  public void OnBuyItemResult(ShopPublicProtocol.BuyItemResultEvent result) {
    if (result.Success == false) {
      var error = PopupInfoUI.DisplayAlert(
        GameSingleton.GetText(i18nTextKey.SHOP_ITEM_BUY_ERROR_TITLE),
        GameSingleton.GetText("SHOP_ITEM_BUY_ERROR_" + result.Error),
        GameSingleton.GetText(i18nTextKey.OK));
      error.setOnOkAction(error.Close);
    }
    else {
      var fxBuyXp = Instantiate(m_fxBuyXp, m_details.BuyButton.transform.position, m_details.BuyButton.transform.rotation) as GameObject;
      fxBuyXp.transform.SetParent(gameObject.transform);
      fxBuyXp.transform.localScale = new Vector3(100,100,100);
    }

    BlockUI(false);
    m_details.SetQuantity(1);
  }
  
  /// <summary>
  /// Stops raycasts on the whole panel's CanvasGroup and turns off the details panel's
  /// interactivity.
  /// </summary>
  protected override void BlockUI(bool block) {
    GetComponent<CanvasGroup>().blocksRaycasts = !block;
    m_details.Interactable = !block;
  }

  private void OnSelectedArticle(Article article) {
    m_details.Init(article, 1);
  }

  private void OnSelectedShopEntry(ShopEntry entry) {
    m_details.Init(entry, 1);
  }

  /// <summary>
  /// The purchase goes ahead only if the player can pay. For example, price 100, quantity 3 and 250
  /// kamas give a delta of 50, so nothing happens; with 300 kamas the delta is 0 and the buy is
  /// sent.
  /// </summary>
  private void OnBuyEntry(ShopEntry entry, int quantity) {
    int delta = entry.Price() * quantity - (int) OmgMain.PlayerProfile.Kamas;
    if (delta <= 0) {
      // Locked until OnBuyItemResult unlocks it.
      BlockUI(true);
      OnBuyShopEntry.SafeInvoke(entry, quantity);
    }
  }

  private void OnBuyArticle(Article article, int quantity) {
    BuyArticle(article, quantity);
  }
}
