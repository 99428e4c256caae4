/*
 * Shows one configured rarity's localized name and gem icon from the deck configuration, filled
 * once in Awake. The card-count text is exposed for callers to fill.
 */
using Pelnerix.Framework.i18n;
using com.pelnerix.omg.data;
using UnityEngine;
using UnityEngine.UI;

public class UselessCardUI : MonoBehaviour
{
    [SerializeField]
    private CardRarity m_rarity;
    [SerializeField]
    private Text m_cardCount;
    [SerializeField]
    private Text m_rarityText;    
    [SerializeField]
    private Image m_icon;

    public CardRarity Rarity { get { return m_rarity; } }

    private void Awake()
    {
        UpdateDisplay();
    }
    
    public Text CardCount { get { return m_cardCount;  } }

    private void UpdateDisplay()
    {
        // The gem data comes from the serialized rarity, so changing m_rarity after Awake doesn't
        // refresh the display.
        var rarityGemData = OmgMain.DeckConfiguration.GetRarityGemData(m_rarity);
        m_rarityText.text = i18n.DisplayedText(m_rarity);
        m_icon.sprite = rarityGemData.Sprite;
    }
}
