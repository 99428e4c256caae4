/*
 * Text subclass with a serialized character spacing; setting it marks vertices and layout dirty so
 * the text is rebuilt and laid out again.
 */
using UnityEngine;
using UnityEngine.UI;

public class CustomText : Text
{
    [SerializeField]
    protected float m_characterSpacing;

    public virtual float CharacterSpacing
    {
        get
        {
            return m_characterSpacing;
        }
        set
        {
            m_characterSpacing = value;
            SetVerticesDirty();
            SetLayoutDirty();
        }
    }
}
