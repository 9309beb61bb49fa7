using System.Collections;

namespace Elmetor.PosCore.Extensibility
{
    /// <summary>
    /// HashTable which implements lock during add/remove/query calls
    /// </summary>
    public class HashtableSync
    {
        /// <summary>
        /// Add in HashTable
        /// </summary>
        /// <param name="key"></param>
        /// <param name="value"></param>
        public void Add(object key, object value)
        {
            // Every operation takes the same private lock, so each single call is atomic; a
            // ContainsKey followed by Add is not.
            lock (this.m_Sync)
            {
                // Adding an existing key throws, as Hashtable.Add does; use the indexer to
                // overwrite.
                this.m_HashTable.Add(key, value);
            }
        }

        /// <summary>
        /// Remove in HashTable
        /// </summary>
        /// <param name="key"></param>
        public void Remove(object key)
        {
            lock (this.m_Sync)
            {
                this.m_HashTable.Remove(key);
            }
        }

        /// <summary>
        /// Containskey in HashTable
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        public bool ContainsKey(object key)
        {
            lock (this.m_Sync)
            {
                return this.m_HashTable.ContainsKey(key);
            }
        }
        /// <summary>
        /// Indexer in HashTable
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        /// 
        public object this[object key]
        {
            get
            {
                lock (this.m_Sync)
                {
                    // Reading a missing key returns null rather than throwing.
                    return this.m_HashTable[key];
                }
            }
            set
            {
                lock (this.m_Sync)
                {
                    this.m_HashTable[key] = value;
                }
            }
        }

        private Hashtable m_HashTable = new Hashtable();
        private object m_Sync = new object();
    }
}
