/*
 * Maps one BinaryDataSet row to read-only properties. Each getter reads the set with the stored
 * row and a fixed ordinal, so nothing is cached in the object.
 */
using System;
using System.Data;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class REQUIRED_CONDIMENT
    {
        private readonly BinaryDataSet m_bds;
        private readonly Int32 m_row;

        public Int32 ReqdCndmntID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }

        public Int64 HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }

        public Int32 MenuItemClassID
        {
            get { return m_bds.GetInt32(m_row, 2); }
        }

        /// <summary>
        /// Columns 3 and 4 are not exposed, so SluIndex reads ordinal 5 and the remaining members
        /// follow in order up to 12.
        /// </summary>
        public Int32 SluIndex
        {
            get { return m_bds.GetInt32(m_row, 5); }
        }

        public Int16 Threshold1
        {
            get { return m_bds.GetInt16(m_row, 6); }
        }

        public Int16 Threshold1Level
        {
            get { return m_bds.GetInt16(m_row, 7); }
        }

        public Int16 Threshold2
        {
            get { return m_bds.GetInt16(m_row, 8); }
        }

        public Int16 Threshold2Level
        {
            get { return m_bds.GetInt16(m_row, 9); }
        }

        public Boolean Passthrough
        {
            get { return m_bds.GetBoolean(m_row, 10); }
        }

        /// <summary>
        /// MinimumValue and MaximumValue are returned as stored. This class does not check that the
        /// minimum is at most the maximum, nor does it relate them to the thresholds.
        /// </summary>
        public Int16 MinimumValue
        {
            get { return m_bds.GetInt16(m_row, 11); }
        }

        public Int16 MaximumValue
        {
            get { return m_bds.GetInt16(m_row, 12); }
        }

        public REQUIRED_CONDIMENT(BinaryDataSet bds, Int32 row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
