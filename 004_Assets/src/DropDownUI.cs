/*
 * Builds the list by cloning an element prefab under m_elementContainer; each clone's OnSelect
 * goes to OnElementSelected, which records the selection, copies its label and sprite to the
 * header and folds the list. The header button opens and folds the list. clearElements destroys
 * every clone and forgets the selection. Subclasses reach the same path through AddElement<T> with
 * their own prefab.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A drop-down list of filter entries: the header shows the selected entry, and picking an entry
/// selects it and folds the list.
/// </summary>
public class DropDownUI : MonoBehaviour
{
    [SerializeField]
    protected DropDownElementUI m_elementPrefab;

    [SerializeField]
    protected Transform m_elementContainer;

    [SerializeField]
    protected GameObject m_list;

    [SerializeField]
    protected Button m_headerButton;

    [SerializeField]
    protected Text m_selectedLabel;

    [SerializeField]
    protected Image m_selectedImage;

    protected readonly List<DropDownElementUI> m_elements = new List<DropDownElementUI>();

    private DropDownElementUI m_selectedElement;

    public DropDownElementUI SelectedElement
    {
        get { return m_selectedElement; }
    }

    protected virtual void Awake()
    {
        if (m_headerButton != null)
        {
            // The open state is read at click time, so each click flips it; with no list assigned
            // this passes false.
            m_headerButton.onClick.AddListener(() => SetOpen(m_list != null && !m_list.activeSelf));
        }
        // Starts folded, so nothing shows until the header is clicked.
        SetOpen(false);
    }

    public void SetOpen(bool open)
    {
        if (m_list != null)
        {
            m_list.SetActive(open);
        }
    }

    public DropDownElementUI addElement(string label, Sprite sprite = null, Color? color = null)
    {
        return AddElement(m_elementPrefab, label, sprite, color);
    }

    /// <summary>
    /// Generic so that a subclass passing a derived prefab gets that derived type back.
    /// </summary>
    protected T AddElement<T>(T prefab, string label, Sprite sprite, Color? color) where T : DropDownElementUI
    {
        T element = Instantiate(prefab, m_elementContainer, false);
        // The clone keeps the prefab's active state, so it is switched on here in case the prefab
        // is inactive.
        element.gameObject.SetActive(true);
        element.Label = label;
        element.Sprite = sprite;
        // Without a color the label keeps the prefab's own color.
        if (color.HasValue)
        {
            element.LabelColor = color.Value;
        }
        // The lambda captures this element, so each entry reports itself when picked.
        element.OnSelect += () => OnElementSelected(element);
        m_elements.Add(element);
        return element;
    }

    public void clearElements()
    {
        foreach (DropDownElementUI element in m_elements)
        {
            Destroy(element.gameObject);
        }
        m_elements.Clear();
        // SelectedElement returns null after clearing.
        m_selectedElement = null;
    }

    protected virtual void OnElementSelected(DropDownElementUI element)
    {
        m_selectedElement = element;
        if (m_selectedLabel != null)
        {
            m_selectedLabel.text = element.Label;
        }
        if (m_selectedImage != null)
        {
            m_selectedImage.sprite = element.Sprite;
        }
        SetOpen(false);
    }
}
