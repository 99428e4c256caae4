/*
 * Shows a victory count as static text. The animator stays disabled until PrepareForAnimation
 * runs; LaunchAnimation then plays Show and ends once its normalized time passes 1.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class DraftRewardVictorySlot : MonoBehaviour
{
    #region Serializable Fields
    [SerializeField] protected Animator m_animator;

    [SerializeField] protected Text m_previousText;
    [SerializeField] protected Text m_currentText;
    #endregion

    #region Unity Callbacks
    private void Awake()
    {
        m_animator.enabled = false;
    }
    #endregion

    public void setInfo(int victories)
    {
        // Both numbers are written, but only the current one is left visible. With 0 victories the
        // previous text reads -1.
        m_previousText.text = (victories - 1).ToString();
        m_currentText.text = victories.ToString();

        m_previousText.enabled = false;
        m_currentText.enabled = true;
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
