using UnityEngine;

/// <summary>
/// Shakes its transform around its rest position while shake is on. The amplitude is
/// m_amplitude * Factor, weighted by m_curve at m_animation (0..1, driven by a tween).
/// </summary>
public class ShakeObject : MonoBehaviour
{
    public bool shake;

    public float m_animation;

    [SerializeField]
    private Vector3 m_amplitude = new Vector3(2f, 2f, 0f);

    [SerializeField]
    private AnimationCurve m_curve = AnimationCurve.Linear(0f, 1f, 1f, 1f);

    private Vector3 m_restPosition;
    private bool m_shaking;

    public float Factor { get; set; }

    private void Update()
    {
        if (shake)
        {
            if (!m_shaking)
            {
                m_restPosition = transform.localPosition;
                m_shaking = true;
            }
            float weight = Factor * m_curve.Evaluate(m_animation);
            Vector3 offset = new Vector3(Random.Range(-1f, 1f) * m_amplitude.x, Random.Range(-1f, 1f) * m_amplitude.y, Random.Range(-1f, 1f) * m_amplitude.z);
            transform.localPosition = m_restPosition + offset * weight;
        }
        else if (m_shaking)
        {
            transform.localPosition = m_restPosition;
            m_shaking = false;
        }
    }
}
