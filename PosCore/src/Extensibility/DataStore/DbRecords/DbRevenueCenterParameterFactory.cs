/*
 * Assembles a DbRevenueCenterParameter for one hierarchy structure by reading many per-structure
 * tables from the data store and copying their columns into matching sub-objects. The hierarchy
 * structure record supplies the structure, unit and parent keys, and the unit record supplies the
 * object number and name. Each single-row parameter table is optional: general, charge/tender,
 * posting, format, autofire, confirm, tax, credit, TMS, check number, Taiwan GUI and DTO. When a
 * row is absent, its sub-object is simply left as constructed. The list tables come last. Order
 * types, auto menu levels and serial numbers are handed to their own Initialize methods, while
 * transfer revenue centers and interface links are converted inline.
 */
using System.Collections.Generic;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;


namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    class DbRevenueCenterParameterFactory
    {
        /// <summary>
        /// The source argument is never read. Everything is looked up from id, which is used as a
        /// HierStrucID.
        /// </summary>
        internal static DbRevenueCenterParameter Create(DataStoreClient ds, long id, object source)
        {
            var dbRevenueCenterParameter = new DbRevenueCenterParameter();
            // The structure record supplies the HierStrucID and HierUnitID keys that the unit and
            // parameter lookups below are keyed on.
            var recHs = ds.Find_HIERARCHY_STRUCTURE_By_HierStrucID(id);

            // If no structure record is found, those keys keep whatever the new object gives them,
            // and the lookups below still run with them.
            if (recHs != null)
            {
                dbRevenueCenterParameter.HierStrucID = new DbKey.HierStrucID(recHs.HierStrucID);
                dbRevenueCenterParameter.HierUnitID = new DbKey.HierUnitID(recHs.HierUnitID);
                // The parent structure is stored only as a typed key. Its own record is not
                // loaded.
                dbRevenueCenterParameter.ParentHierStrucID = new DbKey.HierStrucID(recHs.ParentHierStrucID);
            }

            // This lookup goes through the HierUnitID just copied from the structure record, so it
            // relies on the step above having run first.
            var recHu = ds.Find_HIERARCHY_UNIT_By_HierUnitID(dbRevenueCenterParameter.HierUnitID);

            if (recHu != null)
            {
                dbRevenueCenterParameter.ObjectNumber = recHu.ObjectNumber;
                // The name is resolved through the data store from the unit's NameID, not from
                // anything on the structure record.
                dbRevenueCenterParameter.Name.Initialize(ds, recHu.NameID);
            }

            //Hierarchy Parameter Stuff
            var recHierParam = ds.Find_HIERARCHY_PARAMETER_By_HierStrucID(dbRevenueCenterParameter.HierStrucID);
            // General settings come from the structure's HIERARCHY_PARAMETER row. Without that
            // row, every General field keeps its initial value.
            if (recHierParam != null)
            {
                dbRevenueCenterParameter.General.HierParamID = new DbKey.HierParamID(recHierParam.HierParamID);
                dbRevenueCenterParameter.General.HierStrucID = new DbKey.HierStrucID(recHierParam.HierStrucID);
                // Raw option bit fields are wrapped in Bits objects, and ID columns become typed
                // DbKey values. Counts, indexes, limits, intervals and text settings are copied
                // unchanged.
                dbRevenueCenterParameter.General.OptionBits = new Bits(recHierParam.OptionBits);
                dbRevenueCenterParameter.General.TableCount = recHierParam.TableCount;
                dbRevenueCenterParameter.General.TrkGrpID = new DbKey.TrkGrpID(recHierParam.TrkGrpID);
                dbRevenueCenterParameter.General.OrdTypeID = new DbKey.OrdTypeID(recHierParam.OrdTypeID);
                dbRevenueCenterParameter.General.LdsNluGrp = recHierParam.LdsNluGrp;
                dbRevenueCenterParameter.General.ServingPeriodID = new DbKey.ServingPeriodID(recHierParam.ServingPeriodID);
                // EncryptionKeyID, like EncryptionKeySig further down, is copied as a raw value
                // rather than wrapped in a key type.
                dbRevenueCenterParameter.General.EncryptionKeyID = recHierParam.EncryptionKeyID;
                dbRevenueCenterParameter.General.AseqEmployeeID = new DbKey.EmployeeID(recHierParam.AseqEmployeeID);
                dbRevenueCenterParameter.General.AseqPcPrtIndex = recHierParam.AseqPcPrtIndex;
                dbRevenueCenterParameter.General.AseqUserName = recHierParam.AseqUserName;
                dbRevenueCenterParameter.General.AseqPassword = recHierParam.AseqPassword;
                dbRevenueCenterParameter.General.MaxIdleTime = recHierParam.MaxIdleTime;
                dbRevenueCenterParameter.General.EncryptionKeySig = recHierParam.EncryptionKeySig;
                // Both service references use the same ServiceID key type, so only the source
                // column tells SIM and OC apart.
                dbRevenueCenterParameter.General.SIMServiceID = new DbKey.ServiceID(recHierParam.SIMServiceID);
                dbRevenueCenterParameter.General.OCServiceID = new DbKey.ServiceID(recHierParam.OCServiceID);
                dbRevenueCenterParameter.General.DiscountCalcTimeLimit = recHierParam.DiscountCalcTimeLimit;
                dbRevenueCenterParameter.General.DiscountAutoSLUGraceLimit = recHierParam.DiscountAutoSLUGraceLimit;
                // The check detail watermark is referenced through a MediaID key.
                dbRevenueCenterParameter.General.CheckDetailWatermarkID = new DbKey.MediaID(recHierParam.CheckDetailWatermarkID);
                dbRevenueCenterParameter.General.MyElmetorURL = recHierParam.MyElmetorURL;
                dbRevenueCenterParameter.General.DefaultTierScale = recHierParam.DefaultTierScale;
                dbRevenueCenterParameter.General.NumBCEditsPerChk = recHierParam.NumBCEditsPerChk;
                dbRevenueCenterParameter.General.NumBCEditsPerDay = recHierParam.NumBCEditsPerDay;
                dbRevenueCenterParameter.General.NumChkRcptToPrnt = recHierParam.NumChkRcptToPrnt;
                // The default master group becomes a MenuItemMasterGroupID key, while the menu
                // level, NLU and order type indexes that follow stay plain values.
                dbRevenueCenterParameter.General.DefaultMasterGroupID = new DbKey.MenuItemMasterGroupID(recHierParam.DefaultMasterGroupID);
                dbRevenueCenterParameter.General.MainMenuLvlIndex = recHierParam.MainMenuLvlIndex;
                dbRevenueCenterParameter.General.SubMenuLvlIndex = recHierParam.SubMenuLvlIndex;
                dbRevenueCenterParameter.General.BarcodeNluIndex = recHierParam.BarcodeNluIndex;
                dbRevenueCenterParameter.General.OrdTypeIndex = recHierParam.OrdTypeIndex;
                dbRevenueCenterParameter.General.DiningTableStatusDefSetNum = recHierParam.DiningTableStatusDefSetNum;
                dbRevenueCenterParameter.General.MyLaborURL = recHierParam.MyLaborURL;
                dbRevenueCenterParameter.General.MyLaborUser = recHierParam.MyLaborUser;
                dbRevenueCenterParameter.General.MyLaborPass = recHierParam.MyLaborPass;
                dbRevenueCenterParameter.General.MyLaborUpdateInterval = recHierParam.MyLaborUpdateInterval;
                dbRevenueCenterParameter.General.MyLaborPlaybackInterval = recHierParam.MyLaborPlaybackInterval;
                dbRevenueCenterParameter.General.InactiveOpenOrderThreshold = recHierParam.InactiveOpenOrderThreshold;
                dbRevenueCenterParameter.General.PurgeOrderThreshold = recHierParam.PurgeOrderThreshold;
                dbRevenueCenterParameter.General.MyLaborURL_ext = recHierParam.MyLaborURL_ext;
                dbRevenueCenterParameter.General.DepositMenuItemObjNum = recHierParam.DepositMenuItemObjNum;
                dbRevenueCenterParameter.General.EmailConfiguration = recHierParam.EmailConfiguration;
                dbRevenueCenterParameter.General.EngageURL = recHierParam.EngageURL;
                dbRevenueCenterParameter.General.EngageOrgCode = recHierParam.EngageOrgCode;
                dbRevenueCenterParameter.General.PopupCondOrderPageObjNum = recHierParam.PopupCondOrderPageObjNum;
                dbRevenueCenterParameter.General.PopupCondEditPageObjNum = recHierParam.PopupCondEditPageObjNum;
                dbRevenueCenterParameter.General.IEMaxBadRecords = recHierParam.IEMaxBadRecords;
                dbRevenueCenterParameter.General.IEDaysBeforePurge = recHierParam.IEDaysBeforePurge;
                dbRevenueCenterParameter.General.IEDateFormatString = recHierParam.IEDateFormatString;
                dbRevenueCenterParameter.General.PropertyMyLaborURL = recHierParam.PropertyMyLaborURL;
                dbRevenueCenterParameter.General.MyLaborPasEnc = recHierParam.MyLaborPasEnc;
                dbRevenueCenterParameter.General.AutoServingPeriod = recHierParam.AutoServingPeriod;
            }

            // The charge/tender block holds tender and service charge object numbers as plain
            // values. They are copied, not resolved into records.
            var recCharge = ds.Find_CHARGE_TENDER_PARAMETER_By_HierStrucID(dbRevenueCenterParameter.HierStrucID);

            if (recCharge != null)
            {
                dbRevenueCenterParameter.ChargeTender.ChgTendParamID = new DbKey.ChgTendParamID(recCharge.ChgTendParamID);
                dbRevenueCenterParameter.ChargeTender.HierStrucID = new DbKey.HierStrucID(recCharge.HierStrucID);
                dbRevenueCenterParameter.ChargeTender.CashTenderObjNum = recCharge.CashTenderObjNum;
                dbRevenueCenterParameter.ChargeTender.BankTenderObjNum = recCharge.BankTenderObjNum;
                dbRevenueCenterParameter.ChargeTender.CashDeclareTenderObjNum = recCharge.CashDeclareTenderObjNum;
                dbRevenueCenterParameter.ChargeTender.AutoSvcObjNum = recCharge.AutoSvcObjNum;
                dbRevenueCenterParameter.ChargeTender.CoverChgObjNum = recCharge.CoverChgObjNum;
                dbRevenueCenterParameter.ChargeTender.ReprintTenderObjNum = recCharge.ReprintTenderObjNum;
                dbRevenueCenterParameter.ChargeTender.SuspendOrderTenderObjNum = recCharge.SuspendOrderTenderObjNum;
                dbRevenueCenterParameter.ChargeTender.CreditCardTenderObjNum = recCharge.CreditCardTenderObjNum;
                dbRevenueCenterParameter.ChargeTender.KdsGuestCheckTenderObjNum = recCharge.KdsGuestCheckTenderObjNum;
            }

            // Posting follows the pattern shared by every remaining single-row block: look up by
            // the structure's HierStrucID, and copy fields only when a row exists.
            var recPosting = ds.Find_POSTING_PARAMETER_By_HierStrucID(dbRevenueCenterParameter.HierStrucID);
            
            if (recPosting != null)
            {
                dbRevenueCenterParameter.Posting.PostParamID = new DbKey.PostParamID(recPosting.PostParamID);
                dbRevenueCenterParameter.Posting.HierStrucID = new DbKey.HierStrucID(recPosting.HierStrucID);

                dbRevenueCenterParameter.Posting.OptionBits = new Bits(recPosting.OptionBits);
                dbRevenueCenterParameter.Posting.AutoSvcChgGuests = recPosting.AutoSvcChgGuests;
                dbRevenueCenterParameter.Posting.CarryOverDays = recPosting.CarryOverDays;
            }

            // The format block copies line and feed counts, sort settings and thresholds exactly
            // as stored.
            var recFormat = ds.Find_FORMAT_PARAMETER_By_HierStrucID(dbRevenueCenterParameter.HierStrucID);
            
            if (recFormat != null)
            {
                dbRevenueCenterParameter.Format.FmtParamID = new DbKey.FmtParamID(recFormat.FmtParamID);
                dbRevenueCenterParameter.Format.HierStrucID = new DbKey.HierStrucID(recFormat.HierStrucID);

                dbRevenueCenterParameter.Format.LineFeedsBeforeOrder = recFormat.LineFeedsBeforeOrder;
                dbRevenueCenterParameter.Format.LinesFirst = recFormat.LinesFirst;
                dbRevenueCenterParameter.Format.LineFeedsBeforeFirst = recFormat.LineFeedsBeforeFirst;
                dbRevenueCenterParameter.Format.LinesOther = recFormat.LinesOther;
                dbRevenueCenterParameter.Format.LineFeedsBeforeOther = recFormat.LineFeedsBeforeOther;
                dbRevenueCenterParameter.Format.MinimumLines = recFormat.MinimumLines;
                dbRevenueCenterParameter.Format.InformationLines = recFormat.InformationLines;
                dbRevenueCenterParameter.Format.OptionBits = new Bits(recFormat.OptionBits);
                dbRevenueCenterParameter.Format.ScreenSort = recFormat.ScreenSort;
                dbRevenueCenterParameter.Format.ReceiptSort = recFormat.ReceiptSort;
                dbRevenueCenterParameter.Format.CheckSort = recFormat.CheckSort;
                dbRevenueCenterParameter.Format.HelpSort = recFormat.HelpSort;
                dbRevenueCenterParameter.Format.InvoiceThreshold = recFormat.InvoiceThreshold;
                dbRevenueCenterParameter.Format.CustInfoThreshold = recFormat.CustInfoThreshold;
            }

            // Autofire keeps three typed references (workstation, tender media and employee)
            // alongside counts, day limits and a backup delay copied raw.
            var recAutoFire = ds.Find_AUTOFIRE_PARAMETER_By_HierStrucID(dbRevenueCenterParameter.HierStrucID);
            
            if (recAutoFire != null)
            {
                dbRevenueCenterParameter.Autofire.AutofireParamID = new DbKey.AutofireParamID(recAutoFire.AutofireParamID);
                dbRevenueCenterParameter.Autofire.HierStrucID = new DbKey.HierStrucID(recAutoFire.HierStrucID);

                dbRevenueCenterParameter.Autofire.WorkstationID = new DbKey.WorkstationID(recAutoFire.WorkstationID);
                dbRevenueCenterParameter.Autofire.MaxChecks = recAutoFire.MaxChecks;
                dbRevenueCenterParameter.Autofire.TendMedID = new DbKey.TendMedID(recAutoFire.TendMedID);
                dbRevenueCenterParameter.Autofire.OptionBits = new Bits(recAutoFire.OptionBits);
                dbRevenueCenterParameter.Autofire.MaxDays = recAutoFire.MaxDays;
                dbRevenueCenterParameter.Autofire.EmployeeID = new DbKey.EmployeeID(recAutoFire.EmployeeID);
                dbRevenueCenterParameter.Autofire.BackupDelay = recAutoFire.BackupDelay;
            }

            var recConfirm = ds.Find_CONFIRM_PARAMETER_By_HierStrucID(dbRevenueCenterParameter.HierStrucID);
            
            if (recConfirm != null)
            {
                dbRevenueCenterParameter.Confirm.ConfirmParamID = new DbKey.ConfirmParamID(recConfirm.ConfirmParamID);
                dbRevenueCenterParameter.Confirm.HierStrucID = new DbKey.HierStrucID(recConfirm.HierStrucID);

                dbRevenueCenterParameter.Confirm.OptionBits = new Bits(recConfirm.OptionBits);
                dbRevenueCenterParameter.Confirm.MaxGuest = recConfirm.MaxGuest;
                dbRevenueCenterParameter.Confirm.MaxCheckPrint = recConfirm.MaxCheckPrint;
                dbRevenueCenterParameter.Confirm.PopUpTimeout = recConfirm.PopUpTimeout;
                dbRevenueCenterParameter.Confirm.DaysAdjustClsdChk = recConfirm.DaysAdjustClsdChk;
                dbRevenueCenterParameter.Confirm.DaysReopenClsdChk = recConfirm.DaysReopenClsdChk;
                dbRevenueCenterParameter.Confirm.EmpLockDuration  = recConfirm.EmpLockDuration;
                dbRevenueCenterParameter.Confirm.EmpLockSchStartTime = recConfirm.EmpLockSchStartTime;
                dbRevenueCenterParameter.Confirm.WorkstationReportsDefaultView = recConfirm.WorkstationReportsDefaultView;
                dbRevenueCenterParameter.Confirm.HoldFireWarningTime = recConfirm.HoldFireWarningTime;
                dbRevenueCenterParameter.Confirm.DaysReprintClsdChk = recConfirm.DaysReprintClsdChk;
            }
            
            // The tax block carries three independent option bit sets, and each is wrapped in its
            // own Bits object.
            var recTax = ds.Find_TAX_PARAMETER_By_HierStrucID(dbRevenueCenterParameter.HierStrucID);
            
            if (recTax != null)
            {
                dbRevenueCenterParameter.Tax.TaxParamID = new DbKey.TaxParamID(recTax.TaxParamID);
                dbRevenueCenterParameter.Tax.HierStrucID = new DbKey.HierStrucID(recTax.HierStrucID);

                dbRevenueCenterParameter.Tax.OptionBits = new Bits(recTax.OptionBits);
                dbRevenueCenterParameter.Tax.ForeignOptionBits = new Bits(recTax.ForeignOptionBits);
                dbRevenueCenterParameter.Tax.VatPrintOptionBits = new Bits(recTax.VatPrintOptionBits);
            }

            // Credit settings keep merchant configuration and workstation as typed keys, and
            // SavedBatches as a plain count.
            var recCredit = ds.Find_CREDIT_PARAMETER_By_HierStrucID(dbRevenueCenterParameter.HierStrucID);
            
            if (recCredit != null)
            {
                dbRevenueCenterParameter.Credit.CredParamID = new DbKey.CredParamID(recCredit.CredParamID);
                dbRevenueCenterParameter.Credit.HierStrucID = new DbKey.HierStrucID(recCredit.HierStrucID);

                dbRevenueCenterParameter.Credit.OptionBits = new Bits(recCredit.OptionBits);
                dbRevenueCenterParameter.Credit.SavedBatches = recCredit.SavedBatches;
                dbRevenueCenterParameter.Credit.MerchantConfigID = new DbKey.MerchantConfigID(recCredit.MerchantConfigID);
                dbRevenueCenterParameter.Credit.WorkstationID = new DbKey.WorkstationID(recCredit.WorkstationID);
            }
            var recTms = ds.Find_TMS_PARAMETER_By_HierStrucID(dbRevenueCenterParameter.HierStrucID);

            if (recTms != null)
            {
                // The same fields are filled by DbRvcTmsParameterFactory for callers that need
                // only this block.
                dbRevenueCenterParameter.Tms.TmsParamID = new DbKey.TmsParamID(recTms.TmsParamID);
                dbRevenueCenterParameter.Tms.HierStrucID = new DbKey.HierStrucID(recTms.HierStrucID);

                dbRevenueCenterParameter.Tms.InterfaceID = new DbKey.InterfaceID(recTms.InterfaceID);
                dbRevenueCenterParameter.Tms.OptionBits = new Bits(recTms.OptionBits);
                dbRevenueCenterParameter.Tms.OperatorID = new DbKey.OperatorID(recTms.OperatorID);
                dbRevenueCenterParameter.Tms.WorkstationID = new DbKey.WorkstationID(recTms.WorkstationID);
            }

            var recCheckNumber = ds.Find_CHECK_NUMBER_PARAMETER_By_HierStrucID(dbRevenueCenterParameter.HierStrucID);

            if (recCheckNumber != null)
            {
                // DbRvcCheckNumberParameterFactory fills the same fields on its own object for
                // callers that need only check numbering.
                dbRevenueCenterParameter.CheckNumber.ChkNumParamID = new DbKey.ChkNumParamID(recCheckNumber.ChkNumParamID);
                dbRevenueCenterParameter.CheckNumber.HierStrucID = new DbKey.HierStrucID(recCheckNumber.HierStrucID);

                // The range and next value are copied as stored, with no check that NextCheck lies
                // between MinCheck and MaxCheck. For example, 1, 9999 and 120 come through exactly
                // as 1, 9999 and 120.
                dbRevenueCenterParameter.CheckNumber.MinCheck = recCheckNumber.MinCheck;
                dbRevenueCenterParameter.CheckNumber.MaxCheck = recCheckNumber.MaxCheck;
                dbRevenueCenterParameter.CheckNumber.NextCheck = recCheckNumber.NextCheck;
            }

            var recTaiwanGui = ds.Find_TAIWAN_GUI_By_HierStrucID(dbRevenueCenterParameter.HierStrucID);

            if (recTaiwanGui != null)
            {
                // DbRvcTaiwanGuiFactory performs this same copy on its own object.
                dbRevenueCenterParameter.TaiwanGui.TaiwanGuiID = new DbKey.TaiwanGuiID(recTaiwanGui.TaiwanGuiID);
                dbRevenueCenterParameter.TaiwanGui.HierStrucID = new DbKey.HierStrucID(recTaiwanGui.HierStrucID);

                dbRevenueCenterParameter.TaiwanGui.Prefix = recTaiwanGui.Prefix;
                dbRevenueCenterParameter.TaiwanGui.Threshold = recTaiwanGui.Threshold;
            }

            var recDTO = ds.Find_DTO_PARAMETER_By_HierStrucID(dbRevenueCenterParameter.HierStrucID);

            if (recDTO != null)
            {
                // DbRvcDTOParameterFactory performs this same copy on its own object.
                dbRevenueCenterParameter.DTO.DTOParamID = new DbKey.DTOParamID(recDTO.DTOParamID);
                dbRevenueCenterParameter.DTO.HierStrucID = new DbKey.HierStrucID(recDTO.HierStrucID);

                dbRevenueCenterParameter.DTO.OptionBits = new Bits(recDTO.OptionBits);
                dbRevenueCenterParameter.DTO.DeliveryOrdTypeIndex = recDTO.DeliveryOrdTypeIndex;
                dbRevenueCenterParameter.DTO.TakeoutOrdTypeIndex = recDTO.TakeoutOrdTypeIndex;
                dbRevenueCenterParameter.DTO.CurbsideOrdTypeIndex = recDTO.CurbsideOrdTypeIndex;
            }

            // From here on, the list lookups key on the id argument directly rather than on the
            // HierStrucID copied from the structure record.
            var recOrderTypes = ds.Find_ORDER_TYPE_PARAMETER_List_By_HierStrucID(id);
            // The order type rows, the data store and the parent object are passed to the
            // sub-object's Initialize, which does the row conversion.
            dbRevenueCenterParameter.OrderTypes.Initialize(ds, dbRevenueCenterParameter, recOrderTypes);

            var recAutoMenuLevels = ds.Find_AUTO_MENU_LEVEL_List_By_HierStrucID(id);
            // Auto menu levels are converted the same way, by their own Initialize with the parent
            // object.
            dbRevenueCenterParameter.AutoMenuLevels.Initialize(ds, dbRevenueCenterParameter, recAutoMenuLevels);

            // Transfer revenue centers are converted inline. Each row's XferIndex is copied, and
            // its RevCtrID becomes a typed key.
            List<ADD_TRANSFER_REVENUE_CENTER> recs = ds.Find_ADD_TRANSFER_REVENUE_CENTER_List_By_HierStrucID(id);

            // A new list replaces whatever the property held. It follows query order, and an empty
            // result gives an empty list.
            dbRevenueCenterParameter.AddTransferRevenueCenters = new List<DbAddTransferRevenueCenter>();
            foreach (var recAddTransferRevenueCenter in recs)
            {
                var dbAddTransferRevenueCenter = new DbAddTransferRevenueCenter();
                dbRevenueCenterParameter.AddTransferRevenueCenters.Add(dbAddTransferRevenueCenter);

                dbAddTransferRevenueCenter.AddTransRevCtrID = new DbKey.AddTransRevCtrID(recAddTransferRevenueCenter.AddTransRevCtrID);
                dbAddTransferRevenueCenter.HierStrucID = new DbKey.HierStrucID(recAddTransferRevenueCenter.HierStrucID);
                dbAddTransferRevenueCenter.XferIndex = recAddTransferRevenueCenter.XferIndex;
                dbAddTransferRevenueCenter.RevCtrID = new DbKey.RevCtrID(recAddTransferRevenueCenter.RevCtrID);
            }

            // Interface links are converted inline in the same way. Each one keeps its LinkIndex
            // and a typed InterfaceID.
            List<INTERFACE_LINK> recs2 = ds.Find_INTERFACE_LINK_List_By_HierStrucID(id);

            dbRevenueCenterParameter.InterfaceLinks = new List<DbInterfaceLink>();
            foreach (var rec in recs2)
            {
                var dbInterfaceLink = new DbInterfaceLink();
                dbRevenueCenterParameter.InterfaceLinks.Add(dbInterfaceLink);

                dbInterfaceLink.InterfaceLinkID = new DbKey.InterfaceLinkID(rec.InterfaceLinkID);
                dbInterfaceLink.HierStrucID = new DbKey.HierStrucID(rec.HierStrucID);
                dbInterfaceLink.LinkIndex = rec.LinkIndex;
                dbInterfaceLink.InterfaceID = new DbKey.InterfaceID(rec.InterfaceID);
            }

            var recSerialNumbers = ds.Find_SERIAL_NUMBER_List_By_HierStrucID(id);
            // Serial numbers go to Initialize with only the data store and the rows, without the
            // parent object.
            dbRevenueCenterParameter.SerialNumbers.Initialize(ds, recSerialNumbers);

            // The result is never null. A missing parameter row shows up only as a sub-object left
            // in its initial state.
            return dbRevenueCenterParameter;
        }
    }
}
