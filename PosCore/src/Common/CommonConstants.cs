/*
 * Holds shared limits, table sizes, byte widths and fixed strings as compile-time constants, with
 * no state or code; because they are const, each value is copied into the code that reads it when
 * that code is built.
 */
using System;

namespace Elmetor.PosCore.Common
{
    public class CommonConstants
    {
        /// <summary>
        /// Employee ID bounds are Int64 because the maximum of ten nines is above Int32.MaxValue
        /// (2147483647); the assign minimum of 0 sits one below MinEmployeeIdNumber.
        /// </summary>
        public const Int64 MinEmployeeIdNumber = 1;
        public const Int64 MaxEmployeeIdNumber = 9999999999;
        public const Int64 MinAssignEmployeeIdNumber = 0;

        public const int MinObjectNumber = 1;
        public const int MaxObjectNumber = 999999999;
        public const long NumOrderTypes = 32;
        public const long NumMenuLevels = 8;
        public const int NumTaxRates = 64;
        public const int NumCanadianTaxable = 3;
        public const int NumCurrency = 30;
        public const int NumComboMealSizes = 4;
        public const int NumOrderDevices = 32;
        public const int MaxQuantityEntry = 9999;
        public const int MaxForSplit = 99;
        public const int MaxTableNumber = 9999;
        public const long MaxSignInRvcIndex = 8;
        public const int MaxGuestCount = 9999;
        public const int MaxSeatNumber = 64;
        public const int MaxPickUpLoanReferenceLength = 40;
        /// <summary>
        /// Money caps are decimal with two fractional places; MaxCashManageAmount repeats the same
        /// value but is internal, so only this assembly can read it.
        /// </summary>
        public const decimal MaxTipAmount = 999999999.99M;
        internal const decimal MaxCashManageAmount = 999999999.99M;

        public const int MaxMiNluGroup = 32;
        /// <summary>
        /// This maximum has 14 digits, the same count as MaxBarcodeDigits.
        /// </summary>
        public const Int64 MaxMiNluNumber = 99999999999999;
        public const Int64 MaxBarcodeDigits = 14;

        public const int MaxTmedNluNumber = 999999999;
        public const int MaxDscNluNumber = 999999999;
        public const int MaxSvcNluNumber = 999999999;

        public const int NumSvcItemizers = 8;
        public const int NumDscItemizers = 15;
        public const int NumSalesItemizers = 16;

        public const int NumCondimentGroup = 256;

        public const int SeatMapBytes = 8;
        public const int PrinterMaskBytes = 2;
        public const int StatusBytes = 6;
        public const int SprdTaxBytes = 8;

        /// <summary>
        /// Fixed as carriage return plus line feed rather than taken from Environment.NewLine, so
        /// text built with it is the same on every host.
        /// </summary>
        public const string NewLine = "\r\n";

        /// <summary>
        /// These print-detail values are strings, not numbers, so the length and leading zeros of
        /// each one are part of the value and must be kept exactly.
        /// </summary>
        internal const string PRINT_EXTENSIBILITY_DETAIL_ON_DISPLAY_ONLY = "01";
        internal const string PRINT_EXTENSIBILITY_DETAIL_ON_GUEST_CHECK = "0001";
        internal const string PRINT_EXTENSIBILITY_DETAIL_ON_CUST_RECEIPT = "00001";
        internal const string PRINT_EXTENSIBILITY_DETAIL_ON_GUEST_CHECK_AND_CUST_RECEIPT = "00011";
        internal const string PRINT_EXTENSIBILITY_DETAIL_ON_DISPLAY_AND_GUEST_CHECK_AND_CUST_RECEIPT = "01011";
        
        public const string ChkInfoPrefix = "ELMETORChkInfo";
        public const string ChkInfoTMS = "TMS";

        public const int PRINT_OPTIONS_LENGTH = 40;

        internal const int SRM_PKG_DEAL = 5;
        public const string OrderNotesKey = "OrderNotes";
        public const Int32 MaxCustomerNameLength = 30;
        public const Int32 MaxCourierNameLength = 30;
        
    }
}
