/*
 * Holds values in a concurrent dictionary keyed by their insertion time and prunes them either by
 * age or by count. Add, Remove and the read methods other than IsEmpty run check, which under a
 * lock drops entries older than Expiration when one is set. Only when no expiration is set does it
 * enforce the maximum count, removing the oldest entries or, if an ordering function is given, the
 * entries that sort last by it. An ordering function passed to a call takes precedence over the
 * instance's. First, Last and the pop methods pick values by insertion timestamp.
 */
using Common.Helper.Extention;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;

namespace Common.Helper
{
    public class LimitedBuffer<T>
    {
        /// <summary>
        /// Serialises only the pruning in check; adds, removals and reads go to the concurrent
        /// dictionary outside this lock.
        /// </summary>
        private object _lock;

        /// <summary>
        /// Zero or negative turns off age pruning; a positive value makes check skip the count
        /// limit entirely.
        /// </summary>
        public TimeSpan Expiration { get; set; }
        
        class BufferElements<T1>
        {
            public DateTime CreationTime { get; set; }
            public T1 Value { get; set; }

            public BufferElements(DateTime creationTime, T1 value)
            {
                this.CreationTime = creationTime;
                this.Value = value;
            }
        }

        /// <summary>
        /// Keyed by insertion time, so key order is insertion order and the same value may be
        /// stored more than once.
        /// </summary>
        private ConcurrentDictionary<DateTime, T> _buffer;
        /// <summary>
        /// Zero or less means no count limit.
        /// </summary>
        private int _maxBufferElement;
        private Func<T, Object> _cancellationOrderLogic;

        public Boolean IsEmpty { get { return _buffer.IsEmpty; } } 

        public LimitedBuffer() : this(TimeSpan.Zero, 0, null) { }
        public LimitedBuffer(Func<T, Object> cancellationOrderLogic) : this(TimeSpan.Zero, 0, cancellationOrderLogic) { }
        public LimitedBuffer(int maxBufferElement, Func<T, Object> cancellationOrderLogic) : this(TimeSpan.Zero, maxBufferElement, cancellationOrderLogic) { }
        public LimitedBuffer(TimeSpan expirationTime) : this(expirationTime, 0, null) { }
        public LimitedBuffer(TimeSpan expirationTime, int maxBufferElement) : this(expirationTime, maxBufferElement, null) { }
        public LimitedBuffer(TimeSpan expirationTime, int maxBufferElement, Func<T, Object> cancellationOrderLogic)
        {
            this.Expiration = expirationTime;
            this._maxBufferElement = maxBufferElement;
            this._lock = new object();
            this._buffer = new ConcurrentDictionary<DateTime, T>();

            this._cancellationOrderLogic = cancellationOrderLogic;
        }

        public LimitedBuffer<T> Add(T element, Func<T, Object> cancellationOrderLogic = null)
        {
            this.AddOrUpdate(element, cancellationOrderLogic);
            return this;
        }

        public LimitedBuffer<T> AddOrUpdate(T element, Func<T, Object> cancellationOrderLogic = null)
        {
            var dt = DateTime.Now;
            // Elements added within the same clock tick take the next free tick, so none is overwritten.
            while (!this._buffer.TryAdd(dt, element))
                dt = dt.AddTicks(1);

            // Pruning follows the insert, so with a limit of 3 a fourth Add briefly holds four
            // entries and then drops one, which may be the new one when the ordering function
            // ranks it last.
            this.check(cancellationOrderLogic);
            return this;
        }

        public void Clear()
        {
            this._buffer.Clear();
        }

        /// <summary>
        /// Removes one entry equal to element; if none matches, the default pair's key is
        /// DateTime.MinValue, which still has a value, so TryRemove is tried on that key and finds
        /// nothing.
        /// </summary>
        public void Remove(T element, Func<T, Object> cancellationOrderLogic = null)
        {
            try
            {
                DateTime? key = this._buffer.FirstOrDefault(b => b.Value.Equals(element)).Key;
                if (key.HasValue)
                {
                    T t = default(T);
                    this._buffer.TryRemove(key.Value, out t);
                }
            }
            finally
            {
                this.check(cancellationOrderLogic);
            }
        }

        public Boolean Exist(T element, Func<T, Object> cancellationOrderLogic = null)
        {
            this.check(cancellationOrderLogic);
            return this._buffer.Values.Contains(element);
        }

        public Boolean Exist(Func<T, Boolean> predicate, Func<T, Object> cancellationOrderLogic = null)
        {
            this.check(cancellationOrderLogic);
            return this._buffer.Values.FirstOrDefault(predicate) != null;
        }

