/*
 * Represents one hierarchy parameter row: key objects created at construction, a set of option
 * bits, and a wide mix of counts, indices, address strings, user and password fields held as
 * strings and byte arrays, and grace and purge limits. Every boolean property reads one OptionBits
 * position on each call and has no setter, so all flags depend on that single field. The static
 * ReferencesFile test checks only a name and needs no instance.
 */
using System;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbRvcHierarchyParameter : DbRecordBase
    {
        /// <summary>
        /// Upper-cases args and compares exactly with HIERARCHY_PARAMETER, so "hierarchy_parameter"
        /// returns true, a padded name returns false, and a null args throws.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "HIERARCHY_PARAMETER")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Every DbKey field in this class, including SIMServiceID, OCServiceID,
        /// CheckDetailWatermarkID and DefaultMasterGroupID further down, is created with the
        /// record, so none starts as null.
        /// </summary>
        public DbKey.HierParamID HierParamID = new DbKey.HierParamID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();

        /// <summary>
        /// The getters below read positions 1 through 70, the same number passed here.
        /// </summary>
        public Bits OptionBits = new Bits(70);

        /// <summary>
        /// Numeric fields without initializers start at 0 and are stored with no range checks in
        /// this class.
        /// </summary>
        public int TableCount;
        public int LdsNluGrp;
        public int EncryptionKeyID;

        public short AseqPcPrtIndex;
        /// <summary>
        /// String fields such as AseqUserName, MyElmetorURL and the MyLabor strings have no
        /// initializer, so they are null, not empty, on a new record.
        /// </summary>
        public string AseqUserName;
        /// <summary>
        /// AseqPassword, EncryptionKeySig and MyLaborPasEnc are byte arrays with no initializer, so
        /// they are null until assigned, and reading Length before that throws.
        /// </summary>
        public byte[] AseqPassword;

        public int MaxIdleTime;
        public byte[] EncryptionKeySig;
        public int DiscountCalcTimeLimit;
        public int DiscountAutoSLUGraceLimit;
        public string MyElmetorURL;
        public short DefaultTierScale;

        public DbKey.TrkGrpID TrkGrpID = new DbKey.TrkGrpID();
        public DbKey.OrdTypeID OrdTypeID = new DbKey.OrdTypeID();

        public int NumBCEditsPerChk;
        public int NumBCEditsPerDay;
        /// <summary>
        /// NumChkRcptToPrnt and AutoServingPeriod are bytes limited to 0 through 255. Assigning a
        /// larger int needs a cast, and in an unchecked context only the low 8 bits are kept, so
        /// 300 becomes 44.
        /// </summary>
        public byte NumChkRcptToPrnt;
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
        /// InactiveOpenOrderThreshold, PurgeOrderThreshold and DefaultTierScale are shorts, limited
        /// to -32768 through 32767.
        /// </summary>
        public short InactiveOpenOrderThreshold;

        public short PurgeOrderThreshold;

        public DbKey.ServingPeriodID ServingPeriodID = new DbKey.ServingPeriodID();
        public DbKey.EmployeeID AseqEmployeeID = new DbKey.EmployeeID();

        public string MyLaborURL_ext;
        public int DepositMenuItemObjNum;

        public string EmailConfiguration;
        public string EngageURL;
        public string EngageOrgCode;

        /// <summary>
        /// SIMServiceID and OCServiceID share the ServiceID key type but are separate instances, so
        /// changing one does not affect the other.
        /// </summary>
        public DbKey.ServiceID SIMServiceID = new DbKey.ServiceID();
        public DbKey.ServiceID OCServiceID = new DbKey.ServiceID();
        public int PopupCondOrderPageObjNum;
        public int PopupCondEditPageObjNum;
        /// <summary>
        /// IEMaxBadRecords and IEDaysBeforePurge are long, not int like most counts here, so
        /// copying them into an int needs an explicit cast.
        /// </summary>
        public long IEMaxBadRecords;
        public long IEDaysBeforePurge;
        public string IEDateFormatString;
        public string PropertyMyLaborURL;

        public byte[] MyLaborPasEnc;

        public DbKey.MediaID CheckDetailWatermarkID = new DbKey.MediaID();
        public DbKey.MenuItemMasterGroupID DefaultMasterGroupID = new DbKey.MenuItemMasterGroupID();

        public byte AutoServingPeriod;

        #region Hierarchy Option Bits

        /// <summary>
        /// GcNumAssign is true only when position 1 is set. Position 4 has no property, so
        /// PopUpTmpRvc below reads 5.
        /// </summary>
        public bool GcNumAssign
        {
            get { return OptionBits.CheckBit(1); }
        }

        public bool TipsUseEmplNum
        {
            get { return OptionBits.CheckBit(2); }
        }

        public bool MealsUseEmplNum
        {
            get { return OptionBits.CheckBit(3); }
        }

        public bool PopUpTmpRvc
        {
            get { return OptionBits.CheckBit(5); }
        }

        public bool ProratePmsItmzrs
        {
            get { return OptionBits.CheckBit(6); }
        }

        public bool ValidTipDeclrd
        {
            get { return OptionBits.CheckBit(7); }
        }

        public bool UseSeatsForCov
        {
            get { return OptionBits.CheckBit(8); }
        }

        public bool OnDemandCustRcpt
        {
            get { return OptionBits.CheckBit(9); }
        }

        public bool AutoSvcDefltToOff
        {
            get { return OptionBits.CheckBit(10); }
        }

        public bool BlkTransUseEmplNum
        {
            get { return OptionBits.CheckBit(11); }
        }

        /// <summary>
        /// Position 12 is skipped: CheckForOptrRecord reads 13 after BlkTransUseEmplNum at 11.
        /// </summary>
        public bool CheckForOptrRecord
        {
            get { return OptionBits.CheckBit(13); }
        }

        public bool PrintSplitIfTbl0
        {
            get { return OptionBits.CheckBit(14); }
        }

        public bool FastTrans
        {
            get { return OptionBits.CheckBit(15); }
        }

        public bool FastTransNoSvcTtl
        {
            get { return OptionBits.CheckBit(16); }
        }

        public bool NoPmsRespIfCa
        {
            get { return OptionBits.CheckBit(17); }
        }

        public bool UseTblObjNum
        {
            get { return OptionBits.CheckBit(18); }
        }

        /// <summary>
        /// Position 19 is skipped, so BlankCustDisp reads 20 after UseTblObjNum at 18.
        /// </summary>
        public bool BlankCustDisp
        {
            get { return OptionBits.CheckBit(20); }
        }

        public bool AutoRetryPrntrBusy
        {
            get { return OptionBits.CheckBit(21); }
        }

        public bool RollRcptsUnsupervsd
        {
            get { return OptionBits.CheckBit(22); }
        }

        public bool DoNotPopUpMainLvl
        {
            get { return OptionBits.CheckBit(23); }
        }

        public bool DoNotPopUpSubLvl
        {
            get { return OptionBits.CheckBit(24); }
        }

        public bool AddChkKeepSeats
        {
            get { return OptionBits.CheckBit(25); }
        }

        public bool DefltSeat1
        {
            get { return OptionBits.CheckBit(26); }
        }

        public bool ChkSeatWCovCnt
        {
            get { return OptionBits.CheckBit(27); }
        }

        public bool UseAltText
        {
            get { return OptionBits.CheckBit(28); }
        }

        public bool EnableSkuCheckDigit
        {
            get { return OptionBits.CheckBit(29); }
        }

        public bool EnableEan
        {
            get { return OptionBits.CheckBit(30); }
        }

        public bool DisableBarcodeHelp
        {
            get { return OptionBits.CheckBit(31); }
        }

        public bool EnableNotInFileHelp
        {
            get { return OptionBits.CheckBit(32); }
        }

        public bool UpcCheckDigit
        {
            get { return OptionBits.CheckBit(33); }
        }

        public bool UpceToUpca
        {
            get { return OptionBits.CheckBit(34); }
        }

        /// <summary>
        /// The leading underscore is needed because a C# identifier cannot start with a digit. This
        /// property reads position 35.
        /// </summary>
        public bool _1stAvailGrpNum
        {
            get { return OptionBits.CheckBit(35); }
        }

        public bool DisableTmedChgTip
        {
            get { return OptionBits.CheckBit(36); }
        }

        public bool ReopenKeepChkNum
        {
            get { return OptionBits.CheckBit(37); }
        }

        public bool UseBeverageCtrl
        {
            get { return OptionBits.CheckBit(38); }
        }

        public bool UseCovForBevCtrl
        {
            get { return OptionBits.CheckBit(39); }
        }

        public bool AddChkSameSeats
        {
            get { return OptionBits.CheckBit(40); }
        }

        public bool PrintFnlTndrAtTop
        {
            get { return OptionBits.CheckBit(41); }
        }

        public bool AddSarDeviceName
        {
            get { return OptionBits.CheckBit(42); }
        }

        public bool MealsUsePayrollId
        {
            get { return OptionBits.CheckBit(43); }
        }

        public bool NoIncEmpShift
        {
            get { return OptionBits.CheckBit(44); }
        }

        public bool NoIncCshrShift
        {
            get { return OptionBits.CheckBit(45); }
        }

        public bool NoPromptChargedTip
        {
            get { return OptionBits.CheckBit(46); }
        }

        public bool NoTmedWithInsuffBev
        {
            get { return OptionBits.CheckBit(47); }
        }

        public bool EnableAutoDscCalc
        {
            get { return OptionBits.CheckBit(48); }
        }

        /// <summary>
        /// Position 49 is skipped: EnableDom reads 50 after EnableAutoDscCalc at 48.
        /// </summary>
        public bool EnableDom
        {
            get { return OptionBits.CheckBit(50); }
        }

        public bool AutocomboWithComboKey
        {
            get { return OptionBits.CheckBit(51); }
        }

        public bool AllowPrevRndAutoCombo
        {
            get { return OptionBits.CheckBit(52); }
        }

        public bool UseRvcCheckNumbers
        {
            get { return OptionBits.CheckBit(53); }
        }

        /// <summary>
        /// Position 54 is skipped: ShowAutoComboMealChoices reads 55 after UseRvcCheckNumbers at
        /// 53.
        /// </summary>
        public bool ShowAutoComboMealChoices
        {
            get { return OptionBits.CheckBit(55); }
        }

        public bool AllowSignInWithNoOperator
        {
            get { return OptionBits.CheckBit(56); }
        }

        public bool PrintClosedCheckEdit
        {
            get { return OptionBits.CheckBit(57); }
        }

        public bool AutoComboOnTheFly
        {
            get { return OptionBits.CheckBit(58); }
        }

        /// <summary>
        /// Position 59 is skipped: EnableSuspendResume reads 60 after AutoComboOnTheFly at 58.
        /// </summary>
        public bool EnableSuspendResume
        {
            get { return OptionBits.CheckBit(60); }
        }

        /// <summary>
        /// Reads position 61 like every other flag, so it returns true whenever that bit is set,
        /// whatever its name suggests.
        /// </summary>
        public bool UnusedOptionBit
        {
            get { return OptionBits.CheckBit(61); }
        }

        public bool ComboSubstitueWithoutComboOrderer
        {
            get { return OptionBits.CheckBit(62); }
        }

        public bool NewTillSessionAtSOD
        {
            get { return OptionBits.CheckBit(63); }
        }

        public bool HideOutOfItemMenuItems
        {
            get { return OptionBits.CheckBit(64); }
        }

        public bool SortChkByTblName
        {
            get { return OptionBits.CheckBit(65); }
        }

        public bool UseAllDefsInAvailability
        {
            get { return OptionBits.CheckBit(66); }
        }

        public bool UseServiceChargeAsDepositReturnItem
        {
            get { return OptionBits.CheckBit(67); }
        }

        public bool EnableFollowMe
        {
            get { return OptionBits.CheckBit(68); }
        }

        public bool AllowAutoComboWithReturnedMenuItems
        {
            get { return OptionBits.CheckBit(69); }
        }

        /// <summary>
        /// EnableHoldAndFire reads 70, the top position and the constructor argument given to
        /// OptionBits.
        /// </summary>
        public bool EnableHoldAndFire
        {
            get { return OptionBits.CheckBit(70); }
        }

        #endregion
    }
}
