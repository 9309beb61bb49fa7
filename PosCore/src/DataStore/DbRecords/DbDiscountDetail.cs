/*
 * Represents a discount line on a check: the constructor fills a DbDiscountDetail from a
 * DiscountInfo and its definition, and CopyFrom duplicates one record, negating the tax and coupon
 * amounts when the copy is a void or a negation. Each record keeps a list of DiscountAllocation
 * entries, each tying part of the discount to one menu item detail through its DetailLink. The Add
 * and Delete allocation methods keep that list in step when items are removed, split or relinked.
 * The properties in the functions region each read one bit of OptionBits, so they reflect whatever
 * OptionBits was last assigned from.
 */
namespace Elmetor.PosCore.DataStore.DbRecords
{
    /// <summary>
    /// A dictionary from int keys to int values, with helpers to overwrite one list with another or
    /// to build a separate duplicate.
    /// </summary>
    public class CustomLevelStateList :  System.Collections.Generic.Dictionary<int, int>
    {
        public void CopyFrom (CustomLevelStateList source)
        {
            // Clearing first means keys missing from the source do not survive; for example this
            // {1:5, 2:7} copying from {1:9} ends as {1:9}.
            this.Clear ();
            foreach( int customLevel in source.Keys )
            {
                this[customLevel] = source[customLevel];
            }
        }

        public CustomLevelStateList Copy ()
        {
            // The new list is filled through CopyFrom, and because keys and values are ints, later
            // changes to either list do not show in the other.
            CustomLevelStateList copy = new CustomLevelStateList ();
            copy.CopyFrom (this);
            return copy;
        }
    }

    /// <summary>
    /// Holds the share of a discount assigned to one menu item detail, with its amounts and a
    /// Numerator and Denominator pair.
    /// </summary>
    public class DiscountAllocation
    {
        internal DbMenuItemDetail MenuItemDetail;
        private decimal _total;
        public bool IncludesMenuItemTax;
        internal decimal OriginalInclusiveTax;

        /// <summary>
        /// MenuItemDetail must be set before this is read; the Find and RemoveAll predicates in
        /// DbDiscountDetail match allocations through this link.
        /// </summary>
        public int MenuItemDetailLink
        {
            get { return MenuItemDetail.DetailLink; }
        }

        public decimal InclusiveTax { get; set; }
        public int Numerator { get; set; }
        public int Denominator { get; set; }
        public decimal UnitPrice { get; set; }
        public decimal Total
        {
            get
            {
                return _total;
            }

            set
            {
                _total = value;
            }
        }

        /// <summary>
        /// Copies the amounts, the counts and the MenuItemDetail reference, so the copy points at
        /// the same menu item detail as the source.
        /// </summary>
        public void CopyFrom( DiscountAllocation source, CopyItemParameters copyParams )
        {
            MenuItemDetail = source.MenuItemDetail;
            Total = source.Total;
            InclusiveTax = source.InclusiveTax;

            IncludesMenuItemTax = source.IncludesMenuItemTax;
            Numerator = source.Numerator;
            Denominator = source.Denominator;
            UnitPrice = source.UnitPrice;

            if( copyParams != null )
            {
                // For a void or a negation, the amounts flip sign; a Total of 2.50 with
                // InclusiveTax 0.20 becomes -2.50 and -0.20, while UnitPrice and the counts are
                // kept as they are.
                if( copyParams.IsVoid || copyParams.NegateAmounts )
                {
                    Total = decimal.Negate( Total );
                    InclusiveTax = decimal.Negate( InclusiveTax );
                }
            }
        }
    }

    /// <summary>
    /// Pairs a discount definition id with one allocation; a fresh DiscountAllocation is created
    /// for every instance.
    /// </summary>
    public class DiscountAllocationPlus
    {
        public DbKey.DscntID DscntID;
        public DiscountAllocation Allocation = new DiscountAllocation();
    }