        public T[] ToArray(Func<T, Object> cancellationOrderLogic = null)
        {
            this.check(cancellationOrderLogic);
            return this._buffer.Values.ToArray();
        }

        public Int32 Count(Func<T, Object> cancellationOrderLogic = null)
        {
            this.check(cancellationOrderLogic);
            return this._buffer.Count();
        }

        /// <summary>
        /// The new value, like those set by the two setters below, takes effect at the next call
        /// that runs check.
        /// </summary>
        public void ChangeExpiration(TimeSpan expirationTime)
        {
            this.Expiration = expirationTime;
        }

        public void MaxBufferElementChange(int maxBufferElement)
        {
            this._maxBufferElement = maxBufferElement;
        }

        public void CancellationLogicChange(Func<T, Object> cancellationLogic)
        {
            this._cancellationOrderLogic = cancellationLogic;
        }

        public T PopFirst(Func<T, Object> cancellationOrderLogic = null)
        {
            return getFirst(true, cancellationOrderLogic);
        }
       
        public T PopLast(Func<T, Object> cancellationOrderLogic = null)
        {
            return getLast(true, cancellationOrderLogic);
        }
        
        public T First(Func<T, Object> cancellationOrderLogic = null)
        {
             return getFirst(false, cancellationOrderLogic);
        }
        
        public T Last(Func<T, Object> cancellationOrderLogic = null)
        {
            return getLast(false, cancellationOrderLogic);
        }

        /// <summary>
        /// The oldest key gives the first value; on an empty buffer the default pair yields
        /// default(T). Removal goes through Remove, which deletes an entry equal to the value, so
        /// with duplicates it need not be the oldest one, and it prunes again.
        /// </summary>
        private T getFirst(bool remove, Func<T, Object> cancellationOrderLogic = null)
        {
            this.check(cancellationOrderLogic);
            T val = this._buffer.OrderBy(b => b.Key).FirstOrDefault().Value;
            if (val != null && remove)
                this.Remove(val);

            return val;
        }

        private T getLast(bool remove, Func<T, Object> cancellationOrderLogic = null)
        {
            this.check(cancellationOrderLogic);
            T val = this._buffer.OrderByDescending(b => b.Key).FirstOrDefault().Value;
            if (val != null && remove)
                this.Remove(val);

            return val;
        }

        private void check(Func<T, Object> cancellationOrderLogic = null)
        {
            //Clear the limited buffer expired elements - big operation
            lock(this._lock)
            {
                // With Expiration at 10 s and the time at 12:00:30, entries keyed before 12:00:20
                // are dropped.
                if (this.Expiration.TotalSeconds > 0)
                {
                    DateTime exp = DateTime.Now.Add(-this.Expiration);
                    foreach (var t in this._buffer.Where(b => b.Key < exp).Select(b => b.Key))
                    {
                        T bufferElements;
                        _buffer.TryRemove(t, out bufferElements);
                    }

                    return;
                }
                else if (this._maxBufferElement > 0 && this._buffer.Count() > this._maxBufferElement)
                {
                    //Cancellation logic test order
                    if (cancellationOrderLogic != null)
                        this.cancelWorstElement(cancellationOrderLogic);
                    else if (this._cancellationOrderLogic != null)
                        this.cancelWorstElement(this._cancellationOrderLogic);
                    else
                    {
                        // Without any ordering function, the oldest keys go first until the count
                        // equals the limit.
                        while(_buffer.Count() > _maxBufferElement)
                        {
                            var t = this._buffer.Keys.Min();
                            T bufferElements;
                            _buffer.TryRemove(t, out bufferElements);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Sorts the values ascending by the key function and drops them from the end, so the
        /// largest keys go: with limit 2 and ordering by the value itself, 5, 1 and 9 sort to 1, 5,
        /// 9 and 9 is removed. The dictionary entry removed is the first one found with an equal
        /// value.
        /// </summary>
        private void cancelWorstElement(Func<T, Object> cancellationOrderLogic)
        {
            List<T> listBuffer = this._buffer.Select(a => a.Value).OrderBy(cancellationOrderLogic).ToList();
            while (listBuffer.Count() > this._maxBufferElement)
            {
                int index = listBuffer.Count();
                var worst = listBuffer[index - 1];
                var key = this._buffer.FirstOrDefault(b => Equals(b.Value, worst)).Key;
                listBuffer.RemoveAt(index - 1);

                T bufferElements;
                _buffer.TryRemove(key, out bufferElements);
            }
        }
    }
}
