/*
 * Wobbles RectTransforms by setting their Z rotation to a sine wave whose amplitude follows the
 * evolution curve over duration seconds. Start collects the targets, leaving this object out when
 * onlyChildren is set. StartOscillate restarts the coroutine and draws a random speed factor for
 * each target. Reset stops the wobble and clears their rotations.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;


public class OscillateObject : MonoBehaviour 
{
    public AnimationCurve evolution;
    public float duration;
    public float speed;
    public Vector2 speedRandom;
    public float amplitute;
    public float dephasage;
    public bool onlyChildren = true;

    private RectTransform[] transforms;
    private List<float> speeds = new List<float>();

	void Start () 
    {
        // StartOscillate relies on this array, so it must not run before Start.
        transforms = GetComponentsInChildren<RectTransform>().Where(rectTransform => (!onlyChildren || rectTransform.transform!=transform)).ToArray();
	}

    public void StartOscillate()
    {
        StopAllCoroutines();
        StartCoroutine(Oscillate());
    }

    public void Reset()
    {
        if(transforms==null)return;

        StopAllCoroutines();
        foreach (RectTransform t in transforms)
        {
            t.rotation = Quaternion.identity;
        }
    }

    IEnumerator Oscillate()
    {
        float Ev = 0;
        float speedEv = 0;
        this.speeds.Clear();
        // Draws one speed factor per target; the list always matches the transforms' count.
        for(int i = transforms.Length-1; i >=0; --i)
        {
            speeds.Add(Random.Range(speedRandom.x, speedRandom.y));
        }
        while (Ev<1)
        {
            Ev += Time.deltaTime/duration;
            float evCurve = evolution.Evaluate(Ev);
            speedEv += Time.deltaTime*speed;
            for(int i = transforms.Length-1; i >=0; --i)
            {
                // Sin takes radians, so dephasage offsets each target by dephasage * i radians;
                // the result is used as degrees. Example: amplitude 10 with curve 0.5 swings ±5°.
                float sinusoide = Mathf.Sin(speedEv * speeds[i] + dephasage * i) * amplitute * evCurve;
                // Sets world rotation, replacing any tilt the targets inherit from their parents.
                transforms[i].rotation = Quaternion.Euler(0, 0, sinusoide);
            }
            yield return null;
        }
    }
}
