/*
 * Wraps one BinaryDataSet row as read-only properties. Each getter passes the stored row and a
 * fixed ordinal to the set's typed reader, so values are fetched on every access rather than
 * copied into this object.
 */
using System;
using System.Data;
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class ORDER_TYPE_PARAMETER
    {
        private readonly BinaryDataSet m_bds;
        private readonly Int32 m_row;

        public Int32 OrdTypParamID
        {
            get { return m_bds.GetInt32(m_row, 0); }
        }

        public Int64 HierStrucID
        {
            get { return m_bds.GetInt64(m_row, 1); }
        }

        public String OptionBits
        {
            get { return m_bds.GetString(m_row, 2); }
        }

        /// <summary>
        /// Columns 3 and 4 are not exposed, so TaxMask reads ordinal 5. Keep ordinals matched to
        /// the set's layout when adding members.
        /// </summary>
        public String TaxMask
        {
            get { return m_bds.GetString(m_row, 5); }
        }

        /// <summary>
        /// OrdTypeIndex is read as Int32 here but as Int16 in ORDER_TYPE, so each getter must use
        /// the accessor that matches its own column.
        /// </summary>
        public Int32 OrdTypeIndex
        {
            get { return m_bds.GetInt32(m_row, 6); }
        }

        public Boolean OtIsActive
        {
            get { return m_bds.GetBoolean(m_row, 7); }
        }

        public String OrderDeviceMask
        {
            get { return m_bds.GetString(m_row, 8); }
        }

        public Int32 KdsHighlightSchemeID
        {
            get { return m_bds.GetInt32(m_row, 9); }
        }

        public Int32 OrderMethodObjNum
        {
            get { return m_bds.GetInt32(m_row, 10); }
        }

        public Int32 OverrideQuoteTime
        {
            get { return m_bds.GetInt32(m_row, 11); }
        }
        
        public ORDER_TYPE_PARAMETER(BinaryDataSet bds, Int32 row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
