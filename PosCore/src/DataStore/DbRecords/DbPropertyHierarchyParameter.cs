/*
 * Holds the hierarchy parameter settings for one hierarchy structure node, copied from a
 * HIERARCHY_PARAMETER raw record, with most yes/no settings exposed as properties that each read
 * one numbered option bit. Create finds the raw record through the data store by hierarchy
 * structure ID. When no record is found, it returns a default instance instead of throwing, so the
 * result alone does not show whether a row existed.
 */
using System;

namespace Elmetor.PosCore.DataStore.DbRecords {
    public class DbPropertyHierarchyParameter : DbRecordBase {
        public DbKey.HierParamID HierParamID;
        public DbKey.HierStrucID HierStrucID;
        /// <summary>
        /// This holds 53 options; when the lookup in Create fails, this initial value stays in
        /// place.
        /// </summary>
        public Bits OptionBits = new Bits(53);
        public string HhtOptionBits;
        public int TableCount;
        /// <summary>
        /// Key wrappers such as this are built from the raw IDs in Create and stay at their field
        /// defaults when no record is found.
        /// </summary>
        public DbKey.TrkGrpID TrkGrpID;
        public DbKey.OrdTypeID OrdTypeID;
        public int LdsNluGrp;
        public DbKey.ServingPeriodID ServingPeriodID;
        public int EncryptionKeyID;
        public DbKey.EmployeeID AseqEmployeeID;
        public short AseqPcPrtIndex;
        public string AseqUserName;
        /// <summary>
        /// Create assigns byte arrays such as this one, EncryptionKeySig and MyLaborPasEnc by
        /// reference. The field therefore holds the same array instance as the raw record, and
        /// changing its contents changes both.
        /// </summary>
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
        /// This value is derived rather than stored: pounds apply when neither the ounces option
        /// (42) nor the kilograms option (4) is set. For example, option 4 set gives false, and
        /// both clear gives true. If both 4 and 42 are set, ItemWeightsInKg and ItemWeightsInOunces
        /// both read true while this reads false.
        /// </summary>
        public bool ItemWeightsInLbs {
            get { return !ItemWeightsInOunces && !ItemWeightsInKg; }
        }

