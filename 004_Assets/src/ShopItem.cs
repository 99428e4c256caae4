/*
 * A selectable shop tile built on AbstractShopItem. It reports selection through one of two
 * events, depending on whether it holds a ShopEntry or an Article. Either Init overload makes the
 * toggle interactable, Clear disables it, and Select turns it on from code.
 */
using System;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using UnityEngine.UI;
using com.pelnerix.omg.data;

public class ShopItem : AbstractShopItem
{
    [SerializeField] private ToggleAnimated button;

    public event Action<ShopEntry> OnSelectedShopEntry;

    public event Action<Assets.Code.Core.Haapi.model.shop.Article> OnSelectedArticle;

    protected override void OnAwake()
    {
        base.OnAwake();
        if (button)
        {
            button.OnToggleReallyChanged.AddListener((isOn) =>
            {
                // Only the switch to on is reported. An entry takes precedence over an article,
                // and nothing fires when neither is set.
                if (isOn)
                {
                    if (m_entry != null)
                    {
                        OnSelectedShopEntry.SafeInvoke(m_entry);
                    }
                    else if (m_article != null)
                    {
                        OnSelectedArticle.SafeInvoke(m_article);
                    }
                }
            });
        }
    }

    public override void Init(ShopEntry entry, int quantity = 1)
    {
        base.Init(entry, quantity);
        button.interactable = true;
    }

    public override void Init(Assets.Code.Core.Haapi.model.shop.Article article, int quantity = 1)
    {
        base.Init(article, quantity);
        button.interactable = true;
    }

    public override void Clear()
    {
        base.Clear();
        button.interactable = false;
    }

    /// <summary>
    /// Tiles that share a Unity ToggleGroup can have only one toggle on at a time.
    /// </summary>
    public ToggleGroup ToggleGroup
    {
        set { button.group = value; }
    }

    public void Select()
    {
        if (button)
        {
            button.isOn = true;
        }
    }
}
