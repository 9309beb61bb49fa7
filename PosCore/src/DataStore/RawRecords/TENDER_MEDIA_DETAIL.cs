/*
 * Reads one tender media detail row of a check from a BinaryDataSet. Each column is exposed
 * through a getter that indexes by the Tender_Media_Detail enum and calls the data set on every
 * access. The row carries CheckDetailID, as TEAM_DETAIL and TEXT_DETAIL do, and TendMedID, as
 * TENDER_MEDIA does. The ChargeTip, Deposit and CurrencyAmount columns are decimals.
 */
using System.Data;
using System.Transactions;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.PosCommonClasses.MessageDefs;
using Elmetor.PosCommonClasses.Tools;
using Elmetor.PosCore.DataStore.Providers.Columns;

namespace Elmetor.PosCore.DataStore.RawRecords
{
    class TENDER_MEDIA_DETAIL
    {
        BinaryDataSet m_bds;
        int m_row;

        public long TendMedDtlID
        {
            get { return m_bds.GetInt64(m_row, (int)Tender_Media_Detail.TendMedDtlID); }
        }

        /// <summary>
        /// CheckDetailID is 64-bit here, as in TEAM_DETAIL and TEXT_DETAIL.
        /// </summary>
        public long CheckDetailID
        {
            get { return m_bds.GetInt64(m_row, (int)Tender_Media_Detail.CheckDetailID); }
        }

        /// <summary>
        /// TendMedID is 32-bit, the same width as TENDER_MEDIA.TendMedID.
        /// </summary>
        public int TendMedID
        {
            get { return m_bds.GetInt32(m_row, (int)Tender_Media_Detail.TendMedID); }
        }

        public long EmployeeID
        {
            get { return m_bds.GetInt64(m_row, (int)Tender_Media_Detail.EmployeeID); }
        }

        /// <summary>
        /// CashierID is read as 32-bit while EmployeeID above is 64-bit, so the two are not
        /// interchangeable types.
        /// </summary>
        public int CashierID
        {
            get { return m_bds.GetInt32(m_row, (int)Tender_Media_Detail.CashierID); }
        }

        public decimal ChargeTip
        {
            get { return m_bds.GetDecimal(m_row, (int)Tender_Media_Detail.ChargeTip); }
        }

        public string OptionBits
        {
            get { return m_bds.GetString(m_row, (int)Tender_Media_Detail.OptionBits); }
        }

        public string PrintOptionBits
        {
            get { return m_bds.GetString(m_row, (int)Tender_Media_Detail.PrintOptionBits); }
        }

        public int CurrencyID
        {
            get { return m_bds.GetInt32(m_row, (int)Tender_Media_Detail.CurrencyID); }
        }

        public int PrivilegeLevel
        {
            get { return m_bds.GetInt32(m_row, (int)Tender_Media_Detail.PrivilegeLevel); }
        }

        public int InterfaceIndex
        {
            get { return m_bds.GetInt32(m_row, (int)Tender_Media_Detail.InterfaceIndex); }
        }

        /// <summary>
        /// SignatureGuid is returned as a string, not a System.Guid. Any parsing is left to
        /// callers.
        /// </summary>
        public string SignatureGuid
        {
            get { return m_bds.GetString(m_row, (int)Tender_Media_Detail.SignatureGuid); }
        }

        public decimal Deposit
        {
            get { return m_bds.GetDecimal(m_row, (int)Tender_Media_Detail.Deposit); }
        }

        public long ServingPeriodID
        {
            get { return m_bds.GetInt64(m_row, (int)Tender_Media_Detail.ServingPeriodID); }
        }

        /// <summary>
        /// TillDetailID and TillSessionID are 32-bit, while ServingPeriodID is 64-bit.
        /// </summary>
        public int TillDetailID
        {
            get { return m_bds.GetInt32(m_row, (int)Tender_Media_Detail.TillDetailID); }
        }

        /// <summary>
        /// TaxExemptRates is an unparsed string.
        /// </summary>
        public string TaxExemptRates
        {
            get { return m_bds.GetString(m_row, (int)Tender_Media_Detail.TaxExemptRates); }
        }

        public decimal CurrencyAmount
        {
            get { return m_bds.GetDecimal(m_row, (int)Tender_Media_Detail.CurrencyAmount); }
        }

        public int TillSessionID
        {
            get { return m_bds.GetInt32(m_row, (int)Tender_Media_Detail.TillSessionID); }
        }

        /// <summary>
        /// ChargeTipSvcChgNum is a 32-bit integer, the same type as
        /// TENDER_MEDIA.ChargedTipSvcChgNumber.
        /// </summary>
        public int ChargeTipSvcChgNum
        {
            get { return m_bds.GetInt32(m_row, (int)Tender_Media_Detail.ChargeTipSvcChgNum); }
        }

        public TENDER_MEDIA_DETAIL(BinaryDataSet bds, int row)
        {
            m_bds = bds;
            m_row = row;
        }
    }
}
