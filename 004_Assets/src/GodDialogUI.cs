using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Speech bubble of a god in the tutorial dialogs (ally, opponent or comment): shows one sentence
/// at a time.
/// </summary>
public class GodDialogUI : AnimatedMenu
{
    [SerializeField]
    private Text m_text;

    public void setInfo(string sentence)
    {
        m_text.text = sentence;
    }
}
