/*
 * Wraps single rows of a BinaryDataSet as typed records for workstation devices, order devices,
 * parameters, printers, revenue-center touchscreens, routing groups and per-workstation
 * configuration values. Each class keeps only the dataset and a row index given to its
 * constructor. Every property read calls the dataset's typed getter with that row and a fixed
 * column ordinal, so nothing is copied up front. The ordinals and getter widths must match the
 * layout of the dataset passed in, and the constructors check neither.
 */
using System.Text;
using System;
using System.Windows;

using Elmetor.EGatewayHandlerCommon;
using Elmetor.EGateway;
using Elmetor.PosCore.DataStore.PosDataStore;
using Elmetor.PosCore.Modifiers;
using Elmetor.PosCore.DataStore.DbRecords;

using relationships = Elmetor.EGateway.relationships;
using datastore = Elmetor.PosCore.DataStore;
using Elmetor.PosCore.Promotions;
using Elmetor.PosCore.DataStore.RawRecords;


namespace Elmetor.PosCore.DataStore.RawRecords
{
	internal class WORKSTATION_DEVICE
	{
		// ********** PRIVATE MEMBERS //

		private BinaryDataSet m_bds;
		/// <summary>
		/// Row within m_bds, used unchanged by every property getter.
		/// </summary>
		private int m_row;

		public int WorkstationDeviceID { get { return m_bds.GetInt32(m_row, 0); } }
		public Int64 HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
		public Int64 NameID { get { return m_bds.GetInt64(m_row, 2); } }
		public int WorkstationID { get { return m_bds.GetInt32(m_row, 3); } }
		/// <summary>
		/// DeviceIndex is read as a 16-bit value, unlike the 32-bit and 64-bit identifiers beside
		/// it.
		/// </summary>
		public Int16 DeviceIndex { get { return m_bds.GetInt16(m_row, 4); } }
		public int DeviceType { get { return m_bds.GetInt32(m_row, 5); } }
		public int DeviceSource { get { return m_bds.GetInt32(m_row, 6); } }
		public int DeviceConnection { get { return m_bds.GetInt32(m_row, 7); } }
		public string ProgID { get { return m_bds.GetString(m_row, 8); } }
		public string Configuration { get { return m_bds.GetString(m_row, 9); } }

		// ********** CONSTRUCTOR(s) //

		public WORKSTATION_DEVICE(BinaryDataSet bds, int row)
		{
			// The constructor only stores references; a row index outside the dataset is not
			// checked here.
			this.m_bds = bds;
			this.m_row = row;
		}

	}

	internal class WORKSTATION_ORDER_DEVICE
	{
		// ********** PRIVATE MEMBERS //
		private BinaryDataSet m_bds;
		private int m_row;

		public int WkstaOrdDvcID { get { return m_bds.GetInt32(m_row, 0); } }
		public Int64 HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
		public int WorkstationID { get { return m_bds.GetInt32(m_row, 2); } }
		/// <summary>
		/// Column 3 is the last one exposed, so this record reads four columns.
		/// </summary>
		public Int32 OrdDvcIndex { get { return m_bds.GetInt32(m_row, 3); } }

		// ********** CONSTRUCTOR(s) //

		public WORKSTATION_ORDER_DEVICE(BinaryDataSet bds, int row)
		{
			this.m_bds = bds;
			this.m_row = row;
		}
	}

	internal class WORKSTATION_PARAMETER
	{
		// ********** PRIVATE MEMBERS //
		private BinaryDataSet m_bds;
		private int m_row;

		public int WkstaParamID { get { return m_bds.GetInt32(m_row, 0); } }
		public Int64 HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
		public int MaxCheckDetail { get { return m_bds.GetInt32(m_row, 2); } }
		public int LinesPerPage { get { return m_bds.GetInt32(m_row, 3); } }
		public string KeyboardFile { get { return m_bds.GetString(m_row, 4); } }
		/// <summary>
		/// Ordinals jump from 4 to 7 here, so columns 5 and 6 of the row are not exposed by this
		/// record.
		/// </summary>
		public int DbUpdateFrequency { get { return m_bds.GetInt32(m_row, 7); } }
		public int AutoOnlineTransLimit { get { return m_bds.GetInt32(m_row, 8); } }
		/// <summary>
		/// ReplayMode, like DeviceIndex in WORKSTATION_DEVICE, is read as a 16-bit column.
		/// </summary>
		public Int16 ReplayMode { get { return m_bds.GetInt16(m_row, 9); } }
		public string DBUserName { get { return m_bds.GetString(m_row, 10); } }
		public string DbPassword { get { return m_bds.GetString(m_row, 11); } }
		public int OnDemandReplayFrequencyCheck { get { return m_bds.GetInt32(m_row, 12); } }
		public int StatisticsPeriodicUpdateFreq { get { return m_bds.GetInt32(m_row, 13); } }
		public int StatisticsInitialUpdateDelay { get { return m_bds.GetInt32(m_row, 14); } }
		public string SAPassword { get { return m_bds.GetString(m_row, 15); } }

