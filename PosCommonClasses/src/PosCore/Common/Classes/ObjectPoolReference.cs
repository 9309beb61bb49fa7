/*
 * Applies the same pattern to GenericObjectPool. Dispose passes the instance to the pool's Put
 * once, guarded by _Disposed, and the finalizer calls Dispose for references that are never
 * disposed.
 */
using System;

namespace Elmetor.PosCore.Common.Classes
{
    public class ObjectPoolReference<T> : IDisposable, IHaveObjectInstanceMember where T : new()
    {
        public GenericObjectPool<T> Pool { get; private set; }
        public T Instance { get; private set; }
        public object InstanceObject { get { return this.Instance; } }

        public ObjectPoolReference(GenericObjectPool<T> pool, T instance)
        {
            Pool = pool;
            Instance = instance;
        }

        ~ObjectPoolReference()
        {
            Dispose();
        }

        private bool _Disposed;
        public void Dispose()
        {
            if (!_Disposed)
            {
                Pool.Put(Instance);
                _Disposed = true;
            }
        }
    }
}
