/*
 * Spawns copies of every prefab in m_instance at random spots in a rectangle around this object,
 * at a rate read from a curve over a set duration. OnEnable records the start time and resets
 * progress. Update turns the time since the start delay into an evolution value, then samples the
 * curve times the multiplier to get emissions per second. When enough time has built up,
 * CreateInstance runs once per prefab. CreateInstance parents each copy under this transform and
 * randomizes its local XZ position, yaw and uniform scale, and can also randomize its animation
 * speed.
 */
using UnityEngine;

public class InRangeInstancer : MonoBehaviour
{
    [SerializeField]
    [Header("Emission")]
    [Space(5)]
    protected GameObject[] m_instance;
    [SerializeField]
    protected float m_startDelay;
    [SerializeField]
    protected AnimationCurve m_emissionRateCurve;
    [SerializeField]
    protected bool m_matchParentOrientation;
    [SerializeField]
    protected bool m_animationSpeedOverride;
    [SerializeField]
    protected Vector2 m_instancingRangeXZ = new Vector2(10, 10);
    float m_startTime;
    float m_emissionRate;
    float m_timeElapsed;
    /// <summary>
    /// Fraction of m_duration passed since the start delay ended; emission stops once it reaches 1.
    /// </summary>
    float m_evolution;

    [Space(20)]
    [Space(5)]
    [Header("Rate")]
    [SerializeField]
    protected float m_duration = 1; //in seconds
    [SerializeField]
    protected float m_emissionRateMultiplier = 1;
    [Space(5), Space(20)]

    [SerializeField]
    [Header("Offsets")]
    protected Vector2 m_instanceScale = new Vector2(1, 1);
    [SerializeField]
    protected Vector2 m_instanceYRotation = new Vector2(0, 0);
    [SerializeField]
    protected Vector2 m_animationSpeed = new Vector2(1, 1);


    void OnEnable()
    {
        m_startTime = Time.time;
        m_timeElapsed = 0;
        m_evolution = 0;
    }

    void Update()
    {
        if (m_evolution < 1)
        {
            // Example: delay 0.5, duration 2, 1.5 s after enable gives (1.5 - 0.5) / 2 = 0.5.
            // During the delay the value is negative, and the curve is still sampled there.
            m_evolution = (Time.time - m_startTime - m_startDelay) / m_duration;
            m_emissionRate = m_emissionRateMultiplier * m_emissionRateCurve.Evaluate(m_evolution);
            // Seconds between bursts: a rate of 4 gives 0.25 s. A rate of 0 gives infinity, so the
            // check below never passes and nothing spawns.
            float emissionRate = 1 / m_emissionRate;
            m_timeElapsed += Time.deltaTime;

            // Each burst spawns one copy of every prefab, in array order.
            if (m_timeElapsed >= emissionRate)
            {
                for (int i = 0; i < m_instance.Length; i++)
                {
                    CreateInstance(m_instance[i], i);
                    m_timeElapsed = 0.0f;
                }

            }
        }
    }

    protected void CreateInstance(GameObject instance, int i)
    {
        // The range is symmetric about this object: m_instancingRangeXZ.x = 10 gives local x in
        // [-10, 10].
        float xPos = RandomizeFloat(0, new Vector2(-m_instancingRangeXZ.x, m_instancingRangeXZ.x));
        float zPos = RandomizeFloat(0, new Vector2(-m_instancingRangeXZ.y, m_instancingRangeXZ.y));
        float yRot = RandomizeFloat(0f, m_instanceYRotation);
        float scale = RandomizeFloat(0f, m_instanceScale);

        GameObject go = Instantiate(instance, new Vector3(0, 0, 0), Quaternion.identity) as GameObject;
        // Assigning parent keeps the world rotation. Parenting first makes the yaw relative to
        // this object. Setting the yaw first, while the object has no parent, makes it a world yaw
        // that stays after reparenting.
        if (m_matchParentOrientation)
        {
            go.transform.parent = transform;
            go.transform.localEulerAngles = new Vector3(0, yRot, 0);
        }
        else
        {
            go.transform.localEulerAngles = new Vector3(0, yRot, 0);
            go.transform.parent = transform;
        }
        // Set after parenting, so position and scale are local to this object.
        go.transform.localPosition = new Vector3(xPos, 0, zPos);
        go.transform.localScale = new Vector3(scale, scale, scale);
        if (m_animationSpeedOverride)
        {
            RandomDelayAnimator delayAnimator = go.AddComponent<RandomDelayAnimator>();
            delayAnimator.Speed = m_animationSpeed;
        }
    }
    /// <summary>
    /// Adds a Random.Range sample to the base value f; every caller here passes 0, so the result is
    /// just the sample.
    /// </summary>
    protected float RandomizeFloat(float f, Vector2 range)
    {
        return f + Random.Range(range.x, range.y);
    }
}
