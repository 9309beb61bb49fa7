/*
 * Holds one tender/media line of a check, such as a payment, loan, pickup or service-total entry,
 * with its amounts, currency, tip, till, drawer, tax-exemption and employee data. The TenderInfo
 * constructor fills it from the tender definition and turns the tender type into a
 * StatusExtraValue code. IsReceipt, IsPayment, IsServiceTotal, IsChange, IsActivePayment and the
 * validation and endorsement properties later read that code back. CopyFrom copies the tender
 * fields after the base item fields, and negates tip and deposit for voids or negated copies. The
 * many boolean properties are named views onto single positions of OptionBits, so replacing
 * OptionBits as a whole changes all of them at once.
 */
using System;
using System.Diagnostics;

using Elmetor.PosCore.Common.Classes;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;
using Elmetor.PosCore.DataStore.RawRecords;



namespace Elmetor.PosCore.DataStore.DbRecords {


    //=========================================================================
    /// <summary>
    /// Tender/Media data.
    /// </summary>
    [DebuggerDisplay("Detail Name={Name.ToString()}, Total={Total}, ChargeTip = {ChargeTip}")]
    public class DbTenderMediaDetail : CheckDetailItem {
        public TendMedDtlID TendMedDtlID;
        /// <summary>
        /// Definition object number of this tender. ItemObjectNumber returns it, and IsMatch
        /// compares it together with TendMedID.
        /// </summary>
        public Int64 ObjectNumber;
        /// <summary>
        /// Tender definition ID stored as an int. IsMatch casts the TendMedID it is given to Int32
        /// before comparing with this field.
        /// </summary>
        public int TendMedID;
        public int CashierID;           // set so we know who added payment
        /// <summary>
        /// Copied from the info's ChgTipTotal. CopyFrom flips its sign when the copy is a void or
        /// has NegateAmounts set.
        /// </summary>
        public Decimal ChargeTip;
        /// <summary>
        /// Amount in the currency named by CurrencyID. In CopyFrom its sign follows this item's
        /// Total instead of being copied as it stands.
        /// </summary>
        public Decimal CurrencyAmount;
        public CurrencyID CurrencyID;
        public int PrivilegeLevel;      // approver used to authorize payment
        public int InterfaceIndex;      // interface index for pending PMS payment part
        public String SignatureGuid;    // lookup key for signature data
        /// <summary>
        /// Not set by the TenderInfo constructor. CopyFrom copies it and negates it together with
        /// ChargeTip for voids and negated copies.
        /// </summary>
        public Decimal Deposit;
        public Int64 ServingPeriodID;    // Servingperiod at which it is paid
        public TillDetailID TillDetailID;       // till detail for payment that generated this one
        /// <summary>
        /// Tax rates exempted on this payment, one bit per rate. ExemptingTax tests one rate and
        /// ExemptingAnyTax tests for any set bit.
        /// </summary>
        public TaxRates ExemptTaxes;            // taxes for which customer is exempted
        public TaxRates ConfiguredExemptTaxes;  // tax(es) exempted be default by tender media definition, recorded here at time of tender payment
        public EmployeeID MealEmployeeID;       // Employee ID of those whose meal is being paid
        public Int64 MealEmployeeObjectNumber;       // Employee ObjectNumber of those whose meal is being paid
        public EmployeeID AuthVoidEmployeeID;   // Employee ID of supervisor that allowed negative amt
        public Int32 TillSessionID;             // till session of till assigned to cashier
        public Int32 DrawerNumber;              // drawer that this tender affects
        public Int32 ChangeDrawerNumber;        // change drawer (if any) related to this detail
        public Int32 ChargeTipSvcChgNum;        // svc chg def when CHARGE TIP is set to a Tender (set from SRM or P5 Tmed charge tip option)
        public Int32 SRMPayType;                // If the tender represents a stored-value card.
        public DbServiceCharge ChargeTipServiceDef { get; set; } // svc chg def when CHARGE TIP is set to a Tender (set from SRM or P5 Tmed charge tip option)
        /// <summary>
        /// Backing store for every boolean flag property below, where each property maps to one bit
        /// index. The constructor and CopyFrom replace this default set as a whole.
        /// </summary>
        public Bits OptionBits = new Bits(97);

        //---------------------------------------------------------------------
        public DbTenderMediaDetail() {
        }


