/*
 * Shows the content of one shop entry: its title, its purchase limit text and a booster summary
 * scaled by the chosen quantity. Each booster and wheel token gets a sub-article, with separators
 * between them. Init clears the container except its background and rebuilds the sub-articles,
 * while SetQuantity only recomputes the summary. A null entry shows the empty container instead.
 */
using Assets.Code.Game.Shop;
using Assets.Code.Game.UI.Shop;
using Pelnerix.Framework.Helpers.Extensions;
using Pelnerix.Framework.i18n;
using com.pelnerix.omg.data;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class ShopDetails : MonoBehaviour
{
    [SerializeField]
    private Text title;
    [SerializeField]
    private bool m_longQuantities;
    [SerializeField]
    private Text m_limitedQuantityText;
    [SerializeField]
    private GameObject m_emptyContainer;
    [SerializeField]
    private GameObject m_articleContainer;
    [SerializeField]
    private GameObject m_container;
    [SerializeField]
    private GameObject m_containerBG;
    [SerializeField]
    private GameObject m_tokenPrefab;
    [SerializeField]
    private GameObject m_separatorPrefab;
    [SerializeField]
    private AbstractShopItem.ShopItemStyle m_style;
    [SerializeField]
    private BoosterDetails m_boosterDetails;
    /// <summary>
    /// int.MinValue means booster sub-articles keep their own animation sorting order; any other
    /// value overrides it.
    /// </summary>
    [SerializeField]
    private int m_sortingOrder = int.MinValue;

    /// <summary>
    /// Entry last passed to Init; null selects the empty view and makes UpdateDetails do nothing.
    /// </summary>
    private ShopEntry m_article;
    private int m_quantity = 1;
    /// <summary>
    /// True until the first sub-article of the entry is added, so AddSeparator puts no separator
    /// before it.
    /// </summary>
    private bool m_first = true;

    void Awake()
    {
    }

    public void SetQuantity(int quantity)
    {
        m_quantity = quantity;
        UpdateDetails();
    }

    public void Init(ShopEntry article, int quantity)
    {
        m_article = article;
        m_quantity = quantity;

        if (m_container)
        {
            //Clear children
            foreach (Transform child in m_container.transform)
            {
                if (child.gameObject != m_containerBG)
                {
                    Destroy(child.gameObject);
                }
            }
        }

        if (article != null)
        {
            InitArticle(article);
        }
        else
        {
            InitEmpty();
        }
    }

    private void InitEmpty()
    {
        m_articleContainer.SetActive(false);

        if (m_emptyContainer)
        {
            m_emptyContainer.SetActive(true);
        }
    }

    private void InitArticle(ShopEntry article)
    {
        m_articleContainer.SetActive(true);

        if (m_emptyContainer)
        {
            m_emptyContainer.SetActive(false);
        }

        // Reset so the first booster or token gets no separator: two boosters and one token give
        // two separators.
        m_first = true;

        if (title)
        {
            title.text = i18n.DisplayedTitle((AbstractShopEntry)article);
        }

        if (m_limitedQuantityText)
        {
            // A limit of 0 or less leaves the text empty; a positive limit is formatted into the
            // localized message.
            m_limitedQuantityText.text = article.PurchaseLimit > 0
                ? GameSingleton.GetText(i18nTextKey.SHOP_LIMITED_QUANTITY, article.PurchaseLimit)
                : string.Empty;
        }

        if (m_container)
        {
            // Sub-articles are created only when a container is assigned, boosters first and then
            // tokens.
            foreach(ShopBooster booster in article.BoostersList())
            {
                AddSeparator();
                InitBooster(booster);
            }

            foreach (ShopWheelToken token in article.WheelTokensList())
            {
                AddSeparator();
                InitToken(token);
            }
        }

        UpdateDetails();
    }

    private void InitBooster(ShopBooster booster)
    {
        InitBoosterAction(booster);
    }

    private void InitBoosterAction(ShopBooster booster)
    {
        // The booster object comes from the factory for its id, not from a prefab held here.
        var obj = OmgMain.BoostersFactory.GetShopArticle(booster.BoosterId);
        var item = obj.GetComponent<BoosterSubArticle>();
        int quantity = booster.Quantity;

        item.Init(booster.BoosterId, m_longQuantities, quantity);

        if (m_sortingOrder != int.MinValue)
        {
            item.OverrideAnimSortingOrder(m_sortingOrder);
        }

        item.transform.SetParent(m_container.transform, Vector3.zero, Vector3.one);
    }

    private void UpdateDetails()
    {
        if (m_article == null)
        {
            return;
        }

        Dictionary<BoosterId, int> info = new Dictionary<BoosterId, int>();
        foreach (ShopBooster b in m_article.BoostersList())
        {
            // Each booster id totals its quantity times the chosen quantity, so 3 boosters at
            // quantity 2 give 6. An id listed twice keeps only its last line.
            info[b.BoosterId] = b.Quantity * m_quantity;
        }
        m_boosterDetails.SetInfo(info);
    }

    private void InitToken(ShopWheelToken token)
    {
        // Without a token prefab the token is skipped, though AddSeparator has already run for it.
        if (!m_tokenPrefab) return;

        var obj = Instantiate(m_tokenPrefab);
        var item = obj.GetComponent<WheelTokenSubArticle>();
        int quantity = token.Quantity;

        item.Init(quantity, m_longQuantities);
        item.transform.SetParent(m_container.transform, Vector3.zero, Vector3.one);
    }

    private void AddSeparator()
    {
        // Without a separator prefab, m_first is not cleared either.
        if (!m_separatorPrefab) return;

		if (m_first)
		{
			m_first = false;
		}
		else
		{
	        var obj = Instantiate(m_separatorPrefab);
	        obj.transform.SetParent(m_container.transform, Vector3.zero, Vector3.one);
        }
    }
}
