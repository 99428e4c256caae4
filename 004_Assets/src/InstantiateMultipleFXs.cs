/*
 * A Start coroutine spawns m_particleSystemCount copies of the particle system prefab as children
 * of this object. Each copy gets a random local offset and rotation within plus or minus the
 * per-axis bounds. A random delay from m_randomDelay separates consecutive spawns.
 */
using System.Collections;
using UnityEngine;

public class InstantiateMultipleFXs : MonoBehaviour
{
    [SerializeField]
    protected int m_particleSystemCount;
    [SerializeField]
    protected ParticleSystem m_particleSystem;
    [SerializeField]
    protected Vector3 m_randomPosition;
    [SerializeField]
    protected Vector3 m_randomRotation;
    [SerializeField]
    protected Vector2 m_randomDelay;

    IEnumerator Start()
    {
        for (int i = 0; i < m_particleSystemCount; ++i)
        {
            // Spawned at this object's pose and then parented; the local position and rotation are
            // overwritten just below.
            var p = Instantiate(m_particleSystem, transform.position, transform.rotation) as ParticleSystem;
            p.transform.SetParent(transform);

            Vector3 rdmPos;
            rdmPos.x = Random.Range(-m_randomPosition.x, m_randomPosition.x);
            rdmPos.y = Random.Range(-m_randomPosition.y, m_randomPosition.y);
            rdmPos.z = Random.Range(-m_randomPosition.z, m_randomPosition.z);

            Vector3 rdmRot;
            rdmRot.x = Random.Range(-m_randomRotation.x, m_randomRotation.x);
            rdmRot.y = Random.Range(-m_randomRotation.y, m_randomRotation.y);
            rdmRot.z = Random.Range(-m_randomRotation.z, m_randomRotation.z);

            p.transform.localPosition = rdmPos;
            p.transform.localRotation = Quaternion.Euler(rdmRot);
            // The wait also follows the last spawn. A count of 0 spawns nothing and ends at once.
            yield return new WaitForSeconds(Random.Range(m_randomDelay.x, m_randomDelay.y));
        }
    }

}
