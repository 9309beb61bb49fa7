/*
 * Gives typed access to seven columns of one BinaryDataSet row, reading from the set on every
 * property access.
 */
using System;
using System.Data;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class MENU_LEVEL
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public Int64 MenuLevelID
        {
            get { return m_bds.GetInt64(m_row, 0); }
        }

        public Int32 ObjectNumber
        {
            get { return m_bds.GetInt32(m_row, 1); }
        }

        public Int16 MenuLevelType
        {
            get { return m_bds.GetInt16(m_row, 2); }
        }

        /// <summary>
        /// OptionBits comes back as the raw string of column 3; no bit decoding is done here.
        /// </summary>
        public string OptionBits
        {
            get { return m_bds.GetString(m_row, 3); }
        }

        /// <summary>
        /// Columns 4 and 5 have no accessor, so HierStrucID reads column 6; column 8 is skipped
        /// too, leaving DefaultMasterGroupObjNum at 9.
        /// </summary>
        public Int64 HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 6); }
        }

        public Int64 NameID
        {
            get { return m_bds.GetInt64(m_row, 7); }
        }

        public Int32 DefaultMasterGroupObjNum
        {
            get { return m_bds.GetInt32(m_row, 9); }
        }

        public MENU_LEVEL(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
