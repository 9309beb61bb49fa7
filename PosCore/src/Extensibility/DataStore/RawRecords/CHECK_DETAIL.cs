/*
 * Exposes one BinaryDataSet row as typed, read-only properties. Each property is read only when
 * accessed: the getter casts its Columns member to an ordinal and calls the Get method for its
 * type on the stored row. The row mixes Int16, int, Int64, decimal, DateTime and String columns,
 * so the Get call has to match the property's type. Several link and count columns are returned as
 * raw ints, and nothing in this class relates one to another.
 */
using System;
using System.Data;
using Elmetor.PosCore.Extensibility;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class CHECK_DETAIL
    {
        /// <summary>
        /// All ordinals are contiguous from 0 to 24, so each member's value equals its position.
        /// Adding a column in the middle would shift every later ordinal.
        /// </summary>
        private enum Columns
        {
            /// <summary>
            /// CheckID is at ordinal 0, but the row's own identifier, CheckDetailID, is at 19. So
            /// the first column here is not this record's key, as it is in most sibling classes.
            /// </summary>
            CheckID = 0,
            DetailIndex = 1,
            DetailType = 2,
            Status = 3,
            Seat = 4,
            RevCtrID = 5,
            EmployeeID = 6,
            SalesCount = 7,
            Total = 8,
            VoidLink = 9,
            Numerator = 10,
            Denominator = 11,
            StoredValueCardID = 12,
            StoredValueCardType = 13,
            DetailPostingTime = 14,
            DetailLink = 15,
            TaxForgivenTotal = 16,
            ParentDetailLink = 17,
            RoundNumber = 18,
            CheckDetailID = 19,
            KdsDetailLink = 20,
            KdsOrderID = 21,
            GuestCount = 22,
            ObjectNumber = 23,
            OwnerDetailLink = 24
        }

        private BinaryDataSet m_bds;
        private int m_row;
        public Int64 CheckID { get { return m_bds.GetInt64(m_row, (int)Columns.CheckID); } }
        public int DetailIndex { get { return m_bds.GetInt32(m_row, (int)Columns.DetailIndex); } }
        public int DetailType { get { return m_bds.GetInt32(m_row, (int)Columns.DetailType); } }
        /// <summary>
        /// Status is read as a String through GetString, not as a number.
        /// </summary>
        public String Status { get { return m_bds.GetString(m_row, (int)Columns.Status); } }
        public int Seat { get { return m_bds.GetInt32(m_row, (int)Columns.Seat); } }
        public int RevCtrID { get { return m_bds.GetInt32(m_row, (int)Columns.RevCtrID); } }
        public Int64 EmployeeID { get { return m_bds.GetInt64(m_row, (int)Columns.EmployeeID); } }
        public int SalesCount { get { return m_bds.GetInt32(m_row, (int)Columns.SalesCount); } }
        /// <summary>
        /// Total and TaxForgivenTotal are read with GetDecimal and returned with no rounding.
        /// </summary>
        public decimal Total { get { return m_bds.GetDecimal(m_row, (int)Columns.Total); } }
        /// <summary>
        /// VoidLink, DetailLink, ParentDetailLink, KdsDetailLink and OwnerDetailLink are all plain
        /// 32-bit ints. This class does not resolve them to other rows.
        /// </summary>
        public int VoidLink { get { return m_bds.GetInt32(m_row, (int)Columns.VoidLink); } }
        /// <summary>
        /// Numerator and Denominator are returned separately and no division happens here. A
        /// Denominator of 0 therefore passes through unchanged, and any caller that divides must
        /// handle it.
        /// </summary>
        public int Numerator { get { return m_bds.GetInt32(m_row, (int)Columns.Numerator); } }
        public int Denominator { get { return m_bds.GetInt32(m_row, (int)Columns.Denominator); } }
        public int StoredValueCardID { get { return m_bds.GetInt32(m_row, (int)Columns.StoredValueCardID); } }
        public int StoredValueCardType { get { return m_bds.GetInt32(m_row, (int)Columns.StoredValueCardType); } }
        /// <summary>
        /// DetailPostingTime is the only DateTime column in this row.
        /// </summary>
        public DateTime DetailPostingTime { get { return m_bds.GetDateTime(m_row, (int)Columns.DetailPostingTime); } }
        public int DetailLink { get { return m_bds.GetInt32(m_row, (int)Columns.DetailLink); } }
        public decimal TaxForgivenTotal { get { return m_bds.GetDecimal(m_row, (int)Columns.TaxForgivenTotal); } }
        public int ParentDetailLink { get { return m_bds.GetInt32(m_row, (int)Columns.ParentDetailLink); } }
        /// <summary>
        /// RoundNumber is read with GetInt16, so its range is that of a 16-bit integer.
        /// </summary>
        public Int16 RoundNumber { get { return m_bds.GetInt16(m_row, (int)Columns.RoundNumber); } }
        /// <summary>
        /// CheckDetailID is read as Int64, the same type as the CheckDetailID read by
        /// CHECK_DETAIL_ORDER_DEVICE and CHECK_DETAIL_TAX.
        /// </summary>
        public Int64 CheckDetailID { get { return m_bds.GetInt64(m_row, (int)Columns.CheckDetailID); } }
        public int KdsDetailLink { get { return m_bds.GetInt32(m_row, (int)Columns.KdsDetailLink); } }
        /// <summary>
        /// KdsOrderID is text from GetString, even though the other ID columns are numeric.
        /// </summary>
        public String KdsOrderID { get { return m_bds.GetString(m_row, (int)Columns.KdsOrderID); } }
        public int GuestCount { get { return m_bds.GetInt32(m_row, (int)Columns.GuestCount); } }
        public int ObjectNumber { get { return m_bds.GetInt32(m_row, (int)Columns.ObjectNumber); } }
        public int OwnerDetailLink { get { return m_bds.GetInt32(m_row, (int)Columns.OwnerDetailLink); } }

        /// <summary>
        /// Neither argument is checked. A null bds surfaces as a NullReferenceException on the
        /// first property read.
        /// </summary>
        public CHECK_DETAIL(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