    public class DbDiscountDetail :  CheckDetailItem
    {
        public DbKey.DscntDtlID DscntDtlID;
        public DbKey.DscntID DscntID;
        public DbKey.EmployeeID EmployeeMealID;
        public DbKey.EmployeeID AuthVoidEmployeeID;
        public long EmployeeMealObjectNumber;
        public long ObjectNumber;
        public decimal Percentage;
        /// <summary>
        /// Sized for 35 flags; the constructor and CopyFrom both replace it by assignment rather
        /// than setting single bits.
        /// </summary>
        public Bits OptionBits = new Bits( 35 );
        public int PrivilegeLevel;
        public string TempAllocation;
        public DbKey.TillDetailID TillDetailID;
        public decimal CouponTotal;
        public DiscountItemizers DiscItemizers;
        public TaxRates Taxes;
        public int TillSessionID;
        public int DrawerNumber;
        /// <summary>
        /// Per-item allocations for this discount, changed by the Add and Delete allocation methods
        /// and replaceable as a whole through DiscAllocations.
        /// </summary>
        private System.Collections.Generic.List<DiscountAllocation> _discAllocations = new System.Collections.Generic.List<DiscountAllocation>();

        public DbDiscountDetail() {}

        /// <summary>
        /// Seat and OriginalSeat both start at the info's seat, and the option, print and itemizer
        /// settings come from the discount definition.
        /// </summary>
        public DbDiscountDetail( DiscountInfo discountInfo )
        {
            DetailType = DtlType.DtlDscType;
            ObjectNumber = discountInfo.Def.ObjectNumber;
            Seat = discountInfo.Seat;
            OriginalSeat = discountInfo.Seat;
            Nlu = discountInfo.NLU;
            Percentage = discountInfo.Percent;
            Total = discountInfo.Total;
            SalesCount = discountInfo.Count;
            TillDetailID = discountInfo.TillId;
            CouponTotal = discountInfo.CouponTotal;
            EmployeeMealID = discountInfo.EmplMealId;
            EmployeeMealObjectNumber = discountInfo.EmployeeMealObjectNumber;
            Void = discountInfo.Void;
            Return = discountInfo.Return;
            this.Taxes = discountInfo.Taxes.Taxes;
            DscntID = discountInfo.Def.DscntID;
            // A definition that is not open is recorded as preset.
            Preset = !discountInfo.Def.Open;
            ItemDsc = discountInfo.Def.ItmDsc;
            OptionBits = discountInfo.Def.OptionBits;
            PrintOptionBits = discountInfo.Def.PrintOptionBits;
            DiscItemizers = discountInfo.Def.DiscItemizers;
            PrivilegeLevel = discountInfo.Def.PrivilegeGrp;
            Name = discountInfo.Def.Name;
            TillSessionID = discountInfo.TillSessionID;
            OwnerDetailLink = discountInfo.OwnerDetailLink;
            DrawerNumber = discountInfo.DrawerNumber;
        }

        /// <summary>
        /// Both the definition id and the object number must be equal for a match.
        /// </summary>
        public bool IsMatch( DbKey.DscntID defId, int objectNumber )
        {
            return ( DscntID == defId && ObjectNumber == objectNumber );
        }

        /// <summary>
        /// Overriding. Used to check if this type is Voidable. 
        /// </summary>
        public override bool TypeIsVoidable()
        {
            return true;
        }

        /// <summary>
        /// Overriding. Used to check if this Discount requires Validation. 
        /// </summary>
        public override bool ValidationRequired
        {
            get
            {
                return ValdReqd;
            }
        }

        public override long ItemObjectNumber
        {
            get
            {
                return ObjectNumber;
            }
        }

        /// <summary>
        /// Reads bit 4 of OptionBits through EmplMeal.
        /// </summary>
        public override bool IsEmployeeMealDiscount()
        {
            return EmplMeal;
        }

        public override bool SupportsSeats
        {
            get
            {
                return true;
            }
        }

        public System.Collections.Generic.List<DiscountAllocation> DiscAllocations
        {
            get
            {
                return _discAllocations;
            }

            set
            {
                _discAllocations = value;
            }
        }

        public bool CouponApplicableToFilteredSeatsOnly
        {
            get;
            set;
        }

