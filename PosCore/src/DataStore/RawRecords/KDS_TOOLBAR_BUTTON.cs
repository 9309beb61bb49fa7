/*
 * Gives read-only typed access to one KDS toolbar button row in a BinaryDataSet, reading each
 * column through the dataset every time a property is read.
 */
using System.Text;

using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    /// <summary>
    /// Reads from a row of the KDS_TOOLBAR_BUTTON table.
    /// </summary>
    internal class KDS_TOOLBAR_BUTTON
    {
        BinaryDataSet m_bds;
        int m_row;


        #region Accessors

        public long KdsToolbarButtonID { get { return m_bds.GetInt64(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public long KdsToolbarStyleID { get { return m_bds.GetInt64(m_row, 2); } }
        public int ObjectNumber { get { return m_bds.GetInt32(m_row, 3); } }
        /// <summary>
        /// Button colors are read as plain 32-bit integers.
        /// </summary>
        public int ButtonBackgroundColor { get { return m_bds.GetInt32(m_row, 4); } }
        public int ButtonForegroundColor { get { return m_bds.GetInt32(m_row, 5); } }
        public int ButtonFunction { get { return m_bds.GetInt32(m_row, 6); } }
        public long LegendID { get { return m_bds.GetInt64(m_row, 7); } }
        /// <summary>
        /// Parameters is read from column 10, right after LegendID at column 7, so ordinals 8 and 9
        /// have no property. Any new accessor must use the table's actual column position.
        /// </summary>
        public string Parameters { get { return m_bds.GetString(m_row, 10); } }
        public int SortOrder { get { return m_bds.GetInt32(m_row, 11); } }

        #endregion

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="bds">binary dataset containing the records</param>
        /// <param name="row">row index within the table</param>
        public KDS_TOOLBAR_BUTTON(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
