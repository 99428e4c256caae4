using System;
using Assets.Code.Core.Haapi.model.shop;
using Assets.Code.Game.UI.Shop;
using UnityEngine;

/// <summary>
/// The special offer screen of the main menu: shows the offer's article (ShopSpecialItem) and
/// buys it as the shop buys its articles (AbstractShopUI.BuyArticle) when the player clicks
/// purchase; a guest is asked to validate his account instead. PurchaseSuccess tells, once closed,
/// whether the offer was bought.
/// </summary>
public class ShopSpecial : AbstractShopUI
{
    [SerializeField]
    private ShopSpecialItem m_item;

    private Article m_article;

    public event Action OnValidateGuestRequest
    {
        add { onValidateGuestRequest += value; }
        remove { onValidateGuestRequest -= value; }
    }

    public bool PurchaseSuccess { get; private set; }

    protected override void Awake()
    {
        base.Awake();
        m_item.onPurchaseClick += OnPurchaseClick;
        // The item's close button closes the whole screen.
        m_item.OnClose += () => { if (IsOpen) Close(); };
        // closed until the screen opens it, as a closed menu is
        m_item.gameObject.SetActive(false);
    }

    public void SetInfo(Article article)
    {
        m_article = article;
        PurchaseSuccess = false;
        m_item.SetInfo(article);
    }

    public override void Open()
    {
        base.Open();
        if (!m_item.IsOpen)
        {
            m_item.Open();
        }
    }

    public override void Close()
    {
        base.Close();
        if (m_item.IsOpen)
        {
            m_item.Close();
        }
    }

    private void OnPurchaseClick()
    {
        if (OmgMain.PlayerProfile.IsGuest)
            m_item.Unlock();
        BuyArticle(m_article, 1);
    }

    /// <summary>
    /// The item locks its buttons itself when its purchase is clicked.
    /// </summary>
    protected override void BlockUI(bool block)
    {
        if (!block)
            m_item.Unlock();
    }

    protected override void OnHaapiPurchaseSuccess(Article article)
    {
        base.OnHaapiPurchaseSuccess(article);
        PurchaseSuccess = true;
        Close();
    }
}
