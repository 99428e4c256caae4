/*
 * Contract for a Unity object whose animations can be queried by name, by reached label or by
 * completion, and started, stopped or returned to idle.
 */
using UnityEngine;


namespace Assets.Code.Core.Graphics
{
    public interface AnimatedObject
    {
        AnimatedObjectState currentAnimatedObjectState { get; set; }
        bool IsCurrentAnimationNamed(string name);
        bool CurrentAnimationReachedLabel(string label);
        bool CurrentAnimationIsComplete();

        bool StartIdle();

        bool StartAnim(string animationName, bool loop);

        bool StopAnim();

		/// <summary>
		/// This matches the gameObject property that every Unity component already has, so a
		/// MonoBehaviour can implement it with no extra code.
		/// </summary>
		GameObject gameObject { get; }
	}
}
