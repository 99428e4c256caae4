/*
 * Animator-backed implementations for starting, checking and finishing animations; each animation
 * is a trigger parameter, and state queries read only layer 0's current state.
 */
using UnityEngine;


namespace Assets.Code.Core.Graphics
{
    public static class AnimatorAnimatedObject
    {
        /// <summary>
        /// Do not use directly: Starts an animation using the AnimatedObject component with an Animator. Use StartAnim and StartAnimAndLoop from AnimatedObject.
        /// </summary>
        /// <param name="animator">Animator</param>
        /// <param name="triggerName">Name of animation</param>
        /// <param name="loop">If set to <c>true</c> loop.</param>
        public static bool StartAnim(Animator animator, string triggerName, bool loop)
        {
            bool startTriggerFound = false;
            int startTriggerHash = Animator.StringToHash(triggerName);

            // Walks every parameter, setting the trigger whose hash matches and resetting every
            // other trigger, so a leftover trigger cannot fire a different transition. For
            // example, with triggers Idle and Hit, "Hit" sets Hit, resets Idle and returns true;
            // "Run" resets both, logs a warning and returns false.
            for (int i = 0; i != animator.parameterCount; ++i)
            {
                AnimatorControllerParameter parameter = animator.GetParameter(i);
                if (parameter.type == AnimatorControllerParameterType.Trigger)
                {
                    int parameterHash = parameter.nameHash;
                    if (parameterHash == startTriggerHash)
                    {
                        startTriggerFound = true;
                        animator.SetTrigger(startTriggerHash);
                    }
                    else
                    {
                        animator.ResetTrigger(parameterHash);
                    }
                }
            }

            if (startTriggerFound)
            {
                return true;
            }
            else
            {
                Debug.LogWarning("Tried to launch animation '" + triggerName + "' on gameObject '" + animator.gameObject.name + "' but it doesn't exist in the controller.");
                return false;
            }
        }

        public static bool StopAnim(Animator animator)
        {
            // Nothing is stopped here: the method only checks whether layer 0's current state
            // loops, and it warns and returns false when it does.
            bool isLoop = animator.GetCurrentAnimatorStateInfo(0).loop;

            if (isLoop)
            {
                Debug.LogWarning("An animator '" + animator.name + "' in gameObject '" + animator.gameObject.name + "' should stop its current animation but it's looping.");
                return false;
            }

            return true;
        }

        public static bool IsAnimationNamed(Animator animator, string name)
        {
            // shortNameHash is the hash of the state name without the layer path, so name must be
            // the bare state name.
            return animator.GetCurrentAnimatorStateInfo(0).shortNameHash == Animator.StringToHash(name);
        }

        public static bool AnimationIsComplete(Animator animator)
        {
            // normalizedTime counts whole cycles, so a looping state reads as complete once its
            // first cycle ends.
            return animator.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1.0f;
        }
    }
}
