using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.Extensibility.DataStore.DbRecords;
using static Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey;

namespace Elmetor.PosCore.Extensibility.Ops
{
	/// <summary>
	/// This class represents an discount detail and is used to wrap the Detail DbRecordsTable.DiscountDetail.
	/// An object of this class is passed as an OpsDetailAddedEventArgs and an OpsDetailImpactedEventArgs to OPS
	/// and is used to retrieve information from an OPS discount detail.
	/// </summary>
	[APIIgnoreClass()]
	public abstract class DiscountDetail : CheckDetailItem
	{
        /// <summary>
        /// The DscntDtlID.
        /// </summary>
        public abstract DscntDtlID DscntDtlID { get; }

        /// <summary>
        /// Gets the DscntID.
        /// </summary>
        public abstract int DscntID { get; }

        /// <summary>
        /// Gets the ObjectNumber.
        /// </summary>
        public abstract int ObjectNumber { get; }

        /// <summary>
        /// Gets the OptionBits.
        /// </summary>
        public abstract string OptionBits { get; }

        /// <summary>
        /// Gets the Percentage.
        /// </summary>
        public abstract decimal Percentage { get; }

        /// <summary>
        /// Gets the PrintOptionBits.
        /// </summary>
        public abstract string PrintOptionBits { get; }

        /// <summary>
        /// Gets the PrivilegeLevel.
        /// </summary>
        public abstract int PrivilegeLevel { get; }

        /// <summary>
        /// Gets TempAllocation.
        /// </summary>
        public abstract string TempAllocation { get; }

        /// <summary>
        /// Reference to the TillDetailID.
        /// </summary>
        public abstract TillDetailID TillDetailID { get; }

        /// <summary>
        /// Gets the InclusiveTax.
        /// </summary>
        public abstract decimal InclusiveTax { get; }

        /// <summary>
        /// Gets the TaxRates.
        /// </summary>
        public abstract bool[] TaxRates { get; }

        /// <summary>
        /// Gets the tax detail level data.  The integer within this structure represents 
        /// the tax collection method, which is used internally by PosCore for cardinal
        /// exemptions.  Tax collection methods are the same as the stored values from
        /// the C_PRINT_CHANGE field in the C_DTL table 
        /// (see DataStore.DbRecords.DbDetail.TaxCollectionMethods)  This method may not
        /// be set for discount types that do not have at least one tax curve applied 
        /// (like straight discount percentage amount).
        /// </summary>
        public abstract DetailTaxData TaxData { get; }

        /// <summary>
        /// Gets the OpenBit.
        /// </summary>
        public bool Open
        {
            // Any character other than '0' counts as set. A null or too-short OptionBits makes the
            // getter throw rather than return false.
            get { return OptionBits[0] != '0'; }
        }

        /// <summary>
        /// Gets the AmtBit.
        /// </summary>
        public bool Amt
        {
            get { return OptionBits[1] != '0'; }
        }

        /// <summary>
        /// Gets the ItmDscBit.
        /// </summary>
        public bool ItmDsc
        {
            get { return OptionBits[2] != '0'; }
        }

        /// <summary>
        /// Gets the EmplMealBit.
        /// </summary>
        public bool EmplMeal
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
        /// Gets the LimitBit.
        /// </summary>
        public bool Limit
        {
            get { return OptionBits[6] != '0'; }
        }

        /// <summary>
        /// Gets the AssumeEntireAmtBit.
        /// </summary>
        public bool AssumeEntireAmt
        {
            get { return OptionBits[7] != '0'; }
        }

        /// <summary>
        /// Gets the SimpleItemExclBit.
        /// </summary>
        public bool SimpleItemExcl
        {
            get { return OptionBits[8] != '0'; }
        }

        /// <summary>
        /// Gets the TenderReqdBit.
        /// </summary>
        public bool TenderReqd
        {
            get { return OptionBits[9] != '0'; }
        }

        /// <summary>
        /// Gets the AffectAutoSvcBit.
        /// </summary>
        public bool AffectAutoSvc
        {
            get { return OptionBits[10] != '0'; }
        }

        /// <summary>
        /// Gets the RefDhcChksumBit.
        /// </summary>
        public bool RefDhcChksum
        {
            get { return OptionBits[11] != '0'; }
        }

        /// <summary>
        /// Gets the TaxOnCalcAmtBit.
        /// </summary>
        public bool TaxOnCalcAmt
        {
            get { return OptionBits[12] != '0'; }
        }

        /// <summary>
        /// Gets the NotWFilterBit.
        /// </summary>
        public bool NotWFilter
        {
            get { return OptionBits[13] != '0'; }
        }

        /// <summary>
        /// Gets the ProrateItmzrBit.
        /// </summary>
        public bool ProrateItmzr
        {
            get { return OptionBits[14] != '0'; }
        }

        /// <summary>
        /// Gets the ALlocateBit.
        /// </summary>
        public bool Allocate
        {
            get { return OptionBits[15] != '0'; }
        }

        /// <summary>
        /// Gets the MaskPrintingForOtBit.
        /// </summary>
        public bool MaskPrintingForOt
        {
            // Positions 16 to 19 and 21 have no property here. This getter needs at least 21
            // characters.
            get { return OptionBits[20] != '0'; }
        }

        /// <summary>
        /// Gets the SimpleTransExcl.
        /// </summary>
        public bool SimpleTransExcl
        {
            // Reading position 22 needs at least 23 characters.
            get { return OptionBits[22] != '0'; }
        }

        /// <summary>
        /// Gets the IsFinal.
        /// </summary>
        public bool IsFinal
        {
            // Reading position 23 needs OptionBits to be at least 24 characters long.
            get { return OptionBits[23] != '0'; }
        }

        /// <summary>
        /// Gets the Owner Detail Link field of a base detail.
        /// </summary>
        public override int OwnerDetailLink
        {
            // Delegates to the wrapped base detail rather than the discount's own fields, so
            // mBaseDtl must be set before this is read.
            get { return mBaseDtl.OwnerDetailLink; }
        }
    }
}
