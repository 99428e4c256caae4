/*
 * Scrolls a UI Text from one message to the next, one character per step. Update waits
 * m_characterSpeed seconds between steps. In FadeOut it cuts the first character until the text is
 * empty. It then loads m_characterCount spaces plus the new message and, in FadeIn, keeps cutting
 * leading characters until the text is no longer than m_characterCount.
 */
using UnityEngine;
using UnityEngine.UI;

public class ScrollingText : MonoBehaviour
{
    public enum ScrollState
    {
        None,
        FadeIn,
        FadeOut
    }

    [SerializeField]
    private float m_characterSpeed = 0.1f;

    [SerializeField]
    private int m_characterCount;

    [SerializeField]
    private Text m_textUI;

    /// <summary>
    /// Remaining time before the next step. Starting at 0.1 delays the first step.
    /// </summary>
    private float m_currentTime = 0.1f;

    private string m_currentText;

    private ScrollState m_state;

    private string m_padding;

    /// <summary>
    /// Builds the run of spaces that lets a new message enter from the right edge.
    /// </summary>
    public void Start()
    {
        for (int i = 0; i < m_characterCount; i++)
        {
            m_padding += " ";
        }
    }

    public void Update()
    {
        m_currentTime -= Time.deltaTime;

        if (m_currentTime > 0)
        {
            return;
        }

        switch (m_state)
        {
            case ScrollState.FadeOut:
                if (!string.IsNullOrEmpty(m_textUI.text))
                {
                    m_textUI.text = m_textUI.text.Substring(1);
                }

                if (string.IsNullOrEmpty(m_textUI.text))
                {
                    m_state = ScrollState.FadeIn;
                    m_textUI.text = m_padding + m_currentText;
                }

                m_currentTime = m_characterSpeed;
                break;
            case ScrollState.FadeIn:

                // Exactly m_characterCount characters are removed here, which is all of the
                // padding. With a count of 3 and message "AB": "   AB", then "  AB", then " AB",
                // then stop.
                if (m_textUI.text.Length > m_characterCount)
                {
                    m_textUI.text = m_textUI.text.Substring(1);
                }
                else
                {
                    m_state = ScrollState.None;
                }

                m_currentTime = m_characterSpeed;
                break;
        }
    }

    public void SetNextMessage(string message)
    {
        // Compared with what is on screen now, so a message already displayed does not restart the
        // scroll.
        if (message == m_textUI.text)
        {
            return;
        }

        m_currentText = message;
        m_state = ScrollState.FadeOut;
    }

    public void SetAlpha(float alpha)
    {
        m_textUI.CrossFadeAlpha(alpha, 0f, true);
    }
}
