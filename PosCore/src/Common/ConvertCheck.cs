/*
 * Converts guest checks in both directions between the in-memory GuestCheck model and the CGw
 * check records: check totals, per-line details and the type-specific part of each line. On the
 * way out, CopyCheckTotals and CopyCheckDetail read a GuestCheck and fill CGwCheckTotal and
 * CGwCheck. CopyCheckDetail flattens the detail tree, puts a discount-allocation record after each
 * discount that has allocations, and attaches per-line tax breakdowns built by the nested prorate
 * helper. On the way back, the reverse overloads rebuild a GuestCheck, and
 * CreateOneCheckDetailItem hangs condiments, combo sides, fees and extensibility data under
 * parents that were already added. CombineCheckDetail moves detail lines from one GuestCheck into
 * another and renumbers their links and seats.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.Checks;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.Common.Classes;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;
using PosCoreCheckClass;
using Elmetor.TotalsPosting;
using Elmetor.LES.EGateway.UIUtilities;
using Elmetor.EGatewayHandlerCommon;
using System.Linq;

using Elmetor.PosCore.Posting;
using static Elmetor.LES.EGateway.EGatewayAppParams;

namespace Elmetor.PosCore.Common
{
    /// <summary>
    /// All members are static and keep no state between calls. The Copy overloads come in pairs
    /// that map one record type in opposite directions, so a field copied in only one direction is
    /// lost on a round trip.
    /// </summary>
    class ConvertCheck
    {
        //
        // CGwCheckTotal Methods
        //

        public static void CopyCheckTotals(CGwCheckTotal dest, GuestCheck src, PostSaleWriteCheckParameters parameters)
        {
            // The per-rate tax arrays used in the tax loops below come from CurrentBaseTotals. The
            // check-wide amounts come from the GuestCheck's own properties.
            BaseTotals baseTotals = src.CurrentBaseTotals;

            dest.CheckNumber = src.CheckNumber;
            // The string Guid is turned into the CGw druid form. The reverse CopyCheckTotals turns
            // it back with ToString.
            dest.Guid = ConvertUtils.StringToCGwDruid(src.Guid);
            dest.Covers = src.Covers;
            dest.TransferToEmployeeID = src.TransferToEmployeeId;
            dest.CheckOpenTime = src.CheckOpenTime;
            dest.TableOpenTime = src.TableOpenTime;
            dest.CheckCloseTime = src.CheckCloseTime;
            dest.FirstPrintTime = src.FirstPrintTime;
            dest.FireTime = src.TimeToFire;
            // ServiceTotalTime is stamped with the current UTC time at conversion rather than
            // copied from src. The reverse overload reads this stamp back into the GuestCheck.
            dest.ServiceTotalTime = DateTime.UtcNow;
            dest.PickupTime = src.PickupTime;
            dest.AutofirePrinterMask = src.AutofirePrinterMask;
            dest.AddedToCheckNum = src.AddedToCheckNum;
            dest.SplitFromCheckNum = src.SplitFromCheckNum;
            dest.ReopenedFromCheckNum = src.ReopenedFromCheckNum;
            dest.ReopenedToCheckNum = src.ReopenedToCheckNum;
            dest.VoidedCheck = src.VoidedCheck;
            dest.AddedToCheckGuid = src.AddedToCheckGuid;
            dest.SplitFromCheckGuid = src.SplitFromCheckGuid;
            dest.ReopenedFromCheckGuid = src.ReopenedFromCheckGuid;
            dest.ReopenedToCheckGuid = src.ReopenedToCheckGuid;
            dest.KdsOrderId = src.KdsOrderId;
            dest.SeatsClosed = src.SeatsClosed;
            dest.SeatsPrinted = src.SeatsPrinted;
            dest.Status = src.Status;
            dest.ServingPeriodID = (int)src.CheckServingPeriodID;
            dest.ServingPeriodTaxMask = src.CheckServingPeriodTaxMask.GetBytes();
            dest.GroupNum = src.GroupNum;
            dest.AddedInCheckCount = src.AddedInCheckCount;
            dest.SplitOutCheckCount = src.SplitOutCheckCount;
            dest.LineFind = src.LineFind;
            dest.PageNumber = src.PageNumber;
            dest.PrintCount = src.PrintCount;
            dest.AlternateID = src.AlternateId;

            // These money totals are written from the live check values. The reverse
            // CopyCheckTotals puts them into the Orig* properties, not into the live totals.
            dest.SubTotal = src.Subtotal;
            dest.Tax = src.Tax;
            dest.CheckInclusiveTax = src.CheckInclusiveTaxTotal;
            dest.ItemInclusiveTax = src.ItemInclusiveTaxTotal;
            dest.AutoGratuity = src.AutoServiceChargeTtl;
            dest.Other = src.Other;
            dest.Payment = src.Payment;
            dest.Due = src.TotalDue;            
            dest.Deposit = src.Deposit;
            dest.MaxTotal = src.MaxTotal;
            dest.PendingAutoDiscount = src.PendingAutoDiscount;
            dest.RevCtrDbId = (int)src.RevenueCenterID;
            dest.lang_id = src.LangID_DO_NOT_USE_AS_NEVER_SET;
            // A language id of 0 is replaced with 1, so the record never carries 0. For example,
            // an unset source value of 0 is written as 1.
            if (dest.lang_id == 0)
                dest.lang_id = 1;

            dest.DiningTableID = (int)src.DiningTableID;
            dest.DiningTableObjNum = src.DiningTableNum;
            dest.EmployeeID = (long)src.EmployeeID;
            dest.LastEmployeeID = (long)src.TransactionEmployee.EmployeeID;
            dest.CashierID = (int)src.CashierID;
            // The workstation is written only when the check is kept open and is 0 otherwise. The
            // reverse overload maps this field to OpenOnSystemWorkstationID, so a check written
            // without KeepCheckOpen reads back with workstation 0.
            dest.WorkstationID = parameters.KeepCheckOpen ? (int)src.CurrentWorkstationId : 0;
            dest.AddedToRevCtrID = (int)src.AddedToRevCtrID;
            dest.SplitFromRevCtrID = (int)src.SplitFromRevCtrID;
            dest.OrderTypeID = (int)src.OrderTypeID;
            dest.LastWorkstationID = (int)src.LastWorkstationID;
            dest.PendingAutoDiscount = src.PendingAutoDiscount;
            dest.RoundNumber = src.RoundNumber;
            dest.version = src.CheckVersion;
            dest.PrintedRoundNumber = src.PrintedRoundNumber;
            dest.RoundGuid = ConvertUtils.StringToCGwDruid(src.RoundGuid);
            dest.OrderTypeObjNum = src.OrderType.OrdTypeIndex;
            dest.EmployeeObjNum = src.CheckEmployeeNum;

            // Tax totals are built in two passes over the 64 rate slots. The first pass counts the
            // non-zero rates so the array can be allocated at exactly that size, and the second
            // pass fills it. For example, with Tax[0]=1.20 and Tax[3]=0.40, numTaxTotals is 2 and
            // the entries get mRate 1 and 4.
            dest.numTaxTotals = 0;
            for (int i = 0; i < 64; i++)
            {
                if (baseTotals.Tax[i] != 0.0m)
                    ++dest.numTaxTotals;
            }

            dest.taxTotals = new CGwTaxTotals[dest.numTaxTotals];
            int pos = 0;
            // This loop must test the same condition as the counting loop above; if the two
            // differ, pos overruns the array or leaves null slots.
            for (int i = 0; i < 64; i++)
            {
                if (baseTotals.Tax[i] != 0.0m)
                {
                    CGwTaxTotals taxTotals = new CGwTaxTotals();
                    // Rate slots are 0-based here and mRate is 1-based, so slot i is written as
                    // rate i+1. MapToCheckDetail uses the same shift.
                    taxTotals.mRate = i + 1;
                    // The US-tax flag comes from the add-on tax option and is the same for every
                    // entry. CopyCheckDetail passes the same flag to MapToCheckDetail, so
                    // check-level and line-level entries agree.
                    taxTotals.mIsUsTax = src.TransState.TaxParm.TaxOpAddOn;
                    // TaxRate is indexed by the 0-based slot, unlike mRate.
                    taxTotals.mIsInclusiveTax = src.TransState.TaxParm.Taxes.TaxRate[i].IsInclusiveTax;
                    taxTotals.mTaxCollectedTotal = baseTotals.Tax[i];
                    taxTotals.mCheckInclusiveTax = baseTotals.CheckInclusiveTax[i];
                    taxTotals.mTaxableTotal = baseTotals.TaxableSales[i];

                    dest.taxTotals[pos++] = taxTotals;
                }
            }

            

            //Events
            dest.TeamID = src.TeamObjectNum;
            // Only EventDefDtlID among these event fields is read back by the reverse
            // CopyCheckTotals.
            dest.mEventDefDtlID = src.EventDefDtlID;
            dest.EventDefObjNum = src.EventDefObjNum;
            dest.EventAreaObjNum = src.EventAreaObjNum;
            dest.EventTypeId = src.EventTypeId;
            dest.EventSubTypeId = src.EventSubTypeId;

            //Order Mgr.
            dest.OrderStatusID = src.OrderStatusID;
            dest.OrderMethodObjNum = src.OrderType.OrderMethodObjectNumber;
            dest.RequestedPickupDateTime=src.RequestedPickupDateTime;
            dest.QuotedPickupDateTime=src.QuotedPickupDateTime;
            dest.ActualPickupDateTime = src.ActualPickupDateTime;
            dest.PickupQuoteTime=src.PickupQuoteTime;
            // Enum values are narrowed to short for the record. The reverse overload casts them
            // back to the EMC.Data.Constants enum types.
            dest.PickupQuoteType=(short)src.PickupQuoteType;
            dest.RequestedDeliveryDateTime = src.RequestedDeliveryDateTime;
            dest.QuotedDeliveryDateTime = src.QuotedDeliveryDateTime;
            dest.ActualDeliveryDateTime=src.ActualDeliveryDateTime;
            dest.DeliveryQuoteTime = src.DeliveryQuoteTime;
            dest.DeliveryQuoteType=(short)(int)src.DeliveryQuoteType;
            dest.PickupPersonArrivalDateTime=src.PickupPersonArrivalDateTime;
            dest.IntendedPaymentMethod=(short)(int)src.IntendedPaymentMethod;
            dest.OrderConfirmedDateTime = src.OrderConfirmedDateTime;
            dest.DeliveryEmployeeID = (long)src.DeliveryEmployeeID;

            // CRM
            dest.CustomerId = src.CustomerId;
            dest.mCustomerInformation = src.CustomerXML;

            // Order History
            if (src.ProductionStatusEvents != null && src.ProductionStatusEvents.Any())
            {
                // Order history is serialized only when there is at least one production status
                // event. With no events, OrderHistoryDetails keeps whatever dest already held.
                try
                {
                    dest.OrderHistoryDetails = Elmetor.PosCore.Common.Classes.Serializer.ObjectToXml(src.ProductionStatusEvents);
                }
                catch (Exception e)
                {
                    // A serialization failure is logged and the rest of the conversion goes on.
                    // OrderHistoryDetails is then left without the history.
                    LogUtils.LogAlways(e.Message, LOG_ZONE_INDEX.MAX);
                }
            }
        }

        /// <summary>
        /// Fills an existing GuestCheck from a CGwCheckTotal. Plain numeric ids are wrapped in
        /// their DbKey types, and the stored totals land in the Orig* properties. Tax-total arrays
        /// and order-history XML are not read back here.
        /// </summary>
        public static void CopyCheckTotals(GuestCheck gc, CGwCheckTotal src)
        {
            
            // The check number is narrowed with an int cast.
            gc.CheckNumber = (int)src.CheckNumber;
            gc.Guid = src.Guid.ToString();
            gc.Covers = src.Covers;
            gc.TransferToEmployeeId = src.TransferToEmployeeID;
            gc.CheckOpenTime = src.CheckOpenTime;
            gc.TableOpenTime = src.TableOpenTime;
            gc.CheckCloseTime = src.CheckCloseTime;
            gc.FirstPrintTime = src.FirstPrintTime;
            gc.TimeToFire = src.FireTime;
            gc.PickupTime = src.PickupTime;
            gc.ServiceTotalTime = src.ServiceTotalTime;
            gc.AutofirePrinterMask = src.AutofirePrinterMask;
            gc.AddedToCheckNum = src.AddedToCheckNum;
            gc.SplitFromCheckNum = src.SplitFromCheckNum;
            gc.ReopenedFromCheckNum = src.ReopenedFromCheckNum;
            gc.ReopenedToCheckNum = src.ReopenedToCheckNum;
            gc.AddedToCheckGuid = src.AddedToCheckGuid;
            gc.SplitFromCheckGuid = src.SplitFromCheckGuid;
            gc.ReopenedFromCheckGuid = src.ReopenedFromCheckGuid;
            gc.VoidedCheck = src.VoidedCheck;
            gc.ReopenedToCheckGuid = src.ReopenedToCheckGuid;
            gc.KdsOrderId = src.KdsOrderId;
            gc.SeatsClosed = src.SeatsClosed;
            gc.SeatsPrinted = src.SeatsPrinted;
            gc.Status = src.Status;
            // The serving-period tax mask bytes are turned back into TaxRates, the inverse of the
            // GetBytes call in the writing overload.
            gc.CheckServingPeriodID = new ServingPeriodID((int)src.ServingPeriodID);
            gc.CheckServingPeriodTaxMask = new TaxRates(src.ServingPeriodTaxMask);
            gc.GroupNum = src.GroupNum;
            gc.AddedInCheckCount = src.AddedInCheckCount;
            gc.SplitOutCheckCount = src.SplitOutCheckCount;
            gc.LineFind = src.LineFind;
            gc.PageNumber =(int) src.PageNumber;
            gc.PrintCount = src.PrintCount;
            gc.AlternateId = src.AlternateID;
            gc.Deposit = src.Deposit;
            gc.MaxTotal = src.MaxTotal;
            gc.PendingAutoDiscount = src.PendingAutoDiscount;

            gc.RoundNumber = src.RoundNumber;
            gc.CheckVersion = src.version;
            gc.PrintedRoundNumber = src.PrintedRoundNumber;
            // RoundGuid goes through CGwDruidToString, while the check Guid above uses the druid's
            // own ToString.
            gc.RoundGuid = ConvertUtils.CGwDruidToString(src.RoundGuid);
            gc.DiningTableID = new DiningTableID(src.DiningTableID);
            gc.EmployeeID = new EmployeeID(src.EmployeeID);
            gc.LastEmployeeID = new EmployeeID(src.LastEmployeeID);
            gc.CashierID = new CashierID(src.CashierID);
            // The record's WorkstationID becomes OpenOnSystemWorkstationID. The writing overload
            // stores a non-zero value only when KeepCheckOpen was set.
            gc.OpenOnSystemWorkstationID = new WorkstationID(src.WorkstationID);
            gc.AddedToRevCtrID = new RevCtrID(src.AddedToRevCtrID);
            gc.SplitFromRevCtrID = new RevCtrID(src.SplitFromRevCtrID);
            // The order type key is built through DataStoreClient rather than a DbKey constructor
            // like the other ids.
            gc.OrderTypeID = DataStoreClient.DbKeyOrderTypeId(src.OrderTypeID);
            gc.LangID_DO_NOT_USE_AS_NEVER_SET = src.LangID;
            gc.LastWorkstationID = new WorkstationID(src.LastWorkstationID);
            // Stored totals go into the Orig* properties, so the live totals of gc are not changed
            // by this call.
            gc.OrigSubtotal = src.SubTotal;
            gc.OrigTax = src.Tax;
            gc.OrigCheckInclusiveTax = src.CheckInclusiveTax;
            gc.OrigItemInclusiveTax = src.ItemInclusiveTax;
            gc.OrigAutoGratuity = src.AutoGratuity;
            gc.OrigOther = src.Other;
            gc.OrigPayment = src.Payment;
            gc.OrigDue = src.Due;
            
            gc.TeamObjectNum = src.TeamID;

            //Events
            gc.EventDefDtlID = src.mEventDefDtlID;

            // order mgr fields
            gc.OrderStatusID = src.OrderStatusID;
            gc.RequestedPickupDateTime=src.RequestedPickupDateTime;
            gc.QuotedPickupDateTime=src.QuotedPickupDateTime;
            gc.ActualPickupDateTime=src.ActualPickupDateTime;
            gc.PickupQuoteTime=src.PickupQuoteTime;
            // The short values written by the other overload are cast back to the
            // EMC.Data.Constants enum types without a range check.
            gc.PickupQuoteType=(EMC.Data.Constants.DTOPreparationQuoteType)src.PickupQuoteType;
            gc.RequestedDeliveryDateTime=src.RequestedDeliveryDateTime;
            gc.QuotedDeliveryDateTime=src.QuotedDeliveryDateTime;
            gc.ActualDeliveryDateTime=src.ActualDeliveryDateTime;
            gc.DeliveryQuoteTime=src.DeliveryQuoteTime;
            gc.DeliveryQuoteType=(EMC.Data.Constants.DTODeliveryQuoteType)src.DeliveryQuoteType;
            gc.PickupPersonArrivalDateTime=src.PickupPersonArrivalDateTime;
            gc.IntendedPaymentMethod=(EMC.Data.Constants.DTOPaymentMethodType)src.IntendedPaymentMethod;
            gc.OrderConfirmedDateTime=src.OrderConfirmedDateTime;

        }

        //
        // CGwCheckDetail methods
        //

        public static void CopyCheckDetail(CGwCheck dest, GuestCheck src, PostSaleWriteCheckParameters parameters)
        {
            // detailArray collects CGwCheckDetail entries in the exact order they appear in
            // dest.details. Discount allocations and error corrections rely on that order.
            ArrayList detailArray = new ArrayList();

            // The prorate helper is built once from the whole check before any line is converted.
            // Each line's per-rate tax breakdown is then looked up in it.
            CheckDetailTaxProrateHelper prorateHelper = ProrateDetailTaxes(src);

            // The detail tree is flattened so parents and children are written as one sequence.
            // The reader re-links them through DetailLink and ParentDetailLink.
            List<CheckDetailItem> flattenedCheckItems = src.Detail.GetFlattenedList().ToList();

            foreach (var item in flattenedCheckItems)
            {
                // Blインテグレーションv2.3.0 Append状態(キーに戻した際に合算した場合)PrevRnd（最終合算ラウンドフラグ）がONのものは退避しない
                if ((parameters.AppendDetail == true) && (true == item.PrevRnd))
                {
                    // A skipped line also gets no discount-allocation record, because
                    // CopyDiscountAllocations runs later in the same iteration.
                    continue;
                }
                //  CGW : for 10.0.7 Order Type
                if (src.TransactionOrderType.OrdTypeID.Valid && !item.PrevRnd)
                {
                    // A menu item with no order type of its own gets the transaction's order type.
                    // This changes the source item, so CopyMiDetail then writes that type's id
                    // into OrderTypeDbId.
                    if (item is DbMenuItemDetail)
                    {
                        DbMenuItemDetail miItem = item as DbMenuItemDetail;
                        if (miItem.OrderType == null)
                        {
                            miItem.OrderType = src.TransactionOrderType;
                        }
                    }
                }

                CGwCheckDetail detail = new CGwCheckDetail();
                // The header and the type-specific part are copied first. The helper then sets
                // taxTotals only when the line has at least one rate linked to it.
                CopyOneCheckDetail(detail, item);
                if (prorateHelper != null)
                {
                    prorateHelper.MapToCheckDetail(item, detail, src.TransState.TaxParm.TaxOpAddOn);
                }
                detailArray.Add(detail);

                // The allocation record is placed right after its discount. On reading,
                // CreateOneCheckDetailItem finds the discount by DetailLink, which needs the
                // discount to be added first.
                CopyDiscountAllocations(detailArray, item, src);

            }

            // Error-correct lines are appended after all flattened lines. They go through neither
            // the prorate helper nor allocation handling, so they carry no per-line tax totals.
            foreach(var item in src.ErrorCorrectMenuItemList)
            {
                // Blインテグレーションv2.3.0 Append状態(キーに戻した際に合算した場合)PrevRnd（最終合算ラウンドフラグ）がONのものは退避しない
                if ((parameters.AppendDetail == true) && (true == item.PrevRnd))
                {
                    continue;
                }
                CGwCheckDetail detail = new CGwCheckDetail();
                CopyOneCheckDetail(detail, item);
                detailArray.Add(detail);
            }

            foreach(var item in src.ErrorCorrectServiceChargeList)
            {
                // Blインテグレーションv2.3.0 Append状態(キーに戻した際に合算した場合)PrevRnd（最終合算ラウンドフラグ）がONのものは退避しない
                if ((parameters.AppendDetail == true) && (true == item.PrevRnd))
                {
                    continue;
                }
                CGwCheckDetail detail = new CGwCheckDetail();
                CopyOneCheckDetail(detail, item);
                detailArray.Add(detail);
            }

            // Shift numbers are stamped only when the revenue-center parameters exist and shift
            // tracking is enabled.
            if ((src.RvcParmDef != null) && src.RvcParmDef.Confirm.EnableShiftTracking)
            {
                // This covers every entry in detailArray, including allocation records and error
                // corrections.
                foreach( CGwCheckDetail item in detailArray)
                {
                    // The transaction employee's shift is used when totals post to the transaction
                    // operator and that employee exists. Otherwise the check employee's shift is
                    // used, if there is one.
                    if (src.RvcParmDef.Posting.PostTtlToTransOptr && src.TransactionEmployee != null)
                    {
                        item.EmployeeShiftNum = src.TransactionEmployee.ShiftNumber;
                    }
                    else if (src.CheckEmployee != null)
                    {
                        item.EmployeeShiftNum = src.CheckEmployee.ShiftNumber;
                    }

                    if (src.CheckCashier != null)
                    {
                        // Every entry gets the cashier id and shift when the check has a cashier,
                        // whatever employee was chosen above.
                        item.CashierID = (int)src.CheckCashier.CashierID;
                        item.CashierShiftNum = src.CheckCashier.ShiftNumber;
                    }
                }
            }

            //show as array
            dest.details = (CGwCheckDetail[])detailArray.ToArray(typeof(CGwCheckDetail));

        }

        /// <summary>
        /// Appends one CGwCheckDetail per reference entry of item, in list order. The foreach cast
        /// throws InvalidCastException if an entry is not a DbReferenceDetail.
        /// </summary>
        private static void CopyReferenceEntries(ArrayList detailArray, CheckDetailItem item)
        {
            if (item.ReferenceEntries == null)
            {
                return;
            }

            foreach (DbReferenceDetail entry in item.ReferenceEntries)
            {
                CGwCheckDetail detailTransaction = new CGwCheckDetail();
                CopyOneCheckDetail(detailTransaction, entry);
                detailArray.Add(detailTransaction);
            }
        }

        /// <summary>
        /// Builds the prorate helper for a check. It first seeds the check-level tax and taxable
        /// sales for each non-zero rate, then records every line's per-rate tax. MapToCheckDetail
        /// later reads these records back for each line.
        /// </summary>
        private static CheckDetailTaxProrateHelper ProrateDetailTaxes(GuestCheck check)
        {
            CheckDetailTaxProrateHelper prorateHelper = new CheckDetailTaxProrateHelper(check.TransState.TaxParm);

            // For example, Tax[2]=0.75 with TaxableSales[2]=9.38 is recorded under rate slot 2. A
            // rate with zero tax is not seeded here, but AddDetailTax can still add it from a
            // line.
            for (int taxRate = 0; taxRate < 64; taxRate++)
            {
                if (check.CurrentBaseTotals.Tax[taxRate] != 0.0m)
                {
                    prorateHelper.AddCheckTax(taxRate, check.CurrentBaseTotals.Tax[taxRate], check.CurrentBaseTotals.TaxableSales[taxRate]);
                }
            }

            foreach (CheckDetailItem item in check.Detail.GetFlattenedList())
            {
                // Voided lines contribute no tax entries, so MapToCheckDetail gives them no
                // taxTotals.
                if (item.LineNumVoid)
                {
                    continue;
                }

                // Menu items, discounts and service charges are taken. Tenders are taken only when
                // they are tax exempt, which AddDetailTax turns into negative forgiven-tax
                // entries.
                if (item.IsMi || item.IsDsc || item.IsSvc || (item.IsTnd && item.TaxExempt))
                {
                    prorateHelper.AddDetailTax(item);
                }
            }

            return prorateHelper;
        }

        /// <summary>
        /// This class helps us manage the prorating of detail taxes, set the correct TaxableSales value on the detail tax, and map tax prorations to the correct check detail
        /// </summary>
        private class CheckDetailTaxProrateHelper
        {
            /// <summary>
            /// Rate definitions are looked up in this by 0-based rate slot to decide how each
            /// line's tax is recorded.
            /// </summary>
            DbTaxParameters mTaxParm;

            /// <summary>
            /// Overwrites any earlier value for the rate. AddDetailTax calls it only for rates not
            /// yet present, so it never replaces a seeded check total.
            /// </summary>
            public void AddCheckTax(int taxRate, decimal tax, decimal taxable)
            {
                mCheckTaxes[taxRate] = tax;
                mCheckTaxableSales[taxRate] = taxable;
            }

            /// <summary>
            /// Counts rates with a check-level entry, including zero entries added by AddDetailTax
            /// for rates that appear only on lines.
            /// </summary>
            public int TaxCount
            {
                get { return mCheckTaxes.Count; }
            }

            public IEnumerable<int> TaxRates
            {
                get { return mCheckTaxes.Keys; }
            }

            /// <summary>
            /// Key is the tax rate, value is the tax collected for that rate
            /// </summary>
            Dictionary<int, decimal> mCheckTaxes;
            /// <summary>
            /// Check-level taxable sales per rate slot, filled together with mCheckTaxes by
            /// AddCheckTax.
            /// </summary>
            Dictionary<int, decimal> mCheckTaxableSales;

            /// <summary>
            /// Key is the tax rate, value is a match of the CheckDetailItems with values in the other dictionaries by index
            /// </summary>
            Dictionary<int, List<CheckDetailItem>> mDetailLinks;

            /// <summary>
            /// Key is tax rate, value is a match of the CheckDetailItems with the tax collected value at a certain index
            /// </summary>
            Dictionary<int, List<decimal>> mTaxCollected;
            /// <summary>
            /// mInclusiveTax and mTaxableSales run parallel to mDetailLinks. For a given rate,
            /// index k in all four lists describes the same line, so every add must append to all
            /// four.
            /// </summary>
            Dictionary<int, List<decimal>> mInclusiveTax;
            Dictionary<int, List<decimal>> mTaxableSales;

            public static void Log(string msg)
            {
            }

            /// <summary>
            /// All dictionaries start empty. The four per-rate lists are created together the first
            /// time a rate is seen in AddDetailTax.
            /// </summary>
            public CheckDetailTaxProrateHelper(DbTaxParameters taxParm)
            {
                mTaxParm = taxParm;
                mCheckTaxes = new Dictionary<int, decimal>();
                mCheckTaxableSales = new Dictionary<int, decimal>();
                mDetailLinks = new Dictionary<int, List<CheckDetailItem>>();
                mTaxCollected = new Dictionary<int, List<decimal>>();
                mInclusiveTax = new Dictionary<int, List<decimal>>();
                mTaxableSales = new Dictionary<int, List<decimal>>();
            }

            /// <summary>
            /// Records one line under a single rate, using sales as both the collected tax and the
            /// taxable amount. The inclusive amount equals sales only when inclusiveTax is true and
            /// is 0 otherwise. Check-level totals are not touched.
            /// </summary>
            public void AddDetailTax(int taxRate, CheckDetailItem detail, decimal sales, bool inclusiveTax)
            {
                if (!mDetailLinks.ContainsKey(taxRate))
                {
                    mDetailLinks.Add(taxRate, new List<CheckDetailItem>());
                    mTaxCollected.Add(taxRate, new List<decimal>());
                    mInclusiveTax.Add(taxRate, new List<decimal>());
                    mTaxableSales.Add(taxRate, new List<decimal>());
                }

                mDetailLinks[taxRate].Add(detail);
                mTaxCollected[taxRate].Add(sales);
                mInclusiveTax[taxRate].Add(inclusiveTax ? sales : 0.0m);
                mTaxableSales[taxRate].Add(sales);
            }

            /// <summary>
            /// Records one line under every rate in its TaxDataPerRate, appending one entry to each
            /// parallel list per rate. A tax-exempt tender also gets negative entries for its
            /// configured exempt taxes. A null line or a null per-rate map adds nothing.
            /// </summary>
            public void AddDetailTax(CheckDetailItem detail)
            {
                if (detail == null || detail.TaxDataPerRate == null)
                {
                    return;
                }

                foreach (int taxRate in detail.TaxDataPerRate.Keys)
                {
                    // A rate seen on a line but not at check level gets a zero check entry, so
                    // TaxRates also lists it.
                    if (!mCheckTaxes.ContainsKey(taxRate))
                    {
                        AddCheckTax(taxRate, 0.0m, 0.0m);
                    }

                    if (!mDetailLinks.ContainsKey(taxRate))
                    {
                        mDetailLinks.Add(taxRate, new List<CheckDetailItem>());
                        mTaxCollected.Add(taxRate, new List<decimal>());
                        mInclusiveTax.Add(taxRate, new List<decimal>());
                        mTaxableSales.Add(taxRate, new List<decimal>());
                    }

                    mDetailLinks[taxRate].Add(detail);
                    TaxRateDef rateDef = mTaxParm.Taxes.TaxRate[taxRate];
                    DetailTaxDataPerRateItem taxRateData = detail.TaxDataPerRate[taxRate];
                    // Inclusive rates record the line's own tax. Add-on rates with a non-zero
                    // percentage recompute it from taxable × percentage. Any other rate records
                    // zero tax and keeps only the taxable amount.
                    if (rateDef.IsInclusiveTax)
                    {
                        // Discount tax is negated so it reduces the rate's total. For example, a
                        // discount whose per-rate Tax is 1.50 records -1.50 in both the inclusive
                        // and collected lists.
                        mInclusiveTax[taxRate].Add(detail.IsDsc ? -taxRateData.Tax : taxRateData.Tax);
                        mTaxCollected[taxRate].Add(detail.IsDsc ? -taxRateData.Tax : taxRateData.Tax);
                    }
                    else if (rateDef.IsAddOn && rateDef.Percentage != 0.0m)
                    {
                        mInclusiveTax[taxRate].Add(0.0m);
                        // The collected amount is recomputed rather than taken from the line. For
                        // example, Taxable 10.00 with Percentage 0.08 records 0.80, and the
                        // inclusive entry is 0.
                        mTaxCollected[taxRate].Add(taxRateData.Taxable * rateDef.Percentage);
                    }
                    else
                    {
                        mInclusiveTax[taxRate].Add(0.0m);
                        mTaxCollected[taxRate].Add(0.0m);
                    }
                    // Taxable sales are recorded for every branch, including rates that record
                    // zero tax.
                    mTaxableSales[taxRate].Add(taxRateData.Taxable);
                }

                // Handle AddOnTaxDeterminationMethod.Total2
                if (detail.IsTnd && detail.TaxExempt)
                {
                    // Handle prorated tender media taxes when tax determination method is Total1 (i.e. tnd_frg_ttl)
                    DbTenderMediaDetail tenderMediaDetail = detail as DbTenderMediaDetail;
                    // A line flagged as a tender but of another class adds no exempt-tax entries.
                    if (tenderMediaDetail == null)
                    {
                        return;
                    }

                    for (int i = 0; i < tenderMediaDetail.ConfiguredExemptTaxes.Count; i++)
                    {
                        // Exempt-tax bits are 1-based while rate slots are 0-based, so bit i+1
                        // maps to slot i.
                        if (tenderMediaDetail.ConfiguredExemptTaxes.CheckBit(i + 1))
                        {
                            if (!mCheckTaxes.ContainsKey(i))
                            {
                                AddCheckTax(i, 0.0m, 0.0m);
                            }

                            if (!mDetailLinks.ContainsKey(i))
                            {
                                mDetailLinks.Add(i, new List<CheckDetailItem>());
                                mTaxCollected.Add(i, new List<decimal>());
                                mInclusiveTax.Add(i, new List<decimal>());
                                mTaxableSales.Add(i, new List<decimal>());
                            }

                            mDetailLinks[i].Add(detail);
                            TaxRateDef rateDef = mTaxParm.Taxes.TaxRate[i];

                            // The forgiven tax is recorded as a negative collected amount, and
                            // also as negative inclusive tax for inclusive rates. The tender's
                            // Total is recorded as taxable sales.
                            mInclusiveTax[i].Add(rateDef.IsInclusiveTax ? -tenderMediaDetail.TaxForgivenTotal : 0.0m);
                            mTaxCollected[i].Add(-tenderMediaDetail.TaxForgivenTotal);
                            mTaxableSales[i].Add(tenderMediaDetail.Total);
                        }
                    }
                }
            }

            /// <summary>
            /// Builds taxTotals for one written line from the entries recorded for the source line.
            /// Rates are visited in ascending order, and each rate whose list holds src gives one
            /// CGwTaxTotals. If no rate holds src, dest is left unchanged.
            /// </summary>
            public void MapToCheckDetail(CheckDetailItem src, CGwCheckDetail dest, bool isUsTax)
            {
                if (mDetailLinks.Keys.Count == 0)
                {
                    return;
                }
                int[] ratesOnDetail = new int[mDetailLinks.Keys.Count]; // max possible we need
                mDetailLinks.Keys.CopyTo(ratesOnDetail, 0);
                // Sorting makes the entries come out in ascending rate order, whatever order the
                // dictionary keys are in.
                Array.Sort(ratesOnDetail);

                List<CGwTaxTotals> taxTotalsList = null;
                foreach (int tax in ratesOnDetail)
                {
                    // IndexOf returns the first position of src, and the other three lists are
                    // read at that same index.
                    int ind = mDetailLinks[tax].IndexOf(src);
                    if (ind != -1)
                    {
                        CGwTaxTotals taxTotals = new CGwTaxTotals();
                        taxTotals.mRate = tax + 1;
                        taxTotals.mIsUsTax = isUsTax;
                        // The inclusive flag is derived from the recorded amount, so an inclusive
                        // rate whose inclusive tax is exactly 0 is reported as not inclusive.
                        taxTotals.mIsInclusiveTax = mInclusiveTax[tax][ind] != 0.0m;
                        taxTotals.mTaxCollectedTotal = mTaxCollected[tax][ind];
                        taxTotals.mCheckInclusiveTax = 0.0m; // this must always be zero for prorated tax entries to prevent duplication in ret_ttl calculation
                        taxTotals.mTaxableTotal = mTaxableSales[tax][ind];
                        if (taxTotalsList == null)
                        {
                            taxTotalsList = new List<CGwTaxTotals>();
                        }
                        taxTotalsList.Add(taxTotals);
                    }
                }

                // When no rate matched, taxTotals and numTaxTotals keep the values
                // CopyOneCheckDetail left in dest.
                if (taxTotalsList != null)
                {
                    dest.taxTotals = taxTotalsList.ToArray();
                    dest.numTaxTotals = taxTotalsList.Count;
                }
            }
        }

        /// <summary>
        /// Copies the common header, then creates and fills the one sub-record that matches
        /// DetailType. A type with no case here gets the header only. If the runtime class does not
        /// match DetailType, the as-cast yields null and the copy method throws
        /// NullReferenceException.
        /// </summary>
        public static void CopyOneCheckDetail(CGwCheckDetail dest, CheckDetailItem src)
        {
            CopyHeader(dest, src);
            switch(src.DetailType)
            {
                case DtlType.DtlMiType:
                    dest.mi = new CGwMi();
                    CopyMiDetail(dest.mi, src as DbMenuItemDetail);
                    break;

                case DtlType.DtlDscType:
                    dest.dsc = new CGwDsc();
                    CopyDscDetail(dest.dsc, src as DbDiscountDetail);
                    break;

                case DtlType.DtlSvcType:
                    dest.svc = new CGwSvc();
                    CopySvcDetail(dest.svc, src as DbServiceChargeDetail);
                    break;

                case DtlType.DtlTmedType:
                    dest.tmed = new CGwTmed();
                    CopyTmedDetail(dest.tmed, src as DbTenderMediaDetail);
                    break;

                case DtlType.DtlRefType:
                    dest.refno = new CGwRefno();
                    CopyRefDetail(dest.refno, src as DbReferenceDetail);
                    break;

                // Error-correct menu items use the same CGwMi shape but are stored in miErr so the
                // reader can tell them apart.
                case DtlType.DtlMiErrorCorrectType:
                    dest.miErr = new CGwMi();
                    CopyMiDetail(dest.miErr, src as DbMenuItemDetail);
                    break;

                case DtlType.DtlSvcErrorCorrectType:
                    dest.svcErr = new CGwSvc();
                    CopySvcDetail(dest.svcErr, src as DbServiceChargeDetail);
                    break;

                case DtlType.DtlExtensibilityDataType:
                    dest.extensibility_data = new CGwExtensibilityData();
                    CopyExtensibilityDataDetail(dest.extensibility_data, src as DbExtensibilityDataDetail);
                    break;

                case DtlType.DtlDepositType:
                    dest.deposit_info = new CGwDepositInfo();
                    CopyDepositData(dest.deposit_info, src as DbDepositDetail);
                    break;

            }
        }

        /// <summary>
        /// Copies the fields shared by every detail type. It also stamps src with the current local
        /// time when its posting time is unset, so the source item changes.
        /// </summary>
        public static void CopyHeader(CGwCheckDetail dest, CheckDetailItem src)
        {
            dest.DetailType = (int)src.DetailType;
            dest.Status = src.Status;
            dest.Seat = src.Seat;
            dest.SalesCount = src.SalesCount;
            dest.Total = src.Total;
            dest.VoidLink = src.VoidLink;
            dest.Numerator = src.Numerator;
            dest.Denominator = src.Denominator;
            dest.EmployeeID = (long)src.EmployeeID;
            dest.empl_num = (int)src.EmployeeObjectNumber;
            dest.StoredValueCardID = src.StoredValueCardID;
            dest.RevCtrID = (int)src.RevCtrID;
            if (src.DetailPostingTime == DateTime.MinValue)
            {
                // Without this, DateTime.MinValue would be written as the posting time. The value
                // is stored back on src so later writes reuse the same stamp.
                src.DetailPostingTime = DateTime.Now;
            }
            dest.PostingTime = src.DetailPostingTime;

            // Set default denominator if item hasn't been prorated
            if (dest.Denominator == 0)
            {
                // A line that was never prorated gets SalesCount/1. For example, SalesCount 3 with
                // Denominator 0 becomes 3/1.
                dest.Numerator = dest.SalesCount;
                dest.Denominator = 1;
            }

            // The dirty flag is always cleared on write.
            dest.dirty_flag = 0;
            dest.empl_num = 0;          // filled in by posting
            dest.svc_link = 0;          // filled in by posting

            // cgw specific
            dest.StoredValueCardType = src.StoredValueCardType;
            dest.DetailLink = src.DetailLink;
            dest.ParentDetailLink = src.ParentDetailLink;
            dest.KdsDetailLink = src.KDSDetailLink;
            dest.TaxForgivenTotal = src.TaxForgivenTotal;
            dest.CheckDetailID = (long)src.CheckDetailID;
            dest.RoundNumber = src.RoundNumber;
            dest.KdsOrderID = src.KDSOrderID;
            dest.OwnerDetailLink = src.OwnerDetailLink;

        }

        /// <summary>
        /// Emits one DiscountAllocation record for a discount with at least one allocation. The
        /// record carries one entry per allocated menu item and points back to the discount through
        /// dscDtlLink. Lines that are not discounts, or that have a null or empty allocation list,
        /// add nothing.
        /// </summary>
        private static void CopyDiscountAllocations(ArrayList detailArray, CheckDetailItem item, GuestCheck chk)
        {
            DbDiscountDetail disc = item as DbDiscountDetail;
            if (disc == null)
            {
                return;
            }
            if (disc.DiscAllocations == null)
            {
                return;
            }

            if (disc.DiscAllocations.Count > 0)
            {

                CGwCheckDetail detailTransaction = new CGwCheckDetail();
                detailTransaction.dsc_alloc = new CGwDscAlloc();
                CopyHeader(detailTransaction, disc);
                // The header is copied from the discount, then the type, void link, count, total
                // and own link are reset. This way the record adds no sales of its own and is not
                // mistaken for the discount.
                detailTransaction.DetailType = (int)DtlType.DiscountAllocation;
                detailTransaction.VoidLink = 0;
                // The reader uses this link to find the discount already added to the check and
                // attaches the allocations to it.
                detailTransaction.dsc_alloc.dscDtlLink = disc.DetailLink;
                detailTransaction.dsc_alloc.alloc = new CGwDscAllocEntry[disc.DiscAllocations.Count];
                detailTransaction.SalesCount = 0;
                detailTransaction.Total = 0.0m;
                detailTransaction.DetailLink = 0;
                int i = 0;
                foreach (DiscountAllocation da in disc.DiscAllocations)
                {
                    detailTransaction.dsc_alloc.alloc[i] = new CGwDscAllocEntry();
                    detailTransaction.dsc_alloc.alloc[i].amount = da.Total;
                    detailTransaction.dsc_alloc.alloc[i].inclTax = da.InclusiveTax;
                    detailTransaction.dsc_alloc.alloc[i].includesMiTax = da.IncludesMenuItemTax;
                    detailTransaction.dsc_alloc.alloc[i].itemLink = da.MenuItemDetailLink;
                    // VAT for an allocation is computed only under VAT tax and when the allocated
                    // menu item is known. The discount's tax rates are masked by that item's
                    // enabled rates first.
                    if (chk.TransState.TaxParm.TaxOpVat && da.MenuItemDetail != null)
                    {
                        TaxRates taxRates = disc.Taxes;
                        taxRates.Mask(da.MenuItemDetail.TaxEnabled);
                        // The allocation total is negated before the VAT calculation. The results
                        // go straight into this entry's VAT and VATExt.
                        TaxCalc.ComputeVatTax(-da.Total, chk.TransState.TaxParm, chk.TransState.BaseCurrencyDP, chk.OrderType.TaxEnabled, taxRates, out detailTransaction.dsc_alloc.alloc[i].VAT, out detailTransaction.dsc_alloc.alloc[i].VATExt);
                    }
                    detailTransaction.dsc_alloc.alloc[i].subItem = 0;

                    ++i;
                }

                detailArray.Add(detailTransaction);
            }
        }

        //
        // CheckDetailItem Methods
        //

        public static void CopyCheckDetail(GuestCheck dest, CGwCheck src)
        {
            // A record with no details adds nothing to dest.
            if (src.details == null)
            {
                return;
            }

            foreach (CGwCheckDetail detail in src.details)
            {
                // Details are added in array order, so each parent lookup in
                // CreateOneCheckDetailItem only finds parents from earlier entries.
                CreateOneCheckDetailItem(dest, detail);
            }
        }

        /// <summary>
        /// Moves detail lines from src into dest. Each moved line gets a new DetailLink from dest
        /// and dest's round number, and its seat is remapped, cleared or kept according to the
        /// flags. The line objects themselves are changed and reused, not copied.
        /// </summary>
        public static void CombineCheckDetail(GuestCheck dest, GuestCheck src, bool assignNewSeat, bool keepOldSeat)
        {
            if (src.Detail == null)
            {
                return;
            }
            // Maps each original seat number to the new seat it is given in dest, so lines that
            // shared a seat in src still share one after the move.
            Dictionary<int,int> origSeatNumberToNewSeatNumber = new Dictionary<int, int>();
			// mapping between old check's DetailLink and new one
            // this mapping is used to fixup parent/child relationships
            Dictionary<int,int> linkMap = new Dictionary<int,int>();
          
            // When new seats are assigned, dest's current seat is set to its highest seat before
            // any line is moved.
            if (assignNewSeat)
                dest.SetCurrentSeat(dest.GetHighestSeatNumber());

            // fixup DetailLinks prior to actual work
            foreach (CheckDetailItem item in src.Detail.GetFlattenedList())
                linkMap[item.DetailLink] = item.DetailLink;

            // The first loop seeded linkMap with every src link mapped to itself, so ContainsKey
            // is true for any parent from src even before that parent has been moved.
            foreach (CheckDetailItem item in src.Detail.GetFlattenedList())
            {
				// skip non-posting info and reserved types
				// we could have skipped this step in the copy process
				// but want to do an egw update so we can better interpret
				// a check from posting
				if (item.IsInfoType())
					continue;

				// The Hold bit is read from Status, but only extensibility data lines are skipped
				// for it.
				bool hold = BitUtils.CheckBit(item.Status, (int)DetailStatusBits.Hold);
				// do not copy extensibility data items that are in the 'hold' state... Those will have 
				// to be sent again (to avoid posting into duplicators).
				if ((item.DetailType == DtlType.DtlExtensibilityDataType && hold) == true)
				{
					// Skip these 'hold' extensibility entries
					continue;
				}

                if (assignNewSeat)
                {
                        // Seat 0 is left unchanged. Each other seat is mapped when it is first met
                        // to one more than dest's highest seat at that moment. For example, with
                        // dest's highest seat at 3, the first src seat gets 4.
                        if (item.Seat > 0)
                        {
                            if (!origSeatNumberToNewSeatNumber.ContainsKey(item.Seat))
                            {
                                origSeatNumberToNewSeatNumber.Add(item.Seat, dest.GetHighestSeatNumber() + 1);
                            }
                            item.Seat = origSeatNumberToNewSeatNumber[item.Seat];
                        }
                }
                else if (!keepOldSeat)
                {
                      // With neither flag set, every moved line loses its seat.
                      item.Seat = 0;
                }


                // The old link is recorded before renumbering so that children met later can find
                // their parent's new link.
                int oldDetailLink = item.DetailLink;
                item.DetailLink = dest.Detail.NextItemId();
                linkMap[oldDetailLink] = item.DetailLink;

                // fixup round information because we are appending items
                item.RoundNumber = dest.RoundNumber;

                // child items without parent should not be appended
                if (item.ParentDetailLink != 0 &&
                    linkMap.ContainsKey(item.ParentDetailLink))
                {
                    // A child whose parent link is known gets that parent's new link and is not
                    // added to dest.Detail.Items itself. For example, a child of old link 5 whose
                    // parent now has link 12 ends up with ParentDetailLink 12.
                    item.ParentDetailLink = linkMap[item.ParentDetailLink];
                    continue;
                }
                else
                {
                    // Lines with no parent, or with a parent link not found in src, are added as
                    // top-level items of dest.
                    dest.Detail.Items.Add(item);
                }
            }
            
            return;
        }

        /// <summary>
        /// Rebuilds one GuestCheck detail from a record and places it in the check, under a parent
        /// found by ParentDetailLink where the type allows one. Only parents already in guestCheck
        /// can be found. An unknown type adds nothing.
        /// </summary>
        public static void CreateOneCheckDetailItem(GuestCheck guestCheck, CGwCheckDetail src)
        {
            CheckDetailItem detailItem = null;

            switch((DtlType)src.DetailType)
            {
                case DtlType.DtlMiType:
                    AddOneMenuItem(guestCheck, src);
                    break;

                case DtlType.DtlDscType:
                    detailItem = new DbDiscountDetail();
                    CopyCommonParts(detailItem, src);
                    CopyDscDetail(detailItem as DbDiscountDetail, src.dsc);
                    guestCheck.Detail.AddParentItem(detailItem);
                    break;

                case DtlType.DtlSvcType:
                    detailItem = new DbServiceChargeDetail();
                    CopyCommonParts(detailItem, src);
                    CopySvcDetail(detailItem as DbServiceChargeDetail, src.svc);

                    // A service charge with a parent link is treated as a fee on a menu item. If
                    // no such menu item is found, the break comes before AddParentItem, so the
                    // charge is not added at all.
                    if (detailItem.ParentDetailLink != 0)
                    {
                        DbMenuItemDetail parentItem = guestCheck.Detail.GetItemFromDetailLink(detailItem.ParentDetailLink) as DbMenuItemDetail;
                        if (parentItem != null)
                        {
                            guestCheck.Detail.AddFee(parentItem, detailItem as DbServiceChargeDetail);
                        }
                        break;
                    }

                    guestCheck.Detail.AddParentItem(detailItem);
                    break;

                case DtlType.DtlTmedType:
                    detailItem = new DbTenderMediaDetail();
                    CopyCommonParts(detailItem, src);
                    CopyTmedDetail(detailItem as DbTenderMediaDetail, src.tmed);
                    guestCheck.Detail.AddParentItem(detailItem);
                    break;

                case DtlType.DtlRefType:
                    detailItem = new DbReferenceDetail();
                    CopyCommonParts(detailItem, src);
                    CopyRefDetail(detailItem as DbReferenceDetail, src.refno);
                    guestCheck.AddReference(detailItem as DbReferenceDetail);
                    break;

                case DtlType.DiscountAllocation:
                    // The allocation is attached to the discount already in the check that has
                    // this link. If that discount is missing, the record adds nothing.
                    DbDiscountDetail discDetail = guestCheck.Detail.GetItemFromDetailLink(src.dsc_alloc.dscDtlLink) as DbDiscountDetail;
                    if (discDetail != null)
                    {
                        detailItem = discDetail;
                        if (discDetail.DiscAllocations == null)
                            discDetail.DiscAllocations = new List<DiscountAllocation>();
                        foreach (var cgAlloc in src.dsc_alloc.alloc)
                        {
                            // Entries with item link 0 are dropped.
                            if (cgAlloc.itemLink != 0)
                            {
                                DiscountAllocation da = new DiscountAllocation();
                                da.IncludesMenuItemTax = cgAlloc.includesMiTax;
                                da.InclusiveTax = cgAlloc.inclTax;
                                da.Total = cgAlloc.amount;
                                // The allocated item is a new placeholder holding only its
                                // DetailLink, not the menu item already in the check.
                                da.MenuItemDetail = new DbMenuItemDetail();
                                da.MenuItemDetail.DetailLink = cgAlloc.itemLink;
                                discDetail.DiscAllocations.Add(da);
                            }
                        }
                    }
                    break;

                case DtlType.DtlExtensibilityDataType:
                    detailItem = new DbExtensibilityDataDetail();
                    CopyCommonParts(detailItem, src);
                    CopyExtensibilityDataDetail(detailItem as DbExtensibilityDataDetail, src.extensibility_data);

                    // Extensibility data is attached to its parent when that parent is found.
                    // Otherwise, including when the parent link is 0, it is added as a top-level
                    // item.
                    if (detailItem.ParentDetailLink != 0)
                    {
                        CheckDetailItem parentItem = guestCheck.Detail.GetItemFromDetailLink(detailItem.ParentDetailLink);
                        if (parentItem != null)
                        {
                            guestCheck.AddExtensibilityData(parentItem, detailItem as DbExtensibilityDataDetail);
                            break;
                        }
                    }

                    guestCheck.Detail.AddParentItem(detailItem);
                    break;

                case DtlType.DtlDepositType:
                    // The deposit detail takes the record's deposit info object as its Data rather
                    // than copying it field by field with CopyDepositData.
                    detailItem = new DbDepositDetail();
                    CopyCommonParts(detailItem, src);
                    (detailItem as DbDepositDetail).Data = src.deposit_info;
                    guestCheck.Detail.AddParentItem(detailItem);
                    break;

            }
        }

        /// <summary>
        /// Rebuilds a menu item and places it by kind: a condiment under its root item, a combo
        /// side under its combo root, or as a top-level item. If the root cannot be found, the item
        /// is added at top level.
        /// </summary>
        private static void AddOneMenuItem(GuestCheck guestCheck, CGwCheckDetail src)
        {
            DbMenuItemDetail miChk = new DbMenuItemDetail();
            CopyCommonParts(miChk, src);
            CopyMiDetail(miChk, src.mi);

            // A condiment with parent link 0 does not take this branch. If it has a combo number,
            // it is handled as a combo side instead.
            if (miChk.Cndmnt && miChk.ParentDetailLink != 0)
            {
                DbMenuItemDetail rootMi = guestCheck.Detail.GetItemFromDetailLink(miChk.ParentDetailLink) as DbMenuItemDetail;
                if (rootMi != null)
                {
                    guestCheck.Detail.AddCondiment(rootMi, miChk);
                    return;
                }
            }
            else if (miChk.ComboMealNumber != 0 )
            {
                DbMenuItemDetail rootMi = guestCheck.Detail.GetItemFromDetailLink(miChk.ParentDetailLink) as DbMenuItemDetail;
                if (rootMi != null)
                {
                    // The hold state and auto-fire time are saved because AddComboSide can be
                    // influenced by the hold bit. They are restored right after the side is added.
                    bool wasOnHold = miChk.MiHold;
                    DateTime autoFireTime = miChk.AutoFireTime;

                    // set hold bit temporarily so it does not affect adding to other lists
                    if (!miChk.MiHold)
                    {                        
                        // Only items not already on hold are changed before adding. Items already
                        // on hold keep their state during the add.
                        miChk.SetComboSideToPreventHold();
                    }
              
                    guestCheck.Detail.AddComboSide(rootMi, miChk);

                    // now restore it.
                    miChk.MiHold = wasOnHold;
                    miChk.SetItemHoldStatus(wasOnHold);
                    miChk.AutoFireTime = autoFireTime;
                    
                    return;
                }
            }
            
            // Top-level menu items go through GuestCheck.AddParentItem, while the other top-level
            // types in CreateOneCheckDetailItem use Detail.AddParentItem.
            guestCheck.AddParentItem(miChk);
            
        }

        /// <summary>
        /// Reverse of CopyHeader for the fields both carry. OriginalSeat is set to the stored seat.
        /// Denominator is taken as stored, and CopyHeader never writes 0 there. Because CopyHeader
        /// writes empl_num as 0, EmployeeObjectNumber reads back as 0 for records it produced.
        /// </summary>
        public static void CopyCommonParts(CheckDetailItem dest, CGwCheckDetail src)
        {
            dest.DetailType = (DtlType)src.DetailType;
            dest.Status = src.Status;
            dest.Seat = src.Seat;
            dest.OriginalSeat = src.Seat;
            dest.SalesCount = src.SalesCount;
            dest.Total = src.Total;
            dest.VoidLink = src.VoidLink;
            dest.Numerator = src.Numerator;
            dest.Denominator = src.Denominator;
            dest.StoredValueCardType = src.StoredValueCardType;
            dest.DetailLink = src.DetailLink;
            dest.ParentDetailLink = src.ParentDetailLink;
            dest.KDSDetailLink = src.KdsDetailLink;
            dest.TaxForgivenTotal = src.TaxForgivenTotal;
            dest.CheckDetailID = new DbKey.CheckDetailID(src.CheckDetailID);
            dest.EmployeeID = new DbKey.EmployeeID(src.EmployeeID);
            dest.EmployeeObjectNumber = src.empl_num;
            dest.StoredValueCardID = src.StoredValueCardID;
            dest.RevCtrID = new DbKey.RevCtrID(src.RevCtrID);
            dest.DetailPostingTime = src.PostingTime;
            dest.RoundNumber = src.RoundNumber;
            dest.KDSOrderID = src.KdsOrderID;
            dest.OwnerDetailLink = src.OwnerDetailLink;
        }

        /// <summary>
        /// Writes a menu item's details into CGwMi. Ids are narrowed or widened to the record's
        /// types, bit sets become strings or byte arrays, and custom menu levels become an array of
        /// level/index pairs.
        /// </summary>
        public static void CopyMiDetail(CGwMi dest, DbMenuItemDetail src)
        {
            dest.obj = src.MiObjNum;
            dest.auth_empl = (int)src.AuthEmployeeObjectNumber;
            dest.def_seq_num = (byte)src.MiDefSeq;
            dest.pr_seq_num = (byte)src.PriceSeqNum;
            // Option bits are stored as a string. CopyMiDetail in the other direction rebuilds
            // them with new Bits(string).
            dest.OptionBits = src.OptionBits.ToString();
            dest.NluIndex = src.NluIndex;
            dest.NluNumber = src.NluNumber;
            // Print option bits go through the same BitsStringToByteArray call used for discounts,
            // service charges and tenders, and are read back with ByteArrayToBitsString.
            dest.PrintOptionBits = PostingUtils.BitsStringToByteArray(src.PrintOptionBits, 0, 40);
            dest.TaxEnabled = src.TaxEnabled.GetBytes();
            dest.MainMenuLvlIndex = src.MainMenuLvlIndex;
            dest.SubMenuLvlIndex = src.SubMenuLvlIndex;
            dest.DscntItmzrID = (int)src.DscntItmzrID;
            dest.SvcChgItmzrID = (int)src.SvcChgItmzrID;
            dest.SlsItmzrIndex = src.SlsItmzrIndex;
            dest.PrintGroup = src.PrintGroup;
            dest.PrivilegeLevel = src.PrivilegeLevel;
            dest.mi_recipe = 0;                                         // not used
            dest.course_num = (byte)src.KdsCourseNum;
            dest.course_mask = new byte[4];                             // not used
            dest.void_reason_code = 0;                                  // not used
            dest.PrepCost = src.PrepCost;
            dest.Surcharge = src.Surcharge;
            dest.ItemWeight = src.ItemWeight;
            dest.TareWeight = src.TareWeight;
            dest.PrepTime = src.PrepTime;
            dest.DefaultCount = src.DefaultCount;
            dest.RelativeCount = src.RelativeCount;
            dest.MenuItemPriceID = (long)src.MenuItemPriceID;
            dest.MenuItemDefID = (long)src.MenuItemDefID;
            dest.AuthEmployeeID = (long)src.AuthEmployeeID;
            dest.RecipeNameID = src.RecipeNameID;
            dest.VoidReasonID = (int)src.VoidReasonID;
            // This overwrites the 0 written to void_reason_code a few lines above with the item's
            // void reason index.
            dest.void_reason_code = (byte)src.VoidReasonIndex;
            dest.ComboMealNumber = src.ComboMealNumber;
            dest.ComboMealSideNumber = src.ComboMealSideNumber;
            dest.ComboMealSideId = src.ComboMealSideId;
            dest.ComboMealSize = src.ComboMealSize;
            dest.ComboMealGroupNumber = src.ComboMealGroupNumber;
            dest.ComboMealSideGroupNumber = src.ComboMealAltGroupNumber;
            dest.PrefixType = (short)src.PrefixType;

            // The array is sized to the number of custom levels and filled in the dictionary's
            // enumeration order. An item with no custom levels gets an empty array.
            dest.MenuLevelIndices = new CGwMenuLevelIndex[src.CustomLevels.Count];
            dest.RefillDetailId = src.RefillDetailId;
            int i = 0;
            foreach (int menuLvl in src.CustomLevels.Keys)
            {
                var menuLevelIndex = new CGwMenuLevelIndex();
                menuLevelIndex.MenuLvlNumber = (short)menuLvl;
                menuLevelIndex.MenuLvlIndex = (short)src.CustomLevels[menuLvl];
                dest.MenuLevelIndices[i++] = menuLevelIndex;
            }

            dest.vat_ttl = src.VAT;
            dest.vat_ttl_ext = src.VATExt;
            // An item with no order type writes 0. Items given the transaction's order type by
            // CopyCheckDetail write that type's id.
            dest.OrderTypeDbId = src.OrderType != null ? (int)src.OrderType.OrdTypeID : 0;

            dest.AutoFireTime = src.AutoFireTime;
            dest.OrderDeviceSentTime = src.OrderDeviceSentTime;
        }

        /// <summary>
        /// Fills a new menu item from CGwMi. Wrapped DbKey ids are rebuilt from the record, custom
        /// levels are replaced by those in the record, and hold and fire state are set through
        /// SetHoldAndFireTimeOnCgwCopy.
        /// </summary>
        private static void CopyMiDetail(DbMenuItemDetail dest, CGwMi src)
        {
            dest.MiObjNum = src.obj;
            dest.AuthEmployeeID = new DbKey.EmployeeID(src.AuthEmployeeID);
            dest.MenuItemPriceID = new DbKey.MenuItemPriceID(src.MenuItemPriceID);
            dest.MenuItemDefID = new DbKey.MenuItemDefID(src.MenuItemDefID);
            // The recipe name id is passed through a DbKey and cast back to int before storing.
            dest.RecipeNameID = (int)new DbKey.RecipeNameID(src.RecipeNameID);
            dest.VoidReasonID = new DbKey.VoidReasonID(src.VoidReasonID);
            dest.DscntItmzrID = new DbKey.DscntItmzrID(src.DscntItmzrID);
            dest.SvcChgItmzrID = new DbKey.SvcChgItmzrID(src.SvcChgItmzrID);
            dest.OrderTypeID = new DbKey.OrdTypeID(src.OrderTypeDbId);

            dest.AuthEmployeeObjectNumber = src.auth_empl;
            dest.MiDefSeq = src.def_seq_num;
            dest.OptionBits = new Bits(src.OptionBits);
            dest.NluIndex = src.NluIndex;
            dest.NluNumber = src.NluNumber;
            dest.PrintOptionBits = PostingUtils.ByteArrayToBitsString(src.PrintOptionBits);
            dest.TaxEnabled = new TaxRates(src.TaxEnabled);
            // OriginalTaxRates is given the same TaxRates value that TaxEnabled was just set to.
            dest.OriginalTaxRates = dest.TaxEnabled;
            dest.MainMenuLvlIndex = src.MainMenuLvlIndex;
            dest.SubMenuLvlIndex = src.SubMenuLvlIndex;
            dest.SlsItmzrIndex = src.SlsItmzrIndex;
            dest.PrintGroup = src.PrintGroup;
            dest.PrivilegeLevel = src.PrivilegeLevel;
            dest.KdsCourseNum = src.course_num;
            dest.PrepCost = src.PrepCost;
            dest.Surcharge = src.Surcharge;
            dest.ItemWeight = src.ItemWeight;
            dest.TareWeight = src.TareWeight;
            dest.PrepTime = src.PrepTime;
            dest.DefaultCount = src.DefaultCount;
            dest.RelativeCount = src.RelativeCount;
            dest.VoidReasonIndex = src.void_reason_code;
            // Levels are cleared here and refilled at the end. A null MenuLevelIndices leaves the
            // item with no custom levels.
            dest.CustomLevels.Clear();
            dest.ComboMealNumber = src.ComboMealNumber;
            dest.ComboMealSideNumber = src.ComboMealSideNumber;
            dest.ComboMealAltGroupNumber = src.ComboMealSideGroupNumber;
            dest.ComboMealSideId = src.ComboMealSideId;
            dest.ComboMealSize = src.ComboMealSize;
            dest.ComboMealGroupNumber = src.ComboMealGroupNumber;
            dest.PrefixType = (PrefixCategory)src.PrefixType;
            dest.RefillDetailId = src.RefillDetailId;
            
            // Hold and fire time are derived from the stored auto-fire time by the item itself
            // rather than copied as fields.
            dest.SetHoldAndFireTimeOnCgwCopy(src.AutoFireTime);
            
            dest.OrderDeviceSentTime = src.OrderDeviceSentTime;


            if (src.MenuLevelIndices != null)
            {
                foreach (CGwMenuLevelIndex menuLevel in src.MenuLevelIndices)
                {
                    // A repeated level number in the record keeps the last index given for it.
                    dest.CustomLevels[menuLevel.MenuLvlNumber] = menuLevel.MenuLvlIndex;
                }
            }
        }

        /// <summary>
        /// Copies extensibility data to the record. Each length field is 0 when its array is null
        /// and equals the array's Length otherwise.
        /// </summary>
        public static void CopyExtensibilityDataDetail(CGwExtensibilityData dest, DbExtensibilityDataDetail src)
        {
            dest.Encrypt = src.Encrypt;
            dest.DisplayName = src.DisplayName;
            dest.ExtensibilityAppName = src.ExtensibilityAppName;
            dest.ExtensibilityDataName = src.ExtensibilityDataName;
            dest.ExtensibilityDataType = src.ExtensibilityDataType;
            dest.PrintOptionBits = src.PrintOptionBits;
            dest.StringData = src.StringData;
            dest.BinaryDataLen = (src.BinaryData != null) ? src.BinaryData.Length : 0;
            dest.BinaryData = src.BinaryData;           // need this for encryption for jacket
            dest.WsKeyID = src.WsKeyId;
            dest.SessionKeyLen = (src.SessionKey != null) ? src.SessionKey.Length : 0;
            dest.SessionKey = src.SessionKey;
            dest.EncryptedStringDataLen = (src.EncryptedStringData != null) ? src.EncryptedStringData.Length : 0;
            dest.EncryptedStringData = src.EncryptedStringData;
            dest.EncryptedBinaryDataLen = (src.EncryptedBinaryData != null) ? src.EncryptedBinaryData.Length : 0;
            dest.EncryptedBinaryData = src.EncryptedBinaryData;
        }


        /// <summary>
        /// Reverse copy. The record's length fields are not read, because the arrays carry their
        /// own lengths.
        /// </summary>
        public static void CopyExtensibilityDataDetail(DbExtensibilityDataDetail dest, CGwExtensibilityData src)
        {
            dest.Encrypt = src.Encrypt;
			// Set the display name.
            dest.DisplayName = src.DisplayName;
			dest.ExtensibilityAppName = src.ExtensibilityAppName;
            dest.ExtensibilityDataName = src.ExtensibilityDataName;
            dest.ExtensibilityDataType = src.ExtensibilityDataType;
            dest.PrintOptionBits = src.PrintOptionBits;
            dest.StringData = src.StringData;
            dest.BinaryData = src.BinaryData;
            dest.WsKeyId = src.WsKeyID;
            dest.SessionKey = src.SessionKey;
            dest.EncryptedStringData = src.EncryptedStringData;
            dest.EncryptedBinaryData = src.EncryptedBinaryData;

			if (dest.DisplayName != null)
			{
				// The Name entry is built only when a display name is present. Otherwise Name
				// keeps its earlier value.
				dest.Name = new DbStringEntry(dest.DisplayName);
			}
        }

        public static void CopyDepositData(DbDepositDetail dest, CGwDepositInfo src)
        {
            // Copies into the deposit detail's existing Data object, so Data must already be set.
            CopyDepositData(dest.Data, src);           
        }

        public static void CopyDepositData(CGwDepositInfo dest, DbDepositDetail src)
        {
            // Reads from the deposit detail's Data object through the field-by-field overload
            // below.
            CopyDepositData(dest, src.Data);            
        }
        /// <summary>
        /// Field-by-field copy shared by both deposit overloads.
        /// </summary>
        public static void CopyDepositData(CGwDepositInfo dest, CGwDepositInfo src)
        {
            dest.mAddress = src.mAddress;
            dest.mCheckGuid = src.mCheckGuid;
            dest.mCheckNumber = src.mCheckNumber;
            dest.mDateTimeUtc = src.mDateTimeUtc;
            dest.mDepositAmount = src.mDepositAmount;
            dest.mDepositId = src.mDepositId;
            dest.mDepositNotes = src.mDepositNotes;
            dest.mDescription = src.mDescription;
            dest.mFirstname = src.mFirstname;
            dest.mLastname = src.mLastname;
            dest.mPaymentIdentifier = src.mPaymentIdentifier;
            dest.mPaymentType = src.mPaymentType;
            dest.mPhoneNumber1 = src.mPhoneNumber1;
            dest.mPhoneNumber2 = src.mPhoneNumber2;
            dest.mRefundAmount = src.mRefundAmount;
            dest.mReturnDateTimeUtc = src.mReturnDateTimeUtc;
            dest.mReturnNotes = src.mReturnNotes;
            dest.mStatus = src.mStatus;
            dest.mFiller1 = src.mFiller1;
            dest.mFiller2 = src.mFiller2;
            dest.mFiller3 = src.mFiller3;
            dest.mFiller4 = src.mFiller4;
            dest.mFiller5 = src.mFiller5;
        }

        /// <summary>
        /// Writes a discount's details into CGwDsc. The itemizer bytes are stored twice: raw in
        /// itemizers and Base64-encoded in TempAllocString.
        /// </summary>
        public static void CopyDscDetail(CGwDsc dest, DbDiscountDetail src)
        {
            dest.dscDbId = (int)src.DscntID;
            dest.obj = (int)src.ObjectNumber;
            dest.dscEmplDbId = (long)src.EmployeeMealID;
            dest.dsc_empl = (int)src.EmployeeMealObjectNumber;
            dest.auth_empl = (int)((long)src.AuthVoidEmployeeID);
            dest.itemizers = src.DiscItemizers.GetBytes();
            dest.pcnt = src.Percentage;
            dest.priv_lvl = (byte)src.PrivilegeLevel;
            dest.prntr_lnk = PostingUtils.BitsStringToByteArray(src.PrintOptionBits, 0, 40);
            dest.tax_type = src.Taxes.GetBytes();
            dest.type_def = PostingUtils.BitsToByteArray(src.OptionBits);
            // TempAllocString is the copy the reverse CopyDscDetail decodes to rebuild the
            // discount itemizers.
            dest.TempAllocString = Convert.ToBase64String(dest.itemizers);
            dest.TillSessionID = src.TillSessionID;
            dest.vat_ttl = src.VAT;
            dest.vat_ttl_ext = src.VATExt;
            dest.CouponTotal = src.CouponTotal;
            dest.DrawerNum = (short) src.DrawerNumber;
        }

        /// <summary>
        /// Rebuilds a discount from CGwDsc. The itemizers are decoded from TempAllocString rather
        /// than read from the raw itemizers field, and TillDetailID is set to a new default key.
        /// </summary>
        public static void CopyDscDetail(DbDiscountDetail dest, CGwDsc src)
        {
            dest.DscntID = new DbKey.DscntID((int)src.dscDbId);
            dest.ObjectNumber = src.obj;
            dest.EmployeeMealID = new DbKey.EmployeeID(src.dscEmplDbId);
            dest.EmployeeMealObjectNumber = src.dsc_empl;
            DiscountDetailTempAllocation alloc;
            alloc = new DiscountDetailTempAllocation();
            // A null TempAllocString is replaced on src itself before decoding, so
            // FromBase64String never receives null. A string that is not valid Base64 makes it
            // throw FormatException.
            if (src.TempAllocString == null)
            {
                src.TempAllocString = String.Empty;
            }
            alloc.Itemizers = Convert.FromBase64String(src.TempAllocString);
            dest.DiscItemizers = new DiscountItemizers(alloc.Itemizers);
            dest.Percentage = src.pcnt;
            dest.PrivilegeLevel = src.priv_lvl;
            dest.PrintOptionBits = PostingUtils.ByteArrayToBitsString(src.prntr_lnk);
            dest.Taxes = new TaxRates(src.tax_type);
            dest.OptionBits = new Bits(src.type_def);
            // The till detail key is not carried by the record and starts as a default key.
            dest.TillDetailID = new DbKey.TillDetailID();
            dest.TillSessionID = src.TillSessionID;
            dest.VAT = src.vat_ttl;
            dest.VATExt = src.vat_ttl_ext;
            dest.CouponTotal = src.CouponTotal;
            dest.DrawerNumber = src.DrawerNum;
        }

        /// <summary>
        /// Writes a service charge's details into CGwSvc. Bit sets and tax rates are converted to
        /// byte arrays that the reverse overload turns back into Bits and TaxRates.
        /// </summary>
        public static void CopySvcDetail(CGwSvc dest, DbServiceChargeDetail src)
        {
            dest.svcDbId = (int)src.SvcChgID;
            dest.obj = (int)src.ObjectNumber;
            dest.type_def = PostingUtils.BitsToByteArray(src.OptionBits);
            dest.itemizers = src.SvcItemizers.GetBytes();
            dest.tax_type = src.Taxes.GetBytes();
            dest.pcnt = src.Percentage;
            dest.authEmplDbId = src.AuthVoidEmployeeID;
            dest.auth_empl = 0; // not used in G6
            dest.prntr_lnk = PostingUtils.BitsStringToByteArray(src.PrintOptionBits, 0, 40);
            dest.priv_lvl = (byte)src.PrivilegeLevel;
            dest.voidReasonCodeDbId = (int)src.VoidReasonID;
            dest.void_reason_code = (byte)src.VoidReasonIndex;
            dest.TillSessionID = src.TillSessionID;
            dest.vat_ttl = src.VAT;
            dest.vat_ttl_ext = src.VATExt;
            dest.DrawerNum = (short)src.DrawerNumber;
        }

        /// <summary>
        /// Rebuilds a service charge from CGwSvc. Itemizers are read from the raw itemizers bytes,
        /// unlike discounts, and TillDetailID starts as a default key.
        /// </summary>
        public static void CopySvcDetail(DbServiceChargeDetail dest, CGwSvc src)
        {
            dest.SvcChgID = new DbKey.SvcChgID((int)src.svcDbId);
            dest.ObjectNumber = src.obj;
            dest.OptionBits = new Bits(src.type_def);
            dest.SvcItemizers = new ServiceChargeItemizers(src.itemizers);
            dest.Taxes = new TaxRates(src.tax_type);
            dest.Percentage = src.pcnt;
            dest.AuthVoidEmployeeID = src.authEmplDbId;
            dest.PrintOptionBits = PostingUtils.ByteArrayToBitsString(src.prntr_lnk);
            dest.PrivilegeLevel = src.priv_lvl;
            dest.VoidReasonID = new DbKey.VoidReasonID((int)src.voidReasonCodeDbId);
            dest.VoidReasonIndex = src.void_reason_code;
            dest.TillDetailID = new DbKey.TillDetailID();
            dest.TillSessionID = src.TillSessionID;
            dest.DrawerNumber = src.DrawerNum;            
        }

        /// <summary>
        /// Writes a tender line's details into CGwTmed. The signature guid string becomes a CGw
        /// druid, and the reverse overload turns it back with ToString.
        /// </summary>
        public static void CopyTmedDetail(CGwTmed dest, DbTenderMediaDetail src)
        {
            dest.obj = (int)src.ObjectNumber;
            dest.meal_empl = (int)src.MealEmployeeObjectNumber;
            dest.auth_empl = (int)((long)src.AuthVoidEmployeeID);
            dest.cshr = 0; // not used in G6
            dest.ChargeTipTotal = src.ChargeTip;
            dest.trans_num = 0; // not used in G6
            dest.OptionBits = PostingUtils.BitsToByteArray(src.OptionBits);
            dest.ExemptTaxes = src.ExemptTaxes.GetBytes();
            dest.PrintOptionBits = PostingUtils.BitsStringToByteArray(src.PrintOptionBits, 0, 40);
            dest.cncy_num = 0; // not used in G6
            dest.PrivilegeLevel = (byte)src.PrivilegeLevel;
            dest.InterfaceIndex = (byte)src.InterfaceIndex;
            dest.SignatureGuid = ConvertUtils.StringToCGwDruid(src.SignatureGuid);
            dest.TendMedID = src.TendMedID;
            dest.MealEmployeeID = (long)src.MealEmployeeID;
            dest.CashierID = src.CashierID;
            dest.CurrencyID = (int)src.CurrencyID;
            dest.CurrencyAmount = src.CurrencyAmount;
            dest.TillSessionID = src.TillSessionID;
            dest.ChargeTipSvcChgNum = src.ChargeTipSvcChgNum;
            dest.DrawerNum = (short)src.DrawerNumber;
            dest.ChangeDrawerNum = (short) src.ChangeDrawerNumber;
        }

        /// <summary>
        /// Rebuilds a tender line from CGwTmed. The auth void employee is not read back.
        /// </summary>
        public static void CopyTmedDetail(DbTenderMediaDetail dest, CGwTmed src)
        {
            dest.ObjectNumber = src.obj;
            dest.ChargeTip = src.ChargeTipTotal;
            dest.OptionBits = new Bits(src.OptionBits);
            dest.ExemptTaxes = new TaxRates(src.ExemptTaxes);
            dest.PrintOptionBits = PostingUtils.ByteArrayToBitsString(src.PrintOptionBits);
            dest.PrivilegeLevel = src.PrivilegeLevel;
            dest.InterfaceIndex = src.InterfaceIndex;
            dest.SignatureGuid = src.SignatureGuid.ToString();
            dest.TendMedID = src.TendMedID;
            dest.MealEmployeeID = new DbKey.EmployeeID(src.MealEmployeeID);
            dest.MealEmployeeObjectNumber = src.meal_empl;
            dest.CashierID = src.CashierID;
            dest.CurrencyID = new DbKey.CurrencyID(src.CurrencyID);
            dest.CurrencyAmount = src.CurrencyAmount;
            dest.TillSessionID = src.TillSessionID;
            dest.ChargeTipSvcChgNum = src.ChargeTipSvcChgNum;
            dest.DrawerNumber = src.DrawerNum;
            dest.ChangeDrawerNumber = (short)src.ChangeDrawerNum;
            
        }

        /// <summary>
        /// The unmasked descriptor is what gets written to the record.
        /// </summary>
        public static void CopyRefDetail(CGwRefno dest, DbReferenceDetail src)
        {
            dest.Descriptor = src.DescriptorUNMASKED;
            dest.SubTypeNum = src.SubTypeNum;
        }

        /// <summary>
        /// With a null src, a fixed descriptor is stored and SubTypeNum keeps its earlier value.
        /// </summary>
        public static void CopyRefDetail(DbReferenceDetail dest, CGwRefno src)
        {
            if(src!=null)
            {
                dest.Descriptor = src.Descriptor;
                dest.SubTypeNum = src.SubTypeNum;
            }
            else
            {
                dest.Descriptor = "src was null";
            }
        }
    }
}
