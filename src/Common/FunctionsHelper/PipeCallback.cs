/*
 * Lazily created, process-wide queue for CallbackMsg items. Send enqueues an item, the
 * QueueManager later raises OnDequeue, and queue_OnDequeue forwards each item to the
 * OnDequeueCallback subscribers.
 */
namespace Common.FunctionsHelper
{
    using Common.Helper;
    using ServiceStack;
    using System;

    public class PipeCallback
    {
        private static readonly object _syncRoot = new object();
        private static PipeCallback _instance;

        private const int SLEEP_TIME = 5;
        private QueueManager<CallbackMsg> _queue;

        private PipeCallback()
        {
            this._queue = new QueueManager<CallbackMsg>(nameof(PipeCallback), enabled: true, intervalElapsedSec: 2);
            this._queue.SetWaitNext(SLEEP_TIME);
            this._queue.OnDequeue += queue_OnDequeue;
        }
        /// <summary>
        /// Double-checked locking: the second null test inside the lock stops two threads that both
        /// passed the first test from each building a queue.
        /// </summary>
        public static PipeCallback Instance()
        {
            if (_instance == null)
            {
                lock (_syncRoot)
                {
                    if (_instance == null)
                        _instance = new PipeCallback();
                }
            }

            return _instance;
        }

        public event OnDequeueCallbackEventArg OnDequeueCallback;
        public delegate void OnDequeueCallbackEventArg(Object sender, CallbackMsg e);

        public void Send(CallbackMsg callbackMsg)
        {
            this._queue.Enqueue(callbackMsg);
        }

        /// <summary>
        /// Subscriber exceptions are logged and stop here, so they are not raised back into the
        /// queue. With no subscribers the dequeued item goes nowhere.
        /// </summary>
        private void queue_OnDequeue(object sender, DequeueEventArgs<CallbackMsg> e)
        {
            try
            {
                this.OnDequeueCallback?.Invoke(this, e.Data);
            }
            catch (Exception ex)
            {
                Logger.Error(ex);
            }
        }

    }
}
