/*
 * Moves a spawned instance from this object's position to a target along an arc, then swaps it for
 * a destination prefab. Start spawns the instance and picks the target: either the serialized one,
 * or one read from an EcaFxDiceValueHolder in a parent. Update samples two curves on the same
 * scaled time value, one for progress along the straight line and one for height. It keeps doing
 * so until progress reaches 1.
 */
using UnityEngine;


public class EcaFXBounceToTarget : MonoBehaviour
{
    [SerializeField]
    protected GameObject m_instancePrefab;

    [SerializeField]
    protected float m_speed = 1.0f;
    [SerializeField]
    protected bool m_getDestinationFromDiceValueHolder;
    [SerializeField]
    protected Vector3 m_targetPosition;

    [SerializeField]
    protected AnimationCurve m_heightOverTime;
    [SerializeField]
    protected AnimationCurve m_evolutionOverTime;

    [SerializeField]
    protected GameObject m_instanciatePrefabAtDestination;

    protected Vector3 m_initialPosition;
    protected Vector3 m_modTargetPosition;

    protected float m_evolution;
    protected float m_height;
    protected float m_startTime;
    protected GameObject m_instance;
    protected GameObject m_instanceDestination;

    void Start()
    {
        m_initialPosition = transform.position;
        m_startTime = Time.time;

        if (m_instancePrefab != null)
        {
            m_instance = Instantiate(m_instancePrefab, m_initialPosition, Quaternion.identity) as GameObject;
            m_instance.transform.parent = transform;

            // The serialized target is the default. It is replaced only when the holder lookup is
            // switched on and finds a component.
            m_modTargetPosition = m_targetPosition;

            if (m_getDestinationFromDiceValueHolder)
            {
                EcaFxDiceValueHolder diceValueHolder = GetComponentInParent<EcaFxDiceValueHolder>();
                if (diceValueHolder != null)
                    m_modTargetPosition = diceValueHolder.TargetPosition;
            }
        }
    }

    void Update()
    {
        if (m_evolution < 1)
        {
            // Progress comes from the curve rather than raw time, so the curve must reach 1 for
            // the trip to end. With speed 2, a curve spanning time 0 to 1 finishes in half a
            // second.
            m_evolution = m_evolutionOverTime.Evaluate((Time.time - m_startTime) * m_speed);
            m_instance.transform.position = Vector3.Lerp(m_initialPosition, m_modTargetPosition, m_evolution);
            m_height = m_heightOverTime.Evaluate((Time.time - m_startTime) * m_speed);
            // Height is added on top of the straight-line position, which gives the arc. A height
            // curve that ends at 0 lands exactly on the target.
            m_instance.transform.Translate(new Vector3(0, m_height, 0));
        }

        // The check on the spawned destination object keeps this branch to one run while that
        // object exists.
        if (m_evolution >= 1 && m_instanceDestination == null)
        {
            m_instanceDestination = Instantiate(m_instanciatePrefabAtDestination, m_modTargetPosition, Quaternion.identity) as GameObject;
            Destroy(m_instance);
        }
    }
}