        //---------------------------------------------------------------------
        public DbTenderMediaDetail(TenderInfo tmedInfo) {
            // Marks the item as a tender/media detail, so code that handles check details by type
            // sees it as a tender.
            DetailType = DtlType.DtlTmedType;
            TendMedID = (int)tmedInfo.TmedDef.TendMedID;
            ObjectNumber = tmedInfo.TmedDef.ObjectNumber;
            // The tender count is kept in SalesCount, and the tender total is kept in Total.
            SalesCount = tmedInfo.Count;
            Total = tmedInfo.Total;
            CurrencyID = tmedInfo.CurrencyId;
            CurrencyAmount = tmedInfo.CurrencyAmount;
            ChargeTip = tmedInfo.ChgTipTotal;
            ChargeTipServiceDef = tmedInfo.ChargeTipServiceDef;
            MealEmployeeID = tmedInfo.MealEmployeeID;      //Employee ID of those whose meal is being paid    
            MealEmployeeObjectNumber = tmedInfo.MealEmployeeObjectNumber;
            ReasonID = tmedInfo.ReasonID;
            TillDetailID = tmedInfo.TillId;
            SRMPayType = tmedInfo.TmedDef.SRMPayType;
            // Turns the definition's tender type into the status code that the Is... methods test.
            // For example, a pickup gives 2 and a service total gives 6. A type not listed here
            // leaves StatusExtraValue unchanged.
            switch (tmedInfo.TmedDef.TendMedType) {
                case TenderTypes.TmedLoanType:
                    StatusExtraValue = 1;
                    break;
                case TenderTypes.TmedPickupType:
                    StatusExtraValue = 2;
                    break;
                case TenderTypes.TmedSvcTtlType:
                    StatusExtraValue = 6;
                    break;
                case TenderTypes.TmedPaymentType:
                    StatusExtraValue = 0;
                    break;
            }
            Name = tmedInfo.TmedDef.Name;
            // Last-item void is blocked when the info asks for it, or when the definition's
            // CaedcReqd is set. Either condition alone is enough.
            LiVoidNotAllowed = tmedInfo.RestrictLastItemVoid || tmedInfo.TmedDef.CaedcReqd;
            TendMedID = (int)tmedInfo.TmedDef.TendMedID;
            // option bits (e.g. open cash drawer, prompt for post chrg room)
            OptionBits                  = tmedInfo.TmedDef.OptionBits;
            // rcpt print bits (e.g. dont print prices, prevent customer rcpt)
            PrintOptionBits             = tmedInfo.TmedDef.PrintOptionBits;

            // The definition's privilege group becomes this payment's PrivilegeLevel.
            PrivilegeLevel              = tmedInfo.TmedDef.PrivilegeGrp;
            // Till session and drawer numbers come from the info, not from the definition, because
            // they describe where this particular payment was taken.
            TillSessionID               = tmedInfo.TillSessionID;
            ChargeTipSvcChgNum          = tmedInfo.ChargeTipSvcChgNum;
            DrawerNumber                = tmedInfo.DrawerNumber;
            ChangeDrawerNumber          = tmedInfo.ChangeDrawerNumber;

            // Note that we copy the specified interface index from the tender def (FtPosInterfaceId)
            // into FleDbLogRec IFPosInterfaceId data.
            if (tmedInfo.TmedDef != null) {
                InterfaceIndex = tmedInfo.TmedDef.InterfaceIndex;
            }

            // Holds the definition's default exemptions as recorded at payment time. It is kept
            // apart from ExemptTaxes, which is what ExemptingTax and RequiresTaxExemptValidation
            // check.
            ConfiguredExemptTaxes = tmedInfo.TmedDef.TaxExempt;
        }


        //---------------------------------------------------------------------
        public override void CopyFrom(CheckDetailItem sourceIn, CopyItemParameters copyParams) {
            // Base fields are copied first. The CurrencyAmount sign test below reads this object's
            // Total as it stands after that call.
            base.CopyFrom(sourceIn, copyParams);
            // The 'as' cast gives null when sourceIn is another detail type, and the first field
            // access below then throws NullReferenceException. Callers must pass a
            // DbTenderMediaDetail.
            DbTenderMediaDetail source = sourceIn as DbTenderMediaDetail;

            TendMedID = source.TendMedID;
            ObjectNumber = source.ObjectNumber;
            CashierID = source.CashierID;
            ChargeTip = source.ChargeTip;
            // Assigning OptionBits carries over every flag property at once, including the aliased
            // pairs that share one bit.
            OptionBits = source.OptionBits;

            // Identifier fields are taken through Copy(), as are TillDetailID and MealEmployeeID
            // below. Fields such as ChargeTipServiceDef and ExemptTaxes are assigned directly.
            CurrencyID = source.CurrencyID.Copy();
            // The sign comes from this item's Total, not from the source. For example, with Total
            // -10.00 and source CurrencyAmount 8.00 the result is -8.00, and with Total 10.00 it
            // stays 8.00. A negative source amount is flipped the other way.
            if (Total < 0) {
                CurrencyAmount = -source.CurrencyAmount;
            }
            else {
                CurrencyAmount = source.CurrencyAmount;
            }
            PrivilegeLevel = source.PrivilegeLevel;
            InterfaceIndex = source.InterfaceIndex;
            SignatureGuid = source.SignatureGuid;
            Deposit = source.Deposit;
            ServingPeriodID = source.ServingPeriodID;
            TillDetailID = source.TillDetailID.Copy();
            ExemptTaxes = source.ExemptTaxes;
            MealEmployeeID = source.MealEmployeeID.Copy();
            MealEmployeeObjectNumber = source.MealEmployeeObjectNumber;
            ChargeTipServiceDef = source.ChargeTipServiceDef;
            TillSessionID = source.TillSessionID;
            DrawerNumber = source.DrawerNumber;
            ChangeDrawerNumber = source.ChangeDrawerNumber;
            ChargeTipSvcChgNum = source.ChargeTipSvcChgNum;

            // When copyParams is null, tip and deposit keep the source's signs.
            if (copyParams != null) {
                // For a void or a negated copy, both amounts change sign. For example, ChargeTip
                // 2.50 and Deposit 20.00 become -2.50 and -20.00.
                if (copyParams.IsVoid || copyParams.NegateAmounts) {
                    ChargeTip = -ChargeTip;
                    Deposit = -Deposit;
                }
            }
        }

        /// <summary>
        /// Tells whether this detail was made from the given tender definition and object number.
        /// </summary>
        public bool IsMatch(TendMedID defId, Int32 objectNumber) {

            // Both parts must agree. For example, TendMedID 12 with ObjectNumber 300 matches (12,
            // 300) but not (12, 301). The int objectNumber is widened to Int64 for the comparison.
            if (TendMedID == (Int32)defId && ObjectNumber == objectNumber)
                return true;

            return false;
        }

