/*
 * Runs a producer/consumer queue: any thread calls Enqueue, and one background worker drains the
 * items in order, raising OnDequeue for each on the worker thread. If an OnDequeue handler throws,
 * the exception goes to OnDequeueError and the worker moves on to the next item. Between batches
 * the worker sleeps on a signal. Dispose clears the run flag and wakes the worker so its thread
 * can end.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Common.Helper
{
    /// <summary>
    /// A queue emptied by its own worker thread: each item is handed to OnDequeue, in order.
    /// </summary>
    public class QueueManager<T> : IDisposable
    {
        private readonly ConcurrentQueue<T> _queue = new ConcurrentQueue<T>();
        private readonly AutoResetEvent _signal = new AutoResetEvent(false);
        private readonly int _intervalElapsedMs;
        private volatile bool _continue;

        /// <summary>Milliseconds to wait after each item.</summary>
        public int WaitNext { get; private set; }

        public event EventHandler<DequeueEventArgs<T>> OnDequeue;
        public event EventHandler<DequeueErrorEventArgs> OnDequeueError;

        public QueueManager(string name, bool enabled = true, int intervalElapsedSec = 1)
        {
            // Values below 1 are raised to 1: 0 or -5 seconds give a 1000 ms wait, and 3 gives
            // 3000 ms.
            _intervalElapsedMs = Math.Max(intervalElapsedSec, 1) * 1000;
            // With enabled false no worker starts, so enqueued items are stored but never raised.
            _continue = enabled;
            if (enabled)
            {
                new Thread(run) { IsBackground = true, Name = name }.Start();
            }
        }

        public void SetWaitNext(int waitNext)
        {
            WaitNext = waitNext;
        }

        public void Enqueue(T item)
        {
            _queue.Enqueue(item);
            // The signal wakes a waiting worker early. If it is set while the worker is still
            // draining, the next WaitOne returns at once, so no item waits out a full interval.
            _signal.Set();
        }

        private void run()
        {
            while (_continue)
            {
                // _continue is checked before each item, so after Dispose the worker stops between
                // items and anything still queued stays unprocessed.
                while (_continue && _queue.TryDequeue(out var item))
                {
                    try
                    {
                        OnDequeue?.Invoke(this, new DequeueEventArgs<T>(item));
                    }
                    catch (Exception ex)
                    {
                        OnDequeueError?.Invoke(this, new DequeueErrorEventArgs(ex));
                    }
                    if (WaitNext > 0)
                    {
                        Thread.Sleep(WaitNext);
                    }
                }
                // The timeout also makes the worker recheck the queue periodically even when no
                // signal arrives.
                _signal.WaitOne(_intervalElapsedMs);
            }
        }

        public void Dispose()
        {
            _continue = false;
            _signal.Set();
        }
    }

    public class DequeueEventArgs<T> : EventArgs
    {
        public T Data { get; private set; }

        public DequeueEventArgs(T data)
        {
            Data = data;
        }
    }

    public class DequeueErrorEventArgs : EventArgs
    {
        public Exception Error { get; private set; }

        public DequeueErrorEventArgs(Exception error)
        {
            Error = error;
        }
    }
}
