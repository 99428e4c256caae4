/*
 * Draws a lightning bolt by moving a trail-rendering instance through a jagged chain of points
 * from this object to a target, tinting its material over time and optionally spawning smaller
 * branch bolts. Start, also run on every enable, spawns the instance, resolves the target, sets up
 * the trail and builds an evenly spaced path. Update waits m_strikeDelay, then StrikeLightning
 * moves the instance one segment at a time and displaces the next point as each segment ends.
 * Branches are new objects carrying this same component with scaled-down settings.
 */
using UnityEngine;


public class EcaFXLightningToTarget : MonoBehaviour
{
    [SerializeField]
    protected string m_colorPropertyName = "_MainColor";
    [SerializeField]
    protected GameObject m_lightningPrefab;
    [SerializeField]
    protected Material m_lightningMaterial;
    [SerializeField]
    protected Gradient m_lightningColorOverTime;

    [SerializeField]
    protected float m_strikeDelay;
    [SerializeField]
    protected Vector2 m_trailSize;
    [SerializeField]
    protected float m_trailTime;

    [SerializeField]
    protected bool m_getDestinationFromDiceValueHolder;
    [SerializeField]
    protected bool m_destinationInLocalSpace;

    [SerializeField]
    protected Vector3 m_targetPosition;

    [SerializeField]
    protected Vector3 m_lightningOffset;

    [SerializeField]
    protected GameObject m_instanciatePrefabAtDestination;

    [SerializeField]
    protected int m_iteration = 3;
    [SerializeField]
    protected AnimationCurve m_randomOverTime;
    [SerializeField]
    protected Vector2 m_randomOffset;
    [SerializeField]
    protected float m_translationDuration;

    [SerializeField]
    protected bool m_generateSubLightning;

    protected GameObject m_lightningInstance;

    protected float m_startTime;
    protected float m_newStepTime;
    protected float m_stepDuration;
    protected int m_step = 0;
    protected Vector3 m_initialPosition;
    protected Vector3 m_modTargetPosition;
    protected Vector3 m_direction;
    protected Vector3 m_randomVector;
    protected TrailRenderer m_trailRenderer;
    protected float m_trailAge;
    protected bool m_strike;    
    protected float m_colorEvolution;
    protected Vector3[] m_steppedDestination;
    protected GameObject m_destinationPrefabSpawned;
    /// <summary>
    /// Depth factor: 1 on the main bolt and doubled for each branch level. It divides the sizes,
    /// offsets, iterations and durations handed to branches, and branching stops once it reaches 4.
    /// </summary>
    protected int m_decr = 1;

    void Start()
    {
        m_strike = false;
        m_startTime = Time.time;
        m_newStepTime = Time.time;

        m_initialPosition = transform.position + m_lightningOffset;
        m_modTargetPosition = m_targetPosition + m_lightningOffset;
        m_step = 0;

        if (m_lightningPrefab != null)
        {
            // Start also runs from OnEnable, so an instance left from an earlier run is destroyed
            // before a new one is made.
            if (m_lightningInstance != null)
                Destroy(m_lightningInstance);
            m_lightningInstance = Instantiate(m_lightningPrefab, m_initialPosition, Quaternion.identity) as GameObject;
            m_lightningInstance.transform.parent = transform;

            if (m_getDestinationFromDiceValueHolder)
            {
                EcaFxDiceValueHolder component = GetComponentInParent<EcaFxDiceValueHolder>();
                if (component != null)
                    m_modTargetPosition = component.TargetPosition;
            }

            if (m_destinationInLocalSpace)
            {
                // In local-space mode the target is treated as an offset from the newly spawned
                // instance's position.
                m_modTargetPosition += m_lightningInstance.transform.position;
            }

            m_trailRenderer = m_lightningInstance.GetComponent<TrailRenderer>();

            if (m_trailRenderer != null)
            {
                m_trailRenderer.time = m_trailTime;
                // The bolt's lifetime is its travel time plus the trail fade time. Both the color
                // ramp and Update's active window are measured against it.
                m_trailAge = m_translationDuration + m_trailTime;
                m_trailRenderer.startWidth = m_trailSize.x;
                m_trailRenderer.endWidth = m_trailSize.y;

                if (m_lightningMaterial != null)
                {
                    m_trailRenderer.material = m_lightningMaterial;
                    // Reading Renderer.material back returns the renderer's own material instance,
                    // so the later SetColor calls tint this trail rather than the shared asset.
                    m_lightningMaterial = m_trailRenderer.material;
                }
                else
                {
                    m_lightningMaterial = m_trailRenderer.material;
                }
            }

            GenerateSteppedArray();
        }       

        m_direction = Vector3.Normalize(m_modTargetPosition - m_initialPosition);

        if (m_steppedDestination != null)
            m_stepDuration = m_translationDuration / m_steppedDestination.Length;
    }

