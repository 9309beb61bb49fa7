/*
 * Reads one row of a BinaryDataSet through typed properties. Each property passes the stored row
 * and a fixed ordinal to the set's getter on every access. Definition and Style are returned as
 * raw strings, with no parsing.
 */
using System.Text;
using Elmetor.Common;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.Logging;


namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class CUSTOM_REPORT
    {
        /// <summary>
        /// These public constants hold column names as strings for callers that refer to columns by
        /// name. The getters below index by ordinal instead.
        /// </summary>
        public const string CustomReportIDName = "CustomReportID";
        public const string ObjectNumberName = "ObjectNumber";
        public const string RevisionIDName = "RevisionID";

        private BinaryDataSet m_bds;
        private int m_row;
        public int CustomReportID { get { return m_bds.GetInt32(m_row,0); } }
        public int ObjectNumber { get { return m_bds.GetInt32(m_row,1); } }
        public string Definition { get { return m_bds.GetString(m_row,2); } }
        public string Style { get { return m_bds.GetString(m_row,3); } }
        /// <summary>
        /// HierStrucID reads ordinal 6, and columns 4 and 5 have no property.
        /// </summary>
        public long HierStrucID { get { return m_bds.GetInt64(m_row,6); } }
        public long NameID { get { return m_bds.GetInt64(m_row,7); } }
        public long ContentDataID { get { return m_bds.GetInt64(m_row,8); } }

        public CUSTOM_REPORT(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
