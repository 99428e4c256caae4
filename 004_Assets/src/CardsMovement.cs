/*
 * Pressing A plays a scripted card motion in two stages, each rebuilt from the public keyframe
 * arrays when it starts. firstMove drives local position, rotation and uniform scale, waits wait
 * seconds, then either ends or sets playSecondMove. Update turns playSecondMove into secondMove on
 * the next frame. playing blocks a new start until the last stage ends. Each stage maps its 0..1
 * progress through its master curve, and the result is the time at which the key curves are
 * sampled.
 */
using UnityEngine;
using System.Collections;

public class CardsMovement : MonoBehaviour {

	public bool onlyFirstMove;
    /// <summary>
    /// Key packing: position keys hold x and y values with z as time. Rotation keys hold the y
    /// rotation in y, the z rotation in x and time in z. Scale keys hold the value in x and time in
    /// y.
    /// </summary>
    public Vector3[] firstMoveKeys;
    public Vector3[] firstMoveRotationKeys;
    public Vector2[] firstMoveScaleKeys;
    public float firstMoveSpeed;
    public float wait;
    public Vector3[] secondMoveKeys;
    public Vector3[] secondMoveRotationKeys;
    public Vector2[] secondMoveScaleKeys;
    public float secondMoveSpeed;

    [SerializeField]
    AnimationCurve firstMoveCurve;
    AnimationCurve firstMoveX, firstMoveY;
    AnimationCurve firstMoveRotationY, firstMoveRotationZ;
    AnimationCurve firstMoveScale;

    [SerializeField]
    AnimationCurve secondMoveCurve;
    AnimationCurve secondMoveX, secondMoveY;
    AnimationCurve secondMoveRotationY, secondMoveRotationZ;
    AnimationCurve secondMoveScale;

    /// <summary>
    /// cardPosition.z and cardRotation.x are never assigned, so each frame forces local z position
    /// and x rotation to 0.
    /// </summary>
    Vector3 cardPosition;
    Vector3 cardRotation;
    Vector3 cardScale;

    bool playSecondMove;
    bool playing;

    void Update()
    {
        // GetKeyDown fires once per press, and presses are ignored while a sequence runs.
        if (Input.GetKeyDown(KeyCode.A) && !playing)
        {
            playing = true;
            playSecondMove = false;
            StartCoroutine(firstMove());
        }

        if (playSecondMove)
        {
            playSecondMove = false;
            StartCoroutine(secondMove());
        }
    }

    IEnumerator firstMove()
    {
        WaitForEndOfFrame frame = new WaitForEndOfFrame();
        SetupFirstCurves();

        float value = 0;
        // value grows by firstMoveSpeed × deltaTime, so a speed of 2 finishes in about 0.5 s. The
        // loop exits once value reaches 1 without applying that sample, so the last pose is the
        // one just before it.
        while (value < 1)
        {
            float ev = firstMoveCurve.Evaluate(value);
            cardPosition.x = firstMoveX.Evaluate(ev);
            cardPosition.y = firstMoveY.Evaluate(ev);
            
            cardRotation.y = firstMoveRotationY.Evaluate(ev);
            cardRotation.z = firstMoveRotationZ.Evaluate(ev);
            
            // One scale curve drives all three axes, so scaling stays uniform.
            float scale = firstMoveScale.Evaluate(ev);
            
            transform.localPosition = cardPosition;
            transform.localRotation = Quaternion.Euler(cardRotation);
            transform.localScale = new Vector3(scale, scale, scale);

            value += firstMoveSpeed * Time.deltaTime;
            yield return frame;
        }
        
        yield return new WaitForSeconds(wait);
	
		// Both paths clear playing only after the last stage ends; with onlyFirstMove the pause
		// still runs before release.
		if(!onlyFirstMove){
        playSecondMove = true;
		}else{
			playing = false;
		}
    }

    IEnumerator secondMove()
    {
        WaitForEndOfFrame frame = new WaitForEndOfFrame();
        SetupSecondCurves();

        float value = 0;
        while (value < 1)
        {
            float ev = secondMoveCurve.Evaluate(value);
            cardPosition.x = secondMoveX.Evaluate(ev);
            cardPosition.y = secondMoveY.Evaluate(ev);

            cardRotation.y = secondMoveRotationY.Evaluate(ev);
            cardRotation.z = secondMoveRotationZ.Evaluate(ev);
            
            float scale = secondMoveScale.Evaluate(ev);

            transform.localPosition = cardPosition;
            transform.localRotation = Quaternion.Euler(cardRotation);
            transform.localScale = new Vector3(scale, scale, scale);

            value += secondMoveSpeed * Time.deltaTime;
            yield return frame;
        }
        playing = false;
    }

