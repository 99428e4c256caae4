/*
 * One clickable dropdown entry: a button click calls Select, which raises OnSelect. Owners such as
 * the filter dropdowns subscribe to that event and may also call Select themselves to choose an
 * entry in code.
 */
using System;
using Assets.Code.Game.UI.Common.DropDown;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using UnityEngine.UI;

public class DropDownElementUI : MonoBehaviour
{
    [SerializeField]
    protected Text m_label = null;

    [SerializeField]
    protected Image m_image = null;

    [SerializeField]
    protected Button m_button = null;

    public event Action OnSelect;

    public virtual string Label
    {
        get { return m_label.text; }
        set { m_label.text = value; }
    }

    public virtual Color LabelColor
    {
        get { return m_label.color; }
        set { m_label.color = value; }
    }

    public Sprite Sprite
    {
        // The image is optional; without one, the getter returns null and the setter does nothing.
        get { return m_image != null ? m_image.sprite : null; }
        set
        {
            if (m_image != null)
            {
                m_image.sprite = value;
            }
        }
    }

    private void Awake()
    {
        m_button.onClick.AddListener(Select);
    }

    public void Select()
    {
        OnSelect.SafeInvoke();
    }
}
