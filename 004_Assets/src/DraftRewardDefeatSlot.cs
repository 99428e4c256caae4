/*
 * Shows one defeat slot: an empty slot image, or a skull after setInfo(true). Awake disables the
 * animator, so PrepareForAnimation has to run before LaunchAnimation. LaunchAnimation plays Show
 * and ends once its normalized time passes 1.
 */
using System.Collections;
using UnityEngine.Events;
using UnityEngine;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine.UI;

public class DraftRewardDefeatSlot : MonoBehaviour
{
    #region Serializable Fields
    [SerializeField] protected Animator m_animator;
    [SerializeField] protected Image m_slot;
    [SerializeField] protected Image m_skull;
    #endregion

    #region Unity Callbacks
    private void Awake()
    {
        m_animator.enabled = false;
    }
    #endregion

    public void setInfo(bool enable)
    {
        m_slot.enabled = !enable;
        m_skull.enabled = enable;
    }

    public void PrepareForAnimation()
    {
        m_animator.enabled = true;
    }

    public IEnumerator LaunchAnimation()
    {
        m_animator.Play("Show", 0, 0f);
        WaitForEndOfFrame end = new WaitForEndOfFrame();
        while (m_animator.GetCurrentAnimatorStateInfo(0).normalizedTime <= 1.0f)
        {
            yield return end;
        }
    }
}
