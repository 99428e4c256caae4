/*
 * ShineOut fades the w component of the shine material's "_TilingParams" from shineAmount to zero
 * over about 1/shineFadeSpeed seconds. It keeps x, y and z, then raises onFinish.
 */
using System;
using System.Collections;
using Pelnerix.Framework.Helpers.Extensions;
using UnityEngine;

public class BoosterFissureSpawn : MonoBehaviour {
    [SerializeField]
    private GameObject cards;
    [SerializeField]
    private Renderer shine;
    [SerializeField]
    private float shineFadeSpeed;
    [SerializeField]
    private float shineAmount;
    private float delayTimer;

    public event Action onFinish = null;

    IEnumerator ShineOut()
    {
        float value = 0;
        while (value < 1)
        {
            value += Time.deltaTime * shineFadeSpeed;
            Vector4 shineParam = shine.material.GetVector("_TilingParams");
            // For example, with amount 2 and value 0.25, w becomes 1.5.
            shine.material.SetVector("_TilingParams", new Vector4(shineParam.x, shineParam.y, shineParam.z, (1 - value) * shineAmount));
            yield return null;
        }
        this.onFinish.SafeInvoke();
    }
}
