/*
 * Offers a read-only typed view of one BinaryDataSet row; every getter passes the stored row and
 * its own ordinal to the dataset on each access.
 */
using System;
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class PAGE_CONTENT_AREA
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public PAGE_CONTENT_AREA(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }


        public int PageContentAreaID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }
        public String DynamicAreaKey
        {
            get { return m_bds.GetString(m_row, 1); }
        }
        public long ContentDataID
        {
            get { return m_bds.GetInt64(m_row, 2); }
        }
        /// <summary>
        /// HierStrucID is at ordinal 3 here, after ContentDataID, rather than at ordinal 1.
        /// </summary>
        public long HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 3); }
        }
        public int PageID
        {
            get { return m_bds.GetInt32(m_row, 4); }
        }
        public long DescriptionID
        {
            get { return m_bds.GetInt64(m_row, 5); }
        }
        /// <summary>
        /// Ordinals jump from 5 to 8, leaving columns 6 and 7 unread.
        /// </summary>
        public int ChangeSetObjNum
        {
            get { return m_bds.GetInt32(m_row, 8); }
        }
    }
}
