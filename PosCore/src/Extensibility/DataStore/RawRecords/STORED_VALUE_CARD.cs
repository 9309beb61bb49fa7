/*
 * Maps one BinaryDataSet row to properties over columns 0 to 27 with no gaps, and each get reads
 * the data set with the stored row. Issue, Activate and Reload each have a short Type, a long Item
 * and an int Receipts column; for example, Activate uses columns 10, 11 and 12. Redeem and CashOut
 * have no Type column. The Other group shares one OtherType and one OtherReceipts across three
 * long Item columns.
 */
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
    internal class STORED_VALUE_CARD
    {
        private BinaryDataSet m_bds;
        private int m_row;

        public int StoredValueCardID => m_bds.GetInt32(m_row, 0);
        public long HierStrucID => m_bds.GetInt64(m_row, 1);
        public int ObjectNumber => m_bds.GetInt32(m_row, 2);
        public string OptionBits => m_bds.GetString(m_row, 3);
        public int InterfaceID => m_bds.GetInt32(m_row, 4);
        public short IssueType => m_bds.GetInt16(m_row, 5);
        public long IssueItem => m_bds.GetInt64(m_row, 6);
        /// <summary>
        /// Issue has a second Type and Item pair for points, at columns 7 and 8, before
        /// IssueReceipts at 9.
        /// </summary>
        public short IssuePointsType => m_bds.GetInt16(m_row, 7);
        public long IssuePointsItem => m_bds.GetInt64(m_row, 8);
        public int IssueReceipts => m_bds.GetInt32(m_row, 9);
        public short ActivateType => m_bds.GetInt16(m_row, 10);
        public long ActivateItem => m_bds.GetInt64(m_row, 11);
        public int ActivateReceipts => m_bds.GetInt32(m_row, 12);
        public short ReloadType => m_bds.GetInt16(m_row, 13);
        public long ReloadItem => m_bds.GetInt64(m_row, 14);
        public int ReloadReceipts => m_bds.GetInt32(m_row, 15);
        public long RedeemItem => m_bds.GetInt64(m_row, 16);
        public long RedeemPointsItem => m_bds.GetInt64(m_row, 17);
        public int RedeemReceipts => m_bds.GetInt32(m_row, 18);
        /// <summary>
        /// Redeem has two receipts columns, 18 and 19, each read on its own.
        /// </summary>
        public int RedeemAuthReceipts => m_bds.GetInt32(m_row, 19);
        public long CashOutItem => m_bds.GetInt64(m_row, 20);
        /// <summary>
        /// Coupon has a Type and an Item column but no Receipts column.
        /// </summary>
        public short CouponType => m_bds.GetInt16(m_row, 21);
        public long CouponItem => m_bds.GetInt64(m_row, 22);
        public short OtherType => m_bds.GetInt16(m_row, 23);
        public long IssueOtherItem => m_bds.GetInt64(m_row, 24);
        public long ActivateOtherItem => m_bds.GetInt64(m_row, 25);
        public long ReloadOtherItem => m_bds.GetInt64(m_row, 26);
        public int OtherReceipts => m_bds.GetInt32(m_row, 27);

        public STORED_VALUE_CARD(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
