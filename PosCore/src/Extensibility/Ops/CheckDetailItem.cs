using System;
using static Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey;
using PosDB = Elmetor.PosCore.DataStore.DbRecords;

namespace Elmetor.PosCore.Extensibility.Ops
{
    /// <summary>
    ///     Provides additional detail about one detail item in the guest check.
    /// </summary>
    [APIIgnoreClassAttribute]
    abstract public class CheckDetailItem
    {
        /// <summary>
        /// Holds the underlying stored detail record. Every non-abstract flag property below reads
        /// it directly with no null check, so a subclass must set it before any of those properties
        /// is read, or the read throws a NullReferenceException.
        /// </summary>
        protected PosDB.CheckDetailItem mBaseDtl;

        //---------------------------------------------------
        // CHECK DETAIL PROPERTIES
        //---------------------------------------------------

        /// <summary>
        ///     Gets a unique identifier for this check detail item.
        /// </summary>
        public abstract CheckDetailID CheckDetailID { get; }

        /// <summary>
        ///     Gets the relative position number of this detail item within the check.
        /// </summary>
        public abstract int DetailIndex { get; }

        /// <summary>
        ///     Gets the type of this check detail, which indicates the type of menu item or service charge.
        /// </summary>
        public abstract CheckDetailType DetailType { get; }

        /// <summary>
        ///     Gets the string of '0' and '1' characters that contains indicators about
        ///     this check detail item's status.
        /// </summary>
        public abstract string Status { get; }

        /// <summary>
        ///     Gets the total taxable amount that is not taxed.
        /// </summary>
        /// <returns>The tax forgiven total in the configured currency.</returns>
        /// <seealso cref="DetailTaxData.TaxForgivenTotal"/>
        /// <remarks>When tax is calculated on the item, the taxes are calculated on the taxable amount and 
        /// added to the default taxable total. Any amount added to the taxable amount after the first hire time
        /// will be added to the taxable amount when calculating tax but not to the default taxable total.</remarks>
        public abstract decimal TaxForgivenTotal { get; set; }

        /// <summary>
        /// Gets whether this detail needs to be recalculated for preview totals
        /// </summary>
        public abstract bool Reprocess { get; set; }

        /// <summary>
        ///     Gets the guest seat number.
        /// </summary>
        public abstract int Seat { get; }

        /// <summary>
        ///     Gets the revenue center in which the detail was last modified.
        /// </summary>
        public abstract int RevCtrID { get; }

        /// <summary>
        ///     Gets the employee ID used for this check detail.
        /// </summary>
        public abstract long EmployeeID { get; }

        /// <summary>
        ///     Gets the detail item total in the configured currency.
        /// </summary>
        public abstract decimal Total { get; set; }

        /// <summary>
        ///     Gets the detail link of the original item when this item was voided. 
        /// </summary>
        public abstract int VoidLink { get; }

        /// <summary>
        ///     Gets the date and time when this item was entered on the check.
        /// </summary>
        public abstract DateTime DetailPostingTime { get; }

        /// <summary>
        ///     Gets the unique identifier which identifies this check's detail item.
        /// </summary>
        public abstract int DetailLink { get; }

        /// <summary>
        ///     Gets the menu item count for this check detail item.
        /// </summary>
        public abstract int SalesCount { get; set; }

        /// <summary>
        ///     Gets the decimal sales count for this check detail item.
        /// </summary>
        public abstract decimal DecimalSalesCount { get; set; }

        /// <summary>
        /// Reference entries are exposed as ReferenceEntry objects wrapped around the stored
        /// DbReferenceDetail records of the owning GuestCheck, so callers never see the raw
        /// records.
        /// </summary>
        public abstract ArrayAccessorEncapsulator<PosDB.DbReferenceDetail, ReferenceEntry, PosDB.GuestCheck> ReferenceEntries { get; } 

        /// <summary>
        /// Extensibility data on this line is exposed the same way, as ExtensibilityDataDetail
        /// objects wrapped around the stored DbExtensibilityDataDetail records of the owning
        /// GuestCheck.
        /// </summary>
        public abstract ArrayAccessorEncapsulator<PosDB.DbExtensibilityDataDetail, ExtensibilityDataDetail, PosDB.GuestCheck> ExtensibilityData { get; }

        /// <summary>
        /// Gets the parent check detail of this item, or null if this is a parent.
        /// </summary>
        public abstract CheckDetailItem Parent { get;  }
        /// <summary>
        /// Gets the detail link number of this item's parent item, or zero if this is a parent.
        /// </summary>
        public abstract int ParentDetailLink { get; }