    void SetupFirstCurves()
    {
        firstMoveX = new AnimationCurve();
        firstMoveY = new AnimationCurve();
        firstMoveRotationY = new AnimationCurve();
        firstMoveRotationZ = new AnimationCurve();
        firstMoveScale = new AnimationCurve();

        // AddKey keeps keys sorted by time, so index i is the key just added only when the arrays
        // are in ascending time order.
        for (int i = 0; i < firstMoveKeys.Length; i++)
        {
            Keyframe keyX = new Keyframe(firstMoveKeys[i].z, firstMoveKeys[i].x);
            Keyframe keyY = new Keyframe(firstMoveKeys[i].z, firstMoveKeys[i].y);
            
            firstMoveX.AddKey(keyX);
            firstMoveX.SmoothTangents(i, 0.0f);
            firstMoveY.AddKey(keyY);
            firstMoveY.SmoothTangents(i, 0.0f);
        }

        for (int i = 0; i < firstMoveRotationKeys.Length; i++)
        {
            Keyframe keyRotationY = new Keyframe(firstMoveRotationKeys[i].z, firstMoveRotationKeys[i].y);
            // The key's x feeds the z-rotation curve, following the packing on the fields.
            Keyframe keyRotationZ = new Keyframe(firstMoveRotationKeys[i].z, firstMoveRotationKeys[i].x);

            firstMoveRotationY.AddKey(keyRotationY);
            firstMoveRotationY.SmoothTangents(i, 1.0f);
            firstMoveRotationZ.AddKey(keyRotationZ);
            firstMoveRotationZ.SmoothTangents(i, 1.0f);
        }

        for (int i = 0; i < firstMoveScaleKeys.Length; i++)
        {
            Keyframe keyScale = new Keyframe(firstMoveScaleKeys[i].y, firstMoveScaleKeys[i].x);
            
            firstMoveScale.AddKey(keyScale);
            firstMoveScale.SmoothTangents(i, 0.0f);
        }
    }

    /// <summary>
    /// Same packing and smoothing as SetupFirstCurves, read from the second arrays.
    /// </summary>
    void SetupSecondCurves()
    {
        secondMoveX = new AnimationCurve();
        secondMoveY = new AnimationCurve();
        secondMoveRotationY = new AnimationCurve();
        secondMoveRotationZ = new AnimationCurve();
        secondMoveScale = new AnimationCurve();

        for (int i = 0; i < secondMoveKeys.Length; i++)
        {
            Keyframe keyX = new Keyframe(secondMoveKeys[i].z, secondMoveKeys[i].x);
            Keyframe keyY = new Keyframe(secondMoveKeys[i].z, secondMoveKeys[i].y);

            secondMoveX.AddKey(keyX);
            secondMoveX.SmoothTangents(i, 0.0f);
            secondMoveY.AddKey(keyY);
            secondMoveY.SmoothTangents(i, 0.0f);
        }

        for (int i = 0; i < secondMoveRotationKeys.Length; i++)
        {
            Keyframe keyRotationY = new Keyframe(secondMoveRotationKeys[i].z, secondMoveRotationKeys[i].y);
            Keyframe keyRotationZ = new Keyframe(secondMoveRotationKeys[i].z, secondMoveRotationKeys[i].x);

            secondMoveRotationY.AddKey(keyRotationY);
            secondMoveRotationY.SmoothTangents(i, 1.0f);
            secondMoveRotationZ.AddKey(keyRotationZ);
            secondMoveRotationZ.SmoothTangents(i, 1.0f);
        }

        for (int i = 0; i < secondMoveScaleKeys.Length; i++)
        {
            Keyframe keyScale = new Keyframe(secondMoveScaleKeys[i].y, secondMoveScaleKeys[i].x);

            secondMoveScale.AddKey(keyScale);
            secondMoveScale.SmoothTangents(i, 0.0f);
        }
    }
}
