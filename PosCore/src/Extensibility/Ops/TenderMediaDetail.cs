using Elmetor.PosCore.Extensibility.DataStore.DbRecords;
using Elmetor.PosCore.DataStore.DbRecords;
using static Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey;

namespace Elmetor.PosCore.Extensibility.Ops
{
    /// <summary>
    /// This class represents a tender media detail and is used to wrap the Detail DbRecordsTable.TenderMediaDetail.
    /// An object of this class is passed as an OpsDetailAddedEventArgs and an OpsDetailImpactedEventArgs to OPS
    /// and is used to retrieve information from an OPS tender media detail.
    /// </summary>
    [APIIgnoreClass()]
    public abstract class TenderMediaDetail : CheckDetailItem
    {
        /// <summary>
        /// The TenderMediaDtlID.
        /// </summary>
        public abstract TendMedDtlID TendMedDtlID { get; }

        /// <summary>
        /// Get TenderMediaID.
        /// </summary>
        public abstract int TendMedID { get; }

        /// <summary>
        /// Get ObjectNumber.
        /// </summary>
        public abstract int ObjectNumber { get; }

        /// <summary>
        /// Get CashierID.
        /// </summary>
        public abstract int CashierID { get; }

        /// <summary>
        /// Get ChargeTip.
        /// </summary>
        public abstract decimal ChargeTip { get; }

        /// <summary>
        /// Get CurrencyAmount.
        /// </summary>
        public abstract decimal CurrencyAmount { get; }

        /// <summary>
        /// Get OptionBits.
        /// </summary>
        public abstract string OptionBits { get; }

        /// <summary>
        /// Get PrintOptionBits.
        /// </summary>
        public abstract string PrintOptionBits { get; }

        /// <summary>
        /// CurrencyID.
        /// </summary>
        public abstract CurrencyID CurrencyID { get; }

        /// <summary>
        /// Get PrivilegeLevel.
        /// </summary>
        public abstract int PrivilegeLevel { get; }


        /// <summary>
        /// Get InterfaceIndex.
        /// </summary>
        public abstract int InterfaceIndex { get; }

        /// <summary>
        /// Get Signature GUID.
        /// </summary>
        public abstract string SignatureGuid { get; }

        /// <summary>
        /// Get Deposit.
        /// </summary>
        public abstract decimal Deposit { get; }

        /// <summary>
        /// Serving Period ID.
        /// </summary>
        public abstract long ServingPeriodID { get; }

        /// <summary>
        /// Till Detail ID.
        /// </summary>
        public abstract TillDetailID TillDetailID { get; }

        /// <summary>
        /// Gets the OpenCashDwrBit.
        /// </summary>
        public bool OpenCashDwr
        {
            // Any character other than '0' counts as set. OptionBits must be non-null and long
            // enough for the index read, or the getter throws. Shares position 0 with
            // HoldStatPrevItem, so the two always return the same value.
            get { return OptionBits[0] != '0'; }
        }

        /// <summary>
        /// Gets the HoldStatPrevItemBit.
        /// </summary>
        public bool HoldStatPrevItem
        {
            // Reads the same position as OpenCashDwr.
            get { return OptionBits[0] != '0'; }
        }

        /// <summary>
        /// Gets the AmtReqdBit.
        /// </summary>
        public bool AmtReqd
        {
            // Position 1 is read by AmtReqd, DoNotFireOrdrRound and TipPaid, so all three always
            // agree.
            get { return OptionBits[1] != '0'; }
        }

        /// <summary>
        /// Gets the DoNotFireOrdrRoundBit.
        /// </summary>
        public bool DoNotFireOrdrRound
        {
            get { return OptionBits[1] != '0'; }
        }

        /// <summary>
        /// Gets the TipPaidBit.
        /// </summary>
        public bool TipPaid
        {
            get { return OptionBits[1] != '0'; }
        }

        /// <summary>
        /// Gets the AssumePaidInFullInBit.
        /// </summary>
        public bool AssumePaidInFull
        {
            // Position 2 is shared with ChainOrdr.
            get { return OptionBits[2] != '0'; }
        }

        /// <summary>
        /// Gets the ChainOrdrInBit.
        /// </summary>
        public bool ChainOrdr
        {
            get { return OptionBits[2] != '0'; }
        }

        /// <summary>
        /// Gets the AllowUseWCurCnvInBit.
        /// </summary>
        public bool AllowUseWCurCnv
        {
            get { return OptionBits[3] != '0'; }
        }

        /// <summary>
        /// Gets the RefReqdBit.
        /// </summary>
        public bool RefReqd
        {
            get { return OptionBits[4] != '0'; }
        }

