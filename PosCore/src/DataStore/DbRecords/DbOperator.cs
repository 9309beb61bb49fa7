using System;
using System.Collections.Generic;

namespace Elmetor.PosCore.DataStore.DbRecords
{
	/// <summary>
	/// This is a generated file.  Do not edit.
	/// </summary>
	public class DbOperator : DbRecordBase	// Translated from OPERATOR
	{
		#region Fields
		public DbKey.OperatorID		OperatorID;
		public DbKey.HierStrucID	HierStrucID;
		public DbKey.EmployeeID		EmployeeID;
		public Bits					OptionBits = new Bits(26);
		public DbKey.CashierID		CashierID;
		public DbKey.TrkGrpID		TrkGrpID;
		public int					TableCount;
		public int					CashDrawer;
		public bool					OverrideEmpClassOptions;
		public int					EmployeeColor;
		public int					CoverCount;
		public int					CheckCount;
		public DateTime				LastPartyAssignment;
		public int					ServerEfficiency;
		public DateTime				ServerNextAvailableTime;
		public Elmetor.PosCore.DataStore.CMAccountingMethod	CMAccountingMethodID;
		public int					ServerBankingTemplateObjNum;
		public long					GroupEventDefDtlID;
		/// <summary>
		/// The touchscreens of this operator, filled when the record is created.
		/// </summary>
		public List<DbOperatorTouchscreen>	Touchscreens = new List<DbOperatorTouchscreen>();
		#endregion

		/// <summary>
		/// Load the file specified
		/// </summary>
		public static void ReloadFile(DataStoreClient ds)
		{
			ds.ReloadFile("OPERATOR");
		}

		internal bool RoundbyRound
		{
			get 
			{
				return !OnDemand && !TempOnDemand;
			}
		}

		#region Calculated Fields
		/// <summary>
		/// Bit 1.
		/// </summary>
		public bool TableEntryReqd
		{
			get
			{
				return OptionBits.CheckBit(1);
			}
		}

		/// <summary>
		/// Bit 2.
		/// </summary>
		public bool CoversEntryReqd
		{
			get
			{
				return OptionBits.CheckBit(2);
			}
		}

		/// <summary>
		/// Bit 3.
		/// </summary>
		public bool StartCheckForAnotherEmployee
		{
			get
			{
				return OptionBits.CheckBit(3);
			}
		}

		/// <summary>
		/// Bit 4.
		/// </summary>
		public bool EmplNumOtherChk
		{
			get
			{
				return OptionBits.CheckBit(4);
			}
		}

		/// <summary>
		/// Bit 5.
		/// </summary>
		public bool OnDemand
		{
			get
			{
				return OptionBits.CheckBit(5);
			}
		}

		/// <summary>
		/// Bit 6.
		/// </summary>
		public bool TempOnDemand
		{
			get
			{
				return OptionBits.CheckBit(6);
			}
		}

		/// <summary>
		/// Bit 7.
		/// </summary>
		public bool ChkPickupReqd
		{
			get
			{
				return OptionBits.CheckBit(7);
			}
		}

		/// <summary>
		/// Bit 8.
		/// </summary>
		public bool PopUp
		{
			get
			{
				return OptionBits.CheckBit(8);
			}
		}

		/// <summary>
		/// Bit 9.
		/// </summary>
		public bool LineByLineRec
		{
			get
			{
				return OptionBits.CheckBit(9);
			}
		}

		/// <summary>
		/// Bit 10.
		/// </summary>
		public bool DisplayMiNlu
		{
			get
			{
				return OptionBits.CheckBit(10);
			}
		}

		/// <summary>
		/// Bit 11.
		/// </summary>
		public bool NluListStayDown
		{
			get
			{
				return OptionBits.CheckBit(11);
			}
		}

		/// <summary>
		/// Bit 12.
		/// </summary>
		public bool DisplayCndmnt
		{
			get
			{
				return OptionBits.CheckBit(12);
			}
		}

		/// <summary>
		/// Bit 13.
		/// </summary>
		public bool BankEntryReqd
		{
			get
			{
				return OptionBits.CheckBit(13);
			}
		}

		/// <summary>
		/// Bit 14.
		/// </summary>
		public bool SeatReqd
		{
			get
			{
				return OptionBits.CheckBit(14);
			}
		}

		/// <summary>
		/// Bit 15.
		/// </summary>
		public bool AutoSignout
		{
			get
			{
				return OptionBits.CheckBit(15);
			}
		}

		/// <summary>
		/// Bit 16.
		/// </summary>
		public bool ReqGuestChkId
		{
			get
			{
				return OptionBits.CheckBit(16);
			}
		}

		/// <summary>
		/// Bit 17.
		/// </summary>
		public bool HhtPopUp
		{
			get
			{
				return OptionBits.CheckBit(17);
			}
		}

		/// <summary>
		/// Bit 18.
		/// </summary>
		public bool HhtDisplayMiNlu
		{
			get
			{
				return OptionBits.CheckBit(18);
			}
		}

