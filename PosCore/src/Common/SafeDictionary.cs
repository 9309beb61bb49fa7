/*
 * Wraps a Dictionary so that reading a missing key yields default(VALUE) instead of throwing,
 * while writes add or replace.
 */
using System.Collections.Generic;

namespace Elmetor.PosCore.Common
{
    [Elmetor.PosCore.Extensibility.APIIgnoreClass]
    public class SafeDictionary<INDEXER, VALUE >
    { 
        public VALUE this[INDEXER index]
        { 
            get 
            { 
                // A missing key reads the same as one stored with default(VALUE), such as 0 for
                // int; a null key still throws ArgumentNullException.
                if (m_Dictionary.ContainsKey(index)) 
                    return m_Dictionary[index]; 
                return default(VALUE); 
            } 
            set 
            { 
                m_Dictionary[index] = value; 
            } 
        }
        
        public int Count
        {
            get { return m_Dictionary.Count; }
        }

        private Dictionary<INDEXER, VALUE> m_Dictionary = new Dictionary<INDEXER, VALUE>();
    }
}
