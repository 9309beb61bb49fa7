/*
 * Presents one BinaryDataSet row as typed properties. Each property reads its column by a fixed
 * ordinal every time it is accessed.
 */
using System.Text;
using Elmetor.Common;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.Logging;


namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class CREDIT_PARAMETER
    {
        private BinaryDataSet m_bds;
        private int m_row;
        public int CredParamID { get { return m_bds.GetInt32(m_row,0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row,1); } }
        public string OptionBits { get { return m_bds.GetString(m_row,2); } }
        public int SavedBatches { get { return m_bds.GetInt32(m_row,3); } }
        /// <summary>
        /// Columns 4 and 5 are not read, so MerchantConfigID and WorkstationID sit at ordinals 6
        /// and 7.
        /// </summary>
        public int MerchantConfigID { get { return m_bds.GetInt32(m_row,6); } }
        public int WorkstationID { get { return m_bds.GetInt32(m_row,7); } }

        public CREDIT_PARAMETER(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