        /// <summary>
        /// Gets the ValdReqdBit.
        /// </summary>
        public bool ValdReqd
        {
            get { return OptionBits[5] != '0'; }
        }

        /// <summary>
        /// Gets the AllowUseWRecallBit.
        /// </summary>
        public bool AllowUseWRecall
        {
            get { return OptionBits[6] != '0'; }
        }

        /// <summary>
        /// Gets the PrintCustRcptBit.
        /// </summary>
        public bool PrintCustRcpt
        {
            get { return OptionBits[7] != '0'; }
        }

        /// <summary>
        /// Gets the ChgTipReqdBit.
        /// </summary>
        public bool ChgTipReqd
        {
            get { return OptionBits[8] != '0'; }
        }

        /// <summary>
        /// Gets the PostGrossRctpsBit.
        /// </summary>
        public bool PostGrossRcpts
        {
            get { return OptionBits[9] != '0'; }
        }

        /// <summary>
        /// Gets the PostChrgdRctpsBit.
        /// </summary>
        public bool PostChrgdRcpts
        {
            get { return OptionBits[10] != '0'; }
        }

        /// <summary>
        /// Gets the AutoSvcExmptBit.
        /// </summary>
        public bool AutoSvcExmpt
        {
            get { return OptionBits[11] != '0'; }
        }

        /// <summary>
        /// Gets the PrintMemoChkBit.
        /// </summary>
        public bool PrintMemoChk
        {
            get { return OptionBits[12] != '0'; }
        }

        /// <summary>
        /// Gets the PrintSeatChkBit.
        /// </summary>
        public bool PrintSeatChk
        {
            // Position 13 is shared with TxexCoupon.
            get { return OptionBits[13] != '0'; }
        }

        /// <summary>
        /// Gets the TxexCouponBit.
        /// </summary>
        public bool TxexCoupon
        {
            get { return OptionBits[13] != '0'; }
        }

        /// <summary>
        /// Gets the IncSingleFilterBit.
        /// </summary>
        public bool IncSingleFilter
        {
            get { return OptionBits[14] != '0'; }
        }

        /// <summary>
        /// Gets the NoJapanTaxThreshBit.
        /// </summary>
        public bool NoJapanTaxThresh
        {
            get { return OptionBits[15] != '0'; }
        }

        /// <summary>
        /// Gets the ChkExpDateBit.
        /// </summary>
        public bool ChkExpDate
        {
            get { return OptionBits[16] != '0'; }
        }

        /// <summary>
        /// Gets the HaloEnabledBit.
        /// </summary>
        public bool HaloEnabled
        {
            get { return OptionBits[17] != '0'; }
        }

        /// <summary>
        /// Gets the HaloAmtEntryBit.
        /// </summary>
        public bool HaloAmtEntry
        {
            // Position 18 is shared with ReprintChk.
            get { return OptionBits[18] != '0'; }
        }

        /// <summary>
        /// Gets the ReprintChkBit.
        /// </summary>
        public bool ReprintChk
        {
            get { return OptionBits[18] != '0'; }
        }

        /// <summary>
        /// Gets the PrintSlsItmzrsBit.
        /// </summary>
        public bool PrintSlsItmzrs
        {
            get { return OptionBits[19] != '0'; }
        }

        /// <summary>
        /// Gets the PrintSumTtlsBit.
        /// </summary>
        public bool PrintSumTtls
        {
            get { return OptionBits[20] != '0'; }
        }

        /// <summary>
        /// Gets the PrintTrailerBit.
        /// </summary>
        public bool PrintTrailer
        {
            get { return OptionBits[21] != '0'; }
        }

        /// <summary>
        /// Gets the PrintChkBit.
        /// </summary>
        public bool PrintChk
        {
            get { return OptionBits[22] != '0'; }
        }

        /// <summary>
        /// Gets the PrintVatSttlBit.
        /// </summary>
        public bool PrintVatSttl
        {
            get { return OptionBits[23] != '0'; }
        }

        /// <summary>
        /// Gets the EndorsementReqdBit.
        /// </summary>
        public bool EndorsementReqd
        {
            get { return OptionBits[24] != '0'; }
        }

        /// <summary>
        /// Gets the EmplMealTipBit.
        /// </summary>
        public bool EmplMealTip
        {
            get { return OptionBits[25] != '0'; }
        }

        /// <summary>
        /// Gets the Mod10ChksumBit.
        /// </summary>
        public bool Mod10Chksum
        {
            get { return OptionBits[26] != '0'; }
        }

        /// <summary>
        /// Gets the TrailerForFastTransBit.
        /// </summary>
        public bool TrailerForFastTrans
        {
            get { return OptionBits[27] != '0'; }
        }

