using Elmetor.PosCore.Extensibility.DataStore.DbRecords;
using Elmetor.PosCore.DataStore.DbRecords;
using static Elmetor.PosCore.Extensibility.DataStore.DbRecords.DbKey;

namespace Elmetor.PosCore.Extensibility.Ops
{
	/// <summary>
	/// This class represents a service charge detail and is used to wrap the Detail DbRecordsTable.SvcChgDetail.
	/// An object of this class is passed as an OpsDetailAddedEventArgs and an OpsDetailImpactedEventArgs to OPS
	/// and is used to retrieve information from an OPS service charge detail.
	/// </summary>
	[APIIgnoreClass()]
	public abstract class ServiceChargeDetail : CheckDetailItem
	{
        /// <summary>
        /// The SvcChgDtlID.
        /// </summary>
        public abstract SvcChgDtlID SvcChgDtlID { get; }

        /// <summary>
        /// Get SvChgID.
        /// </summary>
        public abstract int SvcChgID { get; }

        /// <summary>
        /// Get ObjectNumber.
        /// </summary>
        public abstract int ObjectNumber { get; }

        /// <summary>
        /// Get OptionBits.
        /// </summary>
        public abstract string OptionBits { get; }

        /// <summary>
        /// Gets the InclusiveTax.
        /// </summary>
        public abstract decimal InclusiveTax { get; }

        /// <summary>
        /// Get Percentage.
        /// </summary>
        public abstract decimal Percentage { get; }

        /// <summary>
        /// Get PrintOptionBits.
        /// </summary>
        public abstract string PrintOptionBits { get; }

        /// <summary>
        /// Get PrivilegeLevel.
        /// </summary>
        public abstract int PrivilegeLevel { get; }

        /// <summary>
        /// Reference to the VoidReason Number.
        /// </summary>
        public abstract VoidReasonID VoidReasonID { get; }

        /// <summary>
        /// Reference to the TillDetailID.
        /// </summary>
        public abstract TillDetailID TillDetailID { get; }

        /// <summary>
        /// Gets the TaxRates.
        /// </summary>
        public abstract bool[] TaxRates { get; }

        /// <summary>
        /// Determines if the service charge detail is a service charge fee.
        /// </summary>
        public abstract bool IsSvcChgFee { get; }

        /// <summary>
        /// Gets the tax detail level data.  The integer within this structure represents 
        /// the tax collection method, which is used internally by PosCore for cardinal
        /// exemptions.  Tax collection methods are the same as the stored values from
        /// the C_PRINT_CHANGE field in the C_DTL table 
        /// (see DataStore.DbRecords.DbDetail.TaxCollectionMethods)  This method may not
        /// be set for service charge types that do not have any tax curves applied (i.e. 
        /// auto service charges from the service contract folder)
        /// </summary>
        public abstract DetailTaxData TaxData { get; }

        /// <summary>
        /// Gets the OpenBit.
        /// </summary>
        public bool Open
        {
            // Any character other than '0' counts as set. A null or short OptionBits throws
            // instead of returning false.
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
        /// Gets the ChgTipBit.
        /// </summary>
        public bool ChgTip
        {
            get { return OptionBits[2] != '0'; }
        }

        /// <summary>
        /// Gets the AddToTipSvcBit.
        /// </summary>
        public bool AddToTipSvc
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
        /// Gets the CrdtCardPostingBit.
        /// </summary>
        public bool CrdtCardPosting
        {
            get { return OptionBits[6] != '0'; }
        }

        /// <summary>
        /// Gets the TaiwanPaidOutBit.
        /// </summary>
        public bool TaiwanPaidOut
        {
            get { return OptionBits[7] != '0'; }
        }

        /// <summary>
        /// Gets the ResetItmzrBit.
        /// </summary>
        public bool ResetItmzr
        {
            get { return OptionBits[8] != '0'; }
        }

        /// <summary>
        /// Gets the PostToCoversBit.
        /// </summary>
        public bool PostToCovers
        {
            get { return OptionBits[9] != '0'; }
        }

        /// <summary>
        /// Gets the NoAddGrossRcptBit.
        /// </summary>
        public bool NoAddGrossRcpt
        {
            get { return OptionBits[10] != '0'; }
        }

        /// <summary>
        /// Gets the ItemShareableBit.
        /// </summary>
        public bool ItemShareable
        {
            get { return OptionBits[11] != '0'; }
        }

        /// <summary>
        /// Gets the CashTipsBit.
        /// </summary>
        public bool CashTips
        {
            get { return OptionBits[12] != '0'; }
        }

        /// <summary>
        /// Gets the StoredValueBit.
        /// </summary>
        public bool StoredValue
        {
            get { return OptionBits[13] != '0'; }
        }

        /// <summary>
        /// Gets the MaskAcctNumBit.
        /// </summary>
        public bool MaskAcctNum
        {
            get { return OptionBits[14] != '0'; }
        }

        /// <summary>
        /// Gets the EncryptRefBit.
        /// </summary>
        public bool EncryptRef
        {
            get { return OptionBits[15] != '0'; }
        }

        /// <summary>
        /// Gets the UseFloorBit.
        /// </summary>
        public bool UseFloor
        {
            get { return OptionBits[16] != '0'; }
        }

        /// <summary>
        /// Gets the GiftCertBit.
        /// </summary>
        public bool GiftCert
        {
            get { return OptionBits[17] != '0'; }
        }

        /// <summary>
        /// Gets the TruncateBit.
        /// </summary>
        public bool Truncate
        {
            get { return OptionBits[18] != '0'; }
        }

        /// <summary>
        /// Gets the CanadianDebitBit.
        /// </summary>
        public bool CanadianDebit
        {
            // The highest index read here is 19, so OptionBits must be at least 20 characters for
            // every getter to work.
            get { return OptionBits[19] != '0'; }
        }
    }
}
