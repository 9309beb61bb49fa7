/*
 * Reads six consecutive columns, 0 through 5, of one BinaryDataSet row through typed getters keyed
 * by the stored row.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class KDS_HIGHLIGHT_SCHEME
    {
        public Int64 KdsHighlightSchemeID       { get { return m_bds.GetInt64(m_row, 0); } }
        public Int64 HierStrucID                { get { return m_bds.GetInt64(m_row, 1); } }
        public int ObjectNumber                 { get { return m_bds.GetInt32(m_row, 2); } }
        public Int64 NameID                     { get { return m_bds.GetInt64(m_row, 3); } }
        /// <summary>
        /// Both colors are returned as raw ints from columns 4 and 5, with no conversion.
        /// </summary>
        public int BackgroundColor              { get { return m_bds.GetInt32(m_row, 4); } }
        public int ForegroundColor              { get { return m_bds.GetInt32(m_row, 5); } }

        /// <summary>
        /// Only stores its arguments. Nothing is read at construction.
        /// </summary>
        public KDS_HIGHLIGHT_SCHEME(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }

        private BinaryDataSet m_bds;
        private int m_row;
    }
}
