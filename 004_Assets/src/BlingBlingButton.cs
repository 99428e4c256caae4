/*
 * While random play is on and idle, each frame rolls a number in 0–1. If it is below frequency, an
 * animation starts at a speed drawn from the speed range. While animating, the curve drives the
 * material's "_Anim" float until timer passes 1, then resets.
 */
using UnityEngine;

[System.Obsolete("Not used anymore, see BigButtonBlingBlingAnimation.cs")]
public class BlingBlingButton : MonoBehaviour
{
	public Material material;
	public float frequency;
	public AnimationCurve animationCurve;
	public Vector2 speed;
	public bool randomPlay;
	float timer;
	public bool animate;
	float currentSpeed;
	float rdm;

	void Start ()
	{
		animate = false;
		rdm = 1;
	}
	
	void Update ()
	{
		if(randomPlay)
		{
			if(!animate)
			{
				rdm = Random.Range(0f, 1f);
			}
			if(rdm < frequency && !animate)
			{
				animate = true;
				currentSpeed = Random.Range(speed.x, speed.y);
			}
		}

		if(animate)
		{
			timer += Time.deltaTime * currentSpeed;
			material.SetFloat("_Anim", animationCurve.Evaluate(timer));
		}

		if(timer > 1)
		{
			animate = false;
			timer = 0;
		}
			
	}
}