		// ********** CONSTRUCTOR(s) //

		public WORKSTATION_PARAMETER(BinaryDataSet bds, int row)
		{
			m_bds = bds;
			m_row = row;
		}
	}

	internal class WORKSTATION_PRINTER
	{
		// ********** PRIVATE MEMBERS //

		private BinaryDataSet m_bds;
		private int m_row;

		public int WkstaPrtID { get { return m_bds.GetInt32(m_row, 0); } }
		public Int64 HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
		public int WorkstationID { get { return m_bds.GetInt32(m_row, 2); } }
		public int PrinterType { get { return m_bds.GetInt32(m_row, 3); } }
		public Int64 DeviceID { get { return m_bds.GetInt64(m_row, 4); } }
		/// <summary>
		/// As in WORKSTATION_PARAMETER, columns 5 and 6 are skipped and PrinterID is read from
		/// column 7.
		/// </summary>
		public int PrinterID { get { return m_bds.GetInt32(m_row, 7); } }
		public Int64 PrinterGroupID { get { return m_bds.GetInt64(m_row, 8); } }

		// ********** CONSTRUCTOR(s) //

		public WORKSTATION_PRINTER(BinaryDataSet bds, int row)
		{
			this.m_bds = bds;
			this.m_row = row;
		}
	}

	internal class WORKSTATION_REV_CTR_TOUCHSCRN
	{
		// ********** PRIVATE MEMBERS //
		private BinaryDataSet m_bds;
		private int m_row;

		public int WkstaRvcTouchscrnID { get { return m_bds.GetInt32(m_row, 0); } }
		public Int64 HierStrucID { get { return m_bds.GetInt64(m_row, 1); } }
		public int WorkstationID { get { return m_bds.GetInt32(m_row, 2); } }
		public Int16 WkstaRvcTscrnIndex { get { return m_bds.GetInt16(m_row, 3); } }
		public int RevCtrID { get { return m_bds.GetInt32(m_row, 4); } }
		/// <summary>
		/// TouchscreenObjNum again comes from column 7, leaving columns 5 and 6 unread.
		/// </summary>
		public int TouchscreenObjNum { get { return m_bds.GetInt32(m_row, 7); } }
		// ********** CONSTRUCTOR(s) //

		public WORKSTATION_REV_CTR_TOUCHSCRN(BinaryDataSet bds, int row)
		{
			this.m_bds = bds;
			this.m_row = row;
		}
	}

	internal class WORKSTATION_ROUTING_GROUP
	{
		// ********** PRIVATE MEMBERS //
		private BinaryDataSet m_bds;
		private int m_row;

		/// <summary>
		/// Unlike the other workstation records, this layout puts WorkstationID in column 1 and
		/// HierStrucID in column 2.
		/// </summary>
		public int WkstnRoutingGroupID { get { return m_bds.GetInt32(m_row, 0); } }
		public int WorkstationID { get { return m_bds.GetInt32(m_row, 1); } }
		public Int64 HierStrucID { get { return m_bds.GetInt64(m_row, 2); } }
		public int RoutingGroupObjNum { get { return m_bds.GetInt32(m_row, 3); } }
		/// <summary>
		/// The bit mask is returned as the raw string from column 4; no parsing happens here.
		/// </summary>
		public string OrderDeviceBitMask { get { return m_bds.GetString(m_row, 4); } }

		// ********** CONSTRUCTOR(s) //

		public WORKSTATION_ROUTING_GROUP(BinaryDataSet bds, int row)
		{
			this.m_bds = bds;
			this.m_row = row;
		}

	}

	/// <summary>
	/// Same row-wrapper pattern as the records above, reading five columns.
	/// </summary>
	internal class WS_HEU_ALG_CONFIG
	{
		// ********** PRIVATE MEMBERS //
		private BinaryDataSet m_bds;
		private int m_row;

		public int ConfigID { get { return m_bds.GetInt32(m_row, 0); } }
		/// <summary>
		/// HierStrucID is read here with GetInt32, whereas the other records read it with GetInt64.
		/// </summary>
		public int HierStrucID { get { return m_bds.GetInt32(m_row, 1); } }
		public int WorkstationID { get { return m_bds.GetInt32(m_row, 2); } }
		public string ConfigName { get { return m_bds.GetString(m_row, 3); } }
		/// <summary>
		/// ConfigValue pairs with ConfigName to form one named integer setting for the workstation
		/// in column 2.
		/// </summary>
		public int ConfigValue { get { return m_bds.GetInt32(m_row, 4); } }

		// ********** CONSTRUCTOR(s) //

		public WS_HEU_ALG_CONFIG(BinaryDataSet bds, int row)
		{
			this.m_bds = bds;
			this.m_row = row;

		}
	}
}
