using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace Elmetor.PosCore.Common.Classes
{
    /// <summary>
    /// Fixed-capacity pool of T; Get and Put never block, so lock contention is handled by falling
    /// back rather than waiting.
    /// </summary>
    public class GenericObjectPool<T> where T : new()
    {
        private int _size = 10;
        private int _maxSize = 10;
        
        // the lock for the generic pool
        private readonly object _locker = new object();
        
        // the queue that holds the generic pool
        private readonly Queue<T> _queue = new Queue<T>();

        public GenericObjectPool(int initialSize, int maxSize)
        {            
            // Seeding runs before _maxSize is set, so it fills the queue to initialSize even when
            // that exceeds maxSize.
            Seed(initialSize);
            _maxSize = maxSize;
        }

        public GenericObjectPool()
        {
            Seed(_size);
        }

        public ObjectPoolReference<T> Get()
        {
            T item = default(T);
            
            // try to lock the object
            if (Monitor.TryEnter(_locker))
            {
                // lock succeeded, try to de-queue an item
                try
                {
                    if (_queue.Count > 0)
                    {
                        item = _queue.Dequeue();
                    }
                }
                finally
                {
                    // release the lock
                    Monitor.Exit(_locker);
                }
            }

            // if the item is not part of the queue, then create a new one.
            if (item == null)
            {
                item = new T();
            }

            // return the item
            return new ObjectPoolReference<T>(this, item);
        }

        public void Put(T item)
        {
            // try to lock the object
            if (Monitor.TryEnter(_locker))
            {
                // lock succeeded, try to en-queue an item
                try
                {
                    if (_queue.Count() < _maxSize )
                    {
                        _queue.Enqueue(item);
                    }
                }
                finally
                {
                    // release the lock
                    Monitor.Exit(_locker);
                }
            }
        }

        private void Seed(int initialSize)
        {
            lock (_locker)
            {
                for (int i = 0; i < initialSize; i++)
                {
                    var obj = new T();
                    _queue.Enqueue(obj);
                }
            }
        }
    }   
}
