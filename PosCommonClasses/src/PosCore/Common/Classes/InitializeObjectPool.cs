/*
 * Keeps a bounded queue of reusable T instances. Get returns a queued instance after calling
 * Initialize on it, or a new one after FinishConstruction, wrapped in a reference whose Dispose
 * calls Put to queue it again. Every access except seeding uses a non-blocking TryEnter, so under
 * contention the pool is bypassed rather than waited on.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Elmetor.PosCore.Common.Classes
{
    public class InitializeObjectPool<T> where T : ICanInitialize, new()
    {
        private int _size = 10;
        private int _maxSize = 10;
        private readonly object _locker = new object();
        private readonly Queue<T> _queue = new Queue<T>();

        /// <summary>
        /// The queue is filled before the cap is set, and seeding ignores the cap: initialSize 20
        /// with maxSize 5 starts with 20 queued, and Put discards returned items until fewer than 5
        /// remain.
        /// </summary>
        public InitializeObjectPool(int initialSize, int maxSize)
        {
            Seed(initialSize);
            this._maxSize = maxSize;
        }


        public InitializeObjectPool()
        {
            Seed(_size);
        }
       
        /// <summary>
        /// Does nothing if another thread holds the lock.
        /// </summary>
        public void SetMaxSize(int maxSize)
        {
            if (Monitor.TryEnter(_locker))
            {
                try
                {
                    this._maxSize = maxSize;
                }
                finally
                {
                    Monitor.Exit(_locker);
                }
            }
        }

        /// <summary>
        /// If the lock is busy or the queue is empty, a new instance is built instead of waiting.
        /// </summary>
        public InitializeObjectPoolReference<T> Get()
        {
            T result = default(T);
            if (Monitor.TryEnter(_locker))
            {
                try
                {
                    if (_queue.Count > 0)
                    {
                        result = _queue.Dequeue();
                        result.Initialize();
                    }
                }
                finally
                {
                    Monitor.Exit(_locker);
                }
            }
            if (result == null)
            {
                result = new T();
                result.FinishConstruction();
            }

            return new InitializeObjectPoolReference<T>(this, result);
        }

        /// <summary>
        /// If the lock is busy or the queue already holds _maxSize items, the item is dropped.
        /// </summary>
        public void Put(T item)
        {
            if (Monitor.TryEnter(_locker))
            {
                try
                {
                    if (_queue.Count() < _maxSize)
                        _queue.Enqueue(item);
                }
                finally
                {
                    Monitor.Exit(_locker);
                }
            }
        }

        private void Seed(int initialSize)
        {
            lock (_locker)
            {
                for (var i = 0; i < initialSize; i++)
                {
                    T item = new T();
                    item.FinishConstruction();
                    _queue.Enqueue(item);
                }
            }
        }
    }
}
