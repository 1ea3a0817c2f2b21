using System;
using System.Collections.Concurrent;
using System.Threading;

namespace Common.Helper
{
    public class QueueManager<T> : IDisposable
    {
        private readonly ConcurrentQueue<T> _queue;
        private readonly AutoResetEvent _signal;
        private readonly int _intervalElapsedMs;
        private volatile bool _continue;

        public int WaitNext { get; private set; }

        public QueueManager(string name, bool enabled = true, int intervalElapsedSec = 1)
        {
            _queue = new ConcurrentQueue<T>();
            _signal = new AutoResetEvent(false);
            _intervalElapsedMs = intervalElapsedSec * 1000;

            if (enabled)
            {
                _continue = true;
                new Thread(run) { Name = name, IsBackground = true }.Start();
            }
        }

        public void SetWaitNext(int milliseconds)
        {
            WaitNext = milliseconds;
        }

        public void Enqueue(T data)
        {
            _queue.Enqueue(data);
            _signal.Set();
        }

        private void run()
        {
            while (_continue)
            {
                _signal.WaitOne(_intervalElapsedMs);
                while (_continue && _queue.TryDequeue(out T data))
                {
                    try
                    {
                        OnDequeue?.Invoke(this, new DequeueEventArgs<T>(data));
                    }
                    catch (Exception ex)
                    {
                        OnDequeueError?.Invoke(this, new DequeueErrorEventArgs(ex));
                    }

                    if (WaitNext > 0)
                        Thread.Sleep(WaitNext);
                }
            }
        }

        public void Dispose()
        {
            _continue = false;
            _signal.Set();
        }

        public delegate void OnDequeueHandler(object sender, DequeueEventArgs<T> e);
        public event OnDequeueHandler OnDequeue;

        public delegate void OnDequeueErrorHandler(object sender, DequeueErrorEventArgs e);
        public event OnDequeueErrorHandler OnDequeueError;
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