        //---------------------------------------------------------------------
        public bool IsActivePayment() {
            // The default is false, so a voided line or a service total is never reported as
            // active.
            bool activePayment = false;

            // Only line voids and service totals (code 6) are excluded. A loan (1), a pickup (2)
            // or a payment (0) that is not voided counts as active.
            if (!LineNumVoid && (StatusExtraValue != 6)) {
                activePayment = true;
            }

            return activePayment;
        }

        //---------------------------------------------------------------------
        public override long ItemObjectNumber {
            // Exposes the definition object number through the base class's common item number.
            get { return ObjectNumber; }
        }

        //---------------------------------------------------------------------
        public override bool TypeIsVoidable() {
            // Service-total tenders (status 6) cannot be voided. All other tender kinds report
            // themselves as voidable here.
            return !IsServiceTotal();
        }

        //---------------------------------------------------------------------
        public override bool ValidationRequired {
            // Validation follows option bit 6, but it is always suppressed for change lines
            // (status 5).
            get { return ValdReqd && !IsChange(); }
        }

        //---------------------------------------------------------------------
        public override bool EndorsementRequired {
            // Endorsement follows option bit 25, and, like validation, it never applies to change
            // lines.
            get { return (EndorsementReqd && !IsChange()); }
        }

        //---------------------------------------------------------------------
        public override bool SupportsSeats {
            // Tender lines can be assigned to seats.
            get { return true; }
        }

        //---------------------------------------------------------------------
        public override bool IsChange() {
            // Status 5 marks a change-due line. The TenderInfo constructor never sets this code,
            // so the value must come from elsewhere.
            return StatusExtraValue == 5;
        }

        //---------------------------------------------------------------------
        public override void SetCount(int newCount) {
            // ignore for now.
        }

        //---------------------------------------------------------------------
        public bool IsReceipt() {
            // Same test as IsPayment: status 0, which the constructor gives to payment-type
            // tenders.
            return StatusExtraValue == 0;
        }

        //---------------------------------------------------------------------
        internal bool IsPayment {
            // Internal twin of IsReceipt. IsTaxExemptCoupon uses it.
            get { return StatusExtraValue == 0; }
        }

        //---------------------------------------------------------------------
        internal bool IsTaxExemptCoupon {
            get {
                // True only for a payment with option bit 14 set. PrintSeatChk reads the same bit,
                // so setting either flag makes a payment count as a tax-exempt coupon.
                return IsPayment && TxexCoupon;
            }
        }

        //---------------------------------------------------------------------
        public override bool IsServiceTotal() {
            // Status 6 is set by the constructor for service-total tenders. IsActivePayment and
            // TypeIsVoidable also exclude this code.
            return StatusExtraValue == 6;
        }

        //---------------------------------------------------------------------

        public override bool RequiresTaxExemptValidation() {
            // Applies to payment and service-total lines that exempt at least one tax. It does not
            // apply to dummy entries or tax-exempt coupons. For example, a payment exempting tax 2
            // with TxexCoupon clear returns true, and the same line with TxexCoupon set returns
            // false.
            return ((IsReceipt() || IsServiceTotal()) && (ExemptingAnyTax() && !TmedDummyCaEntry && !TxexCoupon));
        }

        //---------------------------------------------------------------------
        public override bool IsEmployeeMealTip() {
            // Only payment lines (status 0) can be employee-meal tips, so loans, pickups and
            // service totals return false even with bit 26 set.
            return (IsReceipt() && EmplMealTip);
        }

        //---------------------------------------------------------------------
        public bool ExemptingTax(int taxRate) {
            // Tests the bit for one tax rate in ExemptTaxes. ExemptTaxes must be set before this
            // call, because the TenderInfo constructor does not assign it.
            return ExemptTaxes.CheckBit(taxRate);
        }

        //---------------------------------------------------------------------
        public bool ExemptingAnyTax() {
            // True when any rate bit is set in ExemptTaxes. RequiresTaxExemptValidation relies on
            // this.
            return ExemptTaxes.AnyBitsSet;
        }

        //---------------------------------------------------------------------
        public void SetAutoSvcExempt(bool value) {
            // Method form of the AutoSvcExmpt flag, which writes option bit 12.
            AutoSvcExmpt = value;
        }

        //---------------------------------------------------------------------
        public void SetReferenceRequired(bool value) {
            // Method form of the RefReqd flag, which writes option bit 5.
            RefReqd = value;
        }

        //---------------------------------------------------------------------
        public bool GetChargeTipPercentage(out decimal percent) {
            // percent starts at 0, so it has a known value when no reference entry qualifies.
            percent = 0;
            // Scans the reference entries in order and stops at the first one with sub type 18
            // whose Descriptor CF.TryParse accepts. Later entries of that sub type are not looked
            // at.
            foreach (DbReferenceDetail refDetail in ReferenceEntries) {
                if (refDetail.SubTypeNum == 18 && CF.TryParse(refDetail.Descriptor, out percent)) {
                    return true;
                }
            }
            // No qualifying reference entry was found. The caller should not rely on percent being
            // meaningful.
            return false;
        }
        //---------------------------------------------------------------------
        // helper property to access OptionBits bits
        public bool OpenCashDwr {
            // Each flag property reads with CheckBit and writes with SetBit or ResetBit at a fixed
            // index. OpenCashDwr and HoldStatPrevItem both use bit 1, so writing either one
            // changes both.
            get { return OptionBits.CheckBit(1) ; }
            set { if(value){OptionBits.SetBit(1) ;}else{OptionBits.ResetBit(1) ;}}
        }

