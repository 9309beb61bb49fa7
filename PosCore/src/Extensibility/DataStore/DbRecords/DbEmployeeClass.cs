/*
 * Holds an employee class row and the operator option rows composed under it.
 * DbEmployeeClassOperator carries 26 option bits read through named accessors and reports only its
 * own table. DbEmployeeClass owns lists of touchscreen and operator entries, and its
 * ReferencesFile answers true for the class, class touchscreen and class operator tables. Only
 * DbEmployeeClass reports an object number; neither class reports a name.
 */
using System.Collections.Generic;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    #region DbEmployeeClassOperator

    /// <summary>
    /// Has no plain fields and no object number or name override, so its content lies entirely in
    /// its composed keys and option bits.
    /// </summary>
    public class DbEmployeeClassOperator : DbRecordBase
    {
        #region Composed Database Record Fields

        public DbKey.EmployeeClassOperatorID EmployeeClassOperatorID = new DbKey.EmployeeClassOperatorID();
        public DbKey.EmpClassID EmpClassID = new DbKey.EmpClassID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        /// <summary>
        /// Twenty-six bits, matching the highest position read below; the same names map to the
        /// same positions in DbOperator.OptionBits.
        /// </summary>
        public Bits OptionBits = new Bits(26);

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
        /// Example: "employee_class_operator" upper-cases to a match and returns true, but
        /// "EMPLOYEE_CLASS" returns false here even though DbEmployeeClass accepts it.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "EMPLOYEE_CLASS_OPERATOR") return true;
            return false;
        }
    }

    #endregion DbEmployeeClassOperator

    #region DbEmployeeClass

    public class DbEmployeeClass : DbRecordBase
    {
        public int ObjectNumber;
        public int DayMinutesOvertime;

        /// <summary>
        /// The same pair of fields, CMAccountingMethodID and ServerBankingTemplateObjNum, also
        /// appears on DbOperator with the same types.
        /// </summary>
        public CMAccountingMethod CMAccountingMethodID;
        public int ServerBankingTemplateObjNum;

        #region Composed Database Record Fields

        public DbKey.EmpClassID EmpClassID = new DbKey.EmpClassID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        /// <summary>
        /// One bit, read only through TBD.
        /// </summary>
        public Bits IslOptionBits = new Bits(1);
        /// <summary>
        /// Two access level keys share the DbKey.AccLvlID type and are told apart only by their
        /// field names.
        /// </summary>
        public DbKey.AccLvlID RmcAccLvlID = new DbKey.AccLvlID();
        public DbKey.AccLvlID RwAccLvlID = new DbKey.AccLvlID();

        /// <summary>
        /// Both lists start empty rather than null and pair with the touchscreen and operator
        /// tables that ReferencesFile also answers for.
        /// </summary>
        public List<DbEmployeeClassTouchscreen> Touchscreens = new List<DbEmployeeClassTouchscreen>();
        public List<DbEmployeeClassOperator> Operators = new List<DbEmployeeClassOperator>();
        #endregion Composed Database Record Fields

        #region Bit access

        public bool TBD => IslOptionBits.CheckBit(1);

        #endregion Bit access

        /// <summary>
        /// Example: "employee_class_touchscreen" upper-cases to a match and returns true, while
        /// "OPERATOR" returns false here.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "EMPLOYEE_CLASS") return true;
            if (args.ToUpper() == "EMPLOYEE_CLASS_TOUCHSCREEN") return true;
            if (args.ToUpper() == "EMPLOYEE_CLASS_OPERATOR") return true;
            return false;
        }

        public override int GetObjectNumber()
        {
            return ObjectNumber;
        }

        public override bool SupportsObjectNumber()
        {
            return true;
        }
    }

    #endregion DbEmployeeClass
}
