using System;
using Elmetor.PosCore.DataStore.DbRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    /// <summary>
    /// This object represents the data found in the CheckDetail tables of the datastore.
    /// It is returned from various methods in the DataStoreClient.
    /// It is passed to various methods that accept check detail records for read or write access.
    /// This object does not include the actual detail items.Use the CheckDetailItemInfo class for 
    /// that information.
    /// It also includes the items that makeup the check detail record.This allows several forms of 
    /// data access and update that do not match the database tables directly.
    /// Refer to the DataStore specifications for full details.
    /// </summary>
    public class CheckDetailItem : DbRecordBase
    {
        #region Specific data fields

        public DbKey.CheckID CheckID = new DbKey.CheckID();
        public DbKey.CheckDetailID CheckDetailID = new DbKey.CheckDetailID();
        public DbReferenceEntryList ReferenceEntries = new DbReferenceEntryList();

        // these fields are present on all retrievals form the DataStore.
        public int DetailIndex;
        public int DetailType;
        public string Status;
        public int Seat;
        public int RevCtrID;
        public long EmployeeID;
        public int SalesCount;
        public decimal Total;
        public int VoidLink;
        public int Numerator;
        public int Denominator;
        public int StoredValueCardID;
        public int StoredValueCardType;
        public DateTime DetailPostingTime;
        public int DetailLink;
        public decimal TaxForgivenTotal;

        // additional fields that appear in the check detail tbales beginning with AE 3.0.0
        public int ParentDetailLink;
        public short RoundNumber;
        public int KdsDetailLink;
        public string KdsOrderID;
        public int GuestCount;

        /// <summary>
        /// The TOTAL_OBJECT_NUMBERS.TOTAL_NUMBERS meaning
        /// varies by DetailType, e.g.:
        /// 
        /// MI -> the Menu Item's object number
        /// DSC -> the order's discount number
        /// TND -> ignored
        /// 
        /// The FEATURE_CheckDetail.FEATURE_NumberIndex meaning
        /// varies by Detail Type as well.
        /// 
        /// MI -> the Modifier number (which hold the Obj. Number of the Menu Item)
        ///       we will call it Owner.
        /// DSC -> for the Ticket Discount "Tickets" it's the Obj. Number for the 
        ///        corresponding Discount Number, but in cases where the DSC has some BDB 
        ///        feature, we use the Object Number for the Tender in the BDB transaction.
        /// TND -> the Obj. Number for the Tender
        /// 
        /// </summary>
        public int ObjectNumber;

        /// <summary>
        /// Not a DataStore "column", but a member, computed from the FEATURE_NumberIndex
        /// above, by interpreting it according to the information in DetailType.
        /// Unfortunately, the Modifier is NOT always in fact the "owner" of a Subdetail!
        /// For instance, discounts on Ticket Total, or Thai Tax.  So in the EAV case, (which
        /// we infer to get this address,) we check to see if the supposed owner MI Object
        /// Number has the same Symphony Index (i.e. it is the same MI sold multiple times.)
        /// </summary>
        public int OwnerDetailLink;

        #endregion

        #region Status Bits

        // Status bit properties
        public bool IsMi
        {
            get { return DetailType == 1; }
        }

        public bool IsDsc
        {
            get { return DetailType == 2; }
        }

        public bool IsSvc
        {
            get { return DetailType == 3; }
        }

        public bool IsTnd
        {
            get { return DetailType == 4; }
        }

        public bool IsCa
        {
            get { return DetailType == 6; }
        }

        /// <summary>
        /// Created as a array of bools
        /// on access it calls DataStoreClient.CheckOptionBit to make the call to get a Status Bit
        /// bit will always be false if it is not used by the current BITTYPE i.e. MI_CONDIMENT
        /// can store a bit that is not used for anything.
        /// 
        /// ALL bits during "set operation" will call DataStoreClient.SetOptionBit
        /// that function will set up an Array (1..64) with every bit that is available on the DB.
        /// then will create one of the 6 defined bit types with that array.
        /// 
        /// the DB is limited to 8 Bytes but only currently uses 51 bits.
        /// each BitType could support up to 64 bits because of the defination above.
        /// 
        /// models from those 6 types will "hide" the bits they do not support such as Nlu on a discount.
        /// </summary>
        #region MI_CONDIMENT

        public bool PrevRnd
        {
            get { return true; }
            set { }
        }

        /// <summary>
        /// Fixed value with no backing bit. Assignments are discarded, so this always reads false.
        /// </summary>
        public bool LastRnd
        {
            get { return false; }
            set { }
        }

        public bool Nlu
        {
            get { return CheckStatus(GeneralStatusBits.B2_Nlu); }
            set { SetStatus(GeneralStatusBits.B2_Nlu, value); }
        }

        public bool Return
        {
            get { return CheckStatus(GeneralStatusBits.B3_Return); }
            set { SetStatus(GeneralStatusBits.B3_Return, value); }
        }

        public bool Void
        {
            get { return CheckStatus(GeneralStatusBits.B4_Void); }
            set { SetStatus(GeneralStatusBits.B4_Void, value); }
        }

        public bool Preset
        {
            get { return CheckStatus(GeneralStatusBits.B5_Preset); }
            set { SetStatus(GeneralStatusBits.B5_Preset, value); }
        }

        public bool Cond2
        {
            get { return CheckStatus(GeneralStatusBits.B6_Cond2); }
            set { SetStatus(GeneralStatusBits.B6_Cond2, value); }
        }

        /// <summary>
        /// Apparently used by ReorderedAKPId stuff. It is not clear
        /// why this bit is used instead of the MiHold bit.
        /// </summary>
        public bool Cond1
        {
            get { return IsMi && CheckStatus(GeneralStatusBits.B7_Cond1); }
            set { SetStatus(GeneralStatusBits.B7_Cond1, value); }
        }

        #endregion
        #region DISCOUNT
        /// <summary>
        /// ItemDsc, ChrgTip and Cond1 all share the Cond1 bit. Each getter reports it only for its
        /// own DetailType, but each setter writes it for any type. Setting ChrgTip on a menu item
        /// line therefore makes Cond1 read true.
        /// </summary>
        public bool ItemDsc
        {
            get { return IsDsc && CheckStatus(GeneralStatusBits.B7_Cond1); }
            set { SetStatus(GeneralStatusBits.B7_Cond1, value); }
        }

        #endregion
        #region TENDER
        public bool ChrgTip
        {
            get { return IsTnd && CheckStatus(GeneralStatusBits.B7_Cond1); }
            set { SetStatus(GeneralStatusBits.B7_Cond1, value); }
        }
        #endregion

        #region MAX_ENTRY_BIT
        [Obsolete("ScndryAuth has no meaning it will return false")]
        public bool ScndryAuth
        {
            get { return false; }
            set { }
        }

        #endregion
        #region FORCE_OVRD_TAB
        public bool LineNumVoid
        {
            get { return CheckStatus(GeneralStatusBits.B9_LineNumVoid); }
            set { SetStatus(GeneralStatusBits.B9_LineNumVoid, value); }
        }

        public bool PriceOverride
        {
            get { return CheckStatus(GeneralStatusBits.B10_PriceOverride); }
            set { SetStatus(GeneralStatusBits.B10_PriceOverride, value); }
        }

        public bool SkuEntry
        {
            get { return CheckStatus(GeneralStatusBits.B11_SkuEntry); }
            set { SetStatus(GeneralStatusBits.B11_SkuEntry, value); }
        }

        public bool ManEntered
        {
            get { return CheckStatus(GeneralStatusBits.B12_ManEntered); }
            set { SetStatus(GeneralStatusBits.B12_ManEntered, value); }
        }

        [Obsolete("VoucherPrinted has no meaning it will return false")]
        public bool VoucherPrinted
        {
            get { return false; }
            set { }
        }
        #endregion
        #region FORCE_OVRD_MODI

        [Obsolete("OperatorManAuth has no meaning it will return false")]
        public bool OperatorManAuth
        {
            get { return false; }
            set { }
        }

        [Obsolete("DebitFlag has no meaning it will return false")]
        public bool DebitFlag
        {
            get { return false; }
            set { }
        }
        #endregion
        #region LOOKUP_STATE
        public bool ItemFromLds
        {
            get { return CheckStatus(GeneralStatusBits.B15_ItemFromLds); }
            set { SetStatus(GeneralStatusBits.B15_ItemFromLds, value); }
        }

        public bool TaxExempt
        {
            get { return CheckStatus(GeneralStatusBits.B16_TaxExempt); }
            set { SetStatus(GeneralStatusBits.B16_TaxExempt, value); }
        }

        public bool CurrentRndVoid
        {
            get { return CheckStatus(GeneralStatusBits.B17_CurrentRndVoid); }
            set { SetStatus(GeneralStatusBits.B17_CurrentRndVoid, value); }
        }

        public bool LiVoidNotAllowed
        {
            get { return CheckStatus(GeneralStatusBits.B18_LiVoidNotAllowed); }
            set { SetStatus(GeneralStatusBits.B18_LiVoidNotAllowed, value); }
        }

        public bool LByLCustRcpt
        {
            get { return CheckStatus(GeneralStatusBits.B19_LByLCustRcpt); }
            set { SetStatus(GeneralStatusBits.B19_LByLCustRcpt, value); }
        }

        public bool AuthProcessed
        {
            get { return CheckStatus(GeneralStatusBits.B20_AuthProcessed); }
            set { SetStatus(GeneralStatusBits.B20_AuthProcessed, value); }
        }

        public bool NaLdsItem
        {
            get { return CheckStatus(GeneralStatusBits.B21_NaLdsItem); }
            set { SetStatus(GeneralStatusBits.B21_NaLdsItem, value); }
        }

        #endregion 
        #region CA_NO_VOUCHER_REQD

        public bool CaNoVoucherReqd
        {
            get { return IsCa && CheckStatus(GeneralStatusBits.B22_CaNoVoucherReqd); }
            set { SetStatus(GeneralStatusBits.B22_CaNoVoucherReqd, value); }
        }

        /// <summary>
        /// ThaiInvoice and CaNoVoucherReqd share one bit and are told apart only by DetailType
        /// (tender versus 6). The setter writes the bit for any type.
        /// </summary>
        public bool ThaiInvoice
        {
            get { return IsTnd && CheckStatus(GeneralStatusBits.B22_CaNoVoucherReqd); }
            set { SetStatus(GeneralStatusBits.B22_CaNoVoucherReqd, value); }
        }

        #endregion
        #region 24

        public bool ThaiAccount
        {
            get { return CheckStatus(GeneralStatusBits.B23_ThaiAccount); }
            set { SetStatus(GeneralStatusBits.B23_ThaiAccount, value); }
        }

        /// <summary>
        /// Reported only for menu item lines, because CaAvailBalance uses the same bit on
        /// DetailType 6.
        /// </summary>
        public bool PriceFromBarcode
        {
            get { return IsMi && CheckStatus(GeneralStatusBits.B24_PriceFromBarcode); }
            set { SetStatus(GeneralStatusBits.B24_PriceFromBarcode, value); }
        }

        /// <summary>
        /// Shares the PriceFromBarcode bit, so it reads true only when DetailType is 6. Setting it
        /// on a menu item line also sets PriceFromBarcode.
        /// </summary>
        public bool CaAvailBalance
        {
            get { return IsCa && CheckStatus(GeneralStatusBits.B24_PriceFromBarcode); }
            set { SetStatus(GeneralStatusBits.B24_PriceFromBarcode, value); }
        }

        #endregion
        #region 25
        public bool PriceFromNluFile
        {
            get { return CheckStatus(GeneralStatusBits.B25_PriceFromNluFile); }
            set { SetStatus(GeneralStatusBits.B25_PriceFromNluFile, value); }
        }

        public bool MiHold
        {
            get { return CheckStatus(GeneralStatusBits.B26_MiHold); }
            set { SetStatus(GeneralStatusBits.B26_MiHold, value); }
        }

        public bool TmedDummyCaEntry
        {
            get { return CheckStatus(GeneralStatusBits.B27_TmedDummyCaEntry); }
            set { SetStatus(GeneralStatusBits.B27_TmedDummyCaEntry, value); }
        }

        public bool BvgAftPrompt
        {
            get { return CheckStatus(GeneralStatusBits.B28_BvgAftPrompt); }
            set { SetStatus(GeneralStatusBits.B28_BvgAftPrompt, value); }
        }

        public bool Shared
        {
            get { return CheckStatus(GeneralStatusBits.B29_Shared); }
            set { SetStatus(GeneralStatusBits.B29_Shared, value); }
        }

        public bool FromCourseNlu
        {
            get { return CheckStatus(GeneralStatusBits.B30_FromCourseNlu); }
            set { SetStatus(GeneralStatusBits.B30_FromCourseNlu, value); }
        }

        /// <summary>
        /// Flags a base Entry, that is a Parent with a Child
        /// whose JE32_BaseConsol flag is set.  In this context,
        /// a 'Parent' means following this record is a Child
        /// with a non-zero ParentDetailIndex value set.
        /// 
        /// Marked with ELMETOR Internal CR # 3636
        /// </summary>
        public bool BaseConsolParentWCond
        {
            get { return CheckStatus(GeneralStatusBits.B31_BaseConsolParentWCond); }
            set { SetStatus(GeneralStatusBits.B31_BaseConsolParentWCond, value); }
        }

        public bool UsvcTender
        {
            get { return CheckStatus(GeneralStatusBits.B32_UsvcTender); }
            set { SetStatus(GeneralStatusBits.B32_UsvcTender, value); }
        }

        public bool UsvcAuth
        {
            get { return CheckStatus(GeneralStatusBits.B33_UsvcAuth); }
            set { SetStatus(GeneralStatusBits.B33_UsvcAuth, value); }
        }

        public bool UsvcIssue
        {
            get { return CheckStatus(GeneralStatusBits.B34_UsvcIssue); }
            set { SetStatus(GeneralStatusBits.B34_UsvcIssue, value); }
        }

        public bool UsvcActivate
        {
            get { return CheckStatus(GeneralStatusBits.B35_UsvcActivate); }
            set { SetStatus(GeneralStatusBits.B35_UsvcActivate, value); }
        }

        public bool UsvcReload
        {
            get { return CheckStatus(GeneralStatusBits.B36_UsvcReload); }
            set { SetStatus(GeneralStatusBits.B36_UsvcReload, value); }
        }

        public bool UsvcBatch
        {
            get { return CheckStatus(GeneralStatusBits.B37_UsvcBatch); }
            set { SetStatus(GeneralStatusBits.B37_UsvcBatch, value); }
        }
        #endregion
        #region JE32_TAB_2

        /// <summary>
        /// Sets or checks the mi-specific "MI Override Parent KDS Course" bit.
        /// </summary>
        public bool MiOverideParentKdsCourse
        {
            get { return CheckStatus(GeneralStatusBits.B38_MiOverideParentKdsCourse); }
            set { SetStatus(GeneralStatusBits.B38_MiOverideParentKdsCourse, value); }
        }
       
        /// <summary>
        /// Used for export check, allow the DJC (tax) feature to allow for TD,OT, and TAXES blocks
        /// </summary>
        public bool JapaneseTax
        {
            get { return CheckStatus(GeneralStatusBits.B39_JapaneseTax); }
            set { SetStatus(GeneralStatusBits.B39_JapaneseTax, value); }
        }

        /// <summary>
        /// "Explicit Authorization Used"; referenced by POSAPIModes, UFPQs.
        /// </summary>
        public bool ExplicitAuth
        {
            get { return CheckStatus(GeneralStatusBits.B40_ExplicitAuth); }
            set { SetStatus(GeneralStatusBits.B40_ExplicitAuth, value); }
        }

        /// <summary>
        /// "Is Auto Discount"; referenced by Ticket Subtotal UFPQ.
        /// </summary>
        public bool AutoDiscount
        {
            get { return CheckStatus(GeneralStatusBits.B41_AutoDiscount); }
            set { SetStatus(GeneralStatusBits.B41_AutoDiscount, value); }
        }

        /// <summary>
        /// Used for reporting
        /// </summary>
        public bool SalesCountTrueCount
        {
            get { return CheckStatus(GeneralStatusBits.B42_SalesCountTrueCount); }
            set { SetStatus(GeneralStatusBits.B42_SalesCountTrueCount, value); }
        }

        public bool DiscountCoupon
        {
            get { return CheckStatus(GeneralStatusBits.B43_DiscountCoupon); }
            set { SetStatus(GeneralStatusBits.B43_DiscountCoupon, value); }
        }

        #endregion
        #region LICENSE_CHECK

        public bool IsDefault
        {
            get { return CheckStatus(GeneralStatusBits.B44_IsDefault); }
            set { SetStatus(GeneralStatusBits.B44_IsDefault, value); }
        }

        public bool AtDefaultSettings
        {
            get { return CheckStatus(GeneralStatusBits.B45_AtDefaultSettings); }
            set { SetStatus(GeneralStatusBits.B45_AtDefaultSettings, value); }
        }

        public bool IsDefaultReplacement
        {
            get { return CheckStatus(GeneralStatusBits.B46_IsDefaultReplacement); }
            set { SetStatus(GeneralStatusBits.B46_IsDefaultReplacement, value); }
        }

        public bool BarcodeEntry
        {
            get { return CheckStatus(GeneralStatusBits.B47_BarcodeEntry); }
            set { SetStatus(GeneralStatusBits.B47_BarcodeEntry, value); }
        }

        public bool ManualCondimentEntry
        {
            get { return CheckStatus(GeneralStatusBits.B48_ManualCondimentEntry); }
            set { SetStatus(GeneralStatusBits.B48_ManualCondimentEntry, value); }
        }

        public bool CountManuallyEntered
        {
            get { return CheckStatus(GeneralStatusBits.B49_CountManuallyEntered); }
            set { SetStatus(GeneralStatusBits.B49_CountManuallyEntered, value); }
        }

        public bool DisplayWhenInDefaultState
        {
            get { return CheckStatus(GeneralStatusBits.B50_DisplayWhenInDefaultState); }
            set { SetStatus(GeneralStatusBits.B50_DisplayWhenInDefaultState, value); }
        }

        /// <summary>
        /// Added for eGateway, to identify Hosted Credit Card Info, which eGw uses,
        /// and which the PosApi uses to tell the client to Reprocess the registering
        /// function. Please do not use for anything else.
        /// </summary>
        public bool Reprocess
        {
            get { return CheckStatus(GeneralStatusBits.B51_Reprocess); }
            set { SetStatus(GeneralStatusBits.B51_Reprocess, value); }
        }

        #endregion
        #endregion

        /// <summary>
        /// Status holds the packed option bits, and every status property reads and writes through
        /// this pair. The enum value is passed unchanged as the bit number, so renumbering a
        /// GeneralStatusBits member moves where the flag lives in stored data.
        /// </summary>
        private bool CheckStatus(GeneralStatusBits bit)
        {
            return DataStoreClient.CheckOptionBit(Status, (int)bit);
        }

        /// <summary>
        /// Status is passed by ref, so the field is replaced in place. Every setter in this class
        /// writes through here whatever the DetailType.
        /// </summary>
        private void SetStatus(GeneralStatusBits bit, bool data)
        {
            DataStoreClient.SetOptionBit(ref Status, (int)bit, data);
        }

        #region extra methods

        /// <summary>
        /// Returns TRUE if this object could invoke reading a file.
        /// If this returns TRUE then PopulateFile() should be called.
        /// </summary>
        /// <param name="args"></param>
        /// <returns></returns>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "CHECK_DETAIL")
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// Reports the ObjectNumber field, whose meaning depends on DetailType as described on that
        /// field.
        /// </summary>
        public override int GetObjectNumber()
        {
            return ObjectNumber;
        }

        public override bool SupportsObjectNumber()
        {
            return true;
        }

        #endregion
    }
}