        //---------------------------------------------------------------------
        // helper property to access OptionBits bits
        public bool HoldStatPrevItem {
            // Same bit 1 as OpenCashDwr.
            get { return OptionBits.CheckBit(1) ; }
            set { if(value){OptionBits.SetBit(1) ;}else{OptionBits.ResetBit(1) ;}}
        }

        //---------------------------------------------------------------------
        public bool AmtReqd {
            // AmtReqd and TipPaid both map to bit 2.
            get { return OptionBits.CheckBit(2) ; }
            set { if(value){OptionBits.SetBit(2) ;}else{OptionBits.ResetBit(2) ;}}
        }

        //---------------------------------------------------------------------
        public bool TipPaid {
            // Same bit 2 as AmtReqd.
            get { return OptionBits.CheckBit(2) ; }
            set { if(value){OptionBits.SetBit(2) ;}else{OptionBits.ResetBit(2) ;}}
        }

        //---------------------------------------------------------------------
        public bool AssumePaidInFull {
            // AssumePaidInFull and ChainOrdr both map to bit 3.
            get { return OptionBits.CheckBit(3) ; }
            set { if(value){OptionBits.SetBit(3) ;}else{OptionBits.ResetBit(3) ;}}
        }

        //---------------------------------------------------------------------
        public bool ChainOrdr {
            // Same bit 3 as AssumePaidInFull.
            get { return OptionBits.CheckBit(3) ; }
            set { if(value){OptionBits.SetBit(3) ;}else{OptionBits.ResetBit(3) ;}}
        }

        //---------------------------------------------------------------------
        public bool AllowUseWCurCnv {
            get { return OptionBits.CheckBit(4) ; }
            set { if(value){OptionBits.SetBit(4) ;}else{OptionBits.ResetBit(4) ;}}
        }

        //---------------------------------------------------------------------
        public bool RefReqd {
            // Written by SetReferenceRequired as well as through this setter.
            get { return OptionBits.CheckBit(5) ; }
            set { if(value){OptionBits.SetBit(5) ;}else{OptionBits.ResetBit(5) ;}}
        }

        //---------------------------------------------------------------------
        public bool ValdReqd {
            // Read by ValidationRequired, which adds the not-change condition.
            get { return OptionBits.CheckBit(6) ; }
            set { if(value){OptionBits.SetBit(6) ;}else{OptionBits.ResetBit(6) ;}}
        }

        //---------------------------------------------------------------------
        public bool AllowUseWRecall {
            get { return OptionBits.CheckBit(7) ; }
            set { if(value){OptionBits.SetBit(7) ;}else{OptionBits.ResetBit(7) ;}}
        }

        //---------------------------------------------------------------------
        public bool PrintCustRcpt {
            get { return OptionBits.CheckBit(8) ; }
            set { if(value){OptionBits.SetBit(8) ;}else{OptionBits.ResetBit(8) ;}}
        }

        //---------------------------------------------------------------------
        public bool ChgTipReqd {
            get { return OptionBits.CheckBit(9) ; }
            set { if(value){OptionBits.SetBit(9) ;}else{OptionBits.ResetBit(9) ;}}
        }

        //---------------------------------------------------------------------
        public bool PostGrossRcpts {
            get { return OptionBits.CheckBit(10) ; }
            set { if(value){OptionBits.SetBit(10) ;}else{OptionBits.ResetBit(10) ;}}
        }

        //---------------------------------------------------------------------
        public bool PostChrgdRcpts {
            get { return OptionBits.CheckBit(11) ; }
            set { if(value){OptionBits.SetBit(11) ;}else{OptionBits.ResetBit(11) ;}}
        }

        //---------------------------------------------------------------------
        public bool AutoSvcExmpt {
            // Written by SetAutoSvcExempt as well as through this setter.
            get { return OptionBits.CheckBit(12) ; }
            set { if(value){OptionBits.SetBit(12) ;}else{OptionBits.ResetBit(12) ;}}
        }

        //---------------------------------------------------------------------
        public bool PrintMemoChk {
            get { return OptionBits.CheckBit(13) ; }
            set { if(value){OptionBits.SetBit(13) ;}else{OptionBits.ResetBit(13) ;}}
        }

        //---------------------------------------------------------------------
        public bool PrintSeatChk {
            // PrintSeatChk and TxexCoupon both map to bit 14.
            get { return OptionBits.CheckBit(14) ; }
            set { if(value){OptionBits.SetBit(14) ;}else{OptionBits.ResetBit(14) ;}}
        }

        //---------------------------------------------------------------------
        public bool TxexCoupon {
            // Same bit 14 as PrintSeatChk. It is read by IsTaxExemptCoupon and
            // RequiresTaxExemptValidation.
            get { return OptionBits.CheckBit(14) ; }
            set { if(value){OptionBits.SetBit(14) ;}else{OptionBits.ResetBit(14) ;}}
        }

        //---------------------------------------------------------------------
        public bool IncSingleFilter {
            get { return OptionBits.CheckBit(15) ; }
            set { if(value){OptionBits.SetBit(15) ;}else{OptionBits.ResetBit(15) ;}}
        }

        //---------------------------------------------------------------------
        public bool PrintFullSeatChk {
            // PrintFullSeatChk and NoJapanTaxThresh both map to bit 16.
            get { return OptionBits.CheckBit(16) ; }
            set { if(value){OptionBits.SetBit(16) ;}else{OptionBits.ResetBit(16) ;}}
        }