        /// <summary>
        /// Option numbers are not contiguous; numbers with no property here, such as 1, 7 and 9,
        /// are not exposed by this class.
        /// </summary>
        public bool EuroDateFmt {
            get { return OptionBits.CheckBit(2); }
        }
        public bool _24HrTimeFmt {
            get { return OptionBits.CheckBit(3); }
        }
        public bool ItemWeightsInKg {
            get { return OptionBits.CheckBit(4); }
        }
        public bool NoMacroLimit {
            get { return OptionBits.CheckBit(5); }
        }
        public bool GenericIdCard {
            get { return OptionBits.CheckBit(6); }
        }
        public bool PstDscLike4700_ItemDiscNetSubttlDscItemizers_NotUsed {
            get { return OptionBits.CheckBit(8); }
        }
        public bool ConfirmHhtRvcLoad {
            get { return OptionBits.CheckBit(10); }
        }
        public bool UseCashier_SendCashierToCADriver_NotUsed {
            get { return OptionBits.CheckBit(11); }
        }
        public bool HrgasPms {
            get { return OptionBits.CheckBit(12); }
        }
        public bool ErrCrtTransLog {
            get { return OptionBits.CheckBit(16); }
        }
        public bool NonTxblNetOfDscs {
            get { return OptionBits.CheckBit(17); }
        }
        public bool EnableWgt_EYBS {
            get { return OptionBits.CheckBit(18); }
        }
        public bool SeatInJrnl {
            get { return OptionBits.CheckBit(19); }
        }
        public bool EuroSystem {
            get { return OptionBits.CheckBit(21); }
        }
        public bool EuroBaseCurrency {
            get { return OptionBits.CheckBit(22); }
        }
        public bool EuroChngInAltCncy {
            get { return OptionBits.CheckBit(23); }
        }
        public bool PrntAltSumTtls1st {
            get { return OptionBits.CheckBit(24); }
        }
        public bool PrntSimpAltTtls {
            get { return OptionBits.CheckBit(25); }
        }
        public bool FourDigitEmplId {
            get { return OptionBits.CheckBit(26); }
        }
        public bool EuroCncyConvRpt {
            get { return OptionBits.CheckBit(27); }
        }
        public bool PostVoidsToLds {
            get { return OptionBits.CheckBit(28); }
        }
        public bool EnableQuebecSRM {
            get { return OptionBits.CheckBit(38); }
        }
        public bool UpdateTimecardWhenChangingRevenueCenters {
            get { return OptionBits.CheckBit(41); }
        }
        /// <summary>
        /// Together with option 4, this decides ItemWeightsInLbs.
        /// </summary>
        public bool ItemWeightsInOunces {
            get { return OptionBits.CheckBit(42); }
        }
        public bool DoNotShowShowTareWeights {
            get { return OptionBits.CheckBit(43); }
        }
        public bool EnableClockInRequiredForAuthorization {
            get { return OptionBits.CheckBit(44); }
        }
        public bool DisablePeerCheckSharingWhenCAPSDown {
            get { return OptionBits.CheckBit(47); }
        }
        public bool EnableStartOfDayOPS {
            get { return OptionBits.CheckBit(48); }
        }
        public bool PrintStartOfDayOPS {
            get { return OptionBits.CheckBit(49); }
        }
        public bool DoNotShowNegativeTareWeights {
            get { return OptionBits.CheckBit(50); }
        }
        public bool EnableEventsReporting {
            get { return OptionBits.CheckBit(51); }
        }
        public bool EnableNoDefaultAreaSelectionForOperatorDefaultArea {
            get { return OptionBits.CheckBit(52); }
        }
        public bool EnableAlerting {
            get { return OptionBits.CheckBit(53); }
        }

        /// <summary>
        /// Only the HIERARCHY_PARAMETER table affects this record; the comparison is
        /// case-insensitive and a null args throws.
        /// </summary>
        public static bool ReferencesFile(string args) {
            if (args.ToUpper() == "HIERARCHY_PARAMETER")
                return true;
            else
                return false;
        }

