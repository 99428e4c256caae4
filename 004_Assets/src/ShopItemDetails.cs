/*
 * Detail panel for the selected shop item. It turns a buy click into a request that carries the
 * current item and the chosen quantity. Init, Clear and SetQuantity each recompute the buy button
 * and the quantity counter from the shared m_entry, m_article and m_quantity fields. Init also
 * resizes the icon. For a ShopEntry, the button is enabled only while the player's kamas cover
 * price times quantity; for an Article, it depends only on the Interactable flag. Affordability is
 * checked again only on those calls or on OnPlayerKamasUpdate.
 */
using System;
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Core.Haapi.model.shop;
using UnityEngine;
using UnityEngine.UI;
using com.pelnerix.omg.data;

public class ShopItemDetails : AbstractShopItem
{
    [Header("Buy")]
    [SerializeField] private Button button;
    [SerializeField] private ShopQuantityCounter m_quantityCounter;
    [SerializeField] private LayoutElement m_articleIconLayoutElement;
    /// <summary>
    /// An external lock that is combined with the affordability check. It starts true, so the
    /// button works until something sets it false.
    /// </summary>
    private bool m_interactable = true;

    public event Action<ShopEntry, int> OnBuyRequestShopEntry;

    public event Action<Article, int> OnBuyRequestArticle;

    public bool Interactable
    {
        set
        {
            m_interactable = value;
            UpdateBuyButtonState();
        }
    }

    public Button BuyButton
    {
        get { return button; }
    }

    protected override void OnAwake()
    {
        base.OnAwake();

        if (button)
        {
            button.onClick.AddListener(() =>
            {
                if (m_entry != null)
                {
                    OnBuyRequestShopEntry.SafeInvoke(m_entry, m_quantity);
                }
                else if (m_article != null)
                {
                    OnBuyRequestArticle.SafeInvoke(m_article, m_quantity);
                }
            });
        }

        if (m_quantityCounter)
        {
            // Counter changes come back through SetQuantity, which calls the counter's Init again
            // with the same value. The counter raises its event only on a real change, so this
            // round trip stops there.
            m_quantityCounter.OnQuantityChanged += OnQuantityCounterChanged;
        }
    }

    public override void Init(ShopEntry entry, int quantity = 1)
    {
        base.Init(entry, quantity);

        UpdateBuyButtonState();
        UpdateQuantityCounter();
        UpdateArticleSize();
    }

    public override void Init(Article article, int quantity = 1)
    {
        base.Init(article, quantity);

        UpdateBuyButtonState();
        UpdateQuantityCounter();
        UpdateArticleSize();
    }

    public override void Clear()
    {
        base.Clear();

        UpdateBuyButtonState();
        UpdateQuantityCounter();
    }

    public void OnPlayerKamasUpdate()
    {
        UpdateBuyButtonState();
    }

    private void UpdateArticleSize()
    {
        // When promo text is visible, the icon is 350 at normal scale. Otherwise the icon is 420
        // and m_gafContainer is scaled by 1.3.
        int iconSize = m_promoTextContainer.activeSelf ? 350 : 420;
        m_articleIconLayoutElement.minHeight = iconSize;
        m_articleIconLayoutElement.minWidth = iconSize;
        m_gafContainer.localScale = m_promoTextContainer.activeSelf ? Vector3.one : Vector3.one * 1.3f;
    }

    private void UpdateBuyButtonState()
    {
        if (button == null)
        {
            return;
        }

        if (m_entry != null)
        {
            // Example: a price of 150 with quantity 3 needs at least 450 kamas. With 400 kamas,
            // the button stays visible but disabled.
            button.interactable = m_entry.Price * m_quantity <= OmgMain.PlayerProfile.Kamas && m_interactable;
            button.gameObject.SetActive(true);
        }
        else if (m_article != null)
        {
            button.interactable = m_interactable;
            button.gameObject.SetActive(true);
        }
        else
        {
            button.interactable = false;
            button.gameObject.SetActive(false);
        }
    }

    private void UpdateQuantityCounter()
    {
        if (m_quantityCounter == null)
        {
            return;
        }

        var showMaster = !PlayerPreferences.UseMobileUI;

        if (m_entry != null)
        {
            m_quantityCounter.Init(m_entry, m_quantity);
            // Hidden on the mobile UI. On desktop, it is shown only when the purchase limit is
            // above 1 or is 0, which the counter treats as unlimited. A limit of exactly 1 leaves
            // nothing to choose.
            m_quantityCounter.gameObject.SetActive(showMaster && (m_entry.PurchaseLimit > 1 || m_entry.PurchaseLimit == 0));
        }
        else if (m_article != null)
        {
            m_quantityCounter.gameObject.SetActive(false);
        }
        else
        {
            m_quantityCounter.gameObject.SetActive(false);
        }
    }

    private void OnQuantityCounterChanged(int value)
    {
        SetQuantity(value);
    }

    public override void SetQuantity(int quantity)
    {
        base.SetQuantity(quantity);
        UpdateBuyButtonState();
        UpdateQuantityCounter();
    }
}
