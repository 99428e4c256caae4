/*
 * If the delay is positive, keeps the animator disabled for that many seconds, then re-enables it
 * and replays its current base-layer state from the start.
 */
using System.Collections;
using UnityEngine;

public class AnimationStartDelay : MonoBehaviour
{
    [SerializeField]
    protected float m_delay = 0;

    [SerializeField]
    protected Animator m_animator = null;

    protected IEnumerator Start()
    {
        if(m_delay > 0)
        {
            m_animator.enabled = false;
            yield return new WaitForSeconds(m_delay);
            m_animator.enabled = true;
            var currentState = m_animator.GetCurrentAnimatorStateInfo(0).shortNameHash;
            m_animator.Play(currentState, 0, 0);
        }
    }
}
