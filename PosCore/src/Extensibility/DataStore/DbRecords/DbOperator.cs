/*
 * Holds an operator row: per-operator counters and times, composed keys to employee, cashier and
 * tracking group, 26 option bits and a list of touchscreen entries. The option bit accessors use
 * the same names and positions as DbEmployeeClassOperator, and OverrideEmpClassOptions sits beside
 * them as a plain flag. ReferencesFile answers for the operator and operator touchscreen tables;
 * the record reports no object number or name.
 */
using System;
using System.Collections.Generic;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    #region DbOperator

    public class DbOperator : DbRecordBase
    {
        public int TableCount;
        public int CashDrawer;
        /// <summary>
        /// Plain flag stored next to OptionBits; none of the bit accessors in this class consult
        /// it.
        /// </summary>
        public bool OverrideEmpClassOptions;
        public int EmployeeColor;
        public int CoverCount;
        public int CheckCount;
        /// <summary>
        /// Both DateTime fields default to DateTime.MinValue until assigned.
        /// </summary>
        public DateTime LastPartyAssignment;
        public int ServerEfficiency;
        public DateTime ServerNextAvailableTime;

        /// <summary>
        /// The same pair of fields appears on DbEmployeeClass with the same types.
        /// </summary>
        public CMAccountingMethod CMAccountingMethodID;
        public int ServerBankingTemplateObjNum;
        public long GroupEventDefDtlID;

        #region Composed Database Record Fields

        public DbKey.OperatorID OperatorID = new DbKey.OperatorID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        public DbKey.EmployeeID EmployeeID = new DbKey.EmployeeID();
        /// <summary>
        /// Twenty-six bits; positions 1 through 26 each have one read-only accessor below.
        /// </summary>
        public Bits OptionBits = new Bits(26);
        public DbKey.CashierID CashierID = new DbKey.CashierID();
        public DbKey.TrkGrpID TrkGrpID = new DbKey.TrkGrpID();

        /// <summary>
        /// Starts as an empty list, never null.
        /// </summary>
        public List<DbOperatorTouchscreen> Touchscreens = new List<DbOperatorTouchscreen>();

        #endregion Composed Database Record Fields

        #region Bit access

        public bool TableEntryReqd => OptionBits.CheckBit(1);
        public bool CoversEntryReqd => OptionBits.CheckBit(2);
        public bool GetChkEmpl => OptionBits.CheckBit(3);
        public bool EmplNumOtherChk => OptionBits.CheckBit(4);
        public bool OnDemand => OptionBits.CheckBit(5);
        public bool TempOnDemand => OptionBits.CheckBit(6);
        public bool ChkPickupReqd => OptionBits.CheckBit(7);
        public bool PopUp => OptionBits.CheckBit(8);
        public bool LineByLineRec => OptionBits.CheckBit(9);
        public bool DisplayMiNlu => OptionBits.CheckBit(10);
        public bool NluListStayDown => OptionBits.CheckBit(11);
        public bool DisplayCndmnt => OptionBits.CheckBit(12);
        public bool BankEntryReqd => OptionBits.CheckBit(13);
        public bool SeatReqd => OptionBits.CheckBit(14);
        public bool AutoSignout => OptionBits.CheckBit(15);
        public bool ReqGuestChkId => OptionBits.CheckBit(16);
        public bool HhtPopUp => OptionBits.CheckBit(17);
        public bool HhtDisplayMiNlu => OptionBits.CheckBit(18);
        public bool DbcsEmployee => OptionBits.CheckBit(19);
        public bool CshDrwrReconnect => OptionBits.CheckBit(20);
        public bool UwsPowerCycle => OptionBits.CheckBit(21);
        public bool HhtReprntChkRcpt => OptionBits.CheckBit(22);
        public bool SortChkByTblName => OptionBits.CheckBit(23);
        public bool SpecialOnDemand => OptionBits.CheckBit(24);
        public bool ViewBlindTotals => OptionBits.CheckBit(25);
        public bool AllowAssignedReceptacleAccess => OptionBits.CheckBit(26);

        #endregion Bit access

        /// <summary>
        /// Example: "operator_touchscreen" upper-cases to "OPERATOR_TOUCHSCREEN" and returns true,
        /// while "EMPLOYEE" returns false.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "OPERATOR") return true;
            if (args.ToUpper() == "OPERATOR_TOUCHSCREEN") return true;
            return false;
        }
    }

    #endregion DbOperator
}
