/*
 * Reads a single BinaryDataSet row through typed getters. It uses the C# keywords long, int and
 * string, so it needs no using System directive.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class KDS_BUMPBAR_BUTTON
    {
        public long   KdsBumpbarButtonID    { get { return m_bds.GetInt64(m_row, 0); } }
        public long   HierStrucID           { get { return m_bds.GetInt64(m_row, 1); } }
        public long   KdsBumpbarStyleID     { get { return m_bds.GetInt64(m_row, 2); } }
        public int    ObjectNumber          { get { return m_bds.GetInt32(m_row, 3); } }
        /// <summary>
        /// Read as an int from column 4, with no translation in this class.
        /// </summary>
        public int    ScancodeValue         { get { return m_bds.GetInt32(m_row, 4); } }
        public int    KdsFunction           { get { return m_bds.GetInt32(m_row, 5); } }
        /// <summary>
        /// Columns 6 and 7 are skipped. Parameters comes from column 8 as a string, unparsed.
        /// </summary>
        public string Parameters            { get { return m_bds.GetString(m_row, 8); } }

        /// <summary>
        /// Holds the data set and row index for the getters above.
        /// </summary>
        public KDS_BUMPBAR_BUTTON(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }

        private BinaryDataSet m_bds;
        private int m_row;
    }
}
