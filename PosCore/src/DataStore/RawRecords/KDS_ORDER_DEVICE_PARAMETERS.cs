/*
 * Wraps one row of the KDS order device parameters table in a BinaryDataSet as typed properties.
 * Each property re-reads its column through the dataset with the stored row index on every access.
 * Repeated reads therefore each cost a lookup and reflect whatever the dataset holds at that
 * moment. The table mixes 32-bit, 64-bit, 16-bit and string columns, so the getter chosen for each
 * column fixes the type callers see.
 */
using System.Text;

using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    /// <summary>
    /// Reads from a row of the KDS_ORDER_DEVICE_PARAMETERS table.
    /// </summary>
    internal class KDS_ORDER_DEVICE_PARAMETERS
    {
        /// <summary>
        /// Dataset and row are set once by the constructor, and all accessors depend on both.
        /// </summary>
        BinaryDataSet m_bds;
        int m_row;


        #region Accessors

        public long KdsOrderDeviceParamsID { get { return m_bds.GetInt64(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public string KdsOrderDeviceOptionBits { get { return m_bds.GetString(m_row, 2); } }
        public int SendToPanel { get { return m_bds.GetInt32(m_row, 3); } }
        public int BeepOnNewOrder { get { return m_bds.GetInt32(m_row, 4); } }
        public int Course1FirstAlertTimeout { get { return m_bds.GetInt32(m_row, 5); } }
        public int Course1SecondAlertTimeout { get { return m_bds.GetInt32(m_row, 6); } }
        public int OtherCourse1stAlertTimeout { get { return m_bds.GetInt32(m_row, 7); } }
        public int OtherCourse2ndAlertTimeout { get { return m_bds.GetInt32(m_row, 8); } }
        /// <summary>
        /// The runner chit printer columns are read as 64-bit values, while the primary and backup
        /// printer columns below are 32-bit.
        /// </summary>
        public long PrimaryRunnerChitPrinterID { get { return m_bds.GetInt64(m_row, 9); } }
        public long BackupRunnerChitPrinterID { get { return m_bds.GetInt64(m_row, 10); } }
        /// <summary>
        /// Ordinals jump from 10 to 13 here. Properties are bound to column positions, so adding or
        /// reordering properties must keep each ordinal matched to its table column.
        /// </summary>
        public int PrimaryPrinterID { get { return m_bds.GetInt32(m_row, 13); } }
        public int BackupPrinterID { get { return m_bds.GetInt32(m_row, 14); } }
        /// <summary>
        /// The three sort rule columns are 16-bit and read with GetInt16.
        /// </summary>
        public short AddSortRule { get { return m_bds.GetInt16(m_row, 15); } }
        public short ModifySortRule { get { return m_bds.GetInt16(m_row, 16); } }
        public short VoidSortRule { get { return m_bds.GetInt16(m_row, 17); } }
        public int AddHighlightObjNum { get { return m_bds.GetInt32(m_row, 18); } }
        public int ModifyHighlightObjNum { get { return m_bds.GetInt32(m_row, 19); } }
        public int VoidHighlightObjNum { get { return m_bds.GetInt32(m_row, 20); } }
        public int NewOrderTimeout { get { return m_bds.GetInt32(m_row, 21); } }
        public int BeepOnPrioritizeOrder { get { return m_bds.GetInt32(m_row, 22); } }
        public int BeepOnVIPOrder { get { return m_bds.GetInt32(m_row, 23); } }
        public int BeepOnRushOrder { get { return m_bds.GetInt32(m_row, 24); } }
        public int OrderAppearanceDelay { get { return m_bds.GetInt32(m_row, 25); } }

        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="bds">binary dataset containing the records</param>
        /// <param name="row">row index within the table</param>
        public KDS_ORDER_DEVICE_PARAMETERS(BinaryDataSet bds, int row)
        {
            // The constructor only stores the dataset and row; neither is validated here.
            m_bds = bds;
            m_row = row;
        }
    }
}