    void Update()
    {
        if (m_lightningPrefab.GetComponent<TrailRenderer>() != null && ((Time.time - m_startTime) <= (m_trailAge + m_strikeDelay)))
        {
            if (((Time.time - m_startTime) >= m_strikeDelay) && !m_strike)
            {
                m_strike = true;
                // Resetting the start time makes the color ramp and the active window count from
                // the strike rather than from enable.
                m_startTime = Time.time;
            }

            if (m_strike)
            {
                StrikeLightning(m_initialPosition, m_modTargetPosition, m_lightningInstance, m_decr);
            }
        }
    }

    protected void StrikeLightning(Vector3 start, Vector3 dest, GameObject lightning, int decr)
    {
        SetTrailColor();

        // Reaching the last point ends travel. The destination prefab is spawned once, and the
        // instance is destroyed after the trail time has passed since the last step began.
        if (m_step >= m_steppedDestination.Length - 1)
        {
            if (m_instanciatePrefabAtDestination != null && m_destinationPrefabSpawned == null)
            {
                m_destinationPrefabSpawned = Instantiate(m_instanciatePrefabAtDestination, m_modTargetPosition, Quaternion.identity) as GameObject;
                m_destinationPrefabSpawned.transform.parent = transform;
            }

            if (m_lightningInstance != null && (Time.time >= m_trailRenderer.time + m_newStepTime))
            {
                Destroy(m_lightningInstance);
            }

            return;
        }

        // Fraction of the current segment that has elapsed. It can pass 1 for a frame, and Lerp
        // clamps the position to the segment end.
        float perc = ((Time.time - m_newStepTime) / m_stepDuration);

        lightning.transform.position = Vector3.Lerp(m_steppedDestination[m_step], m_steppedDestination[m_step + 1], perc);

        if (perc >= 1 && m_step < m_steppedDestination.Length - 1)
        {
            m_newStepTime = Time.time;
            m_step++;

            // Samples the random curve at how far along the array the bolt is, so the curve shapes
            // how far points can stray. For example, step 3 of 9 points samples at 4/9.
            float dist = m_randomOverTime.Evaluate((float)(m_step + 1) / (float)m_steppedDestination.Length);

            // One coordinate of a random point in the unit circle, in -1..1. It drives both the
            // displacement size and the branch decision.
            float temp = Random.insideUnitCircle[0];

            // Maps temp to 0..1 and scales by the curve. For example, temp -0.5 with dist 2 gives
            // 0.5.
            float randomRange = ((temp + 1) * 0.5f) * dist;

            float evenOffset;

            if (m_step % 2 == 0)
                evenOffset = 1;
            else
                evenOffset = -1;

            // Only points before the final one are displaced, so the bolt still ends on the
            // target.
            if (m_step < m_steppedDestination.Length - 2)
            {
                Vector3 tempVec1 = m_direction * randomRange * m_randomOffset.x;
                // The sideways axis is perpendicular to both the bolt and the main camera's view,
                // and it alternates sign each step, so the zig-zag lies across the screen.
                Vector3 tempVec2 = Vector3.Cross(m_direction, Camera.main.transform.forward) * randomRange * evenOffset * m_randomOffset.y;

                m_steppedDestination[m_step + 1] = m_steppedDestination[m_step + 1] + tempVec1 + tempVec2;            
            }

            if (Mathf.Abs(temp) > 0.1f
                && m_decr < 4
                && m_generateSubLightning
                && m_step < m_steppedDestination.Length - 1)
            {
                StrikeSubLightning(m_steppedDestination[m_step + 1],
                    m_steppedDestination[m_step + 1] + new Vector3((temp / (2 * m_decr)), (temp / (2 * m_decr)), 0),
                    m_decr);
            }
        }
    }

