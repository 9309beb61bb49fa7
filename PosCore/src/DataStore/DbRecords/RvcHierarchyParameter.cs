/*
 * Maps three per-hierarchy configuration tables, HIERARCHY_PARAMETER, CHARGE_TENDER_PARAMETER and
 * POSTING_PARAMETER, into typed records. Each Create treats its id as a HierStrucID, asks the
 * DataStoreClient for the matching row, and copies the columns, wrapping keys in DbKey types and
 * option masks in Bits. Unlike the KDS and screen lookup Create methods, these never throw when
 * nothing is found. They return a fresh record whose fields keep their defaults. Boolean
 * properties read one numbered position of OptionBits on every call, so they track whichever mask
 * the record currently holds.
 */
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Mirrors the HIERARCHY_PARAMETER row field for field. The byte-array fields such as
    /// AseqPassword, EncryptionKeySig and MyLaborPasEnc are assigned straight from the row, with no
    /// conversion done in this class.
    /// </summary>
    public class DbRvcHierarchyParameter :  DbRecordBase
    {
        public DbKey.HierParamID HierParamID;
        public DbKey.HierStrucID HierStrucID;
        /// <summary>
        /// Until Create swaps in the stored mask, this initial Bits(70) instance is what every
        /// getter reads. That includes records returned when no row matched.
        /// </summary>
        public Bits OptionBits = new Bits(70);
        public int TableCount;
        public DbKey.TrkGrpID TrkGrpID;
        public DbKey.OrdTypeID OrdTypeID;
        public int LdsNluGrp;
        public DbKey.ServingPeriodID ServingPeriodID;
        /// <summary>
        /// EncryptionKeyID is a plain int, not a DbKey wrapper like the other ID fields, so it is
        /// copied without conversion.
        /// </summary>
        public int EncryptionKeyID;
        public DbKey.EmployeeID AseqEmployeeID;
        public short AseqPcPrtIndex;
        public string AseqUserName;
        public byte[] AseqPassword;
        public int MaxIdleTime;
        public byte[] EncryptionKeySig;
        public DbKey.ServiceID SIMServiceID;
        public DbKey.ServiceID OCServiceID;
        public int DiscountCalcTimeLimit;
        public int DiscountAutoSLUGraceLimit;
        public DbKey.MediaID CheckDetailWatermarkID;
        public string MyElmetorURL;
        public short DefaultTierScale;
        public int NumBCEditsPerChk;
        public int NumBCEditsPerDay;
        /// <summary>
        /// Declared as a byte, so only values 0 through 255 can be held.
        /// </summary>
        public byte NumChkRcptToPrnt;
        public DbKey.MenuItemMasterGroupID DefaultMasterGroupID;
        public int MainMenuLvlIndex;
        public int SubMenuLvlIndex;
        public int BarcodeNluIndex;
        public int OrdTypeIndex;
        public int DiningTableStatusDefSetNum;
        public string MyLaborURL;
        public string MyLaborUser;
        public string MyLaborPass;
        public int MyLaborUpdateInterval;
        public int MyLaborPlaybackInterval;
        /// <summary>
        /// Both thresholds are shorts, so they are limited to the range -32768 to 32767.
        /// </summary>
        public short InactiveOpenOrderThreshold;
        public short PurgeOrderThreshold;
        public string MyLaborURL_ext;
        public int DepositMenuItemObjNum;
        public string EmailConfiguration;
        public string EngageURL;
        public string EngageOrgCode;
        public int PopupCondOrderPageObjNum;
        public int PopupCondEditPageObjNum;
        public long IEMaxBadRecords;
        public long IEDaysBeforePurge;
        public string IEDateFormatString;
        public string PropertyMyLaborURL;
        public byte[] MyLaborPasEnc;
        public byte AutoServingPeriod;

        /// <summary>
        /// Positions count from 1. Positions 4, 19, 49, 54 and 59 have no property here, so reading
        /// them needs OptionBits.CheckBit directly.
        /// </summary>
        public bool GcNumAssign { get { return OptionBits.CheckBit(1); } }
        public bool TipsUseEmplNum { get { return OptionBits.CheckBit(2); } }
        public bool MealsUseEmplNum { get { return OptionBits.CheckBit(3); } }
        public bool PopUpTmpRvc { get { return OptionBits.CheckBit(5); } }
        public bool ProratePmsItmzrs { get { return OptionBits.CheckBit(6); } }
        public bool ValidTipDeclrd { get { return OptionBits.CheckBit(7); } }
        public bool UseSeatsForCov { get { return OptionBits.CheckBit(8); } }
        public bool OnDemandCustRcpt { get { return OptionBits.CheckBit(9); } }
        public bool AutoSvcDefltToOff { get { return OptionBits.CheckBit(10); } }
        public bool BlkTransUseEmplNum { get { return OptionBits.CheckBit(11); } }
        public bool InclusiveAutoSvcCharge { get { return OptionBits.CheckBit(12); } }
        public bool CheckForOptrRecord { get { return OptionBits.CheckBit(13); } }
        public bool PrintSplitIfTbl0 { get { return OptionBits.CheckBit(14); } }
        public bool FastTrans { get { return OptionBits.CheckBit(15); } }
        public bool FastTransNoSvcTtl { get { return OptionBits.CheckBit(16); } }
        public bool NoPmsRespIfCa { get { return OptionBits.CheckBit(17); } }
        public bool UseTblObjNum { get { return OptionBits.CheckBit(18); } }
        public bool BlankCustDisp { get { return OptionBits.CheckBit(20); } }
        public bool AutoRetryPrntrBusy { get { return OptionBits.CheckBit(21); } }
        public bool RollRcptsUnsupervsd { get { return OptionBits.CheckBit(22); } }
        public bool SaveMainLevelAcrossTransaction { get { return OptionBits.CheckBit(23); } }
        public bool SaveSubLevelAcrossTransaction { get { return OptionBits.CheckBit(24); } }
        public bool AddChkKeepSeats { get { return OptionBits.CheckBit(25); } }
        public bool DefltSeat1 { get { return OptionBits.CheckBit(26); } }
        public bool ChkSeatWCovCnt { get { return OptionBits.CheckBit(27); } }
        public bool UseAltText { get { return OptionBits.CheckBit(28); } }
        public bool EnableSkuCheckDigit { get { return OptionBits.CheckBit(29); } }
        public bool EnableEan { get { return OptionBits.CheckBit(30); } }
        public bool DisableBarcodeHelp { get { return OptionBits.CheckBit(31); } }
        public bool EnableNotInFileHelp { get { return OptionBits.CheckBit(32); } }
        public bool UpcCheckDigit { get { return OptionBits.CheckBit(33); } }
        public bool UpceToUpca { get { return OptionBits.CheckBit(34); } }
        /// <summary>
        /// The leading underscore is required because a C# identifier cannot start with a digit.
        /// </summary>
        public bool _1stAvailGrpNum { get { return OptionBits.CheckBit(35); } }
        public bool DisableTmedChgTip { get { return OptionBits.CheckBit(36); } }
        public bool ReopenKeepChkNum { get { return OptionBits.CheckBit(37); } }
        public bool UseBeverageCtrl { get { return OptionBits.CheckBit(38); } }
        public bool UseCovForBevCtrl { get { return OptionBits.CheckBit(39); } }
        public bool AddChkSameSeats { get { return OptionBits.CheckBit(40); } }
        public bool PrintFnlTndrAtTop { get { return OptionBits.CheckBit(41); } }
        public bool AddSarDeviceName { get { return OptionBits.CheckBit(42); } }
        public bool MealsUsePayrollId { get { return OptionBits.CheckBit(43); } }
        public bool NoIncEmpShift { get { return OptionBits.CheckBit(44); } }
        public bool NoIncCshrShift { get { return OptionBits.CheckBit(45); } }
        public bool NoPromptChargedTip { get { return OptionBits.CheckBit(46); } }
        public bool NoTmedWithInsuffBev { get { return OptionBits.CheckBit(47); } }
        public bool EnableAutoDscCalc { get { return OptionBits.CheckBit(48); } }
        public bool EnableDom { get { return OptionBits.CheckBit(50); } }
        public bool AutocomboWithComboKey { get { return OptionBits.CheckBit(51); } }
        public bool AllowPrevRndAutoCombo { get { return OptionBits.CheckBit(52); } }
        public bool UseRvcCheckNumbers { get { return OptionBits.CheckBit(53); } }
        public bool ShowAutoComboMealChoices { get { return OptionBits.CheckBit(55); } }
        public bool AllowSignInWithNoOperator { get { return OptionBits.CheckBit(56); } }
        public bool PrintClosedCheckEdit { get { return OptionBits.CheckBit(57); } }
        public bool AutoComboOnTheFly { get { return OptionBits.CheckBit(58); } }
        public bool EnableSuspendResume { get { return OptionBits.CheckBit(60); } }
        /// <summary>
        /// Still reads position 61 like any other getter. Like its neighbours, it returns whatever
        /// the stored mask holds at that position.
        /// </summary>
        public bool UnusedOptionBit { get { return OptionBits.CheckBit(61); } }
        public bool ComboSubstitueWithoutComboOrderer { get { return OptionBits.CheckBit(62); } }
        public bool NewTillSessionAtSOD { get { return OptionBits.CheckBit(63); } }
        public bool HideOutOfItemMenuItems { get { return OptionBits.CheckBit(64); } }
        public bool SortChkByTblName { get { return OptionBits.CheckBit(65); } }
        public bool UseAllDefsInAvailability { get { return OptionBits.CheckBit(66); } }
        public bool UseServiceChargeAsDepositReturnItem { get { return OptionBits.CheckBit(67); } }
        public bool EnableFollowMe { get { return OptionBits.CheckBit(68); } }
        public bool AllowAutoComboWithReturnedMenuItems { get { return OptionBits.CheckBit(69); } }
        public bool EnableHoldAndFire { get { return OptionBits.CheckBit(70); } }

        /// <summary>
        /// Case-insensitive through ToUpper, and a null args throws NullReferenceException. Only
        /// the hierarchy parameter table is named, because Create reads no other table.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "HIERARCHY_PARAMETER") return true;
            return false;
        }

        /// <summary>
        /// id is passed to Find_HIERARCHY_PARAMETER_By_HierStrucID as a HierStrucID. A miss returns
        /// null, and the method then still returns a new record instead of raising
        /// DataStoreFailedException. Callers that must tell a missing row from a real one have to
        /// inspect the fields themselves, since nothing signals the miss.
        /// </summary>
        internal static DbRvcHierarchyParameter Create(DataStoreClient ds, long id, object source)
        {
            var rval = new DbRvcHierarchyParameter();
            HIERARCHY_PARAMETER src;
            // The assignment inside the condition keeps the found row in src for the copy below.
            // Only a non-null result is copied.
            if ((src = ds.Find_HIERARCHY_PARAMETER_By_HierStrucID(id)) != null)
            {
                rval.HierParamID= new DbKey.HierParamID(src.HierParamID);
                rval.HierStrucID= new DbKey.HierStrucID(src.HierStrucID);
                // Replaces the initial Bits(70), so from here the getters above read the stored
                // mask.
                rval.OptionBits= new Bits(src.OptionBits);
                rval.TableCount= src.TableCount;
                rval.TrkGrpID= new DbKey.TrkGrpID(src.TrkGrpID);
                rval.OrdTypeID= new DbKey.OrdTypeID(src.OrdTypeID);
                rval.LdsNluGrp= src.LdsNluGrp;
                rval.ServingPeriodID= new DbKey.ServingPeriodID(src.ServingPeriodID);
                rval.EncryptionKeyID= src.EncryptionKeyID;
                rval.AseqEmployeeID= new DbKey.EmployeeID(src.AseqEmployeeID);
                rval.AseqPcPrtIndex= src.AseqPcPrtIndex;
                rval.AseqUserName= src.AseqUserName;
                rval.AseqPassword= src.AseqPassword;
                rval.MaxIdleTime= src.MaxIdleTime;
                rval.EncryptionKeySig= src.EncryptionKeySig;
                // SIMServiceID and OCServiceID are both wrapped as ServiceID keys from separate
                // raw columns.
                rval.SIMServiceID= new DbKey.ServiceID(src.SIMServiceID);
                rval.OCServiceID= new DbKey.ServiceID(src.OCServiceID);
                rval.DiscountCalcTimeLimit= src.DiscountCalcTimeLimit;
                rval.DiscountAutoSLUGraceLimit= src.DiscountAutoSLUGraceLimit;
                rval.CheckDetailWatermarkID= new DbKey.MediaID(src.CheckDetailWatermarkID);
                rval.MyElmetorURL= src.MyElmetorURL;
                rval.DefaultTierScale = src.DefaultTierScale;
                rval.NumBCEditsPerChk= src.NumBCEditsPerChk;
                rval.NumBCEditsPerDay= src.NumBCEditsPerDay;
                rval.NumChkRcptToPrnt= src.NumChkRcptToPrnt;
                // The master group default is wrapped as a MenuItemMasterGroupID key. The index
                // fields that follow stay plain ints.
                rval.DefaultMasterGroupID= new DbKey.MenuItemMasterGroupID(src.DefaultMasterGroupID);
                rval.MainMenuLvlIndex= src.MainMenuLvlIndex;
                rval.SubMenuLvlIndex= src.SubMenuLvlIndex;
                rval.BarcodeNluIndex= src.BarcodeNluIndex;
                rval.OrdTypeIndex= src.OrdTypeIndex;
                rval.DiningTableStatusDefSetNum= src.DiningTableStatusDefSetNum;
                rval.MyLaborURL= src.MyLaborURL;
                rval.MyLaborUser= src.MyLaborUser;
                rval.MyLaborPass= src.MyLaborPass;
                rval.MyLaborUpdateInterval= src.MyLaborUpdateInterval;
                rval.MyLaborPlaybackInterval= src.MyLaborPlaybackInterval;
                rval.InactiveOpenOrderThreshold= src.InactiveOpenOrderThreshold;
                rval.PurgeOrderThreshold= src.PurgeOrderThreshold;
                rval.MyLaborURL_ext= src.MyLaborURL_ext;
                rval.DepositMenuItemObjNum= src.DepositMenuItemObjNum;
                rval.EmailConfiguration= src.EmailConfiguration;
                rval.EngageURL= src.EngageURL;
                rval.EngageOrgCode= src.EngageOrgCode;
                rval.PopupCondOrderPageObjNum= src.PopupCondOrderPageObjNum;
                rval.PopupCondEditPageObjNum= src.PopupCondEditPageObjNum;
                rval.IEMaxBadRecords= src.IEMaxBadRecords;
                rval.IEDaysBeforePurge= src.IEDaysBeforePurge;
                rval.IEDateFormatString= src.IEDateFormatString;
                rval.PropertyMyLaborURL= src.PropertyMyLaborURL;
                rval.MyLaborPasEnc= src.MyLaborPasEnc;
                rval.AutoServingPeriod= src.AutoServingPeriod;
            }

            // Also reached when no row matched, in which case every field holds its default. For
            // example, TableCount is 0 and the string fields are null.
            return rval;
        }
    }

    /// <summary>
    /// Carries the CHARGE_TENDER_PARAMETER row for a hierarchy node. Each ...ObjNum field is an int
    /// copied straight across, not wrapped in a DbKey like the two ID fields.
    /// </summary>
    public class DbRvcChargeTenderParameter : DbRecordBase
    {
        public DbKey.ChgTendParamID ChgTendParamID;
        public DbKey.HierStrucID HierStrucID;
        public int CashTenderObjNum;
        public int BankTenderObjNum;
        public int CashDeclareTenderObjNum;
        public int AutoSvcObjNum;
        public int CoverChgObjNum;
        public int ReprintTenderObjNum;
        public int SuspendOrderTenderObjNum;
        public int CreditCardTenderObjNum;
        public int KdsGuestCheckTenderObjNum;

        /// <summary>
        /// Same case-insensitive match as the other records, and it names only the table Create
        /// reads.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CHARGE_TENDER_PARAMETER") return true;
            return false;
        }

        /// <summary>
        /// Follows the hierarchy parameter pattern: id is used as a HierStrucID, and a miss returns
        /// a record with defaults instead of throwing. For example, CashTenderObjNum then stays 0.
        /// </summary>
        internal static DbRvcChargeTenderParameter Create(DataStoreClient ds, long id, object source)
        {
            var rval = new DbRvcChargeTenderParameter();
            CHARGE_TENDER_PARAMETER src;
            // Only a non-null row is copied. The lookup is the only data source, and nothing else
            // fills these fields.
            if ((src = ds.Find_CHARGE_TENDER_PARAMETER_By_HierStrucID(id)) != null)
            {
                rval.ChgTendParamID = new DbKey.ChgTendParamID(src.ChgTendParamID);
                rval.HierStrucID = new DbKey.HierStrucID(src.HierStrucID);
                rval.CashTenderObjNum = src.CashTenderObjNum;
                rval.BankTenderObjNum = src.BankTenderObjNum;
                rval.CashDeclareTenderObjNum = src.CashDeclareTenderObjNum;
                rval.AutoSvcObjNum = src.AutoSvcObjNum;
                rval.CoverChgObjNum = src.CoverChgObjNum;
                rval.ReprintTenderObjNum = src.ReprintTenderObjNum;
                rval.SuspendOrderTenderObjNum = src.SuspendOrderTenderObjNum;
                rval.CreditCardTenderObjNum = src.CreditCardTenderObjNum;
                rval.KdsGuestCheckTenderObjNum = src.KdsGuestCheckTenderObjNum;
            }
            // Returned whether or not a row was found. The ID fields stay unassigned when the
            // lookup missed.
            return rval;
        }
    }

    /// <summary>
    /// Carries the POSTING_PARAMETER row: its ID, the HierStrucID, an option mask read through
    /// sixteen getters, and AutoSvcChgGuests.
    /// </summary>
    public class DbRvcPostingParameter : DbRecordBase
    {
        public DbKey.PostParamID PostParamID;
        public DbKey.HierStrucID HierStrucID;
        /// <summary>
        /// The initial Bits(16) instance is replaced in Create only when a row exists. Positions 1
        /// through 16 each have a property below.
        /// </summary>
        public Bits OptionBits = new Bits(16);
        public int AutoSvcChgGuests;

        /// <summary>
        /// Each getter re-reads its position from OptionBits on every call, counting from 1.
        /// </summary>
        public bool NoPostTipTtls { get { return OptionBits.CheckBit(1); } }
        public bool RoundDiscounts { get { return OptionBits.CheckBit(2); } }
        /// <summary>
        /// The three RoundDiscounts getters read separate positions 2, 3 and 4, and nothing here
        /// stops more than one being set. The same holds for RoundSvcCharges at positions 13, 14
        /// and 15.
        /// </summary>
        public bool RoundDiscounts010 { get { return OptionBits.CheckBit(3); } }
        public bool RoundDiscountsTens { get { return OptionBits.CheckBit(4); } }
        public bool DoNotIncCovNeg { get { return OptionBits.CheckBit(5); } }
        public bool PostTtlToTransOptr { get { return OptionBits.CheckBit(6); } }
        public bool PostTmedToTransOptr { get { return OptionBits.CheckBit(7); } }
        public bool PostChkCshr { get { return OptionBits.CheckBit(8); } }
        public bool DecTenderVoid { get { return OptionBits.CheckBit(9); } }
        public bool PostNegCov { get { return OptionBits.CheckBit(10); } }
        public bool UseBeginningServingPeriod { get { return OptionBits.CheckBit(11); } }
        public bool PostTenderVoidsOriginalEmployee { get { return OptionBits.CheckBit(12); } }
        public bool RoundSvcCharges { get { return OptionBits.CheckBit(13); } }
        public bool RoundSvcCharges010 { get { return OptionBits.CheckBit(14); } }
        public bool RoundSvcChargesTens { get { return OptionBits.CheckBit(15); } }
        public bool PostToCheckOrderType { get { return OptionBits.CheckBit(16); } }

        /// <summary>
        /// Case-insensitive match on the single table Create reads; a null args throws at ToUpper.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "POSTING_PARAMETER") return true;
            return false;
        }

        /// <summary>
        /// id is used as a HierStrucID. On a miss, OptionBits stays the initial instance, so every
        /// getter reads that instance, and AutoSvcChgGuests stays 0.
        /// </summary>
        internal static DbRvcPostingParameter Create(DataStoreClient ds, long id, object source)
        {
            var rval = new DbRvcPostingParameter();
            POSTING_PARAMETER src;
            if ((src = ds.Find_POSTING_PARAMETER_By_HierStrucID(id)) != null)
            {
                rval.PostParamID = new DbKey.PostParamID(src.PostParamID);
                rval.HierStrucID = new DbKey.HierStrucID(src.HierStrucID);
                // Replaces the initial Bits(16) with the stored mask, so the getters above reflect
                // the loaded row.
                rval.OptionBits = new Bits(src.OptionBits);
                rval.AutoSvcChgGuests = src.AutoSvcChgGuests;
            }
            return rval;
        }
    }
}
