/*
 * Wraps one Animator, restarting its Show, Tick or Cross state on layer 0 from time zero on each
 * call.
 */
using UnityEngine;

public class DungeonRewardDofus : MonoBehaviour
{
    [SerializeField]
    private Animator m_animator;

    #region Public Methods

    public void PlayShowAnim()
    {
        m_animator.Play("Show", 0, 0f);
    }

    public void PlayTickAnim()
    {
        m_animator.Play("Tick", 0, 0f);
    }

    public void PlayCrossAnim()
    {
        m_animator.Play("Cross", 0, 0f);
    }

    #endregion
}
