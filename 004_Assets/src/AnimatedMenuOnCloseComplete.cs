/*
 * An Animator state behaviour that, when its state is entered, tells the animator's AnimatedMenu
 * that the close animation has finished, or logs an error if no AnimatedMenu is present.
 */
using UnityEngine;

public class AnimatedMenuOnCloseComplete : StateMachineBehaviour
{
	public override void OnStateEnter ( Animator animator, AnimatorStateInfo stateInfo, int layerIndex )
	{
		AnimatedMenu animatedMenu = animator.GetComponent < AnimatedMenu >();

		if ( animatedMenu == null )
		{
			Debug.LogError ( "pas d'animatedMenu sur " + animator.gameObject.name );
			return;
		}

		animatedMenu.OnCloseAnimationComplete ();
	}
}