        /// <summary>
        /// Gets the name of this item.
        /// </summary>
        public abstract string Name { get; }

        /// <summary>
        /// Gets the detail link of the original item when a manual cond was converted from a default cond.
        /// </summary>
        public abstract int OwnerDetailLink { get; }

        /// <summary>
        /// Attaches extensibility data to this detail line only, not to the whole check; the bool
        /// result reports whether the data was added.
        /// </summary>
        public abstract bool AddExtensibilityData(ExtensibilityDataInfo info);

        /// <summary>
        /// Removes one extensibility detail from this line; the bool result reports whether a
        /// removal took place.
        /// </summary>
        public abstract bool RemoveExtensibilityData(ExtensibilityDataDetail item);

        /// <summary>
        /// Gets the number of tax rates available for items in this database.
        /// </summary>
        public static int NumTaxRates { get { return PosDB.TaxRates.NumTaxRates; } }
        
        /// <summary>
        /// Gets whether or not this detail needed to be recalculated for preview totals
        /// </summary>
        public bool PrevRnd { get { return mBaseDtl.PrevRnd; } }

        /// <summary>
        ///     Gets whether or not this detail item uses Mod Nlu Frvr Indicator.
        /// </summary>
        public bool Nlu { get { return mBaseDtl.Nlu; } }

        /// <summary>
        ///     Gets whether this detail item's total was returned to the guest.
        /// </summary>
        public bool Return { get { return mBaseDtl.Return; } }

        /// <summary>
        ///     Gets whether this detail item has been voided.
        /// </summary>
        /// <seealso cref="LineNumVoid"/>
        public bool Void { get { return mBaseDtl.Void; } }

        /// <summary>
        ///     Gets whether or not this detail item was preset.
        /// </summary>
        public bool Preset { get { return mBaseDtl.Preset; } }

        /// <summary>
        ///     Gets whether or not this detail item uses Cond 2.
        /// </summary>
        public bool Cond2 { get { return mBaseDtl.Cond2; } }

        /// <summary>
        ///     Gets whether or not this detail item uses Cond 1.
        /// </summary>
        public bool Cond1 { get { return mBaseDtl.Cond1; } }

        /// <summary>
        ///     Gets whether or not this detail item uses Itm Dsc.
        /// </summary>
        public bool ItemDsc { get { return mBaseDtl.ItemDsc; } }

        /// <summary>
        ///     Gets whether or not this detail item uses Chrg Tip.
        /// </summary>
        public bool ChrgTip { get { return mBaseDtl.ChrgTip; } }

        /// <summary>
        ///     Gets whether or not this detail item segregates the sales totals for
        ///     accountants and authorizers.
        /// </summary>
        [Obsolete("ScndryAuth has no meaning it will return false")]
        public bool ScndryAuth { get { return false; } }

        /// <summary>
        ///     Gets whether or not this detail item uses LN Void.
        /// </summary>
        /// <remarks>
        ///     If this item's void status is set, following consecutive items detail link numbers
        ///     will be incremented by 1.
        /// </remarks>
        public bool LineNumVoid { get { return mBaseDtl.LineNumVoid; } }

        /// <summary>
        /// Gets whether this detail item allows price override.
        /// </summary>
        public bool PriceOverride { get { return mBaseDtl.PriceOverride; } }

        /// <summary>
        /// Gets whether this detail item uses SKU Entry.
        /// </summary>
        public bool SkuEntry { get { return mBaseDtl.SkuEntry; } }

        /// <summary>
        /// Gets whether this detail item is entered manually.
        /// </summary>
        public bool ManEntered { get { return mBaseDtl.ManEntered; } }

        /// <summary>
        /// Gets whether this detail item has been calculated for payment balancing and rounding.
        /// </summary>
        public bool LastRnd { get { return mBaseDtl.LastRnd; } }

        /// <summary>
        /// Gets whether or not a voucher for this detail item has been printed.
        /// </summary>
        [Obsolete("VoucherPrinted has no meaning it will return false")]
        public bool VoucherPrinted { get { return false; } }

        /// <summary>
        /// Gets whether or not this detail item uses Operator Auth
        /// </summary>
        [Obsolete("OperatorManAuth has no meaning it will return false")]
        public bool OperatorManAuth { get { return false; } }

        /// <summary>
        /// Gets whether or not this detail item uses Debit Flag.
        /// </summary>
        [Obsolete("DebitFlag has no meaning it will return false")]
        public bool DebitFlag { get { return false; } }

