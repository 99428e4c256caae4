/*
 * Freezes the Animator on enable, then resumes it after a random delay within m_delay, at a random
 * speed within m_speed. The x component of each range is the minimum and y the maximum. Setting
 * Speed stops the pending wait and starts it again with a new random speed, keeping the delay
 * already picked.
 */
using System.Collections;
using UnityEngine;

public class RandomDelayAnimator : MonoBehaviour {
    
    public Vector2 Speed
    {
        get
        {
            return m_speed;
        }
        set
        {
            StopAllCoroutines();
            m_speed = value;
            m_randomSpeed = Random.Range(m_speed[0], m_speed[1]);
            StartCoroutine(delay());
        }
    }
    
    [SerializeField]
    protected Vector2 m_delay;
    [SerializeField]
    protected Vector2 m_speed = new Vector2(1,1);

    protected Animator m_animator;
    protected float m_randomDelay;
    protected float m_randomSpeed;
    

    private void OnEnable()
    {
        if (m_animator == null)
        {
            m_animator = GetComponent<Animator>();
        }
        // Speed 0 holds the animation still until the coroutine sets the random speed.
        m_animator.speed = 0;
        m_randomDelay = Random.Range(m_delay[0], m_delay[1]);
        m_randomSpeed = Random.Range(m_speed[0], m_speed[1]);
        StartCoroutine(delay());
    }

    IEnumerator delay()
    {
        yield return new WaitForSeconds(m_randomDelay);
        m_animator.speed = m_randomSpeed;
    }



}
