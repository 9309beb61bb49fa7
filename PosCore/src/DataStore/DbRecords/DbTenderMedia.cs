/*
 * Builds an in-memory tender media record from a raw TENDER_MEDIA row plus the child rows that
 * share its tender media ID, and exposes the packed option bits as named boolean flags. Create
 * copies the scalar columns first. It then asks the data store client for order devices, disabled
 * order devices, main and sub menu levels, tax exemptions and preambles, and passes each list to
 * the matching collection's Initialize together with the new record. Derived properties combine
 * flags with the tender type to decide rounding, charged tips, halo entry, reprint and hold
 * behaviour. ReferencesFile recognises each raw file that feeds this record.
 */
using System;
using EMC.Data.Constants;
using System.Collections.Generic;
using Elmetor.PosCore.DataStore.RawRecords;
using Elmetor.PosCore.DataStore.Scripting;

namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// Public fields hold values copied by Create, and the properties compute from them on every
    /// access without caching anything.
    /// </summary>
    public class DbTenderMedia : DbRecordBase
    {
        public DbKey.TendMedID TendMedID;
        public DbKey.HierStrucID HierStrucID;
        public int ObjectNumber;
        public DbStringEntry Name;
        /// <summary>
        /// Create replaces this with a fresh list, so the initializer only matters for instances
        /// not built through Create.
        /// </summary>
        public List<DbTmedPreambles> Preambles = new List<DbTmedPreambles>();
        public TenderTypes TendMedType;
        /// <summary>
        /// A single preamble string copied from the main row, kept apart from the per-row preambles
        /// that Create loads into Preambles from the child table.
        /// </summary>
        public string Preamble;
        /// <summary>
        /// Sized from the enum's MAX member by default. Create replaces it with bits built from the
        /// stored value, and every flag property below reads from it.
        /// </summary>
        public Bits OptionBits = new Bits(LUP_TENDER_MEDIA_OPTION_BIT.MAX);
        /// <summary>
        /// Both device collections are filled from separate child tables in Create. Only this
        /// enabled set feeds PrintOptionBits.
        /// </summary>
        public OrderDevices OrderDevices = new OrderDevices();
        public OrderDevices OrderDevicesDisabled = new OrderDevices();
        /// <summary>
        /// Stays null until Create sets it from the row's PrintOptionBits column. It is kept apart
        /// from OptionBits, and only PrintOptionBits uses it.
        /// </summary>
        public Bits DatabasePrintOptionBits;
        public int Nlu;
        public bool TransDfltMain;
        public int MainMenuLvlIndex;
        public bool TransDfltSub;
        public int SubMenuLvlIndex;
        public int ChargedTipSvcChgNumber;
        public int Halo;
        public int PrivilegeGrp;
        public int InterfaceIndex;
        public decimal EstimatedTip;
        public decimal SecondaryFloorPcnt;
        public decimal BaseFloor;
        public decimal SecondaryFloor;
        public decimal InitialAuth;
        public Int16 DefaultTipPcnt;
        public int IconNumber;
        public decimal QuickServiceLimit;
        public decimal OfflineEstimatedTip;
        public decimal MaxUnauthAmount;
        public decimal OfflineLimit;
        public decimal AltVoucherTrailerLimit;
        /// <summary>
        /// Encoded on each read from the stored print bits and the enabled order devices, so
        /// changes to either show up at the next read.
        /// </summary>
        public string PrintOptionBits { get { return SetPrintOptionBits.Set(DatabasePrintOptionBits, OrderDevices); } }   // Memory Only
        public DbKey.TrServicesServNameID TrServicesServNameID;
        public int RptGrpObjNum;
        public int SluIndex;
        public int HhtSluIndex;
        public int ChangeSetObjNum;
        /// <summary>
        /// Main and sub menu levels come from two separate child tables and are loaded into these
        /// two collections in Create.
        /// </summary>
        public MenuLevels MainLevels = new MenuLevels();
        public MenuLevels SubLevels = new MenuLevels();
        public string ExtensionApplicationKey;
        /// <summary>
        /// Filled in Create from the tax exempt child rows for this tender.
        /// </summary>
        public TaxRates TaxExempt = new TaxRates();
        public int SRMPayType;
        public Int16 InsignificantDigits;

        /// <summary>
        /// Returns 0 in place of the configured service charge number for tax exempt coupons. For
        /// example, a payment-type tender with TxexCoupon set and ChargedTipSvcChgNumber 5 yields
        /// 0, while the same tender without TxexCoupon yields 5.
        /// </summary>
        internal int ChargedTipNumber { get { return IsTaxExemptCoupon ? 0 : ChargedTipSvcChgNumber; } } // Memory Only
        /// <summary>
        /// True only when both conditions hold: the tender type is the payment type and the
        /// TxexCoupon bit is set. A service total tender with the bit set is not treated as a
        /// coupon.
        /// </summary>
        internal bool IsTaxExemptCoupon { get { return ( ( TendMedType == TenderTypes.TmedPaymentType ) && TxexCoupon ); } }
        /// <summary>
        /// Tenders are rounded only under full rounding without the change-only bit. For example,
        /// with both TendersAndChangeDueMustBeRounded and RoundChangeDueOnly set this is false,
        /// while ChangeMustBeRounded is true.
        /// </summary>
        internal bool TenderMustBeRounded { get { return ( ( TendersAndChangeDueMustBeRounded ) && ( ! RoundChangeDueOnly ) ); } }
        /// <summary>
        /// Change due is rounded when either rounding bit is set. It is therefore rounded in every
        /// case where the tender is, and also in the change-only case.
        /// </summary>
        internal bool ChangeMustBeRounded { get { return ( TendersAndChangeDueMustBeRounded || RoundChangeDueOnly ); } }
        /// <summary>
        /// Halo amount entry applies to payment-type tenders only, whatever the HaloAmtEntry bit
        /// says for other types.
        /// </summary>
        internal bool AllowHaloAmountEntry { get { return ( ( HaloAmtEntry ) && ( TendMedType == TenderTypes.TmedPaymentType ) ); } }
        /// <summary>
        /// Reprint applies to service total type tenders only, even when ReprintChk is set on
        /// another type.
        /// </summary>
        internal bool AllowReprintCheck { get { return ( ( ReprintChk ) && ( TendMedType == TenderTypes.TmedSvcTtlType ) ); } }
        /// <summary>
        /// Maps the two hold bits to a hold type. Only HFOption2 set gives KeepHeldStatus, only
        /// HFOption1 set gives HoldOrder, and both set or both clear fall through to FireOrder.
        /// </summary>
        public Common.TenderMediaHoldType TenderMediaHoldType { get { return ( !HFOption1 && HFOption2 ) ? Common.TenderMediaHoldType.KeepHeldStatus : ( HFOption1 && !HFOption2 ) ? Common.TenderMediaHoldType.HoldOrder : Common.TenderMediaHoldType.FireOrder; } }


        /// <summary>
        /// Each flag property from here on reads one bit of OptionBits per access. Replacing
        /// OptionBits therefore changes all of them at once.
        /// </summary>
        public bool OpenCashDwr { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.OpenCashDwr ); } }
        public bool HoldStatPrevItem { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.HoldStatPrevItem ); } }
        public bool AmtReqd { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.AmtReqd ); } }
        public bool TipPaid { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.TipPaid ); } }
        public bool AssumePaidInFull { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.AssumePaidInFull ); } }
        public bool ChainOrdr { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.ChainOrdr ); } }
        public bool AllowUseWCurCnv { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.AllowUseWCurCnv ); } }
        public bool RefReqd { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.RefReqd ); } }
        public bool ValdReqd { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.ValdReqd ); } }
        public bool AllowUseWRecall { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.AllowUseWRecall ); } }
        public bool PrintCustRcpt { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.PrintCustRcpt ); } }
        public bool ChgTipReqd { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.ChgTipReqd ); } }
        public bool PostGrossRcpts { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.PostGrossRcpts ); } }
        public bool PostChrgdRcpts { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.PostChrgdRcpts ); } }
        public bool AutoSvcExmpt { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.AutoSvcExmpt ); } }
        public bool PrintMemoChk { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.PrintMemoChk ); } }
        public bool PrintSeatChk { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.PrintSeatChk ); } }
        /// <summary>
        /// Also read by IsTaxExemptCoupon, which additionally requires the payment tender type.
        /// </summary>
        public bool TxexCoupon { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.TxexCoupon ); } }
        public bool IncSingleFilter { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.IncSingleFilter ); } }
        public bool PrintFullSeatChk { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.PrintFullSeatChk ); } }
        public bool NoJapanTaxThresh { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.NoJapanTaxThresh ); } }
        public bool ChkExpDate { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.ChkExpDate ); } }
        public bool HaloEnabled { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.HaloEnabled ); } }
        /// <summary>
        /// Read by AllowHaloAmountEntry, which limits it to payment-type tenders.
        /// </summary>
        public bool HaloAmtEntry { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.HaloAmtEntry ); } }
        /// <summary>
        /// Read by AllowReprintCheck, which limits it to service total type tenders.
        /// </summary>
        public bool ReprintChk { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.ReprintChk ); } }
        public bool PrintSlsItmzrs { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.PrintSlsItmzrs ); } }
        public bool PrintSumTtls { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.PrintSumTtls ); } }
        public bool PrintTrailer { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.PrintTrailer ); } }
        public bool PrintCheckOnDemand { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.PrintCheckOnDemand ); } }
        public bool PrintInclusiveTaxTotals { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.PrintInclusiveTaxTotals ); } }
        public bool EndorsementReqd { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.EndorsementReqd ); } }
        public bool EmplMealTip { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.EmplMealTip ); } }
        public bool Mod10Chksum { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.Mod10Chksum ); } }
        public bool TrailerForFastTrans { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.TrailerForFastTrans ); } }
        public bool PmsPostZeroTtl { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.PmsPostZeroTtl ); } }
        public bool Pms2RefLines { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.Pms2RefLines ); } }
        public bool Pms19RefNum { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.Pms19RefNum ); } }
        public bool DoNotNetPmtWChng { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.DoNotNetPmtWChng ); } }
        public bool CaedcReqd { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.CaedcReqd ); } }
        public bool ReqdCcAuth { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.ReqdCcAuth ); } }
        public bool CaedcPromptForImmed { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.CaedcPromptForImmed ); } }
        public bool ValDhcGiftCertificate { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.ValDhcGiftCertificate ); } }
        public bool TipLessThanPayment { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.TipLessThanPayment ); } }
        public bool MustPayInFull { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.MustPayInFull ); } }
        public bool CallIsl { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.CallIsl ); } }
        public bool ReversePmsItmzrs { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.ReversePmsItmzrs ); } }
        public bool SwitchOnPmsFailure { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.SwitchOnPmsFailure ); } }
        public bool ThaiTaxInvoiceLine { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.ThaiTaxInvoiceLine ); } }
        public bool ThaiTaxAccRecLine { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.ThaiTaxAccRecLine ); } }
        public bool NoCaVoucher { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.NoCaVoucher ); } }
        public bool UseNumScrnRefForHht { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.UseNumScrnRefForHht ); } }
        public bool AutoSendForHht { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.AutoSendForHht ); } }
        public bool ChkPrntOnFinalTenderOnly { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.ChkPrntOnFinalTenderOnly ); } }
        public bool PrmtToSendChkPrint { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.PrmtToSendChkPrint ); } }
        public bool ItemShareable { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.ItemShareable ); } }
        public bool PrmptForStartDate { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.PrmptForStartDate ); } }
        public bool PrmptForIssueNum { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.PrmptForIssueNum ); } }
        public bool DhcNoTmedAcctChecks { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.DhcNoTmedAcctChecks ); } }
        public bool BlinkRearDisplay { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.BlinkRearDisplay ); } }
        public bool RndToNextHighestDollar { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.RndToNextHighestDollar ); } }
        public bool Prnt2Chks { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.Prnt2Chks ); } }
        public bool PrmptFor2Chks { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.PrmptFor2Chks ); } }
        /// <summary>
        /// Read by both rounding properties. It turns off tender rounding but keeps change
        /// rounding.
        /// </summary>
        public bool RoundChangeDueOnly { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.RoundChangeDueOnly ); } }
        public bool DonotIncScvChgInProratePms { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.DonotIncScvChgInProratePms ); } }
        public bool RequireSignatureCapture { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.RequireSignatureCapture ); } }
        public bool RequireScVerification { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.RequireScVerification ); } }
        public bool AvsOnManualEntry { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.AvsOnManualEntry ); } }
        public bool AvsOnAutoSwipe { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.AvsOnAutoSwipe ); } }
        public bool AvsIsFullAddress { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.AvsIsFullAddress ); } }
        public bool CvvOnManualEntry { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.CvvOnManualEntry ); } }
        public bool CvvOnAutoSwipe { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.CvvOnAutoSwipe ); } }
        public bool StoredValue { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.StoredValue ); } }
        public bool PrintBalOnSvcChit { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.PrintBalOnSvcChit ); } }
        public bool MaskAcctNum { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.MaskAcctNum ); } }
        public bool EncryptRefNum { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.EncryptRefNum ); } }
        public bool AllowQuickpay { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.AllowQuickpay ); } }
        public bool SchedEmplOnly { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.SchedEmplOnly ); } }
        public bool BreakEmplOnly { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.BreakEmplOnly ); } }
        public bool ReprintOrder { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.ReprintOrder ); } }
        public bool SuspendOrder { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.SuspendOrder ); } }
        public bool CanadianDebit { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.CanadianDebit ); } }
        public bool AllowPartialAuthorization { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.AllowPartialAuthorization ); } }
        public bool PromptForReason { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.PromptForReason ); } }
        public bool PersistAutomaticDiscounts { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.PersistAutomaticDiscounts ); } }
        public bool QuebecSrmDuplicata { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.QuebecSrmDuplicata ); } }
        public bool NotAllowedWithPlaceholders { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.NotAllowedWithPlaceholders ); } }
        public bool ReplacePlaceholders { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.ReplacePlaceholders ); } }
        /// <summary>
        /// Combined with RoundChangeDueOnly in TenderMustBeRounded and ChangeMustBeRounded.
        /// </summary>
        public bool TendersAndChangeDueMustBeRounded { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.TendersAndChangeDueMustBeRounded ); } }
        public bool RoundToTens { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.RoundToTens ); } }
        public bool PostTokenInfo { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.PostTokenInfo ); } }
        public bool PrintBanquetCheck { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.PrintBanquetCheck ); } }        
        public bool AffectsCashManagement { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.AffectsCashManagement ); } }
        public bool AddToCashPullAccumulator { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.AddToCashPullAccumulator ); } }
        /// <summary>
        /// HFOption1 and HFOption2 are combined in TenderMediaHoldType to pick the hold behaviour.
        /// </summary>
        public bool HFOption1 { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.HFOption1 ); } }
        public bool HFOption2 { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.HFOption2 ); } }
        public bool SendOrder { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.SendOrder ); } }
        public bool Round2ndLeastSignificantDigit { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.Round2ndLeastSignificantDigit ); } }
        public bool RoundChangeDueDown { get { return OptionBits.CheckBit( LUP_TENDER_MEDIA_OPTION_BIT.RoundChangeDueDown ); } }

        /// <summary>
        /// Returns true when the upper-cased argument equals the main tender media file or any of
        /// its six child files, and false otherwise. The argument is upper-cased again for each
        /// comparison, and a null argument throws.
        /// </summary>
        public static bool ReferencesFile( string args )
        {
            if ( args.ToUpper() == LupRawFile.TENDER_MEDIA )
            {
                return true;
            }

            if ( args.ToUpper() == LupRawFile.TENDER_MEDIA_ORDR_DVC )
            {
                return true;
            }

            if ( args.ToUpper() == LupRawFile.TENDER_MEDIA_ORDR_DVC_DISABLED )
            {
                return true;
            }

            if ( args.ToUpper() == LupRawFile.TENDER_MEDIA_MAIN_MENU_LEVEL )
            {
                return true;
            }

            if ( args.ToUpper() == LupRawFile.TENDER_MEDIA_SUB_MENU_LEVEL )
            {
                return true;
            }

            if ( args.ToUpper() == LupRawFile.TENDER_MEDIA_TAX_EXEMPT )
            {
                return true;
            }
            // The preamble table is matched as well, since Create reads it into Preambles.
            if ( args.ToUpper() == LupRawFile.TENDER_MEDIA_PREAMBLE )
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Together with the three overrides below, this reports that the record has an object
        /// number and a name, served from ObjectNumber and Name.
        /// </summary>
        public override int GetObjectNumber()
        {
            return ObjectNumber;
        }

        public override bool SupportsObjectNumber()
        {
            return true;
        }

        public override DbStringEntry GetName()
        {
            return Name;
        }
        public override bool SupportsName()
        {
            return true;
        }


        /// <summary>
        /// Child rows are looked up by the tendMedID argument, not by the source row's TendMedID.
        /// If the two differ, the record gets another tender's children.
        /// </summary>
        internal static DbTenderMedia Create( DataStoreClient ds, int tendMedID, object source )
        {
            DbTenderMedia newRow = new DbTenderMedia();

            TENDER_MEDIA srcRow;

            // Any source other than a TENDER_MEDIA row is rejected before any child lookup runs.
            if ( source is TENDER_MEDIA )
            {
                srcRow = (TENDER_MEDIA) source;
                newRow.TendMedID = new DbKey.TendMedID( srcRow.TendMedID );
                newRow.HierStrucID = new DbKey.HierStrucID( srcRow.HierStrucID );
                newRow.ObjectNumber = srcRow.ObjectNumber;
                // The name is resolved through the data store client from NameID, not copied as
                // text.
                newRow.Name.Initialize( ds, srcRow.NameID );
                // A plain enum cast from the raw column with no range check. An unlisted number
                // becomes an unnamed TenderTypes value and matches none of the type tests above.
                newRow.TendMedType = (TenderTypes) srcRow.TendMedType;
                newRow.Preamble = srcRow.Preamble;
                // Replaces the default-sized bits; every flag property and derived property reads
                // these.
                newRow.OptionBits = new Bits( srcRow.OptionBits );
                // Stored apart from OptionBits and read only by PrintOptionBits.
                newRow.DatabasePrintOptionBits = new Bits( srcRow.PrintOptionBits );
                newRow.Nlu = srcRow.Nlu;
                newRow.TransDfltMain = srcRow.TransDfltMain;
                newRow.MainMenuLvlIndex = srcRow.MainMenuLvlIndex;
                newRow.TransDfltSub = srcRow.TransDfltSub;
                newRow.SubMenuLvlIndex = srcRow.SubMenuLvlIndex;
                newRow.ChargedTipSvcChgNumber = srcRow.ChargedTipSvcChgNumber;
                newRow.Halo = srcRow.Halo;
                newRow.PrivilegeGrp = srcRow.PrivilegeGrp;
                newRow.InterfaceIndex = srcRow.InterfaceIndex;
                newRow.EstimatedTip = srcRow.EstimatedTip;
                newRow.SecondaryFloorPcnt = srcRow.SecondaryFloorPcnt;
                newRow.BaseFloor = srcRow.BaseFloor;
                newRow.SecondaryFloor = srcRow.SecondaryFloor;
                newRow.InitialAuth = srcRow.InitialAuth;
                newRow.DefaultTipPcnt = srcRow.DefaultTipPcnt;
                newRow.IconNumber = srcRow.IconNumber;
                newRow.QuickServiceLimit = srcRow.QuickServiceLimit;
                newRow.OfflineEstimatedTip = srcRow.OfflineEstimatedTip;
                newRow.MaxUnauthAmount = srcRow.MaxUnauthAmount;
                newRow.OfflineLimit = srcRow.OfflineLimit;
                newRow.AltVoucherTrailerLimit = srcRow.AltVoucherTrailerLimit;
                // Wrapped in its own key type, like the other ID columns, instead of being kept as
                // a raw number.
                newRow.TrServicesServNameID = new DbKey.TrServicesServNameID( srcRow.TrServicesServNameID );
                newRow.RptGrpObjNum = srcRow.RptGrpObjNum;
                newRow.SluIndex = srcRow.SluIndex;
                newRow.HhtSluIndex = srcRow.HhtSluIndex;
                newRow.ChangeSetObjNum = srcRow.ChangeSetObjNum;
                newRow.ExtensionApplicationKey = srcRow.ExtensionApplicationKey;
                newRow.SRMPayType = srcRow.SRMPayType;
                newRow.InsignificantDigits = srcRow.InsignificantDigits;
            }
            else
            {
                // The failure names the main tender media file and type as the part that could not
                // be built.
                throw new DataStoreFailedException( DataStoreStatus.PartNotFound, LupRawFile.TENDER_MEDIA, RawFileType.TENDER_MEDIA );
            }
            // Each child collection receives the data store client, the new record and the rows
            // found for tendMedID.
            List<TENDER_MEDIA_ORDR_DVC> orderDevices = ds.Find_TENDER_MEDIA_ORDR_DVC_List_By_TendMedID( tendMedID );
            // Scalar fields are set before this point, so each collection's Initialize already
            // sees a fully copied record.
            newRow.OrderDevices.Initialize( ds, newRow, orderDevices );

            // Disabled devices come from their own table and go to a separate collection that
            // PrintOptionBits does not read.
            List<TENDER_MEDIA_ORDR_DVC_DISABLED> orderDevicesDisabled = ds.Find_TENDER_MEDIA_ORDR_DVC_DISABLED_List_By_TendMedID( tendMedID );
            newRow.OrderDevicesDisabled.Initialize( ds, newRow, orderDevicesDisabled );

            List<TENDER_MEDIA_MAIN_MENU_LEVEL> mainLevels = ds.Find_TENDER_MEDIA_MAIN_MENU_LEVEL_List_By_TendMedID( tendMedID );
            newRow.MainLevels.Initialize( ds, newRow, mainLevels );

            List<TENDER_MEDIA_SUB_MENU_LEVEL> subLevels = ds.Find_TENDER_MEDIA_SUB_MENU_LEVEL_List_By_TendMedID( tendMedID );
            newRow.SubLevels.Initialize( ds, newRow, subLevels );

            // Tax exempt rows are loaded the same way into TaxExempt.
            List<TENDER_MEDIA_TAX_EXEMPT> taxExempt = ds.Find_TENDER_MEDIA_TAX_EXEMPT_List_By_TendMedID( tendMedID );
            newRow.TaxExempt.Initialize( ds, newRow, taxExempt );

            // Preambles are copied here field by field instead of through a collection Initialize
            // call.
            List<TENDER_MEDIA_PREAMBLE> tmedpreamb = ds.Find_TENDER_MEDIA_PREAMBLE_List_By_TendMedID(tendMedID);
            // Discards the initializer's list, so Preambles holds only the rows found for this
            // tendMedID, in the order the lookup returned them; no rows leaves it empty.
            newRow.Preambles = new List<DbTmedPreambles>();
            foreach (var item in tmedpreamb)
            {
                var newPreamble = new DbTmedPreambles();
                newRow.Preambles.Add(newPreamble);
                newPreamble.TenderMediaPreambleID = new DbKey.TenderMediaPreambleID(item.TenderMediaPreambleID);
                newPreamble.HierStrucID = new DbKey.HierStrucID(item.HierStrucID);
                newPreamble.TendMedID = new DbKey.TendMedID(item.TendMedID);
                // Start, end, length and the auto flag are copied as stored, without any
                // validation against each other.
                newPreamble.StartPreamble = item.StartPreamble;
                newPreamble.EndPreamble = item.EndPreamble;
                newPreamble.PreambleLength = item.PreambleLength;
                newPreamble.AutoOnly = item.AutoOnly;
            }
            return newRow;
        }
    }
}
