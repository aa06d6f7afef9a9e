using System.Threading;
using System.Collections.Generic;

namespace SWTools
{
    /// <summary>
    /// Queue whose readers block until an item arrives; the inner queue object also serves as the
    /// lock for every member.
    /// </summary>
    public class BlockingQueue<T>
    {
        private Queue<T> blockingQ;
        private ManualResetEvent ev;

        public BlockingQueue()
        {
            blockingQ = new Queue<T>();
            ev = new ManualResetEvent(false);
        }

        // locks queue to enqueue msg
        public void enQ(T msg)
        {
            lock (blockingQ)
            {
                blockingQ.Enqueue(msg);
                // Wakes readers waiting in deQ; the event stays signalled until a reader sees the
                // queue empty and resets it.
                ev.Set();
            }
        }

        // waits until there's something on queue
        // locks queue to dequeue it
        public T deQ()
        {
            T temp = default(T);
            while (true)
            {
                // Loops and rechecks the count under the lock, because another reader may take the
                // item between waking and locking.
                // The count is checked and the event reset under one lock, so an enQ between the
                // two can't have its signal erased.
                lock (blockingQ)
                {
                    if (blockingQ.Count == 0)
                        ev.Reset();
                }
                ev.WaitOne();
                lock (blockingQ)
                {
                    if (blockingQ.Count != 0)
                    {
                        temp = blockingQ.Dequeue();
                        break;
                    }
                }
            }
            return temp;
        }

        // locks queue to report size
        public int size()
        {
            int size;
            lock (blockingQ)
            {
                size = blockingQ.Count;
            }
            return size;
        }

        // locks queue to clear it
        public void clear()
        {
            lock (blockingQ)
            {
                blockingQ.Clear();
            }
        }
    }
}
