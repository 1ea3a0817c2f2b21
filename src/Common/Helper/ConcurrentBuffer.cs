/*
 * Holds one value shared between threads. Writes swap it under a private lock and then raise
 * OnValueChanged with the old and new values. GetValueAndEmpty takes the value and resets it to
 * default(T) as one locked step.
 */
using System;

namespace Common.Helper
{
    public class ConcurrentBuffer<T>
    {
        private T _value;
        private readonly object _syncRoot;
        public T Value
        {
            get
            {
                return _value;
            }
            set
            {
                T i_oldValue;
                lock (_syncRoot)
                {
                    i_oldValue = _value;
                    _value = value;
                }
                // The event is raised after the lock is released, on the writing thread, so a slow
                // handler does not keep the lock held. GetValueAndEmpty does not raise it.
                if (OnValueChanged != null)
                    OnValueChanged(this, new OnValueChangedEventArgs<T>(i_oldValue, value));
            }
        }

        public ConcurrentBuffer()
        {
            _syncRoot = new object();
        }

        public ConcurrentBuffer(T value)
            : this()
        {
            lock (_syncRoot)
            {
                _value = value;
            }
        }

        public T GetValueAndEmpty()
        {
            T _ret;
            lock (_syncRoot)
            {
                _ret = _value;
                _value = default(T);
            }
            return _ret;
        }

        public delegate void OnValueChangedHandler(object sender, OnValueChangedEventArgs<T> e);
        public event OnValueChangedHandler OnValueChanged;
    }

    public class OnValueChangedEventArgs<T> : EventArgs
    {
        public T OldValue { get; private set; }
        public T NewValue { get; private set; }

        public OnValueChangedEventArgs(T oldValue, T newValue)
        {
            OldValue = oldValue;
            NewValue = newValue;
        }
    }
}
