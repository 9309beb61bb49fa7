/*
 * Wraps one BinaryDataSet row and reads each column by fixed ordinal whenever a property is
 * accessed.
 */
using System;
using Elmetor.Common;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.Logging;


namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class DISCOUNT_ITEMIZER_DISCOUNT
    {
        private BinaryDataSet m_bds;
        private int m_row;
        public int DscntItmzrDscntID { get { return m_bds.GetInt32(m_row,0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row,1); } }
        public int DscntID { get { return m_bds.GetInt32(m_row,2); } }
        /// <summary>
        /// DscntItmzrIndex reads ordinal 5 with GetInt16, and columns 3 and 4 have no property.
        /// </summary>
        public Int16 DscntItmzrIndex { get { return m_bds.GetInt16(m_row,5); } }

        public DISCOUNT_ITEMIZER_DISCOUNT(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