        //---------------------------------------------------------------------
        public bool NoJapanTaxThresh {
            // Same bit 16 as PrintFullSeatChk.
            get { return OptionBits.CheckBit(16) ; }
            set { if(value){OptionBits.SetBit(16) ;}else{OptionBits.ResetBit(16) ;}}
        }

        //---------------------------------------------------------------------
        public bool ChkExpDate {
            get { return OptionBits.CheckBit(17) ; }
            set { if(value){OptionBits.SetBit(17) ;}else{OptionBits.ResetBit(17) ;}}
        }

        //---------------------------------------------------------------------
        public bool HaloEnabled {
            get { return OptionBits.CheckBit(18) ; }
            set { if(value){OptionBits.SetBit(18) ;}else{OptionBits.ResetBit(18) ;}}
        }

        //---------------------------------------------------------------------
        public bool HaloAmtEntry {
            // HaloAmtEntry and ReprintChk both map to bit 19.
            get { return OptionBits.CheckBit(19) ; }
            set { if(value){OptionBits.SetBit(19) ;}else{OptionBits.ResetBit(19) ;}}
        }

        //---------------------------------------------------------------------
        public bool ReprintChk {
            // Same bit 19 as HaloAmtEntry.
            get { return OptionBits.CheckBit(19) ; }
            set { if(value){OptionBits.SetBit(19) ;}else{OptionBits.ResetBit(19) ;}}
        }

        //---------------------------------------------------------------------
        public bool PrintSlsItmzrs {
            get { return OptionBits.CheckBit(20) ; }
            set { if(value){OptionBits.SetBit(20) ;}else{OptionBits.ResetBit(20) ;}}
        }

        //---------------------------------------------------------------------
        public bool PrintSumTtls {
            get { return OptionBits.CheckBit(21) ; }
            set { if(value){OptionBits.SetBit(21) ;}else{OptionBits.ResetBit(21) ;}}
        }

        //---------------------------------------------------------------------
        public bool PrintTrailer {
            get { return OptionBits.CheckBit(22) ; }
            set { if(value){OptionBits.SetBit(22) ;}else{OptionBits.ResetBit(22) ;}}
        }

        //---------------------------------------------------------------------
        public bool PrintCheckOnDemand {
            get { return OptionBits.CheckBit(23) ; }
            set { if(value){OptionBits.SetBit(23) ;}else{OptionBits.ResetBit(23) ;}}
        }

        //---------------------------------------------------------------------
        public bool PrintInclusiveTaxTotals {
            get { return OptionBits.CheckBit(24) ; }
            set { if(value){OptionBits.SetBit(24) ;}else{OptionBits.ResetBit(24) ;}}
        }

        //---------------------------------------------------------------------
        public bool EndorsementReqd {
            // Read by EndorsementRequired, which also excludes change lines.
            get { return OptionBits.CheckBit(25) ; }
            set { if(value){OptionBits.SetBit(25) ;}else{OptionBits.ResetBit(25) ;}}
        }

        //---------------------------------------------------------------------
        public bool EmplMealTip {
            // Read by IsEmployeeMealTip, which combines it with the payment status.
            get { return OptionBits.CheckBit(26) ; }
            set { if(value){OptionBits.SetBit(26) ;}else{OptionBits.ResetBit(26) ;}}
        }

        //---------------------------------------------------------------------
        public bool Mod10Chksum {
            get { return OptionBits.CheckBit(27) ; }
            set { if(value){OptionBits.SetBit(27) ;}else{OptionBits.ResetBit(27) ;}}
        }

        //---------------------------------------------------------------------
        public bool TrailerForFastTrans {
            get { return OptionBits.CheckBit(28) ; }
            set { if(value){OptionBits.SetBit(28) ;}else{OptionBits.ResetBit(28) ;}}
        }

        //---------------------------------------------------------------------
        public bool PmsPostZeroTtl {
            get { return OptionBits.CheckBit(29) ; }
            set { if(value){OptionBits.SetBit(29) ;}else{OptionBits.ResetBit(29) ;}}
        }

        //---------------------------------------------------------------------
        public bool Pms2RefLines {
            get { return OptionBits.CheckBit(30) ; }
            set { if(value){OptionBits.SetBit(30) ;}else{OptionBits.ResetBit(30) ;}}
        }

        //---------------------------------------------------------------------
        public bool Pms19RefNum {
            get { return OptionBits.CheckBit(31) ; }
            set { if(value){OptionBits.SetBit(31) ;}else{OptionBits.ResetBit(31) ;}}
        }

        //---------------------------------------------------------------------
        public bool DoNotNetPmtWChng {
            // Bits from 20 up to 32 each have exactly one property, so none of them are shared.
            get { return OptionBits.CheckBit(32) ; }
            set { if(value){OptionBits.SetBit(32) ;}else{OptionBits.ResetBit(32) ;}}
        }

        //---------------------------------------------------------------------
        public bool ReqdCcAuth {
            // ReqdCcAuth and CaedcReqd both map to bit 33.
            get { return OptionBits.CheckBit(33) ; }
            set { if(value){OptionBits.SetBit(33) ;}else{OptionBits.ResetBit(33) ;}}
        }

        //---------------------------------------------------------------------
        public bool CaedcReqd {
            // Same bit 33 as ReqdCcAuth.
            get { return OptionBits.CheckBit(33) ; }
            set { if(value){OptionBits.SetBit(33) ;}else{OptionBits.ResetBit(33) ;}}
        }

