/*
 * Reads one BinaryDataSet row as typed properties: the constructor keeps the dataset and row, and
 * each getter fetches its own column ordinal on every call.
 */
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class ORDER_TYPE_PARAMETER
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public ORDER_TYPE_PARAMETER(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }

        public int OrdTypParamID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }
        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }
        /// <summary>
        /// Returned as a raw string, not parsed into flags.
        /// </summary>
        public string OptionBits
        {
            get { return m_bds.GetString(m_row, 2); }
        }
        /// <summary>
        /// Ordinals jump from 2 to 5, so columns 3 and 4 are not exposed. TaxMask, like
        /// OrderDeviceMask, comes back as a string rather than a numeric mask.
        /// </summary>
        public string TaxMask
        {
            get { return m_bds.GetString(m_row, 5); }
        }
        /// <summary>
        /// Read as a 32-bit int here, whereas ORDER_TYPE reads its OrdTypeIndex as a 16-bit short.
        /// </summary>
        public int OrdTypeIndex
        {
            get { return m_bds.GetInt32(m_row, 6); }
        }
        public bool OtIsActive
        {
            get { return m_bds.GetBoolean(m_row, 7); }
        }
        public string OrderDeviceMask
        {
            get { return m_bds.GetString(m_row, 8); }
        }
        public int KdsHighlightSchemeID
        {
            get { return m_bds.GetInt32(m_row, 9); }
        }
        public int OrderMethodObjNum
        {
            get { return m_bds.GetInt32(m_row, 10); }
        }
        public int OverrideQuoteTime
        {
            get { return m_bds.GetInt32(m_row, 11); }
        }
    }
}
