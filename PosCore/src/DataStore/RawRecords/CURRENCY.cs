/*
 * Views one row of a BinaryDataSet through typed getters. Each property fetches its column by
 * fixed ordinal on every access from the set and row stored at construction. OptionBits is
 * returned as a raw string, and no bit is decoded here.
 */
using System;
using System.Text;
using Elmetor.Common;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.Logging;


namespace Elmetor.PosCore.DataStore.RawRecords
{
    internal class CURRENCY
    {
        private BinaryDataSet m_bds;
        private int m_row;
        public int CurrencyID { get { return m_bds.GetInt32(m_row,0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row,1); } }
        public long NameID { get { return m_bds.GetInt64(m_row,2); } }
        public long SymbolID { get { return m_bds.GetInt64(m_row,3); } }
        /// <summary>
        /// ScaleFactor, InsignificantDigits and SmallestAvailableBill are read with GetInt16, so
        /// their columns must hold 16-bit values.
        /// </summary>
        public Int16 ScaleFactor { get { return m_bds.GetInt16(m_row,4); } }
        public string OptionBits { get { return m_bds.GetString(m_row,5); } }
        /// <summary>
        /// The ordinals jump from 5 to 8, and columns 6 and 7 have no property.
        /// </summary>
        public int ObjectNumber { get { return m_bds.GetInt32(m_row,8); } }
        public Int16 InsignificantDigits { get { return m_bds.GetInt16(m_row,9); } }
        public Int16 SmallestAvailableBill { get { return m_bds.GetInt16(m_row,10); } }
        public long AbbreviationID { get { return m_bds.GetInt64(m_row,11); } }

        public CURRENCY(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