        /// <summary>
        /// The base class copies the shared fields first, and then the discount-specific fields are
        /// read from the source, which is expected to be a DbDiscountDetail.
        /// </summary>
        public override void CopyFrom( CheckDetailItem sourceIn, CopyItemParameters copyParams )
        {
            base.CopyFrom( sourceIn, copyParams );

            var source = sourceIn as DbDiscountDetail;

            ObjectNumber = source.ObjectNumber;
            DscntID = source.DscntID.Copy();
            EmployeeMealID = source.EmployeeMealID.Copy();
            EmployeeMealObjectNumber = source.EmployeeMealObjectNumber;
            Percentage = source.Percentage;
            OptionBits = source.OptionBits;
            PrivilegeLevel = source.PrivilegeLevel;
            TempAllocation = source.TempAllocation;
            TillDetailID = source.TillDetailID.Copy();
            InclusiveTax = source.InclusiveTax;
            CouponTotal = source.CouponTotal;
            // The itemizers are rebuilt from their bytes, so the copy gets its own
            // DiscountItemizers instance, while Taxes keeps the source's reference.
            DiscItemizers = new DiscountItemizers( source.DiscItemizers.GetBytes() );
            Taxes = source.Taxes;
            TillSessionID = source.TillSessionID;
            DrawerNumber = source.DrawerNumber;
            CouponApplicableToFilteredSeatsOnly = source.CouponApplicableToFilteredSeatsOnly;

            if( copyParams != null )
            {
                // For a void or a negation, InclusiveTax and CouponTotal flip sign; a CouponTotal
                // of 5 becomes -5.
                if( copyParams.IsVoid || copyParams.NegateAmounts )
                {
                    InclusiveTax = -InclusiveTax;
                    CouponTotal = -CouponTotal;
                }
            }
        }

        /// <summary>
        /// With isRemoveItem set, the allocation for the item is dropped; otherwise every
        /// allocation except the item's is dropped, leaving at most the item's own entries.
        /// </summary>
        internal void DeleteDiscountAllocation( CheckDetailItem item, bool isRemoveItem )
        {
            if( isRemoveItem )
            {
                this.DiscAllocations.RemoveAll( e => e.MenuItemDetailLink == item.DetailLink );
                return;
            }

            this.DiscAllocations.RemoveAll( e => e.MenuItemDetailLink != item.DetailLink );

        }

        /// <summary>
        /// Adds the source record's allocation for the item only when the source has one and this
        /// record does not, so repeated calls add no duplicates.
        /// </summary>
        internal void AddDiscountAllocation( CheckDetailItem item, DbDiscountDetail sourceDbDiscountDetail )
        {
            var discountAllocation = this.DiscAllocations.Find( e => e.MenuItemDetailLink == item.DetailLink );
            var discountAllocationNew = sourceDbDiscountDetail.DiscAllocations.Find( e => e.MenuItemDetailLink == item.DetailLink );

            if( discountAllocationNew == null )
            {
                return;
            }

            if( discountAllocation == null )
            {
                // The source's instance is added itself, so both records then hold the same
                // DiscountAllocation object.
                this.DiscAllocations.Add( discountAllocationNew );
            }
        }

        /// <summary>
        /// Copies the allocation found under oldDetailLink and attaches the copy to the new menu
        /// item detail, leaving the old allocation in place; nothing happens when no allocation has
        /// that link.
        /// </summary>
        internal void AddDiscountAllocation( DbMenuItemDetail item, int oldDetailLink )
        {
            var oldDiscountAllocation = this.DiscAllocations.Find( e => e.MenuItemDetailLink == oldDetailLink );

            if( oldDiscountAllocation != null )
            {
                var copyDiscountAllocation = new DiscountAllocation();
                copyDiscountAllocation.CopyFrom( oldDiscountAllocation, new CopyItemParameters() );
                // Assigning the new menu item detail makes the copy's MenuItemDetailLink report
                // the item's DetailLink instead of oldDetailLink.
                copyDiscountAllocation.MenuItemDetail = item;
                DiscAllocations.Add( copyDiscountAllocation );
            }
        }

        #region functions

        /// <summary>
        /// Each property in this region reads a single OptionBits position given by the number
        /// passed to CheckBit.
        /// </summary>
        public bool Open
        {
            get
            {
                return OptionBits.CheckBit( 1 );
            }
        }

        public bool Amt
        {
            get
            {
                return OptionBits.CheckBit( 2 );
            }
        }

