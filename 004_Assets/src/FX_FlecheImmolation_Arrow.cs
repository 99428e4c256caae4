/*
 * On each enable, freezes the assigned Animator and hides the direct children. After delay seconds
 * it resumes the animation at normal speed and shows the children again. The delay is read when
 * the coroutine starts, so it must be set before enabling.
 */
using UnityEngine;
using System.Collections;

public class FX_FlecheImmolation_Arrow : MonoBehaviour
{
    [SerializeField]
    protected Animator m_animator;
    [SerializeField]
    protected float m_delay;

    public float delay
    {
        get
        {
            return m_delay;
        }
        set
        {
            m_delay = value;
        }
    }

    void OnEnable()
    {
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.SetActive(false);        
        }
        m_animator.speed = 0;
        StartCoroutine(delayAnim());
    }

    IEnumerator delayAnim()
    {
        yield return new WaitForSeconds(m_delay);
        m_animator.speed = 1;
        for (int i = 0; i < transform.childCount; i++)
        {
            transform.GetChild(i).gameObject.SetActive(true);
        }
    }
}
