using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// A text field for searching by name: OnEndEdit gives the text when the player validates it or
/// clears it with the clear button.
/// </summary>
public class SearchField : MonoBehaviour
{
    [SerializeField]
    private InputField m_inputField;

    [SerializeField]
    private Button m_clearButton;

    public event Action<string> OnEndEdit;

    public string Text
    {
        get { return m_inputField.text; }
        set { m_inputField.text = value; }
    }

    private void Awake()
    {
        m_inputField.onEndEdit.AddListener(value => { if (OnEndEdit != null) OnEndEdit(value); });
        if (m_clearButton != null)
        {
            m_clearButton.onClick.AddListener(() =>
            {
                m_inputField.text = string.Empty;
                if (OnEndEdit != null) OnEndEdit(string.Empty);
            });
        }
    }
}
