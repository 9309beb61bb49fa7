/*
 * Provides typed, read-only access to one BinaryDataSet row. Each getter combines the stored row
 * with an ordinal from Columns and calls the Get method for its type. Thresholds are read as
 * decimals, and nothing in this class uses them in any calculation.
 */
using System;
using System.Data;
using Elmetor.PosCore.Extensibility;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class CANADIAN_GST
    {
        /// <summary>
        /// Ordinals jump from 5 to 8, so TaxIndex reads column 8 and columns 6 and 7 are not read.
        /// </summary>
        private enum Columns
        {
            GstID = 0,
            HierStrucID = 1,
            OptionBits = 2,
            Threshold1 = 3,
            Threshold2 = 4,
            PstNameID = 5,
            TaxIndex = 8
        }

        private BinaryDataSet m_bds;
        private int m_row;
        public int GstID { get { return m_bds.GetInt32(m_row, (int)Columns.GstID); } }
        public Int64 HierStrucID { get { return m_bds.GetInt64(m_row, (int)Columns.HierStrucID); } }
        /// <summary>
        /// OptionBits is text returned by GetString, not a numeric mask.
        /// </summary>
        public String OptionBits { get { return m_bds.GetString(m_row, (int)Columns.OptionBits); } }
        public decimal Threshold1 { get { return m_bds.GetDecimal(m_row, (int)Columns.Threshold1); } }
        public decimal Threshold2 { get { return m_bds.GetDecimal(m_row, (int)Columns.Threshold2); } }
        public Int64 PstNameID { get { return m_bds.GetInt64(m_row, (int)Columns.PstNameID); } }
        /// <summary>
        /// TaxIndex is read as Int16, so its range is that of a 16-bit integer.
        /// </summary>
        public Int16 TaxIndex { get { return m_bds.GetInt16(m_row, (int)Columns.TaxIndex); } }

        public CANADIAN_GST(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
