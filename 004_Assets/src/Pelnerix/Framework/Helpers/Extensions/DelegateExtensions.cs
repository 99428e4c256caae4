/*
 * Extension methods that call an Action, Func or UnityEvent only when it is not null, so an event
 * with no subscribers can be raised without a null test at each call site. Being static
 * extensions, they accept a null receiver and do the check themselves.
 */
using System;
using UnityEngine.Events;

namespace Pelnerix.Framework.Helpers.Extensions
{
    /// <summary>
    /// Calls a delegate or event only when it has listeners.
    /// </summary>
    public static class DelegateExtensions
    {
        public static void SafeInvoke(this Action action)
        {
            if (action != null)
            {
                action();
            }
        }

        public static void SafeInvoke<T>(this Action<T> action, T arg)
        {
            if (action != null)
            {
                action(arg);
            }
        }

        public static void SafeInvoke<T1, T2>(this Action<T1, T2> action, T1 arg1, T2 arg2)
        {
            if (action != null)
            {
                action(arg1, arg2);
            }
        }

        public static void SafeInvoke<T1, T2, T3>(this Action<T1, T2, T3> action, T1 arg1, T2 arg2, T3 arg3)
        {
            if (action != null)
            {
                action(arg1, arg2, arg3);
            }
        }

        public static void SafeInvoke<T1, T2, T3, T4>(this Action<T1, T2, T3, T4> action, T1 arg1, T2 arg2, T3 arg3, T4 arg4)
        {
            if (action != null)
            {
                action(arg1, arg2, arg3, arg4);
            }
        }

        /// <summary>
        /// Gives default(TResult) when there is no function.
        /// </summary>
        public static TResult SafeInvoke<TResult>(this Func<TResult> func)
        {
            // With no function the result is default(TResult), which is null, zero or false, so a
            // caller cannot tell a missing function from one that returned that value.
            return func != null ? func() : default(TResult);
        }

        public static TResult SafeInvoke<T, TResult>(this Func<T, TResult> func, T arg)
        {
            return func != null ? func(arg) : default(TResult);
        }

        /// <summary>
        /// A UnityEvent field that was never assigned is null and gets skipped; an assigned event
        /// with no listeners is still invoked.
        /// </summary>
        public static void SafeInvoke(this UnityEvent unityEvent)
        {
            if (unityEvent != null)
            {
                unityEvent.Invoke();
            }
        }

        public static void SafeInvoke<T>(this UnityEvent<T> unityEvent, T arg)
        {
            if (unityEvent != null)
            {
                unityEvent.Invoke(arg);
            }
        }
    }
}
