/*
 * Maps one BinaryDataSet row onto named, typed getters, pairing each property with a fixed column
 * ordinal. The object holds only the data set and a row index. Every property access calls the
 * matching BinaryDataSet getter, so a read reflects the set at the time of the call. The getter
 * type chosen for each ordinal has to agree with how that column is stored.
 */
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
	#region TENDER_MEDIA

	internal class TENDER_MEDIA
	{
		/// <summary>
		/// This set is the shared source for every property; several record objects can point at
		/// the same set, each with its own row.
		/// </summary>
		private BinaryDataSet m_bds;
		private int m_row;

		public int TendMedID { get { return m_bds.GetInt32(m_row, 0); } }
		public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
		public int ObjectNumber { get { return m_bds.GetInt32(m_row, 2); } }
		public long NameID { get { return m_bds.GetInt64(m_row, 3); } }
		public short TendMedType { get { return m_bds.GetInt16(m_row, 4); } }
		/// <summary>
		/// Preamble, OptionBits and PrintOptionBits come back as strings exactly as stored; no
		/// parsing of the bits happens in this class.
		/// </summary>
		public string Preamble { get { return m_bds.GetString(m_row, 5); } }
		public string OptionBits { get { return m_bds.GetString(m_row, 6); } }
		public string PrintOptionBits { get { return m_bds.GetString(m_row, 7); } }
		public int Nlu { get { return m_bds.GetInt32(m_row, 8); } }
		public bool TransDfltMain { get { return m_bds.GetBoolean(m_row, 9); } }
		public int MainMenuLvlIndex { get { return m_bds.GetInt32(m_row, 10); } }
		public bool TransDfltSub { get { return m_bds.GetBoolean(m_row, 11); } }
		public int SubMenuLvlIndex { get { return m_bds.GetInt32(m_row, 12); } }
		public int ChargedTipSvcChgNumber { get { return m_bds.GetInt32(m_row, 13); } }
		public int Halo { get { return m_bds.GetInt32(m_row, 14); } }
		public int PrivilegeGrp { get { return m_bds.GetInt32(m_row, 15); } }
		public int InterfaceIndex { get { return m_bds.GetInt32(m_row, 16); } }
		public decimal EstimatedTip { get { return m_bds.GetDecimal(m_row, 17); } }
		public decimal SecondaryFloorPcnt { get { return m_bds.GetDecimal(m_row, 18); } }
		public decimal BaseFloor { get { return m_bds.GetDecimal(m_row, 19); } }
		public decimal SecondaryFloor { get { return m_bds.GetDecimal(m_row, 20); } }
		public decimal InitialAuth { get { return m_bds.GetDecimal(m_row, 21); } }
		public short DefaultTipPcnt { get { return m_bds.GetInt16(m_row, 22); } }
		public int IconNumber { get { return m_bds.GetInt32(m_row, 23); } }
		/// <summary>
		/// Ordinals 24 and 25 are skipped, as are 27 and 38 further down; the row has those
		/// positions, but no property reads them.
		/// </summary>
		public decimal QuickServiceLimit { get { return m_bds.GetDecimal(m_row, 26); } }
		public decimal OfflineEstimatedTip { get { return m_bds.GetDecimal(m_row, 28); } }
		public decimal MaxUnauthAmount { get { return m_bds.GetDecimal(m_row, 29); } }
		public decimal OfflineLimit { get { return m_bds.GetDecimal(m_row, 30); } }
		public decimal AltVoucherTrailerLimit { get { return m_bds.GetDecimal(m_row, 31); } }
		public int TrServicesServNameID { get { return m_bds.GetInt32(m_row, 32); } }
		public int RptGrpObjNum { get { return m_bds.GetInt32(m_row, 33); } }
		public int SluIndex { get { return m_bds.GetInt32(m_row, 34); } }
		public int HhtSluIndex { get { return m_bds.GetInt32(m_row, 35); } }
		public int ChangeSetObjNum { get { return m_bds.GetInt32(m_row, 36); } }
		public string ExtensionApplicationKey { get { return m_bds.GetString(m_row, 37); } }
		public int SRMPayType { get { return m_bds.GetInt32(m_row, 39); } }
		public short InsignificantDigits { get { return m_bds.GetInt16(m_row, 40); } }

		/// <summary>
		/// The set and the row are stored as given, without validation, and every getter uses them
		/// unchanged.
		/// </summary>
		public TENDER_MEDIA(BinaryDataSet bds, int row)
		{
			m_bds = bds;
			m_row = row;
		}
	}

	#endregion
}
