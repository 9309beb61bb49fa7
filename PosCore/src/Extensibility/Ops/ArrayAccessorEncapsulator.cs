/*
 * Wraps a list of base items so that callers read them as encapsulated items of type E, built on
 * demand and cached by item ID. A helper object, obtained through the overridable GetHelper,
 * supplies the item ID, builds each wrapper from a base item plus a shared context, and reports
 * whether a base item has changed since its wrapper was built. The indexer is the only path that
 * builds wrappers; the enumerator reads through it, so enumeration fills the same cache. Replacing
 * the base list with a different list drops every cached wrapper.
 */
using System;
using System.Collections.Generic;
using System.Collections;

namespace Elmetor.PosCore.Extensibility.Ops
{
    /// <summary>
    /// Default helper with no behaviour: it builds no item, gives every item ID 0 and never reports
    /// a change, so subclasses override these members to make the encapsulator useful.
    /// </summary>
    [APIIgnoreClass]
    public class ArrayAccessorEncapsulatorHelper
    {
        public virtual Object CreateItem(Object b, Object context)
        {
            return null;
        }
        public virtual long GetItemID(Object b)
        {
            return 0;
        }

        public virtual bool IsItemChanged(Object oBase, Object oEncapsulated)
        {
            return false;
        }

        public virtual void SetItemNotChanged(Object oBase, Object oEncapsulated)
        {
        }
    }

    [APIIgnoreClass]
    public class ArrayAccessorEncapsulator<B, E, C> : IEnumerable<E>
        where E : class
    {
        /// <summary>
        /// GetHelper is virtual and is called here, before any derived constructor body runs, so an
        /// override must not depend on fields that a derived constructor sets.
        /// </summary>
        public ArrayAccessorEncapsulator(List<B> baseList, C context)
        {
            mBaseList = baseList;
            mEncapsulatorHelper = GetHelper();
            mContext = context;
        }

        public int Count
        {
            get
            {
                if (mBaseList == null)
                {
                    return 0;
                }

                return mBaseList.Count;
            }
        }

        /// <summary>
        /// Looks up the cached wrapper by the helper's item ID and reuses it unless the helper
        /// reports the base item changed; a changed item's entry is removed and rebuilt. Base items
        /// that share an ID share one cache slot, so the last one built replaces the other.
        /// </summary>
        public E this[int ind] 
        {
            get
            {
                if(ind < 0 || ind >= mBaseList.Count)
                {
                    throw new IndexOutOfRangeException(mBaseList.GetType().ToString());
                }

                B b = mBaseList[ind];

                if (b == null)
                {
                    // A null base item yields null without touching the cache.
                    return null;
                }

                long itemID = mEncapsulatorHelper.GetItemID(b);
                E e = null;

                if (mEncList.TryGetValue(itemID, out e))
                {
                    if (!mEncapsulatorHelper.IsItemChanged(b, e))
                    {
                        return e;
                    }
                    else
                    {
                        // Removing first keeps the Add below from hitting an existing key.
                        mEncList.Remove(itemID);
                    }
                }

                e = mEncapsulatorHelper.CreateItem(b, mContext) as E; 
                // Marking the item unchanged right after building it means the next read reuses
                // this wrapper until the base item changes again.
                mEncapsulatorHelper.SetItemNotChanged(b, e);

                mEncList.Add(itemID, e);

                return e;
            }
        }

        public virtual ArrayAccessorEncapsulatorHelper GetHelper()
        {
            return new ArrayAccessorEncapsulatorHelper();
        }

        #region IEnumerable<E> Members

        /// <summary>
        /// Count is read once at the start, so items appended during enumeration are not visited.
        /// </summary>
        public IEnumerator<E> GetEnumerator()
        {
            int count = Count;
            for (int i = 0; i < count; i++)
            {
                yield return this[i];
            }
        }

        #endregion

        #region IEnumerable Members

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }

        #endregion

        /// <summary>
        /// The cache is cleared only when a different list instance is supplied; passing the same
        /// list keeps existing wrappers.
        /// </summary>
        protected virtual void SetEncapsulatedList(List<B> lst)
        {
            if (lst != mBaseList)
            {
                mEncList = new Dictionary<long, E>();
                mBaseList = lst;
            }
        }

        private ArrayAccessorEncapsulatorHelper mEncapsulatorHelper;
        private Dictionary<long, E> mEncList = new Dictionary<long, E>();
        private List<B> mBaseList;
        private C mContext;
    }
}
