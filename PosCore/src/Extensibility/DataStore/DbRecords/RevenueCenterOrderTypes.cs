/*
 * Builds per revenue center order type settings, namely activity, a tax mask and option flags,
 * keyed by order type index. Initialize joins the center's parameter rows with the data store's
 * order type list to attach each order type's ID. GetById goes the other way, reading an order
 * type by ID and then copying the settings cached under its index.
 */
using System.Collections.Generic;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class RvcOrderType
    {
        public int OrdTypeIndex;
        public DbKey.OrdTypeID OrdTypeID                    = new DbKey.OrdTypeID();
        public bool IsActive;
        /// <summary>
        /// Defaults to 64 positions; Initialize and GetById replace it with a set built from stored
        /// data.
        /// </summary>
        public Bits TaxEnabled                              = new Bits(64);
        /// <summary>
        /// Null until assigned, so the option properties below need an object built by Initialize
        /// or a GetById result that found cached settings.
        /// </summary>
        public Bits OptionBits;

        public bool PrintOnGuestCheck
        {
            get { return OptionBits.CheckBit(1); }
        }

        public bool PrintOnOrderDevices
        {
            get { return OptionBits.CheckBit(2); }
        }

        public bool NoPostingOfTipTotals
        {
            get { return OptionBits.CheckBit(5); }
        }

        public bool AutoComboRecognition
        {
            get { return OptionBits.CheckBit(6); }
        }
        
    }

    public class RevenueCenterOrderTypes
    {
        private Bits m_OrderTypeActive = new Bits(32);

        private Dictionary<int, RvcOrderType> m_ListByIndex = new Dictionary<int, RvcOrderType>();

        internal void Initialize(DataStoreClient ds, DbRevenueCenterParameter record, List<RawRecords.ORDER_TYPE_PARAMETER> list)
        {
            m_ListByIndex.Clear();

            // load order type IDs
            var otList = ds.ReadOrderTypes();
            // Index-to-record lookup; a repeated OrdTypeIndex keeps the last order type read.
            var ot = new Dictionary<int, DbOrderType>();

            foreach (DbOrderType entry in otList)
            {
                ot[entry.OrdTypeIndex] = entry;
            }

            // read RVC order types
            foreach (var entry in list)
            {
                RvcOrderType ort = new RvcOrderType();
                ort.OrdTypeIndex = entry.OrdTypeIndex;
                ort.IsActive = entry.OtIsActive;
                ort.TaxEnabled = new Bits(entry.TaxMask);
                ort.OptionBits = new Bits(entry.OptionBits);

                // Without a matching order type the default OrdTypeID key is kept.
                if (ot.ContainsKey(ort.OrdTypeIndex))
                {
                    ort.OrdTypeID = ot[ort.OrdTypeIndex].OrdTypeID;
                }

                // Add throws ArgumentException if two parameter rows share an OrdTypeIndex.
                m_ListByIndex.Add(ort.OrdTypeIndex, ort);
            }
        }

        /// <summary>
        /// Unknown numbers count as inactive.
        /// </summary>
        public bool OrderTypeActive(int number)
        {
            RvcOrderType ot;
            if (m_ListByIndex.TryGetValue(number, out ot))
            {
                return ot.IsActive;
            }

            return false;
        }

        public RvcOrderType GetByIndex(int i)
        {
            RvcOrderType ot;
            if (m_ListByIndex.TryGetValue(i, out ot))
            {
                return ot;
            }
            return null;
        }

        public RvcOrderType GetById(DataStoreClient ds, DbKey.OrdTypeID id)
        {
            // read order type
            var ot = ds.ReadOrderTypeByID(id);
            if (ot == null)
            {
                return null;
            }

            // read RVC settings
            RvcOrderType ort = new RvcOrderType();
            ort.OrdTypeIndex = ot.OrdTypeIndex;
            ort.OrdTypeID = ot.OrdTypeID;

            // With no cached settings for the index, IsActive stays false, TaxEnabled keeps its
            // default and OptionBits stays null.
            RvcOrderType val = GetByIndex(ort.OrdTypeIndex);
            if (val != null)
            {
                ort.IsActive = val.IsActive;
                // New Bits objects are built from the cached sets rather than handing the cached
                // instances to the caller.
                ort.TaxEnabled = new Bits(val.TaxEnabled);
                ort.OptionBits = new Bits(val.OptionBits);
            }

            return ort;
        }
    }
}