        public bool ItmDsc
        {
            get
            {
                return OptionBits.CheckBit( 3 );
            }
        }

        public bool EmplMeal
        {
            get
            {
                return OptionBits.CheckBit( 4 );
            }
        }

        public bool RefReqd
        {
            get
            {
                return OptionBits.CheckBit( 5 );
            }
        }

        public bool ValdReqd
        {
            get
            {
                return OptionBits.CheckBit( 6 );
            }
        }

        public bool Limit
        {
            get
            {
                return OptionBits.CheckBit( 7 );
            }
        }

        public bool AssumeEntireAmt
        {
            get
            {
                return OptionBits.CheckBit( 8 );
            }
        }

        public bool SimpleItemExcl
        {
            get
            {
                return OptionBits.CheckBit( 9 );
            }
        }

        public bool TenderReqd
        {
            get
            {
                return OptionBits.CheckBit( 10 );
            }
        }

        public bool SubtotalDiscountAffectAutoSvc
        {
            get
            {
                return OptionBits.CheckBit( 11 );
            }
        }

        public bool RefDhcChksum
        {
            get
            {
                return OptionBits.CheckBit( 12 );
            }
        }

        public bool NotWFilter
        {
            get
            {
                return OptionBits.CheckBit( 14 );
            }
        }

        public bool ProrateItmzr
        {
            get
            {
                return OptionBits.CheckBit( 15 );
            }
        }

        public bool Allocate
        {
            get
            {
                return OptionBits.CheckBit( 16 );
            }
        }

        public bool MaskPrintingForOt
        {
            get
            {
                return OptionBits.CheckBit( 21 );
            }
        }

        public bool SimpleTransExcl
        {
            get
            {
                return OptionBits.CheckBit( 23 );
            }
        }

        public bool IsFinal
        {
            get
            {
                return OptionBits.CheckBit( 24 );
            }
        }

        public bool AllowComboSideDiscount
        {
            get
            {
                return OptionBits.CheckBit( 25 );
            }
        }

        public bool UsePriceInMiGrpDtl
        {
            get
            {
                return OptionBits.CheckBit( 27 );
            }
        }

        public bool UseWithReturnedItems
        {
            get
            {
                return OptionBits.CheckBit( 28 );
            }
        }

        public bool MenuItemToUseCheckOpenTime
        {
            get
            {
                return OptionBits.CheckBit( 29 );
            }
        }

        public bool SelectedChildMenuItemToIncludeParentMenuItem
        {
            get
            {
                return OptionBits.CheckBit( 30 );
            }
        }

        public bool ItemDiscountAffectAutoSvc
        {
            get
            {
                return OptionBits.CheckBit( 31 );
            }
        }

        public bool LimitDiscountToValueOfDiscountableItem
        {
            get
            {
                return OptionBits.CheckBit( 32 );
            }
        }

        public bool AffectsCashManagement
        {
            get
            {
                return OptionBits.CheckBit( 33 );
            }
        }

        public bool AddToCashPullAccumulator
        {
            get
            {
                return OptionBits.CheckBit( 34 );
            }
        }
        public bool AllowHigherAwardTriggerAlsoAward
        {
            get
            {
                return OptionBits.CheckBit( 35 );
            }
        }
        #endregion functions

        /// <summary>
        /// Upper-casing lets any casing match, so "discount_detail" also returns true.
        /// </summary>
        public static bool ReferencesFile( string args )
        {
            return args.ToUpper() == "DISCOUNT_DETAIL";
        }

        /// <summary>
        /// Returns a new empty record only when the source is a raw DISCOUNT_DETAIL; the record's
        /// fields are not filled from the source here.
        /// </summary>
        internal static DbDiscountDetail Create( DataStoreClient ds, long dscntDtlID, object source )
        {
            var discountDetail = new DbDiscountDetail();

            if( source is RawRecords.DISCOUNT_DETAIL )
            {
                return discountDetail;
            }

            // Any other source, including null because the is test fails for null, ends in a
            // PartNotFound failure.
            throw new DataStoreFailedException( DataStoreStatus.PartNotFound, "DISCOUNT_DETAIL", RawFileType.DISCOUNT_DETAIL );
        }
    }
}
