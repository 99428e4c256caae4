/*
 * Keeps a FIFO queue at most Limit items long: once Count reaches Limit, each Enqueue drops the
 * oldest item before adding the new one.
 */
using System.Collections.Generic;

namespace Assets.Code.Core
{
    /// <seealso cref="Queue" />
    public class LimitedQueue<T> : Queue<T>
    {
        private int limit = -1;

        public LimitedQueue(int limit)
            : base(limit) { Limit = limit; }

        public int Limit
        {
            get { return limit; }
            set { limit = value; }
        }

        public new void Enqueue(T item)
        {
            if (Count >= Limit)
                Dequeue();
            base.Enqueue(item);
        }
    }
}
