/*
 * A fast-chat button that forwards pointer click, enter and exit events from the UI event system
 * to three assignable callbacks. It also lets callers set its label, its sprite and whether its
 * Selectable is interactable. The text and image are optional, and a missing one is ignored.
 */
using System;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class FastChatMessageBtn : MonoBehaviour, IPointerClickHandler, IPointerEnterHandler, IPointerExitHandler
{
    [SerializeField] Text m_text;
    [SerializeField] Image m_image;
    [SerializeField] Selectable m_selectable;

    /// <summary>
    /// Reads and writes through the Selectable, so m_selectable must be assigned.
    /// </summary>
    public bool interactable
    {
        get { return m_selectable.interactable; }
        set { m_selectable.interactable = value; }
    }

    public Action<PointerEventData> OnMouseClick;
    public Action<PointerEventData> OnMouseEnter;
    public Action<PointerEventData> OnMouseExit;

    // ========================================================================

    public void SetText(string text)
    {
        if (m_text != null)
        {
            m_text.text = text;
        }
    }

    public void SetImage(Sprite sprite)
    {
        if (m_image == null)
            return;

        m_image.sprite = sprite;
    }

    /// <summary>
    /// The interactable flag is not consulted before forwarding the click.
    /// </summary>
    public void OnPointerClick(PointerEventData eventData)
    {
        OnMouseClick.SafeInvoke(eventData);
    }

    public void OnPointerEnter(PointerEventData eventData)
    {
        OnMouseEnter.SafeInvoke(eventData);
    }

    public void OnPointerExit(PointerEventData eventData)
    {
        OnMouseExit.SafeInvoke(eventData);
    }
}
