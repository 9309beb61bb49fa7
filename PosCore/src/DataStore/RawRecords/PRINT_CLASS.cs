/*
 * Typed read-only view over one BinaryDataSet row, columns 0 to 6 in order, resolved through the
 * set every time a property is read.
 */
using System;
using System.Data;
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class PRINT_CLASS
    {
        private readonly BinaryDataSet m_bds;
        private readonly Int32 m_row;

        public Int64 PrintClassID
        {
            get { return m_bds.GetInt64(m_row, 0); }
        }

        public Int64 HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }

        /// <summary>
        /// Unlike PRINTER, PRINTER_GROUP and ROLE, NameID sits at column 2 and ObjectNumber at
        /// column 3 here. Copying ordinals from those classes would swap the two.
        /// </summary>
        public Int64 NameID
        {
            get { return m_bds.GetInt64(m_row, 2); }
        }

        public Int32 ObjectNumber
        {
            get { return m_bds.GetInt32(m_row, 3); }
        }
        
        public String OptionBits
        {
            get { return m_bds.GetString(m_row, 4); }
        }
        
        public String OrderDeviceOutput
        {
            get { return m_bds.GetString(m_row, 5); }
        }
        
        public Int32 RoutingGroupObjNum
        {
            get { return m_bds.GetInt32(m_row, 6); }
        }
        
        /// <summary>
        /// Stores both arguments unchecked.
        /// </summary>
        public PRINT_CLASS(BinaryDataSet bds, Int32 row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