        /// <summary>
        ///     Gets whether this detail's menu item is linked.
        /// </summary>
        public bool ItemFromLds { get { return mBaseDtl.ItemFromLds; } }

        /// <summary>
        ///     Gets whether this detail item is exempt from taxat
        /// </summary>
        public bool TaxExempt { get { return mBaseDtl.TaxExempt; } }

        /// <summary>
        ///     Gets whether this detail item is pending void.
        /// </summary>
        public bool CurrentRndVoid { get { return mBaseDtl.CurrentRndVoid; } }

        /// <summary>
        ///     Gets whether this detail item is not allowed to be voided.
        /// </summary>
        public bool LiVoidNotAllowed { get { return mBaseDtl.LiVoidNotAllowed; } }

        /// <summary>
        ///     Gets whether this detail item has a line-by-line receipt.
        /// </summary>
        public bool LByLCustRcpt { get { return mBaseDtl.LByLCustRcpt; } }

        /// <summary>
        /// Gets whether or not this detail item was authorized.
        /// </summary>
        public bool AuthProcessed { get { return mBaseDtl.AuthProcessed; } }

        /// <summary>
        ///     Gets whether this detail item is a card activation.
        /// </summary>
        public bool NaLdsItem { get { return mBaseDtl.NaLdsItem; } }

        /// <summary>
        ///     Gets whether this detail item does not require a voucher.
        /// </summary>
        public bool CaNoVoucherReqd { get { return mBaseDtl.CaNoVoucherReqd; } }

        /// <summary>
        ///     Gets whether this detail item requires a Thai invoice
        /// </summary>
        public bool ThaiInvoice { get { return mBaseDtl.ThaiInvoice; } }

        /// <summary>
        ///     Gets whether this detail item has a Thai account.
        /// </summary>
        public bool ThaiAccount { get { return mBaseDtl.ThaiAccount; } }

        /// <summary>
        ///     Gets whether this detail item's price is derived from a floppy barcode.
        /// </summary>
        public bool PriceFromBarcode { get { return mBaseDtl.PriceFromBarcode; } }

        /// <summary>
        ///     Gets whether this detail item has an available balance.
        /// </summary>
        public bool CaAvailBalance { get { return mBaseDtl.CaAvailBalance; } }

        /// <summary>
        ///     Gets whether this detail item's price is derived from a floppy.
        /// </summary>
        public bool PriceFromNluFile { get { return mBaseDtl.PriceFromNluFile; } }

        /// <summary>
        ///     Gets whether this detail item is a held menu item.
        /// </summary>
        public bool MiHold { get { return mBaseDtl.MiHold; } }

        /// <summary>
        ///     Gets whether or not this detail item has the Cash Accepted Product price checked option.
        /// </summary>
        public bool TmedDummyCaEntry { get { return mBaseDtl.TmedDummyCaEntry; } }

        /// <summary>
        ///     Gets whether or not this detail item uses Beverage Service.
        /// </summary>
        public bool BvgAftPrompt { get { return mBaseDtl.BvgAftPrompt; } }

        /// <summary>
        ///     Gets whether or not this detail item uses Shareable.
        /// </summary>
        public bool Shared { get { return mBaseDtl.Shared; } }

        /// <summary>
        ///     Gets whether or not this detail item was from course 1.
        /// </summary>
        /// <remarks>
        ///     If True, this detail item was from course 1 for conversion.
        /// </remarks>
        public bool FromCourseNlu { get { return mBaseDtl.FromCourseNlu; } }

        /// <summary>
        ///     Gets whether or not this detail item was created by the consolidate
        ///     parent item with condiment option.
        /// </summary>
        public bool ConsolParentWCondBase { get { return mBaseDtl.BaseConsolParentWCond; } }

        /// <summary>
        ///     Gets whether or not this detail item was a transaction service tender.
        /// </summary>
        public bool UsvcTender { get { return mBaseDtl.UsvcTender; } }

        /// <summary>
        ///     Gets whether or not this detail item was a transaction service debit transaction auth.
        /// </summary>
        public bool UsvcAuth { get { return mBaseDtl.UsvcAuth; } }

        /// <summary>
        ///     Gets whether or not this detail item was a transaction service transaction issue.
        /// </summary>
        public bool UsvcIssue { get { return mBaseDtl.UsvcIssue; } }

        /// <summary>
        ///     Gets whether or not this detail item was a transaction service first issue of a gift card.
        /// </summary>
        public bool UsvcActivate { get { return mBaseDtl.UsvcActivate; } }

