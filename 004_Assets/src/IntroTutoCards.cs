/*
 * When enabled, activates the cards one at a time, each tilted randomly on Z and placed at offset
 * times its index. Meanwhile Update spins this object around world Y, with speed shaped by a curve
 * over time. Disabling hides every card again.
 */
using System.Collections;
using UnityEngine;

public class IntroTutoCards : MonoBehaviour
{
    public GameObject[] cards;

    public float startDelay;
    public float endDelay;

    public float rdmRotation;
    public Vector3 offset;

    public float rotSpeed;
    public AnimationCurve rotCurve;
    public float rotCurveSpeed;

    private float timer;

    void OnEnable()
    {
        StartCoroutine(SpawnCards());
        // The coroutine yields on its first step, so the timer is reset before any card appears.
        timer = 0;
    }

    void OnDisable()
    {
        for(int i = 0; i < cards.Length; i++)
        {
            cards[i].SetActive(false);
        }
    }

    void Update()
    {
        // The timer climbs from 0 at rotCurveSpeed per second and stops once it reaches 1, so the
        // spin then holds at roughly rotCurve(1) * rotSpeed degrees per second.
        float curve = rotCurve.Evaluate(timer) * rotSpeed;
        transform.Rotate(new Vector3(0, curve * Time.deltaTime, 0), Space.World);

        if(timer < 1)
        {
            timer += Time.deltaTime * rotCurveSpeed;
        }
    }

    IEnumerator SpawnCards()
    {
        yield return null;
        for(int i = 0; i< cards.Length; i++)
        {
            Vector3 newRot = Vector3.zero;
            newRot.z = Random.Range(-rdmRotation, rdmRotation);
            cards[i].transform.localRotation = Quaternion.Euler(newRot);

            cards[i].SetActive(true);
            cards[i].transform.localPosition = offset * i;
            // Delay blends from startDelay toward endDelay by i / count. With 4 cards the factors
            // are 0, 0.25, 0.5 and 0.75, so endDelay itself is never reached.
            yield return new WaitForSeconds(Mathf.Lerp(startDelay, endDelay, (float) i / cards.Length));
        }
    }

    IEnumerator DespawnCards()
    {
        yield return null;
    }




}