        //---------------------------------------------------------------------
        public bool CaedcPromptForImmed {
            get { return OptionBits.CheckBit(34) ; }
            set { if(value){OptionBits.SetBit(34) ;}else{OptionBits.ResetBit(34) ;}}
        }

        //---------------------------------------------------------------------
        public bool ValDhcGiftCertificate {
            get { return OptionBits.CheckBit(35) ; }
            set { if(value){OptionBits.SetBit(35) ;}else{OptionBits.ResetBit(35) ;}}
        }

        //---------------------------------------------------------------------
        public bool TipLessThanPayment {
            get { return OptionBits.CheckBit(36) ; }
            set { if(value){OptionBits.SetBit(36) ;}else{OptionBits.ResetBit(36) ;}}
        }

        //---------------------------------------------------------------------
        public bool MustPayInFull {
            get { return OptionBits.CheckBit(37) ; }
            set { if(value){OptionBits.SetBit(37) ;}else{OptionBits.ResetBit(37) ;}}
        }

        //---------------------------------------------------------------------
        public bool CallIsl {
            get { return OptionBits.CheckBit(38) ; }
            set { if(value){OptionBits.SetBit(38) ;}else{OptionBits.ResetBit(38) ;}}
        }

        //---------------------------------------------------------------------
        public bool ReversePmsItmzrs {
            get { return OptionBits.CheckBit(39) ; }
            set { if(value){OptionBits.SetBit(39) ;}else{OptionBits.ResetBit(39) ;}}
        }

        //---------------------------------------------------------------------
        public bool SwitchOnPmsFailure {
            get { return OptionBits.CheckBit(40) ; }
            set { if(value){OptionBits.SetBit(40) ;}else{OptionBits.ResetBit(40) ;}}
        }

        //---------------------------------------------------------------------
        public bool ThaiTaxInvoiceLine {
            get { return OptionBits.CheckBit(41) ; }
            set { if(value){OptionBits.SetBit(41) ;}else{OptionBits.ResetBit(41) ;}}
        }

        //---------------------------------------------------------------------
        public bool ThaiTaxAccRecLine {
            get { return OptionBits.CheckBit(42) ; }
            set { if(value){OptionBits.SetBit(42) ;}else{OptionBits.ResetBit(42) ;}}
        }

        //---------------------------------------------------------------------
        public bool NoCaVoucher
        {
            get { return OptionBits.CheckBit(43); }
            set { if (value) { OptionBits.SetBit(43); } else { OptionBits.ResetBit(43); } }
        }

        //---------------------------------------------------------------------
        public bool UseNumScrnRefForHht
        {
            get { return OptionBits.CheckBit(44); }
            set { if (value) { OptionBits.SetBit(44); } else { OptionBits.ResetBit(44); } }
        }

        //---------------------------------------------------------------------
        public bool AutoSendForHht
        {
            get { return OptionBits.CheckBit(45); }
            set { if (value) { OptionBits.SetBit(45); } else { OptionBits.ResetBit(45); } }
        }

        //---------------------------------------------------------------------
        public bool ChkPrntOnFinalTenderOnly {
            get { return OptionBits.CheckBit(46); }
            set { if (value) { OptionBits.SetBit(46); } else { OptionBits.ResetBit(46); } }
        }

        //---------------------------------------------------------------------
        public bool PrmtToSendChkPrint {
            get { return OptionBits.CheckBit(47); }
            set { if (value) { OptionBits.SetBit(47); }  else { OptionBits.ResetBit(47); } }
        }

        //---------------------------------------------------------------------
        public bool ItemShareable {
            get { return OptionBits.CheckBit(48); }
            set { if (value) { OptionBits.SetBit(48); } else { OptionBits.ResetBit(48); } }
        }

        //---------------------------------------------------------------------
        public bool PrmptForStartDate {
            get { return OptionBits.CheckBit(49); }
            set { if (value) { OptionBits.SetBit(49); } else { OptionBits.ResetBit(49); } }
        }

        //---------------------------------------------------------------------
        public bool PrmptForIssueNum {
            get { return OptionBits.CheckBit(50); }
            set { if (value) { OptionBits.SetBit(50); } else { OptionBits.ResetBit(50); } }
        }

        //---------------------------------------------------------------------
        public bool DhcNoTmedAcctChecks {
            get { return OptionBits.CheckBit(51); }
            set { if (value) { OptionBits.SetBit(51); } else { OptionBits.ResetBit(51); } }
        }

        //---------------------------------------------------------------------
        public bool BlinkRearDisplay {
            get { return OptionBits.CheckBit(52); }
            set { if (value) { OptionBits.SetBit(52); } else { OptionBits.ResetBit(52); } }
        }
		
		//---------------------------------------------------------------------
        public bool RndToNextHighestDollar {
            get { return OptionBits.CheckBit(53); }
            set { if (value) { OptionBits.SetBit(53); } else { OptionBits.ResetBit(53); } }
        }

        //---------------------------------------------------------------------
        public bool Prnt2Chks {
            get { return OptionBits.CheckBit(54); }
            set { if (value) { OptionBits.SetBit(54); } else { OptionBits.ResetBit(54); } }
        }

        //---------------------------------------------------------------------
        public bool PrmptFor2Chks {
            get { return OptionBits.CheckBit(55); }
            set { if (value) { OptionBits.SetBit(55); } else { OptionBits.ResetBit(55); } }
        }

        //---------------------------------------------------------------------
        public bool RoundChangeDueOnly {
            get { return OptionBits.CheckBit(56); }
            set { if (value) { OptionBits.SetBit(56); } else { OptionBits.ResetBit(56); } }
        }

