/*
 * Shows one fight's outcome as a victory or defeat icon. SetResult sets the icon at once, while
 * AnimateResult plays the matching animator state and ends once its normalized time passes 1. The
 * animator stays disabled from Awake until AnimateResult runs.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class DraftPhaseFightResult : MonoBehaviour
{
    [SerializeField] protected Image m_background;
    [SerializeField] protected Image m_victoryIcon;
    [SerializeField] protected Image m_defeatIcon;
    [SerializeField] protected Animator m_animator;

    #region Unity Callbacks
    private void Awake()
    {
        m_victoryIcon.enabled = false;
        m_defeatIcon.enabled = false;
        m_animator.enabled = false;
    }
    #endregion

    public void SetResult(bool win)
    {
        m_victoryIcon.enabled = win;
        m_defeatIcon.enabled = !win;
    }

	public IEnumerator AnimateResult(bool win)
    {
	    m_victoryIcon.enabled = win;
	    m_defeatIcon.enabled = !win;
		
		m_animator.enabled = true;
        m_animator.Play(win ? "Victory" : "Defeat", 0, 0f);
        WaitForEndOfFrame end = new WaitForEndOfFrame();
        while (m_animator.GetCurrentAnimatorStateInfo(0).normalizedTime <= 1.0f)
        {
            yield return end;
        }
    }
}
