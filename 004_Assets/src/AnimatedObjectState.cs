using System.Collections;
using UnityEngine;

namespace Assets.Code.Core.Graphics
{
    /// <summary>
    /// One running wait on an animated object (until a label or the end of its animation). It is
    /// itself a coroutine step: yielding it waits until the wait has ended or was stopped.
    /// </summary>
    public class AnimatedObjectState : IEnumerator
    {
        protected readonly AnimatedObject m_object;
        protected MonoBehaviour m_runner;
        protected Coroutine m_coroutine;
        protected bool m_running;

        public AnimatedObjectState(AnimatedObject obj)
        {
            m_object = obj;
        }

        public bool IsRunning
        {
            get { return m_running; }
        }

        public void Start(IEnumerator routine)
        {
            Stop();
            m_running = true;
            m_runner = Runner;
            m_coroutine = m_runner.StartCoroutine(Run(routine));
        }

        /// <summary>
        /// Ends the wait; its end callback is not called.
        /// </summary>
        public void Stop()
        {
            if (m_running && m_coroutine != null && m_runner != null)
            {
                m_runner.StopCoroutine(m_coroutine);
            }
            m_coroutine = null;
            m_running = false;
        }

        protected MonoBehaviour Runner
        {
            get
            {
                MonoBehaviour owner = m_object as MonoBehaviour;
                return (owner != null && owner.isActiveAndEnabled) ? owner : (MonoBehaviour)GameSingleton.Instance;
            }
        }

        protected IEnumerator Run(IEnumerator routine)
        {
            yield return routine;
            m_running = false;
        }

        object IEnumerator.Current
        {
            get { return null; }
        }

        bool IEnumerator.MoveNext()
        {
            return m_running;
        }

        void IEnumerator.Reset()
        {
        }
    }
}
