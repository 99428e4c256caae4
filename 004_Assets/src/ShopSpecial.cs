using System;
using Assets.Code.Core.Haapi.model.shop;
using Assets.Code.Game.UI.Shop;
using UnityEngine;

/// <summary>
/// The special offer screen of the main menu: shows the offer's article (ShopSpecialItem) and
/// buys it through IAPManager when the player clicks purchase; a guest is asked to validate his
/// account instead. PurchaseSuccess tells, once closed, whether the offer was bought.
/// </summary>
public class ShopSpecial : AnimatedMenu
{
    [SerializeField]
    private ShopSpecialItem m_item;

    private Article m_article;

    public event Action OnValidateGuestRequest;

    public bool PurchaseSuccess { get; private set; }

    protected override void Awake()
    {
        base.Awake();
        m_item.onPurchaseClick += OnPurchaseClick;
        // The item's close button closes the whole screen.
        m_item.OnClose += () => { if (IsOpen) Close(); };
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
        {
            m_item.Unlock();
            if (OnValidateGuestRequest != null) OnValidateGuestRequest();
            return;
        }
        IAPManager.Instance.Buy(m_article, result => { }, error => m_item.Unlock(), OnPurchaseDone);
    }

    private void OnPurchaseDone(long orderId, Article article)
    {
        PurchaseSuccess = true;
        m_item.Unlock();
        Close();
    }
}