        //---------------------------------------------------------------------
        public bool DonotIncScvChgInProratePms {
            get { return OptionBits.CheckBit(57); }
            set { if (value) { OptionBits.SetBit(57); } else { OptionBits.ResetBit(57); } }
        }

        // ---------------------------------------------------------------------
        // ---------------------------------------------------------------------
        public bool RequireSignatureCapture {
            // The signature-capture flag. The captured data itself is looked up through
            // SignatureGuid.
            get { return OptionBits.CheckBit( 58 ); }
            set { if (value) { OptionBits.SetBit( 58 ); } else { OptionBits.ResetBit( 58 ); } }
        }

        // ---------------------------------------------------------------------
        // ---------------------------------------------------------------------
        public bool RequireScVerification {
            get { return OptionBits.CheckBit( 59 ); }
            set { if (value) { OptionBits.SetBit( 59 ); } else { OptionBits.ResetBit( 59 ); } }
        }

        // ---------------------------------------------------------------------
        // ---------------------------------------------------------------------
        public bool AvsOnManualEntry {
            // No property here uses bit 60, so bit 61 follows bit 59 directly.
            get { return OptionBits.CheckBit( 61 ); }
            set { if (value) { OptionBits.SetBit( 61 ); } else { OptionBits.ResetBit( 61 ); } }
        }

        // ---------------------------------------------------------------------
        // ---------------------------------------------------------------------
        public bool AvsOnAutoSwipe {
            get { return OptionBits.CheckBit( 62 ); }
            set { if (value) { OptionBits.SetBit( 62 ); } else { OptionBits.ResetBit( 62 ); } }
        }

        // ---------------------------------------------------------------------
        // ---------------------------------------------------------------------
        public bool AvsIsFullAddress {
            get { return OptionBits.CheckBit( 63 ); }
            set { if (value) { OptionBits.SetBit( 63 ); } else { OptionBits.ResetBit( 63 ); } }
        }
       
        // ---------------------------------------------------------------------
        // ---------------------------------------------------------------------
        public bool CvvOnManualEntry {
            get { return OptionBits.CheckBit( 64 ); }
            set { if (value) { OptionBits.SetBit( 64 ); } else { OptionBits.ResetBit( 64 ); } }
        }

        // ---------------------------------------------------------------------
        // ---------------------------------------------------------------------
        public bool CvvOnAutoSwipe {
            get { return OptionBits.CheckBit( 65 ); }
            set { if (value) { OptionBits.SetBit( 65 ); } else { OptionBits.ResetBit( 65 ); } }
        }

        //---------------------------------------------------------------------
        public bool StoredValue {
            // Stored-value flag taken from the option bits. The SRMPayType field is set separately
            // from the definition.
            get { return OptionBits.CheckBit( 66 ); }
            set { if (value) { OptionBits.SetBit( 66 ); } else { OptionBits.ResetBit( 66 ); } }
        }

        //---------------------------------------------------------------------
        public bool PrintBalOnSvcChit {
            get { return OptionBits.CheckBit( 67 ); }
            set { if (value) { OptionBits.SetBit( 67 ); } else { OptionBits.ResetBit( 67 ); } }
        }

        //---------------------------------------------------------------------
        public bool MaskAcctNum
        {
            get { return OptionBits.CheckBit(68); }
            set { if (value) { OptionBits.SetBit(68); } else { OptionBits.ResetBit(68); } }
        }

        //---------------------------------------------------------------------
        public bool EncryptRefNum {
            get { return OptionBits.CheckBit( 69 ); }
            set { if (value) { OptionBits.SetBit( 69 ); } else { OptionBits.ResetBit( 69 ); } }
        }

        //---------------------------------------------------------------------
        public bool AllowQuickpay {
            get { return OptionBits.CheckBit(70); }
            set { if (value) { OptionBits.SetBit(70); } else { OptionBits.ResetBit(70); } }
        }

        //---------------------------------------------------------------------
        public bool SchedEmplOnly {
            get { return OptionBits.CheckBit( 71 ); }
            set { if (value) { OptionBits.SetBit( 71 ); } else { OptionBits.ResetBit( 71 ); } }
        }

        //---------------------------------------------------------------------
        public bool BreakEmplOnly {
            get { return OptionBits.CheckBit( 72 ); }
            set { if (value) { OptionBits.SetBit( 72 ); } else { OptionBits.ResetBit( 72 ); } }
        }

        //---------------------------------------------------------------------
        public bool ReprintOrder {
            get { return OptionBits.CheckBit( 73 ); }
            set { if (value) { OptionBits.SetBit( 73 ); } else { OptionBits.ResetBit( 73 ); } }
        }

        //---------------------------------------------------------------------
        public bool SuspendOrder {
            get { return OptionBits.CheckBit( 74 ); }
            set { if (value) { OptionBits.SetBit( 74 ); } else { OptionBits.ResetBit( 74 ); } }
        }

        //---------------------------------------------------------------------
        public bool CanadianDebit {
            // Bits 75 to 78 have no property, so the next mapped flag after bit 74 is at bit 79.
            get { return OptionBits.CheckBit(79); }
            set { if (value) { OptionBits.SetBit(79); } else { OptionBits.ResetBit(79); } }
        }

        public bool AllowPartialAuthorization {
            // Bit 80. The following property skips bit 81 and uses bit 82.
            get { return OptionBits.CheckBit(80); }
            set { if (value) { OptionBits.SetBit(80); } else { OptionBits.ResetBit(80); } }
        }

