/*
 * Reads one BinaryDataSet row of stored value card settings as typed properties, covering all 28
 * columns from 0 through 27 in order. Issue, activate and reload each come as a short type code, a
 * long item and an int receipt count; for example, activate uses ordinals 10, 11 and 12. Every
 * getter goes back to the shared set on each call, so nothing is cached.
 */
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    class STORED_VALUE_CARD
    {
        private BinaryDataSet m_bds;
        private int m_row;
        public int StoredValueCardID { get { return m_bds.GetInt32(m_row, 0); } }
        public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
        public int ObjectNumber { get { return m_bds.GetInt32(m_row, 2); } }
        public string OptionBits { get { return m_bds.GetString(m_row, 3); } }
        public int InterfaceID { get { return m_bds.GetInt32(m_row, 4); } }
        public short IssueType { get { return m_bds.GetInt16(m_row, 5); } }
        public long IssueItem { get { return m_bds.GetInt64(m_row, 6); } }
        /// <summary>
        /// The points variant of issue, placed before IssueReceipts, so the issue group spans
        /// ordinals 5 to 9.
        /// </summary>
        public short IssuePointsType { get { return m_bds.GetInt16(m_row, 7); } }
        public long IssuePointsItem { get { return m_bds.GetInt64(m_row, 8); } }
        public int IssueReceipts { get { return m_bds.GetInt32(m_row, 9); } }
        public short ActivateType { get { return m_bds.GetInt16(m_row, 10); } }
        public long ActivateItem { get { return m_bds.GetInt64(m_row, 11); } }
        public int ActivateReceipts { get { return m_bds.GetInt32(m_row, 12); } }
        public short ReloadType { get { return m_bds.GetInt16(m_row, 13); } }
        public long ReloadItem { get { return m_bds.GetInt64(m_row, 14); } }
        public int ReloadReceipts { get { return m_bds.GetInt32(m_row, 15); } }
        /// <summary>
        /// Unlike issue, activate and reload, redeem has no type column, and it has two receipt
        /// counts.
        /// </summary>
        public long RedeemItem { get { return m_bds.GetInt64(m_row, 16); } }
        public long RedeemPointsItem { get { return m_bds.GetInt64(m_row, 17); } }
        public int RedeemReceipts { get { return m_bds.GetInt32(m_row, 18); } }
        public int RedeemAuthReceipts { get { return m_bds.GetInt32(m_row, 19); } }
        public long CashOutItem { get { return m_bds.GetInt64(m_row, 20); } }
        /// <summary>
        /// Coupon has a type and an item but no receipt count.
        /// </summary>
        public short CouponType { get { return m_bds.GetInt16(m_row, 21); } }
        public long CouponItem { get { return m_bds.GetInt64(m_row, 22); } }
        /// <summary>
        /// A single OtherType covers three item columns and one OtherReceipts count.
        /// </summary>
        public short OtherType { get { return m_bds.GetInt16(m_row, 23); } }
        public long IssueOtherItem { get { return m_bds.GetInt64(m_row, 24); } }
        public long ActivateOtherItem { get { return m_bds.GetInt64(m_row, 25); } }
        public long ReloadOtherItem { get { return m_bds.GetInt64(m_row, 26); } }
        public int OtherReceipts { get { return m_bds.GetInt32(m_row, 27); } }
        public STORED_VALUE_CARD(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
