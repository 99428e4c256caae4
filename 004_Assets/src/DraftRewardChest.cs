/*
 * Drives a reward chest's animator through show, close and open sequences. Each sequence is a
 * coroutine that sets CurrentState when it starts and updates it again once the animator reaches
 * the target state. If MarkedForOpening is set before Start, the chest starts in Preparing and
 * plays PrepareOpening; otherwise it starts in Idle. An animation event spawns an effect prefab
 * beside the chest.
 */
using UnityEngine.Assertions;
using System.Collections;
using JetBrains.Annotations;
using UnityEngine;

public class DraftRewardChest : MonoBehaviour
{
    public enum State
    {
        Showing,
        Idle,
        Closing,
        Closed,
        Preparing,
        Opening,
        Opened,
    }

    #region Serializable Fields
    [SerializeField] protected Animator m_animator;

    [SerializeField] protected GameObject m_fxPrefab;
    #endregion

    #region Fields
    protected bool m_markedForOpening;
    protected State m_state = State.Idle;
    #endregion
    
    #region Properties
    public State CurrentState
    {
        get { return m_state; }
    }
	
	public bool MarkedForOpening
    {
        get { return m_markedForOpening; }
        set { m_markedForOpening = value; }
    }
    #endregion
    
    #region Unity Callbacks
    void Start()
    {
        if (m_markedForOpening)
        {
            m_state = State.Preparing;
            m_animator.Play("PrepareOpening", 0, 0f);
        }
    }
    #endregion

    public IEnumerator LaunchShowAnim()
    {
        m_state = State.Showing;
        
        m_animator.Play("Show", 0, 0f);

        WaitForEndOfFrame end = new WaitForEndOfFrame();
        int hash = Animator.StringToHash("Idle");
        // One frame passes before polling so the Play call can take effect. Otherwise a chest that
        // is already in Idle would match at once and end the wait.
        yield return end;
        while (m_animator.GetCurrentAnimatorStateInfo(0).shortNameHash != hash)
        {
            yield return end;
        }

        m_state = State.Idle;
    }
    
    public IEnumerator LaunchCloseAnim()
    {
        m_state = State.Closing;
        m_animator.SetTrigger("Morph");

        WaitForEndOfFrame end = new WaitForEndOfFrame();
        int hash = Animator.StringToHash("Closed");
        while (m_animator.GetCurrentAnimatorStateInfo(0).shortNameHash != hash)
        {
            yield return end;
        }

        m_state = State.Closed;
    }

    public IEnumerator LaunchOpenAnim()
    {
        m_state = State.Opening;
        m_animator.SetTrigger("Open");

        WaitForEndOfFrame end = new WaitForEndOfFrame();
        int hash = Animator.StringToHash("Open");
        AnimatorStateInfo animatorState = new AnimatorStateInfo();
        // The loop waits until the Open state is current and has played through once (normalized
        // time at least 1), not just until it is entered.
        do
        {
            yield return end;
            animatorState = m_animator.GetCurrentAnimatorStateInfo(0);
        } while (animatorState.shortNameHash != hash || animatorState.normalizedTime < 1.0f);
        
        m_state = State.Opened;
    }

    #region Animation Callback
    [UsedImplicitly]
    private void AnimationCallback_InstantiateRewardChestFx()
    {
        if (null == m_fxPrefab)
            return;
        
        GameObject effect = Instantiate(m_fxPrefab);
        // Parenting to the chest's parent with worldPositionStays false makes the effect a sibling
        // of the chest and keeps the prefab's local transform.
        effect.transform.SetParent(transform.parent, false);
    }
    #endregion
}