    protected void SetTrailColor()
    {
        m_colorEvolution = (Time.time - m_startTime) / m_trailAge;
        Color colorMat = m_lightningColorOverTime.Evaluate(m_colorEvolution);
        m_lightningMaterial.SetColor(m_colorPropertyName, colorMat);
    }

    protected void StrikeSubLightning(Vector3 start, Vector3 dest, int decr)
    {
        GameObject gObj = new GameObject();
        gObj.name = "SubLightning " + decr;
        gObj.transform.position = start;

        EcaFXLightningToTarget script = gObj.AddComponent<EcaFXLightningToTarget>();
        script.m_lightningMaterial = m_lightningMaterial;
        script.m_lightningColorOverTime = m_lightningColorOverTime;
        script.m_trailTime = m_trailTime;
        // At decr 2 a trail size of (0.4, 0.1) becomes (0.1, 0.025), and random offsets are
        // halved.
        script.m_trailSize = m_trailSize / (2 * decr);
        script.m_targetPosition = dest;
        script.m_lightningPrefab = m_lightningPrefab;
        script.m_randomOverTime = m_randomOverTime;
        script.m_randomOffset = m_randomOffset / decr;
        // This is integer division: iteration 3 at decr 2 gives 1, so the branch path has 3
        // points.
        script.m_iteration = m_iteration / decr;
        script.m_translationDuration = m_translationDuration / decr;
        script.m_decr = decr * 2;

        AutomaticDestroy destroyScript = gObj.AddComponent<AutomaticDestroy>();
        // The branch object is removed by AutomaticDestroy after the branch's travel time.
        destroyScript.Lifetime = m_translationDuration / decr;

    }

    protected void GenerateSteppedArray()
    {
        // The path holds 2^m_iteration + 1 points so it can be filled by repeated halving;
        // m_iteration 3 gives 9.
        m_steppedDestination = new Vector3[(int)System.Math.Pow(2, m_iteration) + 1];
        m_steppedDestination[0] = m_initialPosition;
        m_steppedDestination[m_steppedDestination.Length - 1] = m_modTargetPosition;

        WriteSteppedArray(m_steppedDestination.Length / 2, (m_steppedDestination.Length / 2), m_initialPosition, m_modTargetPosition);
    }

    protected void WriteSteppedArray(int index, int indexIncr, Vector3 p1, Vector3 p2)
    {
        // Writes the midpoint of the two ends, then recurses into both halves with the span
        // halved. For 9 points it fills index 4, then 2 and 6, then 1, 3, 5 and 7.
        Vector3 temp = 0.5f * (p1 + p2);

        m_steppedDestination[index] = temp;

        indexIncr = indexIncr >> 1;
        if (indexIncr >= 1)
        {
            WriteSteppedArray(index - indexIncr, indexIncr, p1, temp);
            WriteSteppedArray(index + indexIncr, indexIncr, temp, p2);
        }
    }

    private void OnEnable()
    {
        // Re-running Start rebuilds the instance and path, so when the launcher enables this
        // component the bolt restarts.
        Start ();
    }
}