		/// <summary>
		/// Bit 19.
		/// </summary>
		public bool DbcsEmployee
		{
			get
			{
				return OptionBits.CheckBit(19);
			}
		}

		/// <summary>
		/// Bit 20.
		/// </summary>
		public bool CshDrwrReconnect
		{
			get
			{
				return OptionBits.CheckBit(20);
			}
		}

		/// <summary>
		/// Bit 21.
		/// </summary>
		public bool UwsPowerCycle
		{
			get
			{
				return OptionBits.CheckBit(21);
			}
		}

		/// <summary>
		/// Bit 22.
		/// </summary>
		public bool HhtReprntChkRcpt
		{
			get
			{
				return OptionBits.CheckBit(22);
			}
		}

		/// <summary>
		/// Bit 23.
		/// </summary>
		public bool SortChkByTblName
		{
			get
			{
				return OptionBits.CheckBit(23);
			}
		}

		/// <summary>
		/// Bit 24.
		/// </summary>
		public bool SpecialOnDemand
		{
			get
			{
				return OptionBits.CheckBit(24);
			}
		}

		/// <summary>
		/// Bit 25.
		/// </summary>
		public bool ViewBlindTotals
		{
			get
			{
				return OptionBits.CheckBit(25);
			}
		}

		/// <summary>
		/// Bit 26.
		/// </summary>
		public bool AllowAssignedReceptacleAccess
		{
			get
			{
				return OptionBits.CheckBit(26);
			}
		}
		#endregion Calculated Fields

		/// <summary>
		/// Does the command ReferencesFile specified apply to this DbRecord?
		/// </summary>
		/// <param name="args"></param>
		public static bool ReferencesFile(string args)
		{
			if (args.ToUpper() == "OPERATOR")
			{
				return true;
			}
			if (args.ToUpper() == "OPERATOR_TOUCHSCREEN")
			{
				return true;
			}
			return false;
		}

		/// <summary>
		/// Load an instance of the Engine DbOperator class from a legacy object.
		/// </summary>
		/// <param name="ds"></param>
		/// <param name="operatorID">for a one-of record pass 1</param>
		/// <param name="source"></param>
		/// <returns>A DbOperator object</returns>
		internal static DbOperator Create(DataStoreClient ds, long operatorID, Object source)
		{
			DbOperator me = new DbOperator();
			if (source is RawRecords.OPERATOR)
			{
				RawRecords.OPERATOR raw = (RawRecords.OPERATOR)source;
				me.OperatorID = new DbKey.OperatorID(raw.OperatorID);
				me.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
				me.EmployeeID = new DbKey.EmployeeID(raw.EmployeeID);
				me.OptionBits = new Bits(raw.OptionBits);
				me.CashierID = new DbKey.CashierID(raw.CashierID);
				me.TrkGrpID = new DbKey.TrkGrpID(raw.TrkGrpID);
				me.TableCount = raw.TableCount;
				me.CashDrawer = raw.CashDrawer;
				me.OverrideEmpClassOptions = raw.OverrideEmpClassOptions;
				me.EmployeeColor = raw.EmployeeColor;
				me.CoverCount = raw.CoverCount;
				me.CheckCount = raw.CheckCount;
				me.LastPartyAssignment = raw.LastPartyAssignment;
				me.ServerEfficiency = raw.ServerEfficiency;
				me.ServerNextAvailableTime = raw.ServerNextAvailableTime;
				me.CMAccountingMethodID = (Elmetor.PosCore.DataStore.CMAccountingMethod)raw.CMAccountingMethodID;
				me.ServerBankingTemplateObjNum = raw.ServerBankingTemplateObjNum;
				me.GroupEventDefDtlID = raw.GroupEventDefDtlID;
			}
			else
			{
				throw new Elmetor.PosCore.DataStore.DataStoreFailedException(Elmetor.PosCore.DataStore.DataStoreStatus.PartNotFound, "OPERATOR", Elmetor.PosCore.DataStore.RawFileType.OPERATOR);
			}
			List<RawRecords.OPERATOR_TOUCHSCREEN> TouchscreensTemp = ds.Find_OPERATOR_TOUCHSCREEN_List_By_OperatorID(operatorID);
			me.Touchscreens = new List<DbOperatorTouchscreen>();
			foreach (RawRecords.OPERATOR_TOUCHSCREEN rec in TouchscreensTemp)
			{
				DbOperatorTouchscreen dbRec = new DbOperatorTouchscreen();
				me.Touchscreens.Add(dbRec);
				dbRec.OperTouchscrnID = new DbKey.OperTouchscrnID(rec.OperTouchscrnID);
				dbRec.HierStrucID = new DbKey.HierStrucID(rec.HierStrucID);
				dbRec.OperatorID = new DbKey.OperatorID(rec.OperatorID);
				dbRec.DeviceType = rec.DeviceType;
				dbRec.TouchscreenObjNum = rec.TouchscreenObjNum;
			}
			return me;
		}
	}
}