        /// <summary>
        ///     Gets whether or not this detail item was a subsequent transaction service issue of a gift card.
        /// </summary>
        public bool UsvcReload { get { return mBaseDtl.UsvcReload; } }

        /// <summary>
        ///     Gets whether or not this detail item is a transaction service batch credit posting record.
        /// </summary>
        public bool UsvcBatch { get { return mBaseDtl.UsvcBatch; } }

        /// <summary>
        ///     Gets whether this item overrides a parent's course.
        /// </summary>
        public bool MiOverideParentKdsCourse { get { return mBaseDtl.MiOverideParentKdsCourse; } }

        /// <summary>
        ///     Get whether this detail item is subject to Japanese tax.
        /// </summary>
        public bool JapaneseTax { get { return mBaseDtl.JapaneseTax; } }

        /// <summary>
        ///     Gets whether this detail item was an explicitly entered auth method.
        /// </summary>
        public bool ExplicitAuth { get { return mBaseDtl.ExplicitAuth; } }

        /// <summary>
        ///    Gets whether or not this detaila item was created from an auto discount.
        /// </summary>
        public bool AutoDiscount { get { return mBaseDtl.AutoDiscount; } }

        /// <summary>
        ///     Gets whether or not this detail item's sales count is true count.
        /// </summary>
        public bool SalesCountTrueCount { get { return mBaseDtl.SalesCountTrueCount; } }

        /// <summary>
        ///     Gets whether or not this detail item has an associated discount coupon.
        /// </summary>
        public bool IsDiscountCoupon { get { return mBaseDtl.DiscountCoupon; } }

        /// <summary>
        ///     Gets whether or not this item is a default.
        /// </summary>
        public bool IsDefault { get { return mBaseDtl.IsDefault; } }

        /// <summary>
        ///     Gets whether or not this item is at default settings.
        /// </summary>
        /// <remarks>
        ///     Normally, this should return true. If the item's 
        ///     default count and quantity count are not the same,
        ///     this value will be false.
        /// </remarks>
        public bool AtDefaultSettings { get { return mBaseDtl.AtDefaultSettings; } }

        /// <summary>
        ///     Gets whether or not this detail item is a default and is replacement.
        /// </summary>
        public bool IsDefaultReplacement { get { return mBaseDtl.IsDefaultReplacement; } }

        /// <summary>
        ///     Gets whether or not this detail item is entered by barcode.
        /// </summary>
        public bool BarcodeEntry { get { return mBaseDtl.BarcodeEntry; } }

        /// <summary>
        ///     Gets whether or not this detail was a competent manual condiment entry.
        /// </summary>
        public bool ManualCondimentEntry { get { return mBaseDtl.ManualCondimentEntry; } }

        /// <summary>
        ///     Gets whether or not the compound item count was manually entered.
        /// </summary>
        public bool CountManuallyEntered { get { return mBaseDtl.CountManuallyEntered; } }

        /// <summary>
        ///     Gets whether or not this item should also be displayed during its default state.
        /// </summary>
        public bool DisplayWhenInDefaultState { get { return mBaseDtl.DisplayWhenInDefaultState; } }

        /// <summary>
        ///     Gets whether or not this item can be voided.
        /// </summary>
        public bool NotVoidable { get { return mBaseDtl.NotVoidable; } }

        /// <summary>
        /// Gets whether or not this detail item has been approved when minimum total due was checked.
        /// </summary>
        public bool ApprovedAtMinAmountCheck { get { return mBaseDtl.ApprovedAtMinAmountCheck; } }
        /// <summary>
        ///     Gets whether this item is a parent item.
        /// </summary>
        /// <remarks>
        ///     Returns true when and only when the item has no parent.
        /// </remarks>
        public bool IsParentItem { get { return Parent == null; } }

        /// <summary>
        /// Builds a multi-line summary of the detail. MenuItemDetail.ToString prepends this text
        /// and then appends its own lines, so the trailing "\n" on the last line here must stay or
        /// the two outputs run together. Total is printed under the label SalesTotal.
        /// </summary>
        public override string ToString()
        {
            // A null Name or Status prints as an empty value and does not throw.
            return $"CheckDetail:\n" +
                   $"    DtlLink = {DetailLink}\n" +
                   $"    DtlType = {DetailType}\n" +
                   $"    Status = {Status}\n" +
                   $"    Name = {Name}\n" +
                   $"    SalesCnt = {SalesCount}\n" +
                   $"    SalesTotal = {Total}\n" +
                   $"    PostingTime = {DetailPostingTime}\n" +
                   $"    ParentDtlLink = {ParentDetailLink}\n";
        }
    }
}
