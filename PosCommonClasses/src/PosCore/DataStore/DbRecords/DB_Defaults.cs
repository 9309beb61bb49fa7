namespace Elmetor.PosCore.DataStore.DbRecords
{
   /// <summary>
   /// Values are explicit where numbering skips or a free slot is filled: 18, 20 and 21 are
   /// unassigned, and DtlTrk1Type is 9.
   /// </summary>
   public enum DtlType
   {
      /// <summary>
      /// Members after an explicit value count up from it, so DtlDscType is 2 and DtlTmedType is 4.
      /// </summary>
      DtlMiType                  = 1, DtlDscType,              DtlSvcType,       DtlTmedType,
      DtlRefType,                DtlCca1Type,                 DtlCca2Type,      DtlCca3Type,
      /// <summary>
      /// DtlDepositType restarts at 14, making DtlMiErrorCorrectType 15 and DtlSvcErrorCorrectType
      /// 16.
      /// </summary>
      DtlTrk1Type,                  DtlDepositType = 14,          DtlMiErrorCorrectType, DtlSvcErrorCorrectType,
      DtlSecureDataType = 19,       DtlExtensibilityDataType = 22,DtlDepositData = 23,
      // Numbers of the following are assigned here (free slots); no stored data names them.
      Change = 17,
      DTL_TYPE_SEAT = 10, DTL_TYPE_CHRG_TIP = 11, DTL_TYPE_PAY = 12, DiscountAllocation = 13
   }

   /// <summary>
   /// Values are bit positions, not masks; 0, 1, 3, 4, 9 and 10 have no name here.
   /// </summary>
   public enum ExtensibilityStatusBits
   {
      Encrypt = 2,
      IncludeInBatch = 5,
      /// <summary>
      /// Counts up from IncludeInBatch, so PaymentExecuted is 6, VoucherUsedForPayment 7 and
      /// QuebecSRMMergedCheck 8.
      /// </summary>
      PaymentExecuted,
      VoucherUsedForPayment,
      QuebecSRMMergedCheck,
      /// <summary>
      /// Restarts at 11, so AuthMarkedForRemoval is 12, AuthReversed 13 and PropertyEncrypt 14.
      /// </summary>
      ConfigurableDetail = 11,
      AuthMarkedForRemoval,
      AuthReversed,
      PropertyEncrypt
   }

   /// <summary>
   /// Each value is a bit position from 2 to 63, under MAX_DETAIL_STATUS_BITS, so a mask built from
   /// them needs a 64-bit type.
   /// </summary>
   public enum GeneralStatusBits
   {
       /// <summary>
       /// The number in each name is meant to match its position; explicit values below pin that
       /// match after gaps and aliases.
       /// </summary>
       B2_Nlu                          = 2,
       B3_Return,         // MenuItem is a Return.
       B4_Void,           // Each Detail in a Check has a Void bit.
       B5_Preset,         // MenuItem is a Preset.
       B6_Cond2,          // MenuItem is Condiment2.
       B7_Cond1,          // MenuItem is Condiment1 or Item in a Sales Prompt.
       /// <summary>
       /// Aliases share position 7; which meaning applies depends on whether the detail is a menu
       /// item, discount or tender.
       /// </summary>
       B7_ItemDsc  = B7_Cond1,// Discount is for Item.
       B7_ChrgTip  = B7_Cond1,// Tender tip freight charged on check.
       /// <summary>
       /// Explicit 9 leaves position 8 unnamed; without it this member would follow B7_ChrgTip as
       /// 8.
       /// </summary>
       B9_LineNumVoid = 9,    // MenuItem void entered by line item number.  ***Moved from Bit_8.
       B10_PriceOverride, // MenuItem's price has been overwritten.
       B11_SkuEntry,      // MenuItem was SKU'ed in; ignore Bit B26 and allow entry.
       B12_ManEntered,    // Manually entered non-amount or quantity tender or adjustment.
       B13_LastRnd,       // Indicator for last round amount on revalue consumed result ext .
       /// <summary>
       /// Explicit 15 leaves position 14 unnamed; B13_LastRnd is 13.
       /// </summary>
       B15_ItemFromLds = 15,   // Found item in Secondary LDS DB.
       B16_TaxExempt,     // Cash tender is for tax exempt amount.
       B17_CurrentRndVoid,// MenuItem was entered on the current round and is voidable.
       B18_LiVoidNotAllowed,//MenuItem voiding is not allowed.
       B19_LByLCustRcpt,  // Check is to print the LiByLi Customer Receipt.
       B20_AuthProcessed, // Control for detail items that are explicit authorization items.
       B21_NaLdsItem,     // MenuItem was found in the Not-on-file LDS.
       /// <summary>
       /// Explicit values from here reset numbering after each alias group so the name prefix stays
       /// equal to the value.
       /// </summary>
       B22_CaNoVoucherReqd= 22,//Sets Check state to not require voucher printing.
       B22_ThaiInvoice    = B22_CaNoVoucherReqd, // Thai requirement P167.
       B23_RequiredCondiment = 23,// Shows that condiment was required in order to order parent.
       /// <summary>
       /// Shares position 23 with B23_RequiredCondiment, so a set bit reads as either meaning.
       /// </summary>
       B23_ThaiAccount    = B23_RequiredCondiment, // Thai bank account number (Collision with RequiredCondiment is NOT a collision).
       B24_PriceFromBarcode,// This Condiment barcode specified the price of the condiment.
       B24_CaAvailBalance = B24_PriceFromBarcode,  //Prevent printing of Avail Balance if Authorization fails.
       B25_PriceFromNluFile,//This MenuItem specified the price by barcode and was found in NLU file.
       B26_MiHold,        // MenuItem is on Hold.
       /// <summary>
       /// Explicit 27 keeps numbering after the B24 alias; B25_PriceFromNluFile is 25 and
       /// B26_MiHold 26.
       /// </summary>
       B27_TmedDummyCaEntry = 27,// Credit card tender is a dummy CA numeric tender entry, post to PMS immediately.
       B27_MiCondimentSubstituted = B27_TmedDummyCaEntry,// MenuItem has had one or condiments substituted
       B28_BvgAftPrompt,  // MenuItem has an attached Age Verification Prompt.
       B29_Shared,        // MenuItem has been shared
       B30_FromCourseNlu, // MenuItem has been sent from a course
       B31_BaseConsolParentWCond, // MenuItem has a condiment involved in the consolidation of the menu item.
       /// <summary>
       /// Explicit 32 pins the count; implicit numbering after B31 would also give 32.
       /// </summary>
       B32_UsvcTender=32,       // MenuItem is a Closed loop gift card tender.
       B33_UsvcAuth,            // MenuItem is a Closed loop gift card Auth.
       B34_UsvcIssue,           // MenuItem is a Closed loop gift card Issue.
       B35_UsvcActivate,        // MenuItem is a Closed loop gift card Activate.
       B36_UsvcReload,          // MenuItem is a Closed loop gift card Reload.
       B37_UsvcBatch,           // MenuItem is a Closed loop gift card.
       B38_MiOverideParentKdsCourse,    // parent MenuItem has a specific KDS Course
       B39_JapaneseTax,         // Handle Japanese tax
       B40_ExplicitAuth,        // MenuItem is an explicit authorization
       B41_AutoDiscount,        // MenuItem is an automatic discount, not entered by cashier.
       B42_SalesCountTrueCount, // MenuItem is counted in the sales counts.
       B43_DiscountCoupon,      // The item has been determined to be a discount coupon.
       B44_IsDefault,           // MenuItem is marked as default.
       B45_AtDefaultSettings,   // MenuItem is at default management center configured settings.
       B46_IsDefaultReplacement, // This item is a default replacement item.
       B47_BarcodeEntry,        // This item was entered by barcode.
       B48_ManualCondimentEntry, // This condiment was entered manually.
       B49_CountManuallyEntered, // This item count was manually entered (SQS).
       B50_DisplayWhenInDefaultState, // The Condiment will be visible to the UI when it's included as a default include condiment.
       B51_Reprocess,     // This item is a temporary item used for creating receipts
       B52_Autogenerated, // Manually removed condiment.  Used for receipting
       B53_ComboMealRollupPrices,       // MenuItem price rollup pricing
       B54_ComboMealPricedSidesOnlyOnGuestCheck, // Combo Meal Priced Sides only on Guest Check
       B55_CondimentsFree,              // Combo Meal condiments from Enhanced UI are free
       B56_ComboSideDiscountable,       // Combo Meal sides can be discounted normally
       B57_ComboSideResizable, // Combo Meal sides sizes are resizable
       B58_NotVoidable, // This is a ItemAdorn detail, which shouldn't be voided manually.
       B59_NonTaxable,  // Do not tax lines marked with this bit.
       B60_SystemVoid,  // Denotes that the void was done programmatically.
       B61_DiscntToIgnoreMinThreshold,  // Denotes that discount with this bit will not be considered for minimum amount threshold
       B62_FilteringAcitve,  // Denotes that the check has filtering active
       /// <summary>
       /// Last usable position, 63; a further bit would equal MAX_DETAIL_STATUS_BITS.
       /// </summary>
       B63_FulfillmentMethodFee,       // Denotes if this detail is a fee related to fulfillment method on the PosCheck (1 per fulfillment method per PosCheck)

       /// <summary>
       /// Bound, not a flag: 64 positions, 0 through 63.
       /// </summary>
       MAX_DETAIL_STATUS_BITS = 64
   }

   public enum ReferenceDetailStatusBits
   {
      /// <summary>
      /// Bit positions; MaskReferenceEntry is 3.
      /// </summary>
      SaveDataInPlainText = 2,
      MaskReferenceEntry
   }
}
