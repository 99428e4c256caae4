/*
 * Shows a chat bubble. Show sets the text, sets the animator's "open" bool and starts a timer that
 * clears it after a duration based on text length. IsShowing reads the same bool.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class FastChatMessageUI : MonoBehaviour
{
    [SerializeField] Text m_text;
    [SerializeField] Animator m_animator;
    [SerializeField] float m_displayDurationByLetter = 0.05f;
    Coroutine m_closeRoutine;
    
    // ========================================================================
    public bool IsShowing()
    {
        return m_animator.GetBool("open");
    }

    public void Show(string text)
    {
        // The duration is 0.05 s per letter, clamped to 1–3 s: 10 letters gives 0.5 s, raised to 1
        // s; 40 letters gives 2 s; 100 letters gives 5 s, capped at 3 s.
        m_text.text = text;

        //update display duration at time
        float displayDuration = Mathf.Clamp(text.Length*m_displayDurationByLetter, 1f, 3f);

        m_animator.SetBool("open", true);
        // Any earlier timer is stopped so only the newest message's timer closes it.
        if (m_closeRoutine != null)
            StopCoroutine(m_closeRoutine);
        m_closeRoutine = StartCoroutine(_DisplayThenClose(displayDuration));
    }

    /// <summary>
    /// WaitForSeconds uses scaled time, so the display lasts longer under a slowed time scale.
    /// </summary>
    IEnumerator _DisplayThenClose(float displayDuration)
    {
        yield return new WaitForSeconds(displayDuration);
        m_animator.SetBool("open", false);
    }
}
