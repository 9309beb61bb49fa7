/*
 * Presents one row of a BinaryDataSet as a major group, reading columns 0 to 4 by fixed ordinal on
 * each property access and holding no copy of the values.
 */
using System;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class MAJOR_GROUP
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public int MajGrpID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }
        public Int64 HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }
        public int ObjectNumber
        {
            get { return m_bds.GetInt32(m_row, 2); }
        }
        public Int64 NameID
        {
            get { return m_bds.GetInt64(m_row, 3); }
        }
        /// <summary>
        /// A raw Int32 column with the same width as JOB_CODE.ReportGroup.
        /// </summary>
        public int ReportGroup
        {
            get { return m_bds.GetInt32(m_row, 4); }
        }

        /// <summary>
        /// Stores the dataset and row only. A null dataset causes a NullReferenceException on the
        /// first property read.
        /// </summary>
        public MAJOR_GROUP(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
