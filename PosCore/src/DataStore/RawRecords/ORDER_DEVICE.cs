/*
 * Exposes one row of a BinaryDataSet as typed, read-only properties, one per column ordinal. The
 * constructor only stores the set and the row index. Each getter then calls the matching typed
 * accessor on that set with the stored row and a fixed column number, so nothing is copied or
 * cached and every read goes back to the set. The set must stay usable for as long as the wrapper
 * is read, and each getter's accessor type has to match what its column holds.
 */
using System;
using System.Data;
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class ORDER_DEVICE
    {
        /// <summary>
        /// Shared source of data. The wrapper only reads from it and never replaces it, since the
        /// field is readonly.
        /// </summary>
        private readonly BinaryDataSet m_bds;
        /// <summary>
        /// Row index inside the set, fixed at construction. No range check is made here, so an
        /// invalid index only shows up when a property is read.
        /// </summary>
        private readonly Int32 m_row;

        public Int32 OrderDeviceID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }

        public Int64 HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }

        public Int16 OrdDvcIndex
        {
            get { return m_bds.GetInt16(m_row, 2); }
        }

        public Int64 HeaderID
        {
            get { return m_bds.GetInt64(m_row, 3); }
        }

        public Int16 OrdDvcType
        {
            get { return m_bds.GetInt16(m_row, 4); }
        }

        public Int16 SortType
        {
            get { return m_bds.GetInt16(m_row, 5); }
        }

        public Int16 MaxChitLines
        {
            get { return m_bds.GetInt16(m_row, 6); }
        }

        public String OptionBits
        {
            get { return m_bds.GetString(m_row, 7); }
        }

        public Int64 DeviceID
        {
            get { return m_bds.GetInt64(m_row, 8); }
        }

        public Int64 BackupDeviceID
        {
            get { return m_bds.GetInt64(m_row, 9); }
        }

        public Int32 RedirectOrderDeviceID
        {
            get { return m_bds.GetInt32(m_row, 10); }
        }

        public Int16 VduScreenConfig
        {
            get { return m_bds.GetInt16(m_row, 11); }
        }

        public Int32 VduOrderTimeout
        {
            get { return m_bds.GetInt32(m_row, 12); }
        }

        public String VduOptionBits
        {
            get { return m_bds.GetString(m_row, 13); }
        }

        public Int32 LangID
        {
            get { return m_bds.GetInt32(m_row, 14); }
        }

        /// <summary>
        /// Ordinals are not contiguous: columns 15 and 16 have no property here, so this one reads
        /// column 17. Any new property must use the set's real column position rather than the next
        /// free number.
        /// </summary>
        public Int64 KdsOrderDeviceParamsID
        {
            get { return m_bds.GetInt64(m_row, 17); }
        }

        public Int16 PrimaryType
        {
            get { return m_bds.GetInt16(m_row, 18); }
        }

        public Int64 PrimaryID
        {
            get { return m_bds.GetInt64(m_row, 19); }
        }

        public Int16 BackupType
        {
            get { return m_bds.GetInt16(m_row, 20); }
        }

        public Int64 BackupID
        {
            get { return m_bds.GetInt64(m_row, 21); }
        }

        /// <summary>
        /// Column 22 is also skipped, so the two line-feed counts are read from ordinals 23 and 24.
        /// </summary>
        public Int32 LineFeedsBeforeOrder
        {
            get { return m_bds.GetInt32(m_row, 23); }
        }

        public Int32 LineFeedsAfterOrder
        {
            get { return m_bds.GetInt32(m_row, 24); }
        }

        public Int16 DOMType
        {
            get { return m_bds.GetInt16(m_row, 25); }
        }

        public String CustomName
        {
            get { return m_bds.GetString(m_row, 26); }
        }

        public Int32 PmcRedirectOrderDeviceID
        {
            get { return m_bds.GetInt32(m_row, 27); }
        }

        public String PmcOptionBits
        {
            get { return m_bds.GetString(m_row, 28); }
        }

        public Int32 Lang2ID
        {
            get { return m_bds.GetInt32(m_row, 29); }
        }

        public Int32 Lang3ID
        {
            get { return m_bds.GetInt32(m_row, 30); }
        }

        public Int64 SecondaryBackupID
        {
            get { return m_bds.GetInt64(m_row, 31); }
        }

        public Int32 CondimentSortType
        {
            get { return m_bds.GetInt32(m_row, 32); }
        }

        public Int32 MenuItemPrintingType
        {
            get { return m_bds.GetInt32(m_row, 33); }
        }

        /// <summary>
        /// Takes the set and row as given, with no null or bounds checks. Each wrapper costs only a
        /// reference and an index, so many can share one set.
        /// </summary>
        public ORDER_DEVICE(BinaryDataSet bds, Int32 row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
