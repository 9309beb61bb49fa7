/*
 * Turns one row of a BinaryDataSet into a read-only record with nineteen typed properties that
 * cover columns 0 through 18 without gaps. Each value is fetched on property access through the
 * set's typed getters, using the stored row index.
 */
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
	#region TENDER_MEDIA_DETAIL

	internal class TENDER_MEDIA_DETAIL
	{
		private BinaryDataSet m_bds;
		private int m_row;

		/// <summary>
		/// The ID at column 0 and CheckDetailID at column 1 are both read as 64-bit integers, while
		/// TendMedID at column 2 is 32-bit.
		/// </summary>
		public long TendMedDtlID { get { return m_bds.GetInt64(m_row, 0); } }
		public long CheckDetailID { get { return m_bds.GetInt64(m_row, 1); } }
		public int TendMedID { get { return m_bds.GetInt32(m_row, 2); } }
		public long EmployeeID { get { return m_bds.GetInt64(m_row, 3); } }
		public int CashierID { get { return m_bds.GetInt32(m_row, 4); } }
		public decimal ChargeTip { get { return m_bds.GetDecimal(m_row, 5); } }
		public string OptionBits { get { return m_bds.GetString(m_row, 6); } }
		public string PrintOptionBits { get { return m_bds.GetString(m_row, 7); } }
		public int CurrencyID { get { return m_bds.GetInt32(m_row, 8); } }
		public int PrivilegeLevel { get { return m_bds.GetInt32(m_row, 9); } }		
		public int InterfaceIndex { get { return m_bds.GetInt32(m_row, 10); } }
		/// <summary>
		/// SignatureGuid and TaxExemptRates are returned as raw strings; any conversion to a Guid
		/// or to individual rates is left to the caller.
		/// </summary>
		public string SignatureGuid { get { return m_bds.GetString(m_row, 11); } }
		public decimal Deposit { get { return m_bds.GetDecimal(m_row, 12); } }
		public long ServingPeriodID { get { return m_bds.GetInt64(m_row, 13); } }
		public int TillDetailID { get { return m_bds.GetInt32(m_row, 14); } }
		public string TaxExemptRates { get { return m_bds.GetString(m_row, 15); } }
		public decimal CurrencyAmount { get { return m_bds.GetDecimal(m_row, 16); } }
        public int TillSessionID { get { return m_bds.GetInt32(m_row, 17); } }
        public int ChargeTipSvcChgNum { get { return m_bds.GetInt32(m_row, 18); } }


		public TENDER_MEDIA_DETAIL(BinaryDataSet bds, int row)
		{
			m_bds = bds;
			m_row = row;
		}
	}

	#endregion
}