        /// <summary>
        /// Gets the PmsPostZeroTtlBit.
        /// </summary>
        public bool PmsPostZeroTtl
        {
            get { return OptionBits[28] != '0'; }
        }

        /// <summary>
        /// Gets the Pms2RefLinesBit.
        /// </summary>
        public bool Pms2RefLines
        {
            get { return OptionBits[29] != '0'; }
        }

        /// <summary>
        /// Gets the Pms19RefNumBit.
        /// </summary>
        public bool Pms19RefNum
        {
            get { return OptionBits[30] != '0'; }
        }

        /// <summary>
        /// Gets the DoNotNetPmtWChngBit.
        /// </summary>
        public bool DoNotNetPmtWChng
        {
            get { return OptionBits[31] != '0'; }
        }

        /// <summary>
        /// Gets the CaedcReqdBit.
        /// </summary>
        public bool CaedcReqd
        {
            // Position 32 is shared with ReqdCcAuth.
            get { return OptionBits[32] != '0'; }
        }

        /// <summary>
        /// Gets the ReqdCcAuthBit.
        /// </summary>
        public bool ReqdCcAuth
        {
            get { return OptionBits[32] != '0'; }
        }

        /// <summary>
        /// Gets the CaedcPromptForImmedBit.
        /// </summary>
        public bool CaedcPromptForImmed
        {
            get { return OptionBits[33] != '0'; }
        }

        /// <summary>
        /// Gets the ValDhcGiftCertificateBit.
        /// </summary>
        public bool ValDhcGiftCertificate
        {
            get { return OptionBits[34] != '0'; }
        }

        /// <summary>
        /// Gets the TipLessThanPaymentBit.
        /// </summary>
        public bool TipLessThanPayment
        {
            get { return OptionBits[35] != '0'; }
        }

        /// <summary>
        /// Gets the MustPayInFullBit.
        /// </summary>
        public bool MustPayInFull
        {
            get { return OptionBits[36] != '0'; }
        }

        /// <summary>
        /// Gets the CallIslBit.
        /// </summary>
        public bool CallIsl
        {
            get { return OptionBits[37] != '0'; }
        }

        /// <summary>
        /// Gets the ReversePmsItmzrsBit.
        /// </summary>
        public bool ReversePmsItmzrs
        {
            get { return OptionBits[38] != '0'; }
        }

        /// <summary>
        /// Gets the SwitchOnPmsFailureBit.
        /// </summary>
        public bool SwitchOnPmsFailure
        {
            get { return OptionBits[39] != '0'; }
        }

        /// <summary>
        /// Gets the ThaiTaxInvoiceLineBit.
        /// </summary>
        public bool ThaiTaxInvoiceLine
        {
            get { return OptionBits[40] != '0'; }
        }

        /// <summary>
        /// Gets the ThaiTaxAccRecLineBit.
        /// </summary>
        public bool ThaiTaxAccRecLine
        {
            get { return OptionBits[41] != '0'; }
        }

        /// <summary>
        /// Gets the NoCaVoucherBit.
        /// </summary>
        public bool NoCaVoucher
        {
            get { return OptionBits[42] != '0'; }
        }

        /// <summary>
        /// Gets the UseNumScrnRefForHhtBit.
        /// </summary>
        public bool UseNumScrnRefForHht
        {
            get { return OptionBits[43] != '0'; }
        }

        /// <summary>
        /// Gets the AutoSendForHhtBit.
        /// </summary>
        public bool AutoSendForHht
        {
            get { return OptionBits[44] != '0'; }
        }

        /// <summary>
        /// Gets the ChkPrntOnFinalTenderOnlyBit.
        /// </summary>
        public bool ChkPrntOnFinalTenderOnly
        {
            get { return OptionBits[45] != '0'; }
        }

        /// <summary>
        /// Gets the PrmtToSendChkPrintBit.
        /// </summary>
        public bool PrmtToSendChkPrint
        {
            get { return OptionBits[46] != '0'; }
        }

        /// <summary>
        /// Gets the ItemShareableBit.
        /// </summary>
        public bool ItemShareable
        {
            get { return OptionBits[47] != '0'; }
        }

        /// <summary>
        /// Gets the PrmptForStartDateBit.
        /// </summary>
        public bool PrmptForStartDate
        {
            get { return OptionBits[48] != '0'; }
        }

        /// <summary>
        /// Gets the PrmptForIssueNumBit.
        /// </summary>
        public bool PrmptForIssueNum
        {
            get { return OptionBits[49] != '0'; }
        }

