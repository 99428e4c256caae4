/*
 * Restarts the animator's current base-layer state at normalized time m_delay, shifting where in
 * the clip it begins.
 */
using UnityEngine;

public class AnimationDelay : MonoBehaviour
{
    [SerializeField]
    protected float m_delay = 0;

    [SerializeField]
    protected Animator m_animator = null;

    protected void Start()
    {
        var currentState = m_animator.GetCurrentAnimatorStateInfo(0).shortNameHash;
        m_animator.Play(currentState, 0, m_delay);
    }
}
