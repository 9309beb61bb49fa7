/*
 * Builds one revenue center's full parameter record from many raw tables, keyed by a hierarchy
 * structure ID. Create first reads the hierarchy structure row to learn the unit and parent keys,
 * then the unit row for the object number and name. It then looks up at most one row per parameter
 * table by the structure key and copies that row's columns into the matching sub-object. Child
 * collections are built last from list lookups that use the caller's id directly. ReferencesFile
 * names the raw files the record is built from, and ReloadServingPeriod reloads the hierarchy
 * parameter file through the data store client.
 */
using System;
using System.Collections.Generic;
using Elmetor.PosCore.DataStore.RawRecords;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    public class DbRevenueCenterParameter : DbRecordBase
    {
        #region GENERAL
        /// <summary>
        /// Set only when the hierarchy structure row is found. Every single-row parameter lookup in
        /// Create is keyed by this value, not by the id argument.
        /// </summary>
        public DbKey.HierStrucID HierStrucID;
        /// <summary>
        /// Taken from the hierarchy structure row and then used to find the hierarchy unit row,
        /// which supplies ObjectNumber and Name.
        /// </summary>
        public DbKey.HierUnitID HierUnitID;
        /// <summary>
        /// Copied from the same structure row. Create does not follow it to load the parent's
        /// parameters.
        /// </summary>
        public DbKey.HierStrucID ParentHierStrucID;
        public int ObjectNumber;
        /// <summary>
        /// Resolved through the data store from the unit row's NameID. It is left untouched when no
        /// unit row is found.
        /// </summary>
        public DbStringEntry Name;

        #endregion GENERAL

        /// <summary>
        /// Each parameter sub-object is created up front. When Create finds no row for a table, the
        /// field still holds a non-null instance with its initial values instead of null.
        /// </summary>
        public DbRvcHierarchyParameter General = new DbRvcHierarchyParameter();
        public DbRvcChargeTenderParameter ChargeTender = new DbRvcChargeTenderParameter();
        public DbRvcPostingParameter Posting = new DbRvcPostingParameter();
        public DbRvcFormatParameter Format = new DbRvcFormatParameter();
       
        public DbRvcAutofireParameter Autofire = new DbRvcAutofireParameter();
        public DbRvcConfirmParameter Confirm = new DbRvcConfirmParameter();
        public DbRvcTaxParameter Tax = new DbRvcTaxParameter();
        public DbRvcCreditParameter Credit = new DbRvcCreditParameter();
        public DbRvcTmsParameter Tms = new DbRvcTmsParameter();
        public DbRvcCheckNumberParameter CheckNumber = new DbRvcCheckNumberParameter();
        public DbRvcTaiwanGui TaiwanGui = new DbRvcTaiwanGui();
        public DbRvcGMSParameter GMS = new DbRvcGMSParameter();
        public DbRvcCmParameter CmParameter = new DbRvcCmParameter();
        public DbRvcDTOParameter DTO = new DbRvcDTOParameter();
        /// <summary>
        /// OrderTypes, AutoMenuLevels and SerialNumbers fill themselves through their own
        /// Initialize methods from list lookups.
        /// </summary>
        public RevenueCenterOrderTypes OrderTypes = new RevenueCenterOrderTypes();
        public AutoMenuLevels AutoMenuLevels = new AutoMenuLevels();
        /// <summary>
        /// Create replaces both lists with fresh ones, so these initializers matter only for
        /// instances not built by Create.
        /// </summary>
        public List<DbAddTransferRevenueCenter> AddTransferRevenueCenters = new List<DbAddTransferRevenueCenter>();
        public List<DbInterfaceLink> InterfaceLinks = new List<DbInterfaceLink>();
        public SerialNumberList SerialNumbers = new SerialNumberList();

        /// <summary>
        /// Reloads the hierarchy parameter file by name. ServingPeriodID and AutoServingPeriod are
        /// among the columns Create copies from that table into General.
        /// </summary>
        public static void ReloadServingPeriod(DataStoreClient ds)
        {
            ds.ReloadFile("HIERARCHY_PARAMETER");
        }

        #region CUSTOM_METHODS

        /// <summary>
        /// Returns true when args names any of the 21 raw tables whose lookups Create uses, which
        /// tells a caller whether this record depends on that file. The comparison upper-cases
        /// args, so it ignores case, and a null args throws because ToUpper is called on it.
        /// </summary>
        public static bool ReferencesFile(String args)
        {
            // ToUpper runs again for each test. The first match returns at once, and an unknown
            // name falls through every test to false.
            if (args.ToUpper() == "HIERARCHY_STRUCTURE") { return true; }
            if (args.ToUpper() == "HIERARCHY_UNIT") { return true; }
            if (args.ToUpper() == "HIERARCHY_PARAMETER") { return true; }
            if (args.ToUpper() == "CHARGE_TENDER_PARAMETER") { return true; }
            if (args.ToUpper() == "POSTING_PARAMETER") { return true; }
            if (args.ToUpper() == "FORMAT_PARAMETER") { return true; }
            if (args.ToUpper() == "AUTOFIRE_PARAMETER") { return true; }
            if (args.ToUpper() == "CONFIRM_PARAMETER") { return true; }
            if (args.ToUpper() == "TAX_PARAMETER") { return true; }
            if (args.ToUpper() == "CREDIT_PARAMETER") { return true; }
            if (args.ToUpper() == "TMS_PARAMETER") { return true; }
            if (args.ToUpper() == "CHECK_NUMBER_PARAMETER") { return true; }
            if (args.ToUpper() == "TAIWAN_GUI") { return true; }
            if (args.ToUpper() == "GMS_PARAMETER") { return true; }
            if (args.ToUpper() == "CM_PARAMETER") { return true; }
            if (args.ToUpper() == "DTO_PARAMETER") { return true; }
            if (args.ToUpper() == "ORDER_TYPE_PARAMETER") { return true; }
            if (args.ToUpper() == "AUTO_MENU_LEVEL") { return true; }
            if (args.ToUpper() == "ADD_TRANSFER_REVENUE_CENTER") { return true; }
            if (args.ToUpper() == "INTERFACE_LINK") { return true; }
            if (args.ToUpper() == "SERIAL_NUMBER") { return true; }


            return false;
        }

        #endregion CUSTOM_METHODS

        #region CREATE

        #region CREATE_FROM_EGATEWAY
        /// <summary>
        /// id is the hierarchy structure ID. Each single-row lookup that returns null is skipped
        /// rather than treated as an error. Create never returns null: it either throws or returns
        /// newRec, so missing rows show only as untouched sub-objects.
        /// </summary>
        internal static DbRevenueCenterParameter Create(Elmetor.PosCore.DataStore.DataStoreClient ds, long id, Object source)
        {
            // Every sub-object and list already exists here from the field initializers, so the
            // blocks below only overwrite what they find.
            DbRevenueCenterParameter newRec = new DbRevenueCenterParameter();
           
            // Scope of Hierarchy objects
            HIERARCHY_STRUCTURE rawHierarchyStructure;
            // This step must run first. The unit lookup uses the HierUnitID it sets, and the later
            // parameter lookups use the HierStrucID it sets.
            if ((rawHierarchyStructure = ds.Find_HIERARCHY_STRUCTURE_By_HierStrucID(id)) != null)
            {
                // The parent key is wrapped in the same HierStrucID key type as the record's own
                // key.
                newRec.HierStrucID = new DbKey.HierStrucID(rawHierarchyStructure.HierStrucID);
                newRec.HierUnitID = new DbKey.HierUnitID(rawHierarchyStructure.HierUnitID);
                newRec.ParentHierStrucID = new DbKey.HierStrucID(rawHierarchyStructure.ParentHierStrucID);
            
            }
            HIERARCHY_UNIT rawHierarchyUnit;
            // HierUnitID is cast to int for this lookup, while the structure-keyed lookups below
            // cast HierStrucID to long.
            if ((rawHierarchyUnit = ds.Find_HIERARCHY_UNIT_By_HierUnitID((int)newRec.HierUnitID)) != null)
            {
                // ObjectNumber and Name come only from the unit row, never from the structure row.
                newRec.ObjectNumber = rawHierarchyUnit.ObjectNumber;
                newRec.Name.Initialize(ds, rawHierarchyUnit.NameID);
                
            }
            // General takes each column of the hierarchy parameter row. Most ID columns are
            // wrapped in their DbKey types and the bit column becomes a Bits object, while counts,
            // indexes and text are assigned as they are.
            HIERARCHY_PARAMETER rawHierarchyParameter = ds.Find_HIERARCHY_PARAMETER_By_HierStrucID((long)newRec.HierStrucID);
            if (rawHierarchyParameter != null) 
            {
                newRec.General.HierParamID = new DbKey.HierParamID(rawHierarchyParameter.HierParamID);
                newRec.General.HierStrucID = new DbKey.HierStrucID(rawHierarchyParameter.HierStrucID);
                // OptionBits is rebuilt as a new Bits from the raw value, replacing the instance
                // General held before.
                newRec.General.OptionBits = new Bits(rawHierarchyParameter.OptionBits);
                newRec.General.TableCount = rawHierarchyParameter.TableCount;
                newRec.General.TrkGrpID = new DbKey.TrkGrpID(rawHierarchyParameter.TrkGrpID);
                newRec.General.OrdTypeID = new DbKey.OrdTypeID(rawHierarchyParameter.OrdTypeID);
                newRec.General.LdsNluGrp = rawHierarchyParameter.LdsNluGrp;
                newRec.General.ServingPeriodID = new DbKey.ServingPeriodID(rawHierarchyParameter.ServingPeriodID);
                // EncryptionKeyID and EncryptionKeySig are copied as plain values, not as DbKey
                // types.
                newRec.General.EncryptionKeyID = rawHierarchyParameter.EncryptionKeyID;
                newRec.General.AseqEmployeeID = new DbKey.EmployeeID(rawHierarchyParameter.AseqEmployeeID);
                newRec.General.AseqPcPrtIndex = rawHierarchyParameter.AseqPcPrtIndex;
                newRec.General.AseqUserName = rawHierarchyParameter.AseqUserName;
                newRec.General.AseqPassword = rawHierarchyParameter.AseqPassword;
                newRec.General.MaxIdleTime = rawHierarchyParameter.MaxIdleTime;
                newRec.General.EncryptionKeySig = rawHierarchyParameter.EncryptionKeySig;
                newRec.General.SIMServiceID = new DbKey.ServiceID(rawHierarchyParameter.SIMServiceID);
                newRec.General.OCServiceID = new DbKey.ServiceID(rawHierarchyParameter.OCServiceID);
                newRec.General.DiscountCalcTimeLimit = rawHierarchyParameter.DiscountCalcTimeLimit;
                newRec.General.DiscountAutoSLUGraceLimit = rawHierarchyParameter.DiscountAutoSLUGraceLimit;
                // The watermark is keyed as a MediaID, and the default master group as a
                // MenuItemMasterGroupID.
                newRec.General.CheckDetailWatermarkID = new DbKey.MediaID(rawHierarchyParameter.CheckDetailWatermarkID);
                newRec.General.MyElmetorURL = rawHierarchyParameter.MyElmetorURL;
                newRec.General.DefaultTierScale = rawHierarchyParameter.DefaultTierScale;
                newRec.General.NumBCEditsPerChk = rawHierarchyParameter.NumBCEditsPerChk;
                newRec.General.NumBCEditsPerDay = rawHierarchyParameter.NumBCEditsPerDay;
                newRec.General.NumChkRcptToPrnt = rawHierarchyParameter.NumChkRcptToPrnt;
                newRec.General.DefaultMasterGroupID = new DbKey.MenuItemMasterGroupID(rawHierarchyParameter.DefaultMasterGroupID);
                newRec.General.MainMenuLvlIndex = rawHierarchyParameter.MainMenuLvlIndex;
                newRec.General.SubMenuLvlIndex = rawHierarchyParameter.SubMenuLvlIndex;
                newRec.General.BarcodeNluIndex = rawHierarchyParameter.BarcodeNluIndex;
                newRec.General.OrdTypeIndex = rawHierarchyParameter.OrdTypeIndex;
                // The dining table status set is kept as a plain number here, while
                // DbDiningTableStatusDef keys its set by a DbKey.DiningTableStatusDefSetID.
                newRec.General.DiningTableStatusDefSetNum = rawHierarchyParameter.DiningTableStatusDefSetNum;
                newRec.General.MyLaborURL = rawHierarchyParameter.MyLaborURL;
                newRec.General.MyLaborUser = rawHierarchyParameter.MyLaborUser;
                newRec.General.MyLaborPass = rawHierarchyParameter.MyLaborPass;
                newRec.General.MyLaborUpdateInterval = rawHierarchyParameter.MyLaborUpdateInterval;
                newRec.General.MyLaborPlaybackInterval = rawHierarchyParameter.MyLaborPlaybackInterval;
                newRec.General.InactiveOpenOrderThreshold = rawHierarchyParameter.InactiveOpenOrderThreshold;
                newRec.General.PurgeOrderThreshold = rawHierarchyParameter.PurgeOrderThreshold;
                newRec.General.MyLaborURL_ext = rawHierarchyParameter.MyLaborURL_ext;
                newRec.General.DepositMenuItemObjNum = rawHierarchyParameter.DepositMenuItemObjNum;
                newRec.General.EmailConfiguration = rawHierarchyParameter.EmailConfiguration;
                newRec.General.EngageURL = rawHierarchyParameter.EngageURL;
                newRec.General.EngageOrgCode = rawHierarchyParameter.EngageOrgCode;
                newRec.General.PopupCondOrderPageObjNum = rawHierarchyParameter.PopupCondOrderPageObjNum;
                newRec.General.PopupCondEditPageObjNum = rawHierarchyParameter.PopupCondEditPageObjNum;
                newRec.General.IEMaxBadRecords = rawHierarchyParameter.IEMaxBadRecords;
                newRec.General.IEDaysBeforePurge = rawHierarchyParameter.IEDaysBeforePurge;
                newRec.General.IEDateFormatString = rawHierarchyParameter.IEDateFormatString;
                newRec.General.PropertyMyLaborURL = rawHierarchyParameter.PropertyMyLaborURL;
                newRec.General.MyLaborPasEnc = rawHierarchyParameter.MyLaborPasEnc;
                newRec.General.AutoServingPeriod = rawHierarchyParameter.AutoServingPeriod;
            }
            // Each block from here on follows the same pattern. It looks up one row by the
            // structure key and copies that row's columns into the sub-object named for the table
            // only when the row exists.
            CHARGE_TENDER_PARAMETER rawChargeTenderParameter = ds.Find_CHARGE_TENDER_PARAMETER_By_HierStrucID((long)newRec.HierStrucID);
            if (rawChargeTenderParameter != null)
            {
                // Apart from the row's own two keys, this block keeps tender and charge references
                // as object numbers, not DbKey IDs.
                newRec.ChargeTender.ChgTendParamID = new DbKey.ChgTendParamID(rawChargeTenderParameter.ChgTendParamID); 
	            newRec.ChargeTender.HierStrucID = new DbKey.HierStrucID(rawChargeTenderParameter.HierStrucID);
                newRec.ChargeTender.CashTenderObjNum = rawChargeTenderParameter.CashTenderObjNum;
                newRec.ChargeTender.BankTenderObjNum = rawChargeTenderParameter.BankTenderObjNum;
                newRec.ChargeTender.CashDeclareTenderObjNum = rawChargeTenderParameter.CashDeclareTenderObjNum;
                newRec.ChargeTender.AutoSvcObjNum = rawChargeTenderParameter.AutoSvcObjNum;
                newRec.ChargeTender.CoverChgObjNum = rawChargeTenderParameter.CoverChgObjNum;
                newRec.ChargeTender.ReprintTenderObjNum = rawChargeTenderParameter.ReprintTenderObjNum;
                newRec.ChargeTender.SuspendOrderTenderObjNum = rawChargeTenderParameter.SuspendOrderTenderObjNum;
                newRec.ChargeTender.CreditCardTenderObjNum = rawChargeTenderParameter.CreditCardTenderObjNum;
                newRec.ChargeTender.KdsGuestCheckTenderObjNum = rawChargeTenderParameter.KdsGuestCheckTenderObjNum;
            }
            POSTING_PARAMETER rawPostingParameter = ds.Find_POSTING_PARAMETER_By_HierStrucID((long)newRec.HierStrucID);
            if (rawPostingParameter != null)
            {
                newRec.Posting.PostParamID = new DbKey.PostParamID(rawPostingParameter.PostParamID);
                newRec.Posting.HierStrucID = new DbKey.HierStrucID(rawPostingParameter.HierStrucID);
                newRec.Posting.OptionBits = new Bits(rawPostingParameter.OptionBits);
                newRec.Posting.AutoSvcChgGuests = rawPostingParameter.AutoSvcChgGuests;
            }
            FORMAT_PARAMETER rawFormatParameter = ds.Find_FORMAT_PARAMETER_By_HierStrucID((long)newRec.HierStrucID);
            if (rawFormatParameter != null)
            {
                newRec.Format.FmtParamID = new DbKey.FmtParamID(rawFormatParameter.FmtParamID);
                newRec.Format.HierStrucID = new DbKey.HierStrucID(rawFormatParameter.HierStrucID);
                // Line counts, sort settings and thresholds are copied without any range check.
                newRec.Format.LineFeedsBeforeOrder = rawFormatParameter.LineFeedsBeforeOrder;
                newRec.Format.LinesFirst = rawFormatParameter.LinesFirst;
                newRec.Format.LineFeedsBeforeFirst = rawFormatParameter.LineFeedsBeforeFirst;
                newRec.Format.LinesOther = rawFormatParameter.LinesOther;
                newRec.Format.LineFeedsBeforeOther = rawFormatParameter.LineFeedsBeforeOther;
                newRec.Format.MinimumLines = rawFormatParameter.MinimumLines;
                newRec.Format.InformationLines = rawFormatParameter.InformationLines;
                newRec.Format.OptionBits = new Bits(rawFormatParameter.OptionBits);
                newRec.Format.ScreenSort = rawFormatParameter.ScreenSort;
                newRec.Format.ReceiptSort = rawFormatParameter.ReceiptSort;
                newRec.Format.CheckSort = rawFormatParameter.CheckSort;
                newRec.Format.HelpSort = rawFormatParameter.HelpSort;
                newRec.Format.InvoiceThreshold = rawFormatParameter.InvoiceThreshold;
                newRec.Format.CustInfoThreshold = rawFormatParameter.CustInfoThreshold;
            }
            AUTOFIRE_PARAMETER rawAutofireParameter = ds.Find_AUTOFIRE_PARAMETER_By_HierStrucID((long)newRec.HierStrucID);
            if (rawAutofireParameter != null)
            {
                newRec.Autofire.AutofireParamID = new DbKey.AutofireParamID(rawAutofireParameter.AutofireParamID);
		        newRec.Autofire.HierStrucID = new DbKey.HierStrucID(rawAutofireParameter.HierStrucID);
		        // The workstation, tender media and employee references are wrapped in DbKey
		        // types, while MaxChecks, MaxDays and BackupDelay are copied as plain values.
		        newRec.Autofire.WorkstationID = new DbKey.WorkstationID(rawAutofireParameter.WorkstationID);
		        newRec.Autofire.MaxChecks = rawAutofireParameter.MaxChecks;
		        newRec.Autofire.TendMedID = new DbKey.TendMedID(rawAutofireParameter.TendMedID);
		        newRec.Autofire.OptionBits = new Bits(rawAutofireParameter.OptionBits);
		        newRec.Autofire.MaxDays = rawAutofireParameter.MaxDays;
		        newRec.Autofire.EmployeeID = new DbKey.EmployeeID(rawAutofireParameter.EmployeeID);
		        newRec.Autofire.BackupDelay = rawAutofireParameter.BackupDelay;
            }

            CONFIRM_PARAMETER rawConfirmParameter = ds.Find_CONFIRM_PARAMETER_By_HierStrucID((long)newRec.HierStrucID);
            if (rawConfirmParameter != null)
            {
                newRec.Confirm.ConfirmParamID = new DbKey.ConfirmParamID(rawConfirmParameter.ConfirmParamID);
                newRec.Confirm.HierStrucID = new DbKey.HierStrucID(rawConfirmParameter.HierStrucID);
                newRec.Confirm.OptionBits = new Bits(rawConfirmParameter.OptionBits);
                newRec.Confirm.MaxGuest = rawConfirmParameter.MaxGuest;
                newRec.Confirm.MaxCheckPrint = rawConfirmParameter.MaxCheckPrint;
                newRec.Confirm.PopUpTimeout = rawConfirmParameter.PopUpTimeout;
                newRec.Confirm.DaysAdjustClsdChk = rawConfirmParameter.DaysAdjustClsdChk;
                newRec.Confirm.DaysReopenClsdChk = rawConfirmParameter.DaysReopenClsdChk;
                newRec.Confirm.EmpLockDuration = rawConfirmParameter.EmpLockDuration;
                newRec.Confirm.EmpLockSchStartTime = rawConfirmParameter.EmpLockSchStartTime;
                newRec.Confirm.WorkstationReportsDefaultView = rawConfirmParameter.WorkstationReportsDefaultView;
                newRec.Confirm.HoldFireWarningTime = rawConfirmParameter.HoldFireWarningTime;
                newRec.Confirm.DaysReprintClsdChk = rawConfirmParameter.DaysReprintClsdChk;
            }

            TAX_PARAMETER rawTaxParameter = ds.Find_TAX_PARAMETER_By_HierStrucID((long)newRec.HierStrucID);
            if (rawTaxParameter != null)
            {
                newRec.Tax.TaxParamID = new DbKey.TaxParamID(rawTaxParameter.TaxParamID);
                newRec.Tax.HierStrucID = new DbKey.HierStrucID(rawTaxParameter.HierStrucID);
                // Tax carries three separate bit fields. Each is rebuilt as its own Bits object
                // from the matching raw column.
                newRec.Tax.OptionBits = new Bits(rawTaxParameter.OptionBits);
                newRec.Tax.ForeignOptionBits = new Bits(rawTaxParameter.ForeignOptionBits);
                newRec.Tax.VatPrintOptionBits = new Bits(rawTaxParameter.VatPrintOptionBits);
            }

            CREDIT_PARAMETER rawCreditParameter = ds.Find_CREDIT_PARAMETER_By_HierStrucID((long)newRec.HierStrucID);
            if (rawCreditParameter != null)
            {                
                newRec.Credit.CredParamID = new DbKey.CredParamID(rawCreditParameter.CredParamID);
                newRec.Credit.HierStrucID = new DbKey.HierStrucID(rawCreditParameter.HierStrucID);
                newRec.Credit.OptionBits = new Bits(rawCreditParameter.OptionBits);
                newRec.Credit.SavedBatches = rawCreditParameter.SavedBatches;
                // The merchant configuration and workstation are kept as typed keys, next to the
                // plain SavedBatches count.
                newRec.Credit.MerchantConfigID = new DbKey.MerchantConfigID(rawCreditParameter.MerchantConfigID);
                newRec.Credit.WorkstationID = new DbKey.WorkstationID(rawCreditParameter.WorkstationID);
            }

            TMS_PARAMETER rawTmsParameter = ds.Find_TMS_PARAMETER_By_HierStrucID((long)newRec.HierStrucID);
            if (rawTmsParameter != null)
            {
                // Tms links by DbKey to an interface, an operator and a workstation, all from the
                // same raw row.
                newRec.Tms.TmsParamID = new DbKey.TmsParamID(rawTmsParameter.TmsParamID);
                newRec.Tms.HierStrucID = new DbKey.HierStrucID(rawTmsParameter.HierStrucID);
                newRec.Tms.InterfaceID = new DbKey.InterfaceID(rawTmsParameter.InterfaceID);
                newRec.Tms.OptionBits = new Bits(rawTmsParameter.OptionBits);
                newRec.Tms.OperatorID = new DbKey.OperatorID(rawTmsParameter.OperatorID);
                newRec.Tms.WorkstationID = new DbKey.WorkstationID(rawTmsParameter.WorkstationID);
            }

            CHECK_NUMBER_PARAMETER rawCheckNumberParameter = ds.Find_CHECK_NUMBER_PARAMETER_By_HierStrucID((long)newRec.HierStrucID);
            if (rawCheckNumberParameter != null)
            {
                newRec.CheckNumber.ChkNumParamID = new DbKey.ChkNumParamID(rawCheckNumberParameter.ChkNumParamID);
                newRec.CheckNumber.HierStrucID = new DbKey.HierStrucID(rawCheckNumberParameter.HierStrucID);
                // MinCheck, MaxCheck and NextCheck are copied as read. Create does not test that
                // NextCheck lies between the other two.
                newRec.CheckNumber.MinCheck = rawCheckNumberParameter.MinCheck;
                newRec.CheckNumber.MaxCheck = rawCheckNumberParameter.MaxCheck;
                newRec.CheckNumber.NextCheck = rawCheckNumberParameter.NextCheck;
            }

            TAIWAN_GUI rawTaiwanGuiParameter = ds.Find_TAIWAN_GUI_By_HierStrucID((long)newRec.HierStrucID);
            if (rawTaiwanGuiParameter != null)
            {
                newRec.TaiwanGui.TaiwanGuiID = new DbKey.TaiwanGuiID(rawTaiwanGuiParameter.TaiwanGuiID);
                newRec.TaiwanGui.HierStrucID = new DbKey.HierStrucID(rawTaiwanGuiParameter.HierStrucID);
                newRec.TaiwanGui.Prefix = rawTaiwanGuiParameter.Prefix;
                newRec.TaiwanGui.Threshold = rawTaiwanGuiParameter.Threshold;
            }

            GMS_PARAMETER rawGMSParameter = ds.Find_GMS_PARAMETER_By_HierStrucID((long)newRec.HierStrucID);
            if (rawGMSParameter != null)
            {
                newRec.GMS.GMSParamID = new DbKey.GMSParamID(rawGMSParameter.GMSParamID);
                newRec.GMS.HierStrucID = new DbKey.HierStrucID(rawGMSParameter.HierStrucID);
                // IsEnabled is copied as it is, and the image names and other GMS settings below
                // are copied whatever its value.
                newRec.GMS.IsEnabled = rawGMSParameter.IsEnabled;
                newRec.GMS.TableSelectImageName = rawGMSParameter.TableSelectImageName;
                newRec.GMS.TableDirtyImageName = rawGMSParameter.TableDirtyImageName;
                newRec.GMS.TableSeatedImageName = rawGMSParameter.TableSeatedImageName;
                newRec.GMS.TableOccupiedImageName = rawGMSParameter.TableOccupiedImageName;
                newRec.GMS.TablePrintedImageName = rawGMSParameter.TablePrintedImageName;
                newRec.GMS.TablePaidImageName = rawGMSParameter.TablePaidImageName;
                newRec.GMS.TableParentImageName = rawGMSParameter.TableParentImageName;
                newRec.GMS.TableChildImageName = rawGMSParameter.TableChildImageName;
                newRec.GMS.TableClosedImageName = rawGMSParameter.TableClosedImageName;
                newRec.GMS.TableReservedImageName = rawGMSParameter.TableReservedImageName;
                newRec.GMS.TableUserSuggestedImageName = rawGMSParameter.TableUserSuggestedImageName;
                newRec.GMS.TableSysSuggestedImageName = rawGMSParameter.TableSysSuggestedImageName;
                newRec.GMS.HostAreaImageName = rawGMSParameter.HostAreaImageName;
                newRec.GMS.LoyaltyModuleID = rawGMSParameter.LoyaltyModuleID;
                newRec.GMS.OptionBits = new Bits(rawGMSParameter.OptionBits);
                newRec.GMS.AutoAbandonWaitlistDelay = rawGMSParameter.AutoAbandonWaitlistDelay;
                newRec.GMS.ReservationToWaitlistDelay = rawGMSParameter.ReservationToWaitlistDelay;
                newRec.GMS.MaxConfirmationNumber = rawGMSParameter.MaxConfirmationNumber;
                newRec.GMS.MinConfirmationNumber = rawGMSParameter.MinConfirmationNumber;
                newRec.GMS.MaxReservationNotice = rawGMSParameter.MaxReservationNotice;
                newRec.GMS.MinReservationNotice = rawGMSParameter.MinReservationNotice;
                newRec.GMS.HighLightedTableImageName = rawGMSParameter.HighLightedTableImageName;
                newRec.GMS.PerMinWaitingPastQuoteWgt = rawGMSParameter.PerMinWaitingPastQuoteWgt;
                newRec.GMS.WaitQuoteInterval = rawGMSParameter.WaitQuoteInterval;
                newRec.GMS.AutoResetPaidStatus = rawGMSParameter.AutoResetPaidStatus;
                newRec.GMS.ServerUnavailableMinutes = rawGMSParameter.ServerUnavailableMinutes;
            }
            
            CM_PARAMETER rawCmParameter = ds.Find_CM_PARAMETER_By_HierStrucID((long)newRec.HierStrucID);
            if (rawCmParameter != null)
            {
                // CmParameter has its own ObjectNumber, separate from the record's ObjectNumber
                // taken from the unit row.
                newRec.CmParameter.CMParameterID = new DbKey.CMParameterID(rawCmParameter.CMParameterID);
                newRec.CmParameter.HierStrucID = new DbKey.HierStrucID(rawCmParameter.HierStrucID);
                newRec.CmParameter.ObjectNumber = rawCmParameter.ObjectNumber;
                newRec.CmParameter.ChangeOrderReportsCount = rawCmParameter.ChangeOrderReportsCount;
                newRec.CmParameter.OptionBits = new Bits(rawCmParameter.OptionBits);
                newRec.CmParameter.ReceptacleBalancingItemObjNum = rawCmParameter.ReceptacleBalancingItemObjNum;
                newRec.CmParameter.CashPullWarningFrequencyID = rawCmParameter.CashPullWarningFrequencyID;
                newRec.CmParameter.PaidInPaidOutChitCount = rawCmParameter.PaidInPaidOutChitCount;
                newRec.CmParameter.CountingMethod = rawCmParameter.CountingMethod;
                newRec.CmParameter.ServerBankingTemplateObjNum = rawCmParameter.ServerBankingTemplateObjNum;

            }
            
            DTO_PARAMETER rawDtoParameter = ds.Find_DTO_PARAMETER_By_HierStrucID((long)newRec.HierStrucID);
            if (rawDtoParameter != null)
            {
                // The delivery, takeout and curbside order type indexes are stored as plain values
                // and are not resolved against OrderTypes here.
                newRec.DTO.DTOParamID = new DbKey.DTOParamID(rawDtoParameter.DTOParamID);
                newRec.DTO.HierStrucID = new DbKey.HierStrucID(rawDtoParameter.HierStrucID);
                newRec.DTO.OptionBits = new Bits(rawDtoParameter.OptionBits);
                newRec.DTO.DeliveryOrdTypeIndex = rawDtoParameter.DeliveryOrdTypeIndex;
                newRec.DTO.TakeoutOrdTypeIndex = rawDtoParameter.TakeoutOrdTypeIndex;
                newRec.DTO.CurbsideOrdTypeIndex = rawDtoParameter.CurbsideOrdTypeIndex;
            }

            // The list lookups from here on take the caller's id, not newRec.HierStrucID, so they
            // do not depend on whether the structure row was found.
            List<ORDER_TYPE_PARAMETER> rawORDER_TYPE_PARAMETERList = ds.Find_ORDER_TYPE_PARAMETER_List_By_HierStrucID(id);
            // OrderTypes is handed the record as built so far, after all single-row parameter
            // blocks have been filled.
            newRec.OrderTypes.Initialize(ds, newRec, rawORDER_TYPE_PARAMETERList);

            // AutoMenuLevels also receives the record, and it runs after OrderTypes has been
            // initialized.
            List<AUTO_MENU_LEVEL> rawAUTO_MENU_LEVELList = ds.Find_AUTO_MENU_LEVEL_List_By_HierStrucID(id);
            newRec.AutoMenuLevels.Initialize(ds, newRec, rawAUTO_MENU_LEVELList);

            List<ADD_TRANSFER_REVENUE_CENTER> rawADD_TRANSFER_REVENUE_CENTERList = ds.Find_ADD_TRANSFER_REVENUE_CENTER_List_By_HierStrucID(id);
            // A new list replaces the one from the field initializer, so the record holds only the
            // rows found for this id.
            newRec.AddTransferRevenueCenters = new List<DbAddTransferRevenueCenter>();
            // Each raw row becomes one item, appended in lookup order. For example, rows returned
            // with XferIndex 1 and then 2 give a two-item list with those indexes in that order.
            foreach (ADD_TRANSFER_REVENUE_CENTER raw in rawADD_TRANSFER_REVENUE_CENTERList)
            {
                DbAddTransferRevenueCenter newAddTransferRevenueCenter = new DbAddTransferRevenueCenter();
                newRec.AddTransferRevenueCenters.Add(newAddTransferRevenueCenter);
                newAddTransferRevenueCenter.AddTransRevCtrID = new DbKey.AddTransRevCtrID(raw.AddTransRevCtrID);
                newAddTransferRevenueCenter.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                newAddTransferRevenueCenter.XferIndex = raw.XferIndex;
                newAddTransferRevenueCenter.RevCtrID = new DbKey.RevCtrID(raw.RevCtrID);
            }

            List<INTERFACE_LINK> rawINTERFACE_LINKList = ds.Find_INTERFACE_LINK_List_By_HierStrucID(id);
            
            // Built the same way as AddTransferRevenueCenters: one DbInterfaceLink per raw row, in
            // lookup order, carrying LinkIndex and the InterfaceID key.
            newRec.InterfaceLinks = new List<DbInterfaceLink>();
            foreach (INTERFACE_LINK  raw in rawINTERFACE_LINKList)
            {
                DbInterfaceLink newInterfaceLink = new DbInterfaceLink();
                newRec.InterfaceLinks.Add(newInterfaceLink);
                newInterfaceLink.InterfaceLinkID = new DbKey.InterfaceLinkID(raw.InterfaceLinkID);
                newInterfaceLink.HierStrucID = new DbKey.HierStrucID(raw.HierStrucID);
                newInterfaceLink.LinkIndex = raw.LinkIndex;
                newInterfaceLink.InterfaceID = new DbKey.InterfaceID(raw.InterfaceID);
            }
            
            List<SERIAL_NUMBER> rawSERIAL_NUMBERList = ds.Find_SERIAL_NUMBER_List_By_HierStrucID(id);
            // Unlike OrderTypes and AutoMenuLevels, SerialNumbers is not given the record, only
            // the data store and the raw rows.
            newRec.SerialNumbers.Initialize(ds, rawSERIAL_NUMBERList);

            return newRec;
        }
 #endregion CREATE_FROM_EGATEWAY

        #endregion CREATE
    }
}
