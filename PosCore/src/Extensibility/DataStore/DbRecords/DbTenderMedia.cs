/*
 * Holds one tender media row: key and setting fields, child collections, and a 97-position option
 * bit set exposed through read-only boolean properties. Each property only calls
 * OptionBits.CheckBit with a fixed position, so its value follows whatever bits were loaded into
 * OptionBits, and nothing in this class writes them. ReferencesFile lets callers ask whether a
 * table name belongs to this record. The overrides at the end let code holding a DbRecordBase read
 * the object number and name. Key and collection fields are created at construction, so they are
 * non-null until reassigned.
 */
using System.Collections.Generic;
using System;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{

    /// <summary>
    /// Runtime serialization copies every field, so each field type, including Bits, DbKey and the
    /// collection classes, must itself be serializable for a record to round-trip.
    /// </summary>
    [Serializable()]
    public class DbTenderMedia : DbRecordBase
    {

        public DbKey.TendMedID TendMedID = new DbKey.TendMedID();
        public DbKey.HierStrucID HierStrucID = new DbKey.HierStrucID();
        /// <summary>
        /// GetName returns this field, and GetObjectNumber returns ObjectNumber on the next line;
        /// the other fields are reached only directly.
        /// </summary>
        public DbStringEntry Name = new DbStringEntry();
        public int ObjectNumber;
        public TenderTypes TendMedType;
        public string Preamble;
        /// <summary>
        /// Created with 97, which is also the highest position passed to CheckBit by any property
        /// below.
        /// </summary>
        public Bits OptionBits = new Bits(97);
        /// <summary>
        /// Not initialized, so it stays null until assigned, unlike OptionBits; no property in this
        /// class reads it.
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
        public short DefaultTipPcnt;
        public int IconNumber;
        public decimal QuickServiceLimit;
        public decimal OfflineEstimatedTip;
        public decimal MaxUnauthAmount;
        public decimal OfflineLimit;
        public decimal AltVoucherTrailerLimit;
        public int RptGrpObjNum;
        public int SluIndex;
        public int HhtSluIndex;
        public int ChangeSetObjNum;
        public string ExtensionApplicationKey;
        public DbKey.TrServicesServNameID TrServicesServNameID = new DbKey.TrServicesServNameID();
        /// <summary>
        /// Each of these collection objects is a separate instance made at construction, so callers
        /// can add to them without a null check, and filling one leaves the others untouched.
        /// </summary>
        public OrderDevices OrderDevices = new OrderDevices();
        public OrderDevices OrderDevicesDisabled = new OrderDevices();
        public MenuLevels MainLevels = new MenuLevels();
        public MenuLevels SubLevels = new MenuLevels();
        public TaxRates TaxExempt = new TaxRates();
        /// <summary>
        /// Starts empty; its entries are DbTmedPreambles and are kept apart from the single
        /// Preamble string above.
        /// </summary>
        public List<DbTmedPreambles> Preambles = new List<DbTmedPreambles>();
        public int SRMPayType;
        public short InsignificantDigits;

        /// <summary>
        /// Several pairs of properties read the same position: 1, 2, 3, 14, 16, 19, 33 and 56 each
        /// back two names. Both names in a pair therefore always return the same value, and one bit
        /// turns on both. Here OpenCashDwr and HoldStatPrevItem share position 1.
        /// </summary>
        public bool OpenCashDwr
        {
            get { return OptionBits.CheckBit(1); }
        }
        public bool HoldStatPrevItem
        {
            get { return OptionBits.CheckBit(1); }
        }
        /// <summary>
        /// AmtReqd and TipPaid both read position 2, so they always agree.
        /// </summary>
        public bool AmtReqd
        {
            get { return OptionBits.CheckBit(2); }
        }
        public bool TipPaid
        {
            get { return OptionBits.CheckBit(2); }
        }
        /// <summary>
        /// AssumePaidInFull and ChainOrdr both read position 3.
        /// </summary>
        public bool AssumePaidInFull
        {
            get { return OptionBits.CheckBit(3); }
        }
        public bool ChainOrdr
        {
            get { return OptionBits.CheckBit(3); }
        }
        public bool AllowUseWCurCnv
        {
            get { return OptionBits.CheckBit(4); }
        }
        public bool RefReqd
        {
            get { return OptionBits.CheckBit(5); }
        }
        public bool ValdReqd
        {
            get { return OptionBits.CheckBit(6); }
        }
        public bool AllowUseWRecall
        {
            get { return OptionBits.CheckBit(7); }
        }
        public bool PrintCustRcpt
        {
            get { return OptionBits.CheckBit(8); }
        }
        public bool ChgTipReqd
        {
            get { return OptionBits.CheckBit(9); }
        }
        public bool PostGrossRcpts
        {
            get { return OptionBits.CheckBit(10); }
        }
        public bool PostChrgdRcpts
        {
            get { return OptionBits.CheckBit(11); }
        }
        public bool AutoSvcExmpt
        {
            get { return OptionBits.CheckBit(12); }
        }
        public bool PrintMemoChk
        {
            get { return OptionBits.CheckBit(13); }
        }
        /// <summary>
        /// PrintSeatChk and TxexCoupon both read position 14.
        /// </summary>
        public bool PrintSeatChk
        {
            get { return OptionBits.CheckBit(14); }
        }
        public bool TxexCoupon
        {
            get { return OptionBits.CheckBit(14); }
        }
        public bool IncSingleFilter
        {
            get { return OptionBits.CheckBit(15); }
        }
        /// <summary>
        /// PrintFullSeatChk and NoJapanTaxThresh both read position 16.
        /// </summary>
        public bool PrintFullSeatChk
        {
            get { return OptionBits.CheckBit(16); }
        }
        public bool NoJapanTaxThresh
        {
            get { return OptionBits.CheckBit(16); }
        }
        public bool ChkExpDate
        {
            get { return OptionBits.CheckBit(17); }
        }
        public bool HaloEnabled
        {
            get { return OptionBits.CheckBit(18); }
        }
        /// <summary>
        /// HaloAmtEntry and ReprintChk both read position 19.
        /// </summary>
        public bool HaloAmtEntry
        {
            get { return OptionBits.CheckBit(19); }
        }
        public bool ReprintChk
        {
            get { return OptionBits.CheckBit(19); }
        }
        public bool PrintSlsItmzrs
        {
            get { return OptionBits.CheckBit(20); }
        }
        public bool PrintSumTtls
        {
            get { return OptionBits.CheckBit(21); }
        }
        public bool PrintTrailer
        {
            get { return OptionBits.CheckBit(22); }
        }
        public bool PrintChk
        {
            get { return OptionBits.CheckBit(23); }
        }
        public bool PrintVatSttl
        {
            get { return OptionBits.CheckBit(24); }
        }
        public bool EndorsementReqd
        {
            get { return OptionBits.CheckBit(25); }
        }
        public bool EmplMealTip
        {
            get { return OptionBits.CheckBit(26); }
        }
        public bool Mod10Chksum
        {
            get { return OptionBits.CheckBit(27); }
        }
        public bool TrailerForFastTrans
        {
            get { return OptionBits.CheckBit(28); }
        }
        public bool PmsPostZeroTtl
        {
            get { return OptionBits.CheckBit(29); }
        }
        public bool Pms2RefLines
        {
            get { return OptionBits.CheckBit(30); }
        }
        public bool Pms19RefNum
        {
            get { return OptionBits.CheckBit(31); }
        }
        public bool DoNotNetPmtWChng
        {
            get { return OptionBits.CheckBit(32); }
        }
        /// <summary>
        /// CaedcReqd and ReqdCcAuth both read position 33, so one bit answers both.
        /// </summary>
        public bool CaedcReqd
        {
            get { return OptionBits.CheckBit(33); }
        }
        public bool ReqdCcAuth
        {
            get { return OptionBits.CheckBit(33); }
        }
        public bool CaedcPromptForImmed
        {
            get { return OptionBits.CheckBit(34); }
        }
        public bool ValDhcGiftCertificate
        {
            get { return OptionBits.CheckBit(35); }
        }
        public bool TipLessThanPayment
        {
            get { return OptionBits.CheckBit(36); }
        }
        public bool MustPayInFull
        {
            get { return OptionBits.CheckBit(37); }
        }
        public bool CallIsl
        {
            get { return OptionBits.CheckBit(38); }
        }
        public bool ReversePmsItmzrs
        {
            get { return OptionBits.CheckBit(39); }
        }
        public bool SwitchOnPmsFailure
        {
            get { return OptionBits.CheckBit(40); }
        }
        public bool ThaiTaxInvoiceLine
        {
            get { return OptionBits.CheckBit(41); }
        }
        public bool ThaiTaxAccRecLine
        {
            get { return OptionBits.CheckBit(42); }
        }
        public bool NoCaVoucher
        {
            get { return OptionBits.CheckBit(43); }
        }
        public bool UseNumScrnRefForHht
        {
            get { return OptionBits.CheckBit(44); }
        }
        public bool AutoSendForHht
        {
            get { return OptionBits.CheckBit(45); }
        }
        public bool ChkPrntOnFinalTenderOnly
        {
            get { return OptionBits.CheckBit(46); }
        }
        public bool PrmtToSendChkPrint
        {
            get { return OptionBits.CheckBit(47); }
        }
        public bool ItemShareable
        {
            get { return OptionBits.CheckBit(48); }
        }
        public bool PrmptForStartDate
        {
            get { return OptionBits.CheckBit(49); }
        }
        public bool PrmptForIssueNum
        {
            get { return OptionBits.CheckBit(50); }
        }
        public bool DhcNoTmedAcctChecks
        {
            get { return OptionBits.CheckBit(51); }
        }
        public bool BlinkRearDisplay
        {
            get { return OptionBits.CheckBit(52); }
        }
        public bool RndToNextHighestDollar
        {
            get { return OptionBits.CheckBit(53); }
        }
        public bool Prnt2Chks
        {
            get { return OptionBits.CheckBit(54); }
        }
        public bool PrmptFor2Chks
        {
            get { return OptionBits.CheckBit(55); }
        }
        /// <summary>
        /// AllowWithEuro and RoundChangeDue both read position 56.
        /// </summary>
        public bool AllowWithEuro
        {
            get { return OptionBits.CheckBit(56); }
        }
        public bool RoundChangeDue
        {
            get { return OptionBits.CheckBit(56); }
        }
        public bool DonotIncScvChgInProratePms
        {
            get { return OptionBits.CheckBit(57); }
        }
        public bool RequireSignatureCapture
        {
            get { return OptionBits.CheckBit(58); }
        }
        public bool RequireScVerification
        {
            get { return OptionBits.CheckBit(59); }
        }
        public bool AvsOnManualEntry
        {
            get { return OptionBits.CheckBit(61); }
        }
        public bool AvsOnAutoSwipe
        {
            get { return OptionBits.CheckBit(62); }
        }
        public bool AvsIsFullAddress
        {
            get { return OptionBits.CheckBit(63); }
        }
        public bool CvvOnManualEntry
        {
            get { return OptionBits.CheckBit(64); }
        }
        public bool CvvOnAutoSwipe
        {
            get { return OptionBits.CheckBit(65); }
        }
        public bool StoredValue
        {
            get { return OptionBits.CheckBit(66); }
        }
        public bool PrintBalOnSvcChit
        {
            get { return OptionBits.CheckBit(67); }
        }
        public bool MaskAcctNum
        {
            get { return OptionBits.CheckBit(68); }
        }
        public bool EncryptRefNum
        {
            get { return OptionBits.CheckBit(69); }
        }
        public bool AllowQuickpay
        {
            get { return OptionBits.CheckBit(70); }
        }
        public bool SchedEmplOnly
        {
            get { return OptionBits.CheckBit(71); }
        }
        public bool BreakEmplOnly
        {
            get { return OptionBits.CheckBit(72); }
        }
        public bool ReprintOrder
        {
            get { return OptionBits.CheckBit(73); }
        }
        public bool SuspendOrder
        {
            get { return OptionBits.CheckBit(74); }
        }
        public bool CanadianDebit
        {
            get { return OptionBits.CheckBit(79); }
        }
        public bool PromptForReason
        {
            get { return OptionBits.CheckBit(82); }
        }
        public bool PersistAutomaticDiscounts
        {
            get { return OptionBits.CheckBit(83); }
        }
        public bool QuebecSrmDuplicata
        {
            get { return OptionBits.CheckBit(84); }
        }
        public bool NotAllowedWithPlaceholders
        {
            get { return OptionBits.CheckBit(85); }
        }
        public bool ReplacePlaceholders
        {
            get { return OptionBits.CheckBit(86); }
        }
        public bool TendersAndChangeDueMustBeRounded
        {
            get { return OptionBits.CheckBit(87); }
        }
        public bool RoundToTens
        {
            get { return OptionBits.CheckBit(88); }
        }
        public bool PostTokenInfo
        {
            get { return OptionBits.CheckBit(89); }
        }
        public bool PrintBanquetCheck
        {
            get { return OptionBits.CheckBit(90); }
        }
        public bool AffectsCashManagement
        {
            get { return OptionBits.CheckBit(91); }
        }
        public bool AddToCashPullAccumulator
        {
            get { return OptionBits.CheckBit(92); }
        }
        public bool HFOption1
        {
            get { return OptionBits.CheckBit(93); }
        }
        public bool HFOption2
        {
            get { return OptionBits.CheckBit(94); }
        }
        public bool SendOrder
        {
            get { return OptionBits.CheckBit(95); }
        }
        public bool Round2ndLeastSignificantDigit
        {
            get { return OptionBits.CheckBit(96); }
        }
        /// <summary>
        /// Reads 97, the same number passed when OptionBits was created and the highest position
        /// read in this class.
        /// </summary>
        public bool RoundChangeDueDown
        {
            get { return OptionBits.CheckBit(97); }
        }

        /// <summary>
        /// Accepts seven table names, compared after uppercasing, and returns true at the first
        /// match. For example, "tender_media_tax_exempt" fails the first five checks and returns
        /// true at the sixth. Each check uppercases args again, and the names are distinct, so the
        /// order of checks does not change the result. A null args throws NullReferenceException at
        /// the first ToUpper call.
        /// </summary>
        public new static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "TENDER_MEDIA")
                return true;
            if (args.ToUpper() == "TENDER_MEDIA_ORDR_DVC")
                return true;
            if (args.ToUpper() == "TENDER_MEDIA_ORDR_DVC_DISABLED")
                return true;
            if (args.ToUpper() == "TENDER_MEDIA_MAIN_MENU_LEVEL")
                return true;
            if (args.ToUpper() == "TENDER_MEDIA_SUB_MENU_LEVEL")
                return true;
            if (args.ToUpper() == "TENDER_MEDIA_TAX_EXEMPT")
                return true;
            if (args.ToUpper() == "TENDER_MEDIA_PREAMBLE")
                return true;
            // Reached only when none of the seven names matched, which includes an empty string.
            return false;
        }

        /// <summary>
        /// Returns the ObjectNumber field directly, so it gives 0 until that field is assigned.
        /// </summary>
        public override int GetObjectNumber()
        {
            return ObjectNumber;
        }

        /// <summary>
        /// Returns true unconditionally, so callers that check it before calling GetObjectNumber
        /// will always go on to read the number for this record type.
        /// </summary>
        public override bool SupportsObjectNumber()
        {
            return true;
        }

        /// <summary>
        /// Returns the Name field as it stands, with no lookup or fallback.
        /// </summary>
        public override DbStringEntry GetName()
        {
            return Name;
        }

        /// <summary>
        /// Paired with GetName the same way SupportsObjectNumber is paired with GetObjectNumber,
        /// and likewise always true.
        /// </summary>
        public override bool SupportsName()
        {
            return true;
        }
    }
}