        //---------------------------------------------------------------------
        public bool PromptForReason {
            get { return OptionBits.CheckBit(82); }
            set { if (value) { OptionBits.SetBit(82); } else { OptionBits.ResetBit(82); } }
        }

        //---------------------------------------------------------------------
        public bool PersistAutomaticDiscounts {
            get { return OptionBits.CheckBit(83); }
            set { if (value) { OptionBits.SetBit(83); } else { OptionBits.ResetBit(83); } }
        }

        public bool QuebecSrmDuplicata {
            get { return OptionBits.CheckBit(84); }
            set { if (value) { OptionBits.SetBit(84); } else { OptionBits.ResetBit(84); } }
        }

        //---------------------------------------------------------------------
        public bool NotAllowedWithPlaceholders {
            get { return OptionBits.CheckBit(85); }
            set { if (value) { OptionBits.SetBit(85); } else { OptionBits.ResetBit(85); } }
        }

        //---------------------------------------------------------------------
        public bool ReplacePlaceholders {
            get { return OptionBits.CheckBit(86); }
            set { if (value) { OptionBits.SetBit(86); } else { OptionBits.ResetBit(86); } }
        }

        //---------------------------------------------------------------------
        public bool TendersAndChangeDueMustBeRounded {
            // Rounding options are spread over bits 53, 56, 87, 88, 96 and 97. Each is an
            // independent flag here, and this class does not combine them.
            get { return OptionBits.CheckBit(87); }
            set { if (value) { OptionBits.SetBit(87); } else { OptionBits.ResetBit(87); } }
        }

        //---------------------------------------------------------------------
        public bool RoundToTens {
            get { return OptionBits.CheckBit(88); }
            set { if (value) { OptionBits.SetBit(88); } else { OptionBits.ResetBit(88); } }
        }

        //---------------------------------------------------------------------
        public bool PostTokenInfo {
            get { return OptionBits.CheckBit(89); }
            set { if (value) { OptionBits.SetBit(89); } else { OptionBits.ResetBit(89); } }
        }

        //---------------------------------------------------------------------
        public bool PrintBanquetCheck {
            get { return OptionBits.CheckBit(90); }
            set { if (value) { OptionBits.SetBit(90); } else { OptionBits.ResetBit(90); } }
        }

        //---------------------------------------------------------------------
        public bool AffectsCashManagement {
            // Cash management flags: bit 91 here and bit 92 for the cash pull accumulator.
            get { return OptionBits.CheckBit(91); }
            set { if (value) { OptionBits.SetBit(91); } else { OptionBits.ResetBit(91); } }
        }

        //---------------------------------------------------------------------
        public bool AddToCashPullAccumulator {
            get { return OptionBits.CheckBit(92); }
            set { if (value) { OptionBits.SetBit(92); } else { OptionBits.ResetBit(92); } }
        }

        //---------------------------------------------------------------------
        public bool HFOption1 {
            get { return OptionBits.CheckBit(93); }
            set { if (value) { OptionBits.SetBit(93); } else { OptionBits.ResetBit(93); } }
        }

        //---------------------------------------------------------------------
        public bool HFOption2 {
            get { return OptionBits.CheckBit(94); }
            set { if (value) { OptionBits.SetBit(94); } else { OptionBits.ResetBit(94); } }
        }

        //---------------------------------------------------------------------
        public bool SendOrder {
            get { return OptionBits.CheckBit(95); }
            set { if (value) { OptionBits.SetBit(95); } else { OptionBits.ResetBit(95); } }
        }

        //---------------------------------------------------------------------
        public bool Round2ndLeastSignificantDigit {
            // Bit 96, the second highest index used by any flag property.
            get { return OptionBits.CheckBit(96); }
            set { if (value) { OptionBits.SetBit(96); } else { OptionBits.ResetBit(96); } }
        }

        //---------------------------------------------------------------------
        public bool RoundChangeDueDown {
            // Bit 97 is the highest index used by any property. OptionBits is created with
            // Bits(97) but is normally replaced by the definition's bits.
            get { return OptionBits.CheckBit(97); }
            set { if (value) { OptionBits.SetBit(97); } else { OptionBits.ResetBit(97); } }
        }

        //---------------------------------------------------------------------
        public static bool ReferencesFile(string args) {
            // The name is compared after upper-casing, so "tender_media_detail" also matches. A
            // null args throws NullReferenceException.
            if (args.ToUpper() == "TENDER_MEDIA_DETAIL") {
                return true;
            }
            return false;
        }

        //---------------------------------------------------------------------
        //  Interface called by the database storage controller.
        //---------------------------------------------------------------------
        internal static new DbTenderMediaDetail Create(DataStoreClient ds, long tendMedDtlID, object source) {
            // A default-constructed detail is created before the source type is checked.
            DbTenderMediaDetail dbTendMedDtlObject = new DbTenderMediaDetail();

            // Only a raw TENDER_MEDIA_DETAIL record is accepted as the source.
            if (source is TENDER_MEDIA_DETAIL) {
                TENDER_MEDIA_DETAIL tendrec = (TENDER_MEDIA_DETAIL)source;

                // Returns the default-constructed detail. None of the raw record's fields are
                // assigned to it here.
                return dbTendMedDtlObject;
            }
            // Any other source type is reported as a missing part of the TENDER_MEDIA_DETAIL file.
            throw new DataStoreFailedException(DataStoreStatus.PartNotFound, "TENDER_MEDIA_DETAIL", RawFileType.TENDER_MEDIA_DETAIL);
        }
    }
}
