using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    /// <summary>
    /// Reads from a row of the KDS_LINKED_ORDER_DEVICES table.
    /// </summary>
    internal class KDS_LINKED_ORDER_DEVICES
    {
        /// <summary>
        /// Holds only a dataset reference and row index; nothing is cached, so each property read
        /// goes back to the dataset.
        /// </summary>
        BinaryDataSet m_bds;
        int m_row;


        #region Accessors

        /// <summary>
        /// Column positions 0 to 3 must match the KDS_LINKED_ORDER_DEVICES layout; reordering the
        /// table breaks every accessor.
        /// </summary>
        public long KdsLinkedOrderDeviceId { get { return m_bds.GetInt64(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public long KdsOrderDeviceParamsID { get { return m_bds.GetInt64(m_row, 2); } }
        public int OrderDeviceID { get { return m_bds.GetInt32(m_row, 3); } }

        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="bds">binary dataset containing the records</param>
        /// <param name="row">row index within the table</param>
        public KDS_LINKED_ORDER_DEVICES(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
