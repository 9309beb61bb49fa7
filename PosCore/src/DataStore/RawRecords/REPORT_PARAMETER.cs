/*
 * Read-only typed view of one BinaryDataSet row holding an ID, a HierStrucID and an OptionBits
 * string, each read from the set on access.
 */
using System;
using System.Data;
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class REPORT_PARAMETER
    {
        private readonly BinaryDataSet m_bds;
        private readonly Int32 m_row;

        public Int32 RptParamID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }

        public Int64 HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }

        /// <summary>
        /// Raw string; no option is decoded here.
        /// </summary>
        public String OptionBits
        {
            get { return m_bds.GetString(m_row, 2); }
        }

        public REPORT_PARAMETER(BinaryDataSet bds, Int32 row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
