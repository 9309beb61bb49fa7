/*
 * Presents one row of a BinaryDataSet as typed, read-only properties, each tied to a fixed column
 * ordinal. The constructor only stores the dataset and the row index, and nothing is read until a
 * getter runs. Every getter calls back into the dataset with that row and its own ordinal, so each
 * read goes to the dataset rather than to a cached copy. The ordinals skip 15, 16 and 22, so those
 * columns are not exposed here.
 */
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class ORDER_DEVICE
    {
        /// <summary>
        /// Dataset that every getter reads from. It is not checked for null, so a null here throws
        /// NullReferenceException on the first property read, not in the constructor.
        /// </summary>
        private BinaryDataSet m_bds;
        /// <summary>
        /// Row index passed as the first argument of every Get call. It is fixed at construction,
        /// so one instance always views the same row.
        /// </summary>
        private int m_row;

        public ORDER_DEVICE(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }

        public int OrderDeviceID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }
        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }
        public short OrdDvcIndex
        {
            get { return m_bds.GetInt16(m_row, 2); }
        }
        public long HeaderID
        {
            get { return m_bds.GetInt64(m_row, 3); }
        }
        public short OrdDvcType
        {
            get { return m_bds.GetInt16(m_row, 4); }
        }
        public short SortType
        {
            get { return m_bds.GetInt16(m_row, 5); }
        }
        public short MaxChitLines
        {
            get { return m_bds.GetInt16(m_row, 6); }
        }
        /// <summary>
        /// Returned as a string, not converted into numeric flags.
        /// </summary>
        public string OptionBits
        {
            get { return m_bds.GetString(m_row, 7); }
        }
        public long DeviceID
        {
            get { return m_bds.GetInt64(m_row, 8); }
        }
        public long BackupDeviceID
        {
            get { return m_bds.GetInt64(m_row, 9); }
        }
        public int RedirectOrderDeviceID
        {
            get { return m_bds.GetInt32(m_row, 10); }
        }
        public short VduScreenConfig
        {
            get { return m_bds.GetInt16(m_row, 11); }
        }
        public int VduOrderTimeout
        {
            get { return m_bds.GetInt32(m_row, 12); }
        }
        public string VduOptionBits
        {
            get { return m_bds.GetString(m_row, 13); }
        }
        public int LangID
        {
            get { return m_bds.GetInt32(m_row, 14); }
        }
        /// <summary>
        /// Ordinals jump from 14 to 17, leaving columns 15 and 16 without a property. Adding one
        /// means inserting a getter with the matching ordinal, not renumbering the getters below.
        /// </summary>
        public long KdsOrderDeviceParamsID
        {
            get { return m_bds.GetInt64(m_row, 17); }
        }
        public short PrimaryType
        {
            get { return m_bds.GetInt16(m_row, 18); }
        }
        public long PrimaryID
        {
            get { return m_bds.GetInt64(m_row, 19); }
        }
        public short BackupType
        {
            get { return m_bds.GetInt16(m_row, 20); }
        }
        public long BackupID
        {
            get{ return m_bds.GetInt64(m_row,21); }
        }
        /// <summary>
        /// Ordinal 23 follows 21, so column 22 is not read.
        /// </summary>
        public int LineFeedsBeforeOrder
        {
            get { return m_bds.GetInt32(m_row, 23); }
        }
        public int LineFeedsAfterOrder
        {
            get { return m_bds.GetInt32(m_row, 24); }
        }
        public short DOMType
        {
            get { return m_bds.GetInt16(m_row, 25); }
        }
        public string CustomName
        {
            get { return m_bds.GetString(m_row, 26); }
        }
        public int PmcRedirectOrderDeviceID
        {
            get { return m_bds.GetInt32(m_row, 27); }
        }
        public string PmcOptionBits
        {
            get { return m_bds.GetString(m_row, 28); }
        }
        public int Lang2ID
        {
            get { return m_bds.GetInt32(m_row, 29); }
        }
        public int Lang3ID
        {
            get { return m_bds.GetInt32(m_row, 30); }
        }
        public long SecondaryBackupID
        {
            get { return m_bds.GetInt64(m_row, 31); }
        }
        public int CondimentSortType
        {
            get { return m_bds.GetInt32(m_row, 32); }
        }
        public int MenuItemPrintingType
        {
            get { return m_bds.GetInt32(m_row, 33); }
        }
    }
}
