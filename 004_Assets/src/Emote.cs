/*
 * Plays one emote. PlayEmoteAnimation activates the object, starts the bubble's enter animation
 * and the clip named in Init, then checks once per frame until the visual animator's layer 0
 * reaches "Emote_none" or the component is disabled, and finally hides itself. isPlaying is true
 * during that window.
 */
using System.Collections;
using UnityEngine;

public class Emote : MonoBehaviour
{
    public GameObject Bubble;
    public Animator BubbleAnimator;
    public GameObject Visual;
    public Animator VisualAnimator;
    private bool m_playing;
    private string m_animName;

    public bool isPlaying => m_playing;

    public void Init(string animName)
    {
        m_animName = animName;
    }

    public IEnumerator PlayEmoteAnimation()
    {
        WaitForEndOfFrame endOfFrame = new WaitForEndOfFrame();
        m_playing = true;
        gameObject.SetActive(true);

        BubbleAnimator.Play("BubbleEnter");
        VisualAnimator.Play(m_animName);
        // Waiting a frame lets the animator update after Play before the first state check.
        yield return endOfFrame;

        int id_none = Animator.StringToHash("Emote_none");
        // Disabling the component also ends the loop and hides the object.
        while (enabled)
        {
            if (VisualAnimator.GetCurrentAnimatorStateInfo(0).shortNameHash == id_none)
                break;

            yield return endOfFrame;
        }
        
        gameObject.SetActive(false);
        m_playing = false;
    }
}
