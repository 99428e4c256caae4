/*
 * Plays a reward cup's animations as coroutines. Open returns once the animator settles back in
 * Idle. Close waits until the Close state has fully played, then destroys the cup's GameObject, so
 * nothing may use the cup after Close completes.
 */
using UnityEngine.Assertions;
using System.Collections;
using UnityEngine;

public class DraftRewardCup : MonoBehaviour
{
    #region Serializable Fields
    [SerializeField] protected Animator m_animator;
    #endregion

    #region Public Methods
    public IEnumerator Open()
    {
        m_animator.Play("Open", 0, 0f);
        WaitForEndOfFrame end = new WaitForEndOfFrame();
        int hash = Animator.StringToHash("Idle");
        AnimatorStateInfo currentState;
        // The first yield comes before the check, so the state set by Play is read on a later
        // frame.
        do
        {
            yield return end;
            currentState = m_animator.GetCurrentAnimatorStateInfo(0);
        } while (currentState.shortNameHash != hash);
    }

    public IEnumerator Close()
    {
        m_animator.SetTrigger("Close");
        WaitForEndOfFrame end = new WaitForEndOfFrame();
        int hash = Animator.StringToHash("Close");
        AnimatorStateInfo currentState;
        do
        {
            yield return end;
            currentState = m_animator.GetCurrentAnimatorStateInfo(0);
        } while (currentState.shortNameHash != hash || currentState.normalizedTime < 1.0f);

        Destroy(gameObject);
    }
    #endregion
}