        /// <summary>
        /// Always returns a new record, even when the lookup fails. A caller that needs to know
        /// whether settings exist must inspect the returned fields, since no exception signals a
        /// missing row.
        /// </summary>
        internal static DbPropertyHierarchyParameter Create(DataStoreClient ds, long id, object source) {
            DbPropertyHierarchyParameter retVal = new DbPropertyHierarchyParameter();
            RawRecords.HIERARCHY_PARAMETER rawRec;
            // The id argument is used as a hierarchy structure ID, not a HierParamID. On no match,
            // the block is skipped and the returned record keeps its field defaults: null strings
            // and arrays, zero numbers, and DbKey fields at their default values.
            if ((rawRec = ds.Find_HIERARCHY_PARAMETER_By_HierStrucID(id)) != null) {
                retVal.HierParamID = new DbKey.HierParamID(rawRec.HierParamID);
                retVal.HierStrucID = new DbKey.HierStrucID(rawRec.HierStrucID);
                // This replaces the 53-option default with the stored bits, so from here on the
                // flag properties reflect the raw record.
                retVal.OptionBits = new Bits(rawRec.OptionBits);
                retVal.TableCount = rawRec.TableCount;
                retVal.TrkGrpID = new DbKey.TrkGrpID(rawRec.TrkGrpID);
                retVal.OrdTypeID = new DbKey.OrdTypeID(rawRec.OrdTypeID);
                retVal.LdsNluGrp = rawRec.LdsNluGrp;
                retVal.ServingPeriodID = new DbKey.ServingPeriodID(rawRec.ServingPeriodID);
                retVal.EncryptionKeyID = rawRec.EncryptionKeyID;
                retVal.AseqEmployeeID = new DbKey.EmployeeID(rawRec.AseqEmployeeID);
                retVal.AseqPcPrtIndex = rawRec.AseqPcPrtIndex;
                retVal.AseqUserName = rawRec.AseqUserName;
                retVal.AseqPassword = rawRec.AseqPassword;
                retVal.MaxIdleTime = rawRec.MaxIdleTime;
                retVal.EncryptionKeySig = rawRec.EncryptionKeySig;
                retVal.SIMServiceID = new DbKey.ServiceID(rawRec.SIMServiceID);
                retVal.OCServiceID = new DbKey.ServiceID(rawRec.OCServiceID);
                retVal.DiscountCalcTimeLimit = rawRec.DiscountCalcTimeLimit;
                retVal.DiscountAutoSLUGraceLimit = rawRec.DiscountAutoSLUGraceLimit;
                retVal.CheckDetailWatermarkID = new DbKey.MediaID(rawRec.CheckDetailWatermarkID);
                retVal.MyElmetorURL = rawRec.MyElmetorURL;
                retVal.DefaultTierScale = rawRec.DefaultTierScale;
                retVal.NumBCEditsPerChk = rawRec.NumBCEditsPerChk;
                retVal.NumBCEditsPerDay = rawRec.NumBCEditsPerDay;
                retVal.NumChkRcptToPrnt = rawRec.NumChkRcptToPrnt;
                retVal.DefaultMasterGroupID = new DbKey.MenuItemMasterGroupID(rawRec.DefaultMasterGroupID);
                retVal.MainMenuLvlIndex = rawRec.MainMenuLvlIndex;
                retVal.SubMenuLvlIndex = rawRec.SubMenuLvlIndex;
                retVal.BarcodeNluIndex = rawRec.BarcodeNluIndex;
                retVal.OrdTypeIndex = rawRec.OrdTypeIndex;
                retVal.DiningTableStatusDefSetNum = rawRec.DiningTableStatusDefSetNum;
                retVal.MyLaborURL = rawRec.MyLaborURL;
                retVal.MyLaborUser = rawRec.MyLaborUser;
                retVal.MyLaborPass = rawRec.MyLaborPass;
                retVal.MyLaborUpdateInterval = rawRec.MyLaborUpdateInterval;
                retVal.MyLaborPlaybackInterval = rawRec.MyLaborPlaybackInterval;
                retVal.InactiveOpenOrderThreshold = rawRec.InactiveOpenOrderThreshold;
                retVal.PurgeOrderThreshold = rawRec.PurgeOrderThreshold;
                retVal.MyLaborURL_ext = rawRec.MyLaborURL_ext;
                retVal.DepositMenuItemObjNum = rawRec.DepositMenuItemObjNum;
                retVal.EmailConfiguration = rawRec.EmailConfiguration;
                retVal.EngageURL = rawRec.EngageURL;
                retVal.EngageOrgCode = rawRec.EngageOrgCode;
                retVal.PopupCondOrderPageObjNum = rawRec.PopupCondOrderPageObjNum;
                retVal.PopupCondEditPageObjNum = rawRec.PopupCondEditPageObjNum;
                retVal.IEMaxBadRecords = rawRec.IEMaxBadRecords;
                retVal.IEDaysBeforePurge = rawRec.IEDaysBeforePurge;
                retVal.IEDateFormatString = rawRec.IEDateFormatString;
                retVal.PropertyMyLaborURL = rawRec.PropertyMyLaborURL;
                retVal.MyLaborPasEnc = rawRec.MyLaborPasEnc;
                // Each call yields a new instance that shares nothing with earlier results except
                // the byte arrays taken from the raw record.
                retVal.AutoServingPeriod = rawRec.AutoServingPeriod;
            }
            return retVal;
        }
    }
}
