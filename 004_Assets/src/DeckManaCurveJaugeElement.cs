/*
 * One slider of a mana curve gauge: a resizable rect with a background and a quantity label, which
 * remembers the last quantity so that tweens can start from it.
 */
using UnityEngine;
using UnityEngine.UI;

public class DeckManaCurveJaugeElement : MonoBehaviour
{
    public int TextQuantity
    {
        get { return m_textQuantity; }
    }

    public float Height
    {
        get { return m_rect.rect.height; }
    }

    [SerializeField]
    private RectTransform m_rect;
    [SerializeField]
    private RectTransform m_backgroundImage;
    [SerializeField]
    private Text m_quantityText;
    private int m_textQuantity;

    public void setRectHeight(float height)
    {
        m_rect.sizeDelta = new Vector2(m_rect.sizeDelta.x, height);
        // The background is hidden when the height is effectively zero.
        m_backgroundImage.gameObject.SetActive(height > Mathf.Epsilon);
    }

    public void setTextQuantity(int value)
    {
        m_textQuantity = value;
        m_quantityText.text = value.ToString();
        // Only the desktop UI hides a zero label; on the mobile UI the label's visibility is left
        // unchanged.
        if (!PlayerPreferences.UseMobileUI)
        {
            m_quantityText.gameObject.SetActive(value > 0);
        }
    }
}
