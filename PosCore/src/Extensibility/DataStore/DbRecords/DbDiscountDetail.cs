/*
 * Holds one discount line of a check, combining two raw records. The discount-specific columns
 * come from a DISCOUNT_DETAIL record and the check-line columns shared with other line types come
 * from a CHECK_DETAIL record, each copied by its own Read overload. The two overloads write
 * disjoint sets of fields, so they can run in either order, and a fully populated object needs
 * both. Discount options are stored as bit sets, and each boolean property only tests one bit of
 * OptionBits or PrintOptionBits, so its value reflects whatever the latest Read stored.
 * ReferencesFile lets a caller match a table name to this record type without regard to case.
 */
using System;

using Elmetor.Analytics.Utilities;
using Elmetor.PosCore.CheckServices;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    public class DbDiscountDetail : CheckDetailItem
    {
        /// <summary>
        /// Starts as a default key, so the field is not null before Read; Read swaps in a key built
        /// from the raw value.
        /// </summary>
        public DbKey.DscntDtlID     DscntDtlID = new DbKey.DscntDtlID();
        public int                  DscntID;
        /// <summary>
        /// The 35 matches the highest bit any property below reads. Read replaces this instance
        /// with one built from the stored bits, so the default only matters for an object that was
        /// never read.
        /// </summary>
        public Bits                 OptionBits = new Bits( 35 );
        public decimal              Percentage;
        public Bits                 PrintOptionBits = new Bits( 1 );
        public int                  PrivilegeLevel;
        public string               TempAllocation;
        public DbKey.TillDetailID   TillDetailID = new DbKey.TillDetailID();
        public decimal              InclusiveTax;
        public string               TaxRates;
        public int                  TillSessionID;
        public decimal              CouponTotal;

        public DbDiscountDetail()
        {
        }

        /// <summary>
        /// The accessors use bit indices starting at 1, each reading exactly one bit. Bits 13, 17
        /// to 20, 22 and 26 have no property in this class.
        /// </summary>
        public bool Open
        {
            get { return OptionBits.CheckBit(1); }
        }

        public bool Amt
        {
            get { return OptionBits.CheckBit(2); }
        }

        public bool ItmDsc
        {
            get { return OptionBits.CheckBit(3); }
        }

        public bool EmplMeal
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

        public bool Limit
        {
            get { return OptionBits.CheckBit(7); }
        }

        public bool AssumeEntireAmt
        {
            get { return OptionBits.CheckBit(8); }
        }

        public bool SimpleItemExcl
        {
            get { return OptionBits.CheckBit(9); }
        }

        public bool TenderReqd
        {
            get { return OptionBits.CheckBit(10); }
        }

        public bool AffectAutoSvc
        {
            get { return OptionBits.CheckBit(11); }
        }

        public bool RefDhcChksum
        {
            get { return OptionBits.CheckBit(12); }
        }


        public bool NotWFilter
        {
            get { return OptionBits.CheckBit(14); }
        }

        public bool ProrateItmzr
        {
            get { return OptionBits.CheckBit(15); }
        }

        public bool Allocate
        {
            get { return OptionBits.CheckBit(16); }
        }

        public bool MaskPrintingForOt
        {
            get { return OptionBits.CheckBit(21); }
        }

        public bool SimpleTransExcl
        {
            get { return OptionBits.CheckBit(23); }
        }

        public bool IsFinal
        {
            get { return OptionBits.CheckBit(24); }
        }

        public bool AllowComboSideDiscount
        {
            get { return OptionBits.CheckBit(25); }
        }

        public bool UsePriceInMiGrpDtl
        {
            get { return OptionBits.CheckBit(27); }
        }
        public bool UseWithReturnedItems
        {
            get { return OptionBits.CheckBit(28); }
        } 
        public bool MenuItemToUseCheckOpenTime
        {
            get { return OptionBits.CheckBit(29); }
        }
        public bool SelectedChildMenuItemToIncludeParentMenuItem
        {
            get { return OptionBits.CheckBit(30); }
        }
        public bool ApplyServiceChargeAfterThis
        {
            get { return OptionBits.CheckBit(31); }
        }
        public bool LimitDiscountToValueOfDiscountableItem
        {
            get { return OptionBits.CheckBit(32); }
        }
        public bool AffectsCashManagement
        {
            get { return OptionBits.CheckBit(33); }
        }
        public bool AddToCashPullAccumulator
        {
            get { return OptionBits.CheckBit(34); }
        }
        public bool AllowHigherAwardTriggerAlsoAward
        {
            get { return OptionBits.CheckBit(35); }
        }

        #region PrintOptions
        /// <summary>
        /// This is the only accessor on PrintOptionBits, reading its bit 1.
        /// </summary>
        public bool TBD
        {
            get { return PrintOptionBits.CheckBit(1); }
        }
        #endregion

        /// <summary>
        /// Copies the discount-specific columns. The two DbKey fields and both bit sets are rebuilt
        /// as new objects from the raw values, while numbers and strings are copied directly.
        /// Inherited check-line fields are left untouched.
        /// </summary>
        internal void Read(DataStoreClient ds, DISCOUNT_DETAIL rawRecord)
        {
            DscntDtlID = new DbKey.DscntDtlID(rawRecord.DscntDtlID); 
            DscntID = rawRecord.DscntID; 
            // From here on every option property reads the stored bits instead of the default set
            // created at declaration.
            OptionBits = new Bits(rawRecord.OptionBits); 
            Percentage = rawRecord.Percentage; 
            PrintOptionBits = new Bits(rawRecord.PrintOptionBits);
            PrivilegeLevel = rawRecord.PrivilegeLevel; 
            TempAllocation = rawRecord.TempAllocation; 
            TillDetailID = new DbKey.TillDetailID(rawRecord.TillDetailID); 
            InclusiveTax = rawRecord.InclusiveTax; 
            TaxRates = rawRecord.TaxRates; 
            TillSessionID = rawRecord.TillSessionID;
            CouponTotal = rawRecord.CouponTotal; 
        }

        /// <summary>
        /// Fills only the fields inherited from CheckDetailItem, none of which the DISCOUNT_DETAIL
        /// overload touches. CheckID and CheckDetailID become new key objects, and the rest are
        /// plain copies.
        /// </summary>
        internal void Read(DataStoreClient ds, CHECK_DETAIL rawRecord) 
        {
            CheckID = new DbKey.CheckID(rawRecord.CheckID); 
            DetailIndex = rawRecord.DetailIndex; 
            DetailType = rawRecord.DetailType; 
            Status = rawRecord.Status; 
            Seat = rawRecord.Seat; 
            RevCtrID = rawRecord.RevCtrID; 
            EmployeeID = rawRecord.EmployeeID; 
            SalesCount = rawRecord.SalesCount; 
            Total = rawRecord.Total; 
            VoidLink = rawRecord.VoidLink; 
            Numerator = rawRecord.Numerator; 
            Denominator = rawRecord.Denominator; 
            StoredValueCardID = rawRecord.StoredValueCardID; 
            StoredValueCardType = rawRecord.StoredValueCardType; 
            DetailPostingTime = rawRecord.DetailPostingTime; 
            DetailLink = rawRecord.DetailLink; 
            TaxForgivenTotal = rawRecord.TaxForgivenTotal; 
            ParentDetailLink = rawRecord.ParentDetailLink; 
            RoundNumber = rawRecord.RoundNumber; 
            CheckDetailID = new DbKey.CheckDetailID(rawRecord.CheckDetailID); 
            KdsDetailLink = rawRecord.KdsDetailLink; 
            KdsOrderID = rawRecord.KdsOrderID; 
            GuestCount = rawRecord.GuestCount; 
            ObjectNumber = rawRecord.ObjectNumber; 
            OwnerDetailLink = rawRecord.OwnerDetailLink; 
        }

        /// <summary>
        /// Compares the upper-cased args with the table name as a whole string. For example,
        /// "discount_detail" becomes "DISCOUNT_DETAIL" and returns true, while "DISCOUNT" returns
        /// false. A null args throws NullReferenceException at ToUpper.
        /// </summary>
        public static bool ReferencesFile(string args)
        {
            if (args.ToUpper() == "DISCOUNT_DETAIL")
                return true;
            return false;
        }
    }
}
