/*
 * Maps a row in a BinaryDataSet onto a long list of typed, read-only properties, each tied to a
 * fixed column ordinal between 0 and 74. The record stores only the set and a row index. Every
 * property calls the matching BinaryDataSet getter on each access, so reading the same property
 * twice makes two lookups. Several ordinals are never read, so the positions do not run in an
 * unbroken sequence.
 */
using System.Text;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Extensibility.DataStore.RawRecords
{
	#region WORKSTATION

	internal class WORKSTATION
	{
		/// <summary>
		/// The set is held by reference: the record never copies the row, and all reads go back
		/// through this set.
		/// </summary>
		private BinaryDataSet m_bds;
		private int m_row;

		public int WorkstationID { get { return m_bds.GetInt32(m_row, 0); } }
		public long HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
		public int ObjectNumber { get { return m_bds.GetInt32(m_row, 2); } }
		public long DeviceID { get { return m_bds.GetInt64(m_row, 3); } }
		public long NameID { get { return m_bds.GetInt64(m_row, 4); } }
		public short WkstaType { get { return m_bds.GetInt16(m_row, 5); } }
		public short WkstaSubType { get { return m_bds.GetInt16(m_row, 6); } }
		public int MaxCheckDetail { get { return m_bds.GetInt32(m_row, 7); } }
		public int NextTransNum { get { return m_bds.GetInt32(m_row, 8); } }
		public string ThaiTaxRdNum { get { return m_bds.GetString(m_row, 9); } }
		public int CashierNumber { get { return m_bds.GetInt32(m_row, 10); } }
		public string NameInternal { get { return m_bds.GetString(m_row, 11); } }
		public string PhysicalID { get { return m_bds.GetString(m_row, 12); } }
		public int ErrorWorkstationNumber { get { return m_bds.GetInt32(m_row, 13); } }
		public string HhtOptionBits { get { return m_bds.GetString(m_row, 14); } }
		public bool ExtendedCharSet { get { return m_bds.GetBoolean(m_row, 15); } }
		public int KeyboardNumber { get { return m_bds.GetInt32(m_row, 16); } }
		public string KeyboardFile { get { return m_bds.GetString(m_row, 17); } }
		public int CashDrawers { get { return m_bds.GetInt32(m_row, 18); } }
		/// <summary>
		/// The two cash drawer employee IDs are 64-bit, while CashDrawers above is a 32-bit value
		/// read separately.
		/// </summary>
		public long CashDrwrEmpl1ID { get { return m_bds.GetInt64(m_row, 19); } }
		public long CashDrwrEmpl2ID { get { return m_bds.GetInt64(m_row, 20); } }
		public string UwsOptionBits { get { return m_bds.GetString(m_row, 21); } }
		public string PcwsAddress { get { return m_bds.GetString(m_row, 22); } }
		/// <summary>
		/// SarChkNumMin and SarChkNumMax sit in adjacent columns 23 and 24 and are returned as
		/// stored, with no check that the min is not above the max.
		/// </summary>
		public int SarChkNumMin { get { return m_bds.GetInt32(m_row, 23); } }
		public int SarChkNumMax { get { return m_bds.GetInt32(m_row, 24); } }
		public long PosapiEmployeeID { get { return m_bds.GetInt64(m_row, 25); } }
		public long LocationID { get { return m_bds.GetInt64(m_row, 26); } }
		public int LangID { get { return m_bds.GetInt32(m_row, 27); } }
		/// <summary>
		/// The ordinal jumps from 27 to 31: no property exposes columns 28 to 30.
		/// </summary>
		public int DbUpdateFrequency { get { return m_bds.GetInt32(m_row, 31); } }
		public string OptionBits { get { return m_bds.GetString(m_row, 32); } }
		public int WorkstationThemeID { get { return m_bds.GetInt32(m_row, 33); } }
		/// <summary>
		/// Columns 34 and 35 are read with GetBytes and returned as byte arrays rather than
		/// strings.
		/// </summary>
		public byte[] WSPubKey { get { return m_bds.GetBytes(m_row, 34); } }
		public byte[] WSPrivKey { get { return m_bds.GetBytes(m_row, 35); } }
		public string Configuration { get { return m_bds.GetString(m_row, 36); } }
		public int InactivityTimeout { get { return m_bds.GetInt32(m_row, 37); } }
		public int InactivityDialogTimeout { get { return m_bds.GetInt32(m_row, 38); } }
		public int AutoOnlineTransLimit { get { return m_bds.GetInt32(m_row, 39); } }
		public int CashDrwrBeepTimeout { get { return m_bds.GetInt32(m_row, 40); } }
		public int CashDrwrNotifyTimeout { get { return m_bds.GetInt32(m_row, 41); } }
		public int LogVerbosity { get { return m_bds.GetInt32(m_row, 42); } }
		public int LineFeedsBeforeFormFeed { get { return m_bds.GetInt32(m_row, 43); } }
		public int ResolutionRows { get { return m_bds.GetInt32(m_row, 44); } }
		public int ResolutionColumns { get { return m_bds.GetInt32(m_row, 45); } }
		public int CharacterSet { get { return m_bds.GetInt32(m_row, 46); } }
		public int DisplayMode { get { return m_bds.GetInt32(m_row, 47); } }
		public int MacroLoopCount { get { return m_bds.GetInt32(m_row, 48); } }
		public int ReportTimeout { get { return m_bds.GetInt32(m_row, 49); } }
		public int Platform { get { return m_bds.GetInt32(m_row, 50); } }
		/// <summary>
		/// SecAuthKeyID here and SecAuthOldKeyID at column 58 are both 64-bit values, each read on
		/// its own.
		/// </summary>
		public long SecAuthKeyID { get { return m_bds.GetInt64(m_row, 51); } }
		public int ServiceID { get { return m_bds.GetInt32(m_row, 52); } }
		/// <summary>
		/// Each drawer has a 32-bit till ID (columns 53 and 54) and a string till GUID (columns 69
		/// and 70); the two forms are read separately and never compared.
		/// </summary>
		public int DrawerOneTillID { get { return m_bds.GetInt32(m_row, 53); } }
		public int DrawerTwoTillID { get { return m_bds.GetInt32(m_row, 54); } }
		public string PcwsGateway { get { return m_bds.GetString(m_row, 55); } }
		public string PcwsNetmask { get { return m_bds.GetString(m_row, 56); } }
		public int OrdTypeIndex { get { return m_bds.GetInt32(m_row, 57); } }
		public long SecAuthOldKeyID { get { return m_bds.GetInt64(m_row, 58); } }
		public int BarcodeFormatSetObjNum { get { return m_bds.GetInt32(m_row, 59); } }
		public int WorkstationClassNum { get { return m_bds.GetInt32(m_row, 60); } }
		public string LogModules { get { return m_bds.GetString(m_row, 61); } }
		public string LogUrl { get { return m_bds.GetString(m_row, 62); } }
		/// <summary>
		/// ArchiveLogs and PostMsgStats are booleans; PostMsgStatsFreq and the two limits after it
		/// are plain ints, with no unit conversion applied here.
		/// </summary>
		public bool ArchiveLogs {	get { return m_bds.GetBoolean(m_row, 63); }	}
		public bool PostMsgStats {	get { return m_bds.GetBoolean(m_row, 64); }	}
		public int PostMsgStatsFreq {	get { return m_bds.GetInt32(m_row, 65); }	}
		public int MaxMsgStatsBakFileSize {	get { return m_bds.GetInt32(m_row, 66); }	}
		public int LogMinDiskFreeSpace {	get { return m_bds.GetInt32(m_row, 67); }	}		
		public int OverrideDefaultRevCtrID { get { return m_bds.GetInt32(m_row, 68); } }
		public string DrawerOneTillGuid { get { return m_bds.GetString(m_row, 69); } }
		public string DrawerTwoTillGuid { get { return m_bds.GetString(m_row, 70); } }
		/// <summary>
		/// Ordinals 71 and 72 are skipped before the two screen location columns.
		/// </summary>
		public int LocationFromTop { get { return m_bds.GetInt32(m_row, 73); } }
		public int LocationFromLeft { get { return m_bds.GetInt32(m_row, 74); } }

		/// <summary>
		/// Neither argument is checked; a null set or an out-of-range row is passed on to the
		/// getters as is.
		/// </summary>
		public WORKSTATION(BinaryDataSet bds, int row)
		{
			m_bds = bds;
			m_row = row;
		}
	}

	#endregion
}
