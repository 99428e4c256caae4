/*
 * Adds one-shot request helpers to connections. Each request creates a Requestor frame that
 * handles the first message of type T, runs the caller's callback as a coroutine and then disposes
 * itself. Ask registers the requestor and then sends. ExecuteWhenReceive only registers, without
 * sending. Wait lets a coroutine block until a reply arrives or a timeout passes.
 */
using System;
using System.Collections;
using Pelnerix.Framework.Helpers.Extensions;
using static Pelnerix.Spin.CommonMessages;
using Google.ProtocolBuffers;
using UnityEngine;

namespace Pelnerix.OMG.Network
{
    public static class IConnectionExtension
    {
        public static IRequestor Ask<T>(this IConnection conn,
            IMessageLite message, ServiceId serviceId, Action<T> onMessageReceived) where T : class, IMessageLite {

            return conn.PrepareRequest<T>(message, serviceId, (t) => {
                return Requestor<T>.Yieldable(onMessageReceived, t);
            });
        }

        public static IRequestor ExecuteWhenReceive<T>(this IConnection conn, Action<T> onMessageReceived) where T : class, IMessageLite
        {
            return Requestor<T>.Prepare(conn, (t) =>
            {
                return Requestor<T>.Yieldable(onMessageReceived, t);
            });
        }

        static IRequestor PrepareRequest<T>(this IConnection conn,
            IMessageLite message, ServiceId serviceId, Func<T, IEnumerator> onMessageReceived) where T : class, IMessageLite
        {
            // The requestor is registered before the send, so the handler is already in place when
            // the reply is processed.
            IRequestor requestor = Requestor<T>.Prepare(conn, onMessageReceived);
            conn.Send(message, serviceId, false);
            return requestor;
        }

        #region Implementation of IRequestor

        class Requestor<T> : MessageFrame, IRequestor where T : class, IMessageLite
        {
            readonly Func<T, IEnumerator> m_onMessageReceived;
            bool m_wait = true;
            Requestor(IConnection connection, Func<T, IEnumerator> onMessageReceived) : base(connection)
            {
                m_onMessageReceived = onMessageReceived;
                WhenReceiveEnqueue<T>(OnMessageReceived);
            }

            public static IRequestor Prepare(IConnection connection, Func<T, IEnumerator> onMessageReceived)
            {
                return new Requestor<T>(connection, onMessageReceived);
            }

            /// <summary>
            /// Turns a plain callback into a coroutine that makes the call once and then finishes.
            /// </summary>
            public static IEnumerator Yieldable(Action<T> onMessageReceived, T arg)
            {
                onMessageReceived.SafeInvoke(arg);
                yield break;
            }


            IEnumerator OnMessageReceived(T msg)
            {
                // Cleared before the callback runs, so a pending Wait exits on its next frame even
                // if the callback yields for a while.
                m_wait = false;
                var e = m_onMessageReceived.Invoke(msg);
                while (e.MoveNext())
                {
                    yield return e.Current;
                }
                // Disposal comes after the callback's coroutine has finished, which makes each
                // requestor handle a single reply.
                Dispose();
            }

            public IEnumerator Wait(float timeoutDuration, Action onTimeout = null)
            {
                var waitEndOfFrame = new WaitForEndOfFrame();
                // Uses real time, so Time.timeScale does not stretch the timeout. For example,
                // timeoutDuration 5 at realtime 10 gives a deadline of 15, and the timeout fires
                // on the first end-of-frame check past 15.
                var timeout = Time.realtimeSinceStartup + timeoutDuration;
                // If the reply already arrived before Wait was called, the loop body never runs
                // and Wait returns at once.
                while (m_wait)
                {
                    if (Time.realtimeSinceStartup > timeout)
                    {
                        onTimeout.SafeInvoke();
                        Debug.LogError("request timeout");
                        Dispose();
                        break;
                    }
                    yield return waitEndOfFrame;
                }
            }
        }
        #endregion
    }
}
