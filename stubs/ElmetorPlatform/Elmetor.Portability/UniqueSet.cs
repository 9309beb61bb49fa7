// Stand-in for the vendor platform's portable set: keeps each item once, in the order added.
using System.Collections;
using System.Collections.Generic;

namespace Elmetor.Portability
{
    public class UniqueSet<T> : IEnumerable<T>
    {
        private readonly List<T> _items = new List<T>();
        private readonly HashSet<T> _set = new HashSet<T>();

        public int Count { get { return _items.Count; } }

        /// <summary>Adds the item unless it is already in the set; true when it was added.</summary>
        public bool Add(T item)
        {
            if (!_set.Add(item))
                return false;
            _items.Add(item);
            return true;
        }

        public bool Contains(T item)
        {
            return _set.Contains(item);
        }

        public IEnumerator<T> GetEnumerator()
        {
            return _items.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }
}
