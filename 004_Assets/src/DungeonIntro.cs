using System.Collections;
using Pelnerix.Framework.i18n;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The story shown on the first visit to the dungeons: Rushu's lines one after the other, each
/// for m_lineDuration seconds or until the player clicks; the skip button or the last line closes
/// the screen (OnClose).
/// </summary>
public class DungeonIntro : AnimatedMenu
{
    private static readonly i18nTextKey[] LINES =
    {
        i18nTextKey.DUNGEON_INTRO_RUSHU1,
        i18nTextKey.DUNGEON_INTRO_RUSHU2,
        i18nTextKey.DUNGEON_INTRO_RUSHU3,
        i18nTextKey.DUNGEON_INTRO_RUSHU4,
        i18nTextKey.DUNGEON_INTRO_RUSHU5
    };

    [SerializeField]
    private Text m_text;

    [SerializeField]
    private Button m_nextButton;

    [SerializeField]
    private Button m_skipButton;

    [SerializeField]
    private float m_lineDuration = 5f;

    private bool m_next;

    /// <summary>
    /// Prepares the screen hidden, before StartIntro.
    /// </summary>
    public IEnumerator Init()
    {
        m_text.text = string.Empty;
        if (m_nextButton != null)
        {
            m_nextButton.onClick.AddListener(() => m_next = true);
        }
        if (m_skipButton != null)
        {
            m_skipButton.onClick.AddListener(Skip);
        }
        yield break;
    }

    public void StartIntro()
    {
        Open();
        StartCoroutine(PlayLines());
    }

    private IEnumerator PlayLines()
    {
        foreach (i18nTextKey line in LINES)
        {
            m_text.text = GameSingleton.GetText(line);
            m_next = false;
            float start = Time.time;
            while (!m_next && Time.time - start < m_lineDuration)
            {
                yield return null;
            }
            if (!IsOpen)
            {
                yield break;
            }
        }
        Close();
    }

    private void Skip()
    {
        if (IsOpen)
        {
            Close();
        }
    }
}