        /// <summary>
        /// Gets the DhcNoTmedAcctChecksBit.
        /// </summary>
        public bool DhcNoTmedAcctChecks
        {
            get { return OptionBits[50] != '0'; }
        }

        /// <summary>
        /// Gets the BlinkRearDisplayBit.
        /// </summary>
        public bool BlinkRearDisplay
        {
            get { return OptionBits[51] != '0'; }
        }

        /// <summary>
        /// Gets the RndToNextHighestDollarBit.
        /// </summary>
        public bool RndToNextHighestDollar
        {
            get { return OptionBits[52] != '0'; }
        }

        /// <summary>
        /// Gets the Prnt2ChksBit.
        /// </summary>
        public bool Prnt2Chks
        {
            get { return OptionBits[53] != '0'; }
        }

        /// <summary>
        /// Gets the PrmptFor2ChksBit.
        /// </summary>
        public bool PrmptFor2Chks
        {
            get { return OptionBits[54] != '0'; }
        }

        /// <summary>
        /// Gets the AllowWithEuroBit.
        /// </summary>
        public bool AllowWithEuro
        {
            get { return OptionBits[55] != '0'; }
        }

        /// <summary>
        /// Gets the DonotIncScvChgInProratePmsBit.
        /// </summary>
        public bool DonotIncScvChgInProratePms
        {
            get { return OptionBits[56] != '0'; }
        }

        /// <summary>
        /// Gets the RequireSignatureCaptureBit.
        /// </summary>
        public bool RequireSignatureCapture
        {
            get { return OptionBits[57] != '0'; }
        }

        /// <summary>
        /// Gets the RequireScVerificationBit.
        /// </summary>
        public bool RequireScVerification
        {
            get { return OptionBits[58] != '0'; }
        }

        /// <summary>
        /// Gets the AvsOnManualEntryBit.
        /// </summary>
        public bool AvsOnManualEntry
        {
            // Position 59 has no property here. The AVS and CVV flags resume at 60, so later
            // indices are not the property's order number.
            get { return OptionBits[60] != '0'; }
        }

        /// <summary>
        /// Gets the AvsOnAutoSwipeBit.
        /// </summary>
        public bool AvsOnAutoSwipe
        {
            get { return OptionBits[61] != '0'; }
        }

        /// <summary>
        /// Gets the AvsIsFullAddressBit.
        /// </summary>
        public bool AvsIsFullAddress
        {
            get { return OptionBits[62] != '0'; }
        }

        /// <summary>
        /// Gets the CvvOnManualEntryBit.
        /// </summary>
        public bool CvvOnManualEntry
        {
            get { return OptionBits[63] != '0'; }
        }

        /// <summary>
        /// Gets the CvvOnAutoSwipeBit.
        /// </summary>
        public bool CvvOnAutoSwipe
        {
            get { return OptionBits[64] != '0'; }
        }

        /// <summary>
        /// Gets the StoredValueBit.
        /// </summary>
        public bool StoredValue
        {
            get { return OptionBits[65] != '0'; }
        }

        /// <summary>
        /// Gets the PrintBalOnSvcChitBit.
        /// </summary>
        public bool PrintBalOnSvcChit
        {
            get { return OptionBits[66] != '0'; }
        }

        /// <summary>
        /// Gets the MaskAcctNumBit.
        /// </summary>
        public bool MaskAcctNum
        {
            get { return OptionBits[67] != '0'; }
        }

        /// <summary>
        /// Gets the EncryptRefNumBit.
        /// </summary>
        public bool EncryptRefNum
        {
            get { return OptionBits[68] != '0'; }
        }

        /// <summary>
        /// Gets the AllowQuickpayBit.
        /// </summary>
        public bool AllowQuickpay
        {
            get { return OptionBits[69] != '0'; }
        }

        /// <summary>
        /// Gets the SchedEmplOnlyBit.
        /// </summary>
        public bool SchedEmplOnly
        {
            get { return OptionBits[70] != '0'; }
        }

        /// <summary>
        /// Gets the BreakEmplOnlyBit.
        /// </summary>
        public bool BreakEmplOnly
        {
            get { return OptionBits[71] != '0'; }
        }

        /// <summary>
        /// Gets the ReprintOrderBit.
        /// </summary>
        public bool ReprintOrder
        {
            get { return OptionBits[72] != '0'; }
        }

        /// <summary>
        /// Gets the CanadianDebitBit.
        /// </summary>
        public bool CanadianDebit
        {
            // Positions 73 to 77 have no property here. This getter needs OptionBits to be at
            // least 79 characters long.
            get { return OptionBits[78] != '0'; }
        }
    }
}
