/*
 * Tilts an arrow randomly at start and holds its animation for a random delay. When the first pass
 * of layer 0 finishes, it removes the arrow and spawns the impact particle, once.
 */
using UnityEngine;
using System.Collections;

public class ArrowImpact : MonoBehaviour {

    public GameObject Arrow;
    public ParticleSystem Impact;
    public Animator animator;

    public Vector3 randomizeRotation;
    public float randomDelay;

    private Vector3 rdmRot;
    private bool animFinished;
    private float delay;

    void Start()
    {
        // Each axis gets an offset in [-r, r]; with randomizeRotation.y at 10, y shifts by up to
        // 10 degrees either way.
        rdmRot.x = Random.Range(-randomizeRotation.x, randomizeRotation.x);
        rdmRot.y = Random.Range(-randomizeRotation.y, randomizeRotation.y);
        rdmRot.z = Random.Range(-randomizeRotation.z, randomizeRotation.z);

        Vector3 ar = transform.rotation.eulerAngles;
        ar.x += rdmRot.x;
        ar.y += rdmRot.y;
        ar.z += rdmRot.z;

        transform.rotation = Quaternion.Euler(ar);

        delay = Random.Range(0f, randomDelay);
        // Speed 0 freezes the animator, so normalizedTime cannot pass 1 before delayAnim releases
        // it.
        animator.speed = 0f;
        StartCoroutine(delayAnim());
    }

    void Update()
    {
        if(animator.GetCurrentAnimatorStateInfo(0).normalizedTime > 1f && !animFinished)
        {
            animFinished = true;

            Destroy(Arrow);
            Instantiate(Impact, transform.position, Impact.transform.rotation);
        }
    }

    IEnumerator delayAnim()
    {
        yield return new WaitForSeconds(delay);
        animator.speed = 1f;
    }
}
