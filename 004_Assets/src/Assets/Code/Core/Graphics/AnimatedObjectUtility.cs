/*
 * Starts animations on an AnimatedObject and attaches an AnimatedObjectState that polls the object
 * until the animation is current and then reaches a label or completes, after which it idles,
 * stops or runs a callback. Every entry point first stops the object's currentAnimatedObjectState,
 * so only the newest request keeps driving follow-up work. The label waiter can chain a second
 * completion waiter, which replaces the current state.
 */
using System;
using System.Collections;
using Pelnerix.Framework.Helpers.Extensions;

namespace Assets.Code.Core.Graphics
{
    public static class AnimatedObjectUtility
    {
        /// <summary>
        /// Stops any pending waiter but leaves currentAnimatedObjectState pointing at it, then
        /// returns StartAnim's result with looping on.
        /// </summary>
        public static bool StartAnimAndLoop(this AnimatedObject obj, string animationName)
        {
            if (obj.currentAnimatedObjectState != null)
            {
                obj.currentAnimatedObjectState.Stop();
            }

            return obj.StartAnim(animationName, true);
        }

        public static AnimatedObjectState PlayAnimAndGotoIdle(this AnimatedObject obj, string animationName)
        {
            if (obj.currentAnimatedObjectState != null)
            {
                obj.currentAnimatedObjectState.Stop();
            }

            // Unlike the other two play methods, this one ignores the StartAnim result, so the
            // idle waiter is started and registered even when the animation could not start.
            obj.StartAnim(animationName, false);
            AnimatedObjectState candidate = new AnimatedObjectState(obj);
            candidate.Start(WaitForCompletion(obj, animationName, obj.StartIdle));
            obj.currentAnimatedObjectState = candidate;

            return obj.currentAnimatedObjectState;
        }

        public static AnimatedObjectState PlayAnimAndWaitForLabel(this AnimatedObject obj, string animationName, string label, Func<bool> onAnimTerminated = null)
        {
            if (obj.currentAnimatedObjectState != null)
            {
                obj.currentAnimatedObjectState.Stop();
            }

            AnimatedObjectState animatedObjectState = new AnimatedObjectState(obj);
            // When StartAnim fails, the returned state is never started and the stopped previous
            // state stays in currentAnimatedObjectState.
            if (obj.StartAnim(animationName, false))
            {
                animatedObjectState.Start(WaitForLabel(obj, animationName, label, onAnimTerminated));
                obj.currentAnimatedObjectState = animatedObjectState;
            }

            return animatedObjectState;
        }

        public static AnimatedObjectState PlayAnimAndWaitForCompletion(this AnimatedObject obj, string animationName, Func<bool> onAnimTerminated = null)
        {
            if (obj.currentAnimatedObjectState != null)
            {
                obj.currentAnimatedObjectState.Stop();
            }

            AnimatedObjectState animatedObjectState = new AnimatedObjectState(obj);
            if (obj.StartAnim(animationName, false))
            {
                animatedObjectState.Start(WaitForCompletion(obj, animationName, onAnimTerminated));
                obj.currentAnimatedObjectState = animatedObjectState;
            }

            return animatedObjectState;
        }

        private static IEnumerator WaitForLabel(AnimatedObject obj, string animationName, string label, Func<bool> callback)
        {
            // The do-while always yields at least once before testing the name, then yields until
            // this animation is current; only after that does the label check begin.
            do
            {
                yield return null;
            }
            while (!obj.IsCurrentAnimationNamed(animationName));

            while (!obj.CurrentAnimationReachedLabel(label))
            {
                yield return null;
            }

            // With no callback the waiter simply ends at the label. With a callback, a new state
            // waits for completion and runs it, and that state replaces currentAnimatedObjectState
            // without this one being stopped, since this one ends right after.
            if (callback != null)
            {
                AnimatedObjectState candidate = new AnimatedObjectState(obj);
                candidate.Start(WaitForCompletion(obj, animationName, callback));
                obj.currentAnimatedObjectState = candidate;
            }
        }

        private static IEnumerator WaitForCompletion(AnimatedObject obj, string animationName, Func<bool> callback)
        {
            do
            {
                yield return null;
            }
            while (!obj.IsCurrentAnimationNamed(animationName));

            while (!obj.CurrentAnimationIsComplete())
            {
                yield return null;
            }

            // With no callback the animation is stopped at completion. A supplied callback, such
            // as StartIdle from PlayAnimAndGotoIdle, runs instead, and the animation is not
            // stopped here.
            if (callback == null)
            {
                obj.StopAnim();
            }
            else
            {
                callback.SafeInvoke();
            }
        }
    }
}
