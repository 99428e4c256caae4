/*
 * Keeps every EcaFXLightningToTarget on the same object disabled at start, then enables them all
 * after m_startDelay seconds. Start gathers the components, disables them and starts a single
 * coroutine that waits and then turns them back on.
 */
using System.Collections;
using UnityEngine;

public class EcaFXLightningLauncher : MonoBehaviour
{
    [SerializeField]
    protected float m_startDelay;

    private WaitForSeconds m_waitDelay;

    private Coroutine m_coroutine;

    private EcaFXLightningToTarget[] m_lightningComponents;

    private float m_startTime;

    void Start()
    {
        m_startTime = Time.time;

        m_lightningComponents = GetComponents<EcaFXLightningToTarget>();

        if (m_lightningComponents != null && m_lightningComponents.Length > 0)
        {
            SetLighningComponentActive(false);
            LaunchCoroutine();
        }
    }

    protected void LaunchCoroutine()
    {
        // Checking the stored coroutine stops a second call from starting another one.
        if (m_coroutine == null)
        {
            m_waitDelay = new WaitForSeconds(m_startDelay);
            m_coroutine = StartCoroutine(StrikeLightning());
        }
    }

    protected IEnumerator StrikeLightning()
    {
        // Time.time does not change within a frame. This holds when the coroutine begins in the
        // same frame as Start, which is how Start launches it, so the delay is applied.
        if (Time.time == m_startTime)
        {
            yield return m_waitDelay;
        }

        SetLighningComponentActive(true);
    }

    protected void SetLighningComponentActive(bool state)
    {
        foreach(EcaFXLightningToTarget component in m_lightningComponents)
        {
            component.enabled = state;
        }
    }

    void Update()
    {

    }
}
