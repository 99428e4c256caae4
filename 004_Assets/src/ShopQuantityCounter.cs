/*
 * A plus/minus and text-field control for choosing how many of a ShopEntry to buy, kept between 1
 * and m_maxQuantity. All three inputs go through SetQuantity. It clamps the value, refreshes the
 * field and both buttons, and raises OnQuantityChanged only when the value really changes.
 * m_isInit ignores user input until Init has run. The plus button also stops at the entry's
 * remaining purchase allowance.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Globalization;
using Pelnerix.Framework.Helpers.Extensions;
using Assets.Code.Game.Shop;
using UnityEngine;
using UnityEngine.UI;
using com.pelnerix.omg.data;

public class ShopQuantityCounter : MonoBehaviour
{
    [SerializeField] private Button m_decreaseQuantityButton;
    [SerializeField] private Button m_increaseQuantityButton;
    [SerializeField] private InputField m_quantityText;
    [SerializeField] private int m_maxQuantity = 20;

    private ShopEntry m_shopEntry;

    private bool m_isInit;

    /// <summary>
    /// Starts at -1 so the first Init always counts as a change in SetQuantity and
    /// OnQuantityChanged is raised.
    /// </summary>
    private int m_quantity = -1;

    [SuppressMessage("ReSharper", "UnusedMember.Local")]
    private void Start()
    {
        m_decreaseQuantityButton.onClick.AddListener(OnDecreaseQuantityClick);
        m_increaseQuantityButton.onClick.AddListener(OnIncreaseQuantityClick);

        m_quantityText.onValueChanged.AddListener(OnQuantityChangeFromInputField);
    }

    public Action<int> OnQuantityChanged;

    public void Init(ShopEntry shopEntry, int value)
    {
        // Cleared during Init so that the field's onValueChanged, fired when the text is written,
        // is ignored and does not re-enter SetQuantity.
        m_isInit = false;
        m_shopEntry = shopEntry;
        SetQuantity(value, true);
        m_isInit = true;
    }

    private void OnQuantityChangeFromInputField(string value)
    {
        if (!m_isInit)
        {
            return;
        }

        int newQuantity;
        if (!int.TryParse(value, out newQuantity))
        {
            // Text that fails to parse, such as an empty field or letters, is replaced by the last
            // valid quantity. That rewrite re-enters this handler but parses and then stops at the
            // equality check.
            m_quantityText.text = m_quantity.ToString(CultureInfo.InvariantCulture);
        }
        else
        {
            if (newQuantity == m_quantity)
            {
                return;
            }
            // Clamped here to the same range as SetQuantity; the field is rewritten only when the
            // typed value was out of range.
            int actualNewQuantity = Mathf.Clamp(newQuantity, 1, m_maxQuantity);
            SetQuantity(actualNewQuantity, actualNewQuantity != newQuantity);
        }
    }

    /// <summary>
    /// A purchase limit of 0 means unlimited and falls back to m_maxQuantity. Otherwise the result
    /// is the limit minus the amount already bought: a limit of 5 with 2 bought leaves 3. The
    /// result can be 0 or negative, and then the increase button is disabled.
    /// </summary>
    private int GetRemainingPurchases(ShopEntry item)
    {
        if (item == null || ShopEntryExtensions.PurchaseLimit(item) == 0)
        {
            return m_maxQuantity;
        }

        int quantityBought = OmgMain.PlayerProfile.GetPurchaseQuantity(item.Id);
        return ShopEntryExtensions.PurchaseLimit(item) - quantityBought;
    }

    private void OnIncreaseQuantityClick()
    {
        if (!m_isInit)
        {
            return;
        }
        SetQuantity(m_quantity + 1);
    }

    private void OnDecreaseQuantityClick()
    {
        if (!m_isInit)
        {
            return;
        }
        SetQuantity(m_quantity - 1);
    }

    private void SetQuantity(int quantity, bool updateInputField = true)
    {
        // With m_maxQuantity 20, a value of 0 becomes 1 and 25 becomes 20.
        quantity = Mathf.Clamp(quantity, 1, m_maxQuantity);

        bool quantityChanged = m_quantity != quantity;

        m_quantity = quantity;
        if (updateInputField)
        {
            m_quantityText.text = m_quantity.ToString(CultureInfo.InvariantCulture);
        }

        m_decreaseQuantityButton.interactable = m_quantity > 1;
        // Checked after clamping, so with 3 purchases remaining, the plus button turns off once
        // the quantity reaches 3.
        m_increaseQuantityButton.interactable = m_quantity < GetRemainingPurchases(m_shopEntry);

        if (quantityChanged)
        {
            OnQuantityChanged.SafeInvoke(m_quantity);
        }
    }
}
