using UnityEngine;

/// <summary>
/// A short text drawn in the world with sprite glyphs (flying damage numbers).
/// </summary>
public class SpriteTextRenderer : MonoBehaviour
{
    [SerializeField]
    private string m_text = string.Empty;

    [SerializeField]
    private Color m_color = Color.white;

    public string text
    {
        get { return m_text; }
        set { m_text = value ?? string.Empty; }
    }

    public Color color
    {
        get { return m_color; }
        set { m_color = value; }
    }
}
