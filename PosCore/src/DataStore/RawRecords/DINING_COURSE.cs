/*
 * Exposes one row of a BinaryDataSet through typed getters. Each property reads its column by
 * ordinal from the set and row stored at construction, every time it is accessed.
 */
using System.Text;
using Elmetor.Common;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.Logging;


namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class DINING_COURSE
    {
        private BinaryDataSet m_bds;
        private int m_row;
        public int DiningCourseID { get { return m_bds.GetInt32(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public int ObjectNumber { get { return m_bds.GetInt32(m_row, 2); } }
        public long NameID { get { return m_bds.GetInt64(m_row, 3); } }
        /// <summary>
        /// MinPrepTime and MaxPrepTime are separate Int32 columns. This class does not check any
        /// ordering between them.
        /// </summary>
        public int MinPrepTime { get { return m_bds.GetInt32(m_row, 4); } }
        public int MaxPrepTime { get { return m_bds.GetInt32(m_row, 5); } }
        public int CourseColor { get { return m_bds.GetInt32(m_row, 6); } }
        public int CourseIcon { get { return m_bds.GetInt32(m_row, 7); } }
        /// <summary>
        /// CourseImageName jumps to ordinal 10, and columns 8 and 9 are not read.
        /// </summary>
        public string CourseImageName { get { return m_bds.GetString(m_row, 10); } }
        public int InitialCourseMinPrepTime { get { return m_bds.GetInt32(m_row, 11); } }

        public DINING_COURSE(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
