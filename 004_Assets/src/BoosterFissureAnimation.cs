/*
 * On start, gives the object a random Z rotation and a uniform scale drawn from randomScale. Each
 * frame it then drives the material's "_Mask" float by the curve while timer runs from 0 to 1 at
 * speed.
 */
using UnityEngine;
using Pelnerix.OMG.Audio;

public class BoosterFissureAnimation : MonoBehaviour {

    [SerializeField]
    private AnimationCurve animationCurve;
    [SerializeField]
    private float speed;
    [SerializeField]
    private Vector2 randomScale;
    private Material material;
    float mask;
    float timer;
	
    void Start () {
        // Renderer.material returns a per-renderer instance, so each fissure masks independently.
        material = GetComponent<Renderer>().material;
        mask = 0f;
        timer = 0;
        Vector3 eulers = transform.localRotation.eulerAngles;
        eulers.z = UnityEngine.Random.Range(0 , 360f);
        transform.localRotation = Quaternion.Euler(eulers);
        float scale = UnityEngine.Random.Range(randomScale.x, randomScale.y);
        Vector3 vector = new Vector3(scale, scale, scale);
        transform.localScale = vector;
    }
	
    void Update () {
        // The curve is evaluated before timer advances, so the last value written comes from a
        // timer below 1.
        if (timer < 1)
        {
            mask = animationCurve.Evaluate(timer);
            material.SetFloat("_Mask", mask);
            timer += Time.deltaTime * speed;
        }
    }
}
