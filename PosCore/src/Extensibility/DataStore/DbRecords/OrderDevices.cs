/*
 * Records which of 32 order devices a workstation, tender, discount or service charge refers to,
 * as a bit set filled from the related rows' OrdDvcIndex values. Bits are only set, never cleared,
 * so repeated Initialize calls accumulate, and CheckBit reads a device back by the same index.
 */
using System.Collections.Generic;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class OrderDevices
    {
        public const int NumOrderDevices = 32;   // 1 - 32

        /// <summary>
        /// Starts with no device selected.
        /// </summary>
        Bits m_Data = new Bits(NumOrderDevices);

        internal void Initialize(DataStoreClient ds, DbWorkstation record, List<RawRecords.WORKSTATION_ORDER_DEVICE> list)
        {
            foreach (var entry in list)
            {
                m_Data.SetBit(entry.OrdDvcIndex);
            }
        }

        internal void Initialize(DataStoreClient ds, DbTenderMedia record, List<RawRecords.TENDER_MEDIA_ORDR_DVC> list)
        {
            foreach (var entry in list)
            {
                m_Data.SetBit(entry.OrdDvcIndex);
            }
        }

        /// <summary>
        /// Fills bits exactly as the enabled-device overload does, so the set's meaning depends on
        /// which list the instance was filled from.
        /// </summary>
        internal void Initialize(DataStoreClient ds, DbTenderMedia record, List<RawRecords.TENDER_MEDIA_ORDR_DVC_DISABLED> list)
        {
            foreach (var entry in list)
            {
                m_Data.SetBit(entry.OrdDvcIndex);
            }
        }

        internal void Initialize(DataStoreClient ds, DbDiscount record, List<RawRecords.DISCOUNT_ORDER_DEVICE> list)
        {
            foreach (var entry in list)
            {
                m_Data.SetBit(entry.OrdDvcIndex);
            }
        }

        internal void Initialize(DataStoreClient ds, DbServiceCharge record, List<RawRecords.SERVICE_CHARGE_ORDER_DEVICE> list)
        {
            foreach (var entry in list)
            {
                m_Data.SetBit(entry.OrdDvcIndex);
            }
        }

        public bool CheckBit(int index)
        {
            return m_Data.CheckBit(index);
        }
    }
}
