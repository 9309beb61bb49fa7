/*
 * Builds a revenue center's view of its order types. Initialize turns each ORDER_TYPE_PARAMETER
 * row into an RvcOrderType stored under its OrdTypeIndex. In that step it joins the row to the
 * order type definitions by index to get the OrdTypeID, and resolves the order method when one is
 * set. The lookups OrderTypeActive, GetByIndex, GetTransCancelDefault and RvcOrderTypeList read
 * only that dictionary. GetById is different: it reads the definition from the data store and then
 * copies the cached settings for the same index onto a new object. RvcOrderType defines value
 * equality over its index, ID, flags and bit masks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.PosCore.Common.Classes;
using Elmetor.PosCore.DataStore.DataAccess;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Each named flag reads one fixed position of OptionBits, namely bits 1, 2, 4, 5, 6, 10 and
    /// 11.
    /// </summary>
    public class RvcOrderType
    {
        public int OrdTypeIndex;
        public DbKey.OrdTypeID OrdTypeID;
        public bool PrintOnGuestCheck { get { return (OptionBits.CheckBit(1)); } }
        public bool PrintOnOrderDevices { get { return (OptionBits.CheckBit(2)); } }
        public bool NoPostingOfTipTotals { get { return (OptionBits.CheckBit(4)); } }
        public bool AutoComboRecognition { get { return (OptionBits.CheckBit(5)); } }
        public bool CancelTransDefault { get { return (OptionBits.CheckBit(6)); } }
        public bool SuppressDiningCourse { get { return (OptionBits.CheckBit(10)); } }
        public bool ExemptInclusiveTax { get { return (OptionBits.CheckBit(11)); } }

        public Bits OptionBits = new Bits(16);
        public Bits TaxEnabled = new Bits(64);
        public Bits OrderDeviceMask = new Bits(32);
        public bool IsActive;
        public int OrderMethodObjectNumber { get { return 0; } set { value = 0; } }
        /// <summary>
        /// This is true once any order method object has been attached. Initialize attaches one
        /// only when the raw OrderMethodObjNum is above zero.
        /// </summary>
        public bool OrderMethodActive { get { return _orderMethod != null; } }
        DbOrderMethod _orderMethod = null;

        public DbOrderMethod OrderMethod
        {
            get { return _orderMethod; }
            set { _orderMethod = value; }
        }
        /// <summary>
        /// This is the hier struc and is taken from ORDER_TYPE_PARAMETER.HierStrucID
        /// </summary>
        public Int64 HierStrucID { get; set; }

        /// <summary>
        /// Unlike the other flags, this one also requires IsActive, so an inactive order type with
        /// bit 8 set still returns false.
        /// </summary>
        public bool EnableRoutingOrderByOrderType { get { return IsActive && OptionBits.CheckBit(8); } }

        /// <summary>
        /// Two instances are equal when their index, active flag, five named flags and OrdTypeID
        /// match, and when the ToString text of all three Bits masks matches. The masks are
        /// compared by their text, not by object identity.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj.GetType() != typeof(Elmetor.PosCore.DataStore.DbRecords.RvcOrderType))
                return false;
            Elmetor.PosCore.DataStore.DbRecords.RvcOrderType b = (Elmetor.PosCore.DataStore.DbRecords.RvcOrderType)obj;
            if (this.OrdTypeIndex != b.OrdTypeIndex
                || this.IsActive != b.IsActive
                || this.PrintOnGuestCheck != b.PrintOnGuestCheck
                || this.PrintOnOrderDevices != b.PrintOnOrderDevices
                || this.NoPostingOfTipTotals != b.NoPostingOfTipTotals
                || this.AutoComboRecognition != b.AutoComboRecognition
                || this.CancelTransDefault != b.CancelTransDefault
                || this.OrderMethodObjectNumber != b.OrderMethodObjectNumber
                || !this.OrdTypeID.Equals((int)b.OrdTypeID)
                || this.TaxEnabled.ToString() != b.TaxEnabled.ToString()
                || this.OptionBits.ToString() != b.OptionBits.ToString()
                || this.OrderDeviceMask.ToString() != b.OrderDeviceMask.ToString()
                )
                return false;
            return true;
        }
        public override int GetHashCode()
        {
            // Combines the members with XOR, starting from 0.
            return 0
                ^ this.OrdTypeIndex.GetHashCode()
                ^ this.OrdTypeID.GetHashCode()
                ^ this.IsActive.GetHashCode()
                ^ this.OptionBits.GetHashCode()
                ^ this.TaxEnabled.GetHashCode()
                ^ this.PrintOnGuestCheck.GetHashCode()
                ^ this.PrintOnOrderDevices.GetHashCode()
                ^ this.NoPostingOfTipTotals.GetHashCode()
                ^ this.AutoComboRecognition.GetHashCode()
                ^ this.CancelTransDefault.GetHashCode()
                ^ this.OrderDeviceMask.GetHashCode()
                ^ this.OrderMethodObjectNumber.GetHashCode()
                ^ this.HierStrucID.GetHashCode();
        }

        public static bool operator ==(Elmetor.PosCore.DataStore.DbRecords.RvcOrderType a, Elmetor.PosCore.DataStore.DbRecords.RvcOrderType b)
        {
            // If both are null, or both are same instance, return true.
            if (ReferenceEquals(a, b))
                return true;

            // If one is null, but not both, return false.
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }
            // Delegates to the Equals override above, so == and Equals give the same result for
            // two non-null instances.
            object o = a;
            return o.Equals(b);
        }
        public static bool operator !=(Elmetor.PosCore.DataStore.DbRecords.RvcOrderType a, Elmetor.PosCore.DataStore.DbRecords.RvcOrderType b)
        {
            return !(a == b);
        }
    }

    public class RevenueCenterOrderTypes
    {
        private Bits m_OrderTypeActive = new Bits(32);
        /// <summary>
        /// Keyed by OrdTypeIndex; filled only by Initialize.
        /// </summary>
        private Dictionary<int, RvcOrderType> m_ListByIndex = new Dictionary<int, RvcOrderType>();

        internal void
        Initialize
        (
              DataStoreClient ds
            , DbRevenueCenterParameter record
            , List<ORDER_TYPE_PARAMETER> list
        )
        {
            // Clearing first means a repeated Initialize replaces the previous contents instead of
            // merging with them.
            m_ListByIndex.Clear();
            List<Elmetor.PosCore.DataStore.DbRecords.DbOrderType> orderTypeItems = ds.ReadOrderTypes();

            // The indexer assignment means that when two definitions share an OrdTypeIndex, the
            // later one wins; this is unlike m_ListByIndex.Add below, which rejects duplicates.
            Dictionary<int, Elmetor.PosCore.DataStore.DbRecords.DbOrderType> orderTypeItemsDictionary = new Dictionary<int, DbOrderType>();
            foreach (Elmetor.PosCore.DataStore.DbRecords.DbOrderType item in orderTypeItems)
            {
                //Adding this to Dictionary for faster search.
                orderTypeItemsDictionary[item.OrdTypeIndex] = item;
            }
            foreach (ORDER_TYPE_PARAMETER raw in list)
            {
                Elmetor.PosCore.DataStore.DbRecords.RvcOrderType cachedItem = new RvcOrderType();

                cachedItem.OrdTypeIndex = raw.OrdTypeIndex;
                cachedItem.IsActive = raw.OtIsActive;
                cachedItem.TaxEnabled = new Bits(raw.TaxMask);
                cachedItem.OptionBits = new Bits(raw.OptionBits);
                cachedItem.OrderDeviceMask = new Bits(raw.OrderDeviceMask);
                cachedItem.OrderMethodObjectNumber = raw.OrderMethodObjNum;

                // The order method is resolved within the revenue center mapped from the record's
                // HierStrucID; a value of 0 or less leaves OrderMethod null, so OrderMethodActive
                // is false.
                if (raw.OrderMethodObjNum > 0)
                {
                    cachedItem.OrderMethod = ds.ReadOrderMethodByNum(ds.HierStrucID_To_RevCtrID(record.HierStrucID), raw.OrderMethodObjNum);
                }
                cachedItem.HierStrucID = raw.HierStrucID;

                // A parameter row with no matching definition keeps the default OrdTypeID.
                if (orderTypeItemsDictionary.ContainsKey(cachedItem.OrdTypeIndex))
                {
                    cachedItem.OrdTypeID = orderTypeItemsDictionary[cachedItem.OrdTypeIndex].OrdTypeID;
                }
                // Add throws ArgumentException if the list holds two rows with the same
                // OrdTypeIndex.
                m_ListByIndex.Add(cachedItem.OrdTypeIndex, cachedItem);
            }
        }

        /// <summary>
        /// An index with no parameter row counts as inactive rather than as an error.
        /// </summary>
        public bool OrderTypeActive(int number)
        {
            RvcOrderType retval;
            if (!m_ListByIndex.TryGetValue(number, out retval))
            {
                return false;
            }
            return retval.IsActive;
        }

        /// <summary>
        /// Returns the cached instance itself, or null when the index has no parameter row.
        /// </summary>
        public RvcOrderType GetByIndex(int i)
        {
            RvcOrderType roT;
            if (m_ListByIndex.TryGetValue(i, out roT))
            {
                return roT;
            }
            return null;
        }

        /// <summary>
        /// Builds a new object on each call. When the data store has the definition but this
        /// revenue center has no parameter row for its index, the result has the index and ID set,
        /// IsActive false and empty bit masks.
        /// </summary>
        public RvcOrderType GetById(DataStoreClient ds, DbKey.OrdTypeID id)
        {
            DbOrderType item = ds.ReadOrderTypeByID(id);
            if (item == null)
            {
                return (null);
            }

            RvcOrderType cachedItem = new RvcOrderType();

            cachedItem.OrdTypeIndex = item.OrdTypeIndex;
            cachedItem.OrdTypeID = item.OrdTypeID;
            RvcOrderType r = GetByIndex(cachedItem.OrdTypeIndex);
            if (r != (RvcOrderType)null)
            {
                cachedItem.IsActive = r.IsActive;
                cachedItem.TaxEnabled = new Bits(r.TaxEnabled);
                // Each mask is rebuilt through the Bits constructor from the cached mask before
                // being stored on the new object.
                cachedItem.OptionBits = new Bits(r.OptionBits);
                cachedItem.OrderDeviceMask = new Bits(r.OrderDeviceMask);
                cachedItem.OrderMethodObjectNumber = r.OrderMethodObjectNumber;
                cachedItem.OrderMethod = r.OrderMethod;
                cachedItem.HierStrucID = r.HierStrucID;
            }

            return (cachedItem);
        }

        /// <summary>
        /// Returns the first active type that has the cancel-default flag set. If there is none, it
        /// returns the first active type met during the scan, or null when no type is active. For
        /// example, with active types 1 and 3 where only type 3 has the flag, the result is type 3.
        /// Because the scan follows dictionary enumeration order, "first" means the first one met
        /// in that order.
        /// </summary>
        public RvcOrderType GetTransCancelDefault()
        {
            RvcOrderType first = null;

            foreach (KeyValuePair<int, RvcOrderType> orderType in m_ListByIndex)
            {
                RvcOrderType t = orderType.Value;

                if (t.IsActive)
                {
                    if (t.CancelTransDefault) return t;
                    if (first == (RvcOrderType)null)
                    {
                        first = t;
                    }
                }
            }
            return first;
        }

        public IList<RvcOrderType> RvcOrderTypeList
        {
            get
            {
                // Builds a new list on every read, so changing the returned list does not change
                // the dictionary.
                return m_ListByIndex.Values.ToList();
            }
        }
    }
}
