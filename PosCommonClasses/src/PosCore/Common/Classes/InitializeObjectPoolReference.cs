/*
 * Wraps a pooled instance so that Dispose hands it back to its InitializeObjectPool. The finalizer
 * also calls Dispose, so an instance whose reference is never disposed is returned when the
 * reference is collected.
 */
using System;

namespace Elmetor.PosCore.Common.Classes
{
    public class InitializeObjectPoolReference<T> : IDisposable, IHaveObjectInstanceMember where T : ICanInitialize, new()
    {
        public InitializeObjectPool<T> Pool { get; private set; }
        public T Instance { get; private set; }
        public object InstanceObject { get { return this.Instance; } }

        public InitializeObjectPoolReference(InitializeObjectPool<T> pool, T instance)
        {
            Pool = pool;
            Instance = instance;
        }

        ~InitializeObjectPoolReference()
        {
            Dispose();
        }

        /// <summary>
        /// Stops a second Put when both Dispose and the finalizer run.
        /// </summary>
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
