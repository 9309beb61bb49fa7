/*
 * Exposes one BinaryDataSet row as eighteen typed read-only properties, each calling the set with
 * the stored row and a fixed column ordinal when read. The record keeps no copy of any value, so
 * it reflects the set's contents at the moment of each read.
 */
using System;
using System.Data;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class OPERATOR
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public Int64 OperatorID
        {
            get { return m_bds.GetInt64(m_row, 0); }
        }

        public Int64 HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }

        public Int64 EmployeeID
        {
            get { return m_bds.GetInt64(m_row, 2); }
        }

        public string OptionBits
        {
            get { return m_bds.GetString(m_row, 3); }
        }

        public Int32 CashierID
        {
            get { return m_bds.GetInt32(m_row, 4); }
        }

        public Int32 TrkGrpID
        {
            get { return m_bds.GetInt32(m_row, 5); }
        }

        public Int32 TableCount
        {
            get { return m_bds.GetInt32(m_row, 6); }
        }

        public Int32 CashDrawer
        {
            get { return m_bds.GetInt32(m_row, 7); }
        }

        /// <summary>
        /// Columns 8 and 9 have no accessor, so OverrideEmpClassOptions reads column 10 through
        /// GetBoolean and the remaining properties follow at 11 to 19.
        /// </summary>
        public bool OverrideEmpClassOptions
        {
            get { return m_bds.GetBoolean(m_row, 10); }
        }

        public Int32 EmployeeColor
        {
            get { return m_bds.GetInt32(m_row, 11); }
        }

        public Int32 CoverCount
        {
            get { return m_bds.GetInt32(m_row, 12); }
        }

        public Int32 CheckCount
        {
            get { return m_bds.GetInt32(m_row, 13); }
        }

        /// <summary>
        /// LastPartyAssignment and ServerNextAvailableTime are DateTime columns 14 and 16; the
        /// record applies no time zone or empty-value handling of its own.
        /// </summary>
        public DateTime LastPartyAssignment
        {
            get { return m_bds.GetDateTime(m_row, 14); }
        }

        public Int32 ServerEfficiency
        {
            get { return m_bds.GetInt32(m_row, 15); }
        }

        public DateTime ServerNextAvailableTime
        {
            get { return m_bds.GetDateTime(m_row, 16); }
        }

        public Int32 CMAccountingMethodID
        {
            get { return m_bds.GetInt32(m_row, 17); }
        }

        public Int32 ServerBankingTemplateObjNum
        {
            get { return m_bds.GetInt32(m_row, 18); }
        }

        public Int64 GroupEventDefDtlID
        {
            get { return m_bds.GetInt64(m_row, 19); }
        }

        /// <summary>
        /// Both arguments are stored unchecked, so a null set shows up only when a property is
        /// first read.
        /// </summary>
        public OPERATOR(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }

    }
}
