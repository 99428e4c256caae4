/*
 * Gives bundle operations a shared done flag and error message, and lets them be yielded as a
 * CustomYieldInstruction whose keepWaiting stays true until the flag is set. Each MoveNext runs
 * the subclass's Update while not done. Once Update returns true the flag latches, and later calls
 * return false without running Update.
 */
using UnityEngine;

namespace com.pelnerix.omg.bundle
{
    public abstract class AssetBundleOperation : CustomYieldInstruction
    {
        ///<summary>
        /// Operation is done.
        /// </summary>
        protected bool m_isDone;

        protected string m_error;

        /// <summary>
        /// Returns true when the operation has finished, whether or not it succeeded; subclasses
        /// report failure through m_error.
        /// </summary>
        protected abstract bool Update();

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="done">Operation is done.</param>
        protected AssetBundleOperation(bool done = false)
        {
            m_isDone = done;
        }

        public bool isDone
        {
            get
            {
                return m_isDone;
            }
        }

        public string error
        {
            get
            {
                return m_error;
            }
        }

        public virtual void Cancel()
        {
            m_isDone = true;
        }

        /// <summary>
        /// Implementation of enumerator.
        /// </summary>
        public bool MoveNext()
        {
            if (!m_isDone)
            {
                if (Update())
                {
                    m_isDone = true;
                    return false;
                }

                return true;
            }

            return false;
        }

        public override bool keepWaiting
        {
            get
            {
                return !m_isDone;
            }
        }
    }      
}
