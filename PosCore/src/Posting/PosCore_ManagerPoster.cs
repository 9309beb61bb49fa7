using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.Ops;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.Text;
using Elmetor.CashManagement;
using EMC.Data.Sql;

namespace Elmetor.PosCore.Posting
{
    #region DecTempInfo Class

    // Class to store temporary information about discounted menu items
    internal class DiscountedItemInfo 
    {
        #region DiscountedItemInfo

        /// <summary>
        /// Private constructor: no code shown here creates instances.
        /// </summary>
        private DiscountedItemInfo(DbMenuItemDetail pDtl, int index, decimal amt, decimal inclTax, bool forgivesInclTax)
        {
            mMiDetail = pDtl;
            mIndex = index;
            mAllocatedAmount = amt;
            mInclusiveTax = inclTax;
            mForgivesInclTax = forgivesInclTax;
        }

        #endregion

        #region Public Members

        /// <summary>
        /// Holds the menu item detail together with the amount and inclusive tax allocated to it.
        /// </summary>
        public DbMenuItemDetail mMiDetail;
        public int mIndex;
        public decimal mAllocatedAmount;
        public decimal mInclusiveTax;
        public bool mForgivesInclTax;        

        #endregion
    } 
    
    #endregion


    #region CMAdjustStartingAmountInfo Class

    /// <summary>
    /// This class encapsulates the operating information for "Starting Amount" Cash Management adjustments.
    /// </summary>
    internal class CMAdjustStartingAmountInfo
    {
        #region Private member variables 

        // "Starting Amount" value set by transaction
        internal CGwReceptacleDetail ReceptacleDetail = null;

        // Description of Receptacle to be adjusted
        internal ITranslatableString ReceptacleName = null;

        // "Source ID" value set by transaction (present only when Starting Amount
        // was derived from an existing receptacle)
        internal DbCmReceptacle SourceCmReceptacle = null;

        // Receptacle detail corresponding to 'SourceCmReceptacle'
        internal CGwReceptacleDetail SourceDetail = null;

        // Definition for Source Receptacle
        internal ITranslatableString SourceName = null;

        // Current session value for SourceDetail
        internal long SourceSessionId;

        // Current session value for 'ReceptacleDetail'.
        internal long SessionId;

        // Previous starting amount
        internal decimal PreviousAmount = 0M;

        // User-specified starting amount
        internal decimal StartAmount = 0M;

        // Amount by which the Starting Amount was adjusted
        internal decimal AdjustmentAmount
        {
            // The sign shows the direction of the change. For example, a previous amount of 100
            // and a new amount of 80 give an adjustment of -20.
            get { return StartAmount - PreviousAmount; }
        }

        // Indicates whether there is a valid source for the Starting Amount
        internal bool HasStartingAmountSource
        {
            // A source receptacle ID of 0 means the starting amount has no source. This property
            // throws if ReceptacleDetail is still null.
            get { return ReceptacleDetail.mSourceReceptacleID != 0; }
        }

        /// <summary>
        /// Defaults to 0 until the transaction sets a drawer.
        /// </summary>
        internal int DrawerNumber = 0;
        internal Descriptor Reason;

        // The class for which the adjustment is being made.
        internal DbCmItem AdjustedClass = null;

        /// <summary>
        /// The number of decimal places applied to the starting amounts.
        /// </summary>
        internal int DecimalPlaces = 0;

        #endregion
    } 
    
    #endregion

    #region CMAdjustCountInfo Class

    /// <summary>
    /// This class encapsulates the operating information for "Count" Cash Management adjustments.
    /// </summary>
    public class CMAdjustCountInfo
    {
        #region CMAdjustCountInfo

        /// <summary>
        /// Empty strings rather than null are used as the starting references, so they can be
        /// compared without null checks. Both adjustment flags start as false.
        /// </summary>
        public CMAdjustCountInfo() 
        {
            PreviousCount = 0;
            NewCount = 0;
            PreviousReference = string.Empty;
            NewReference = string.Empty;
            ReferenceAdjusted = false;
            CountAdjusted = false;
        }

        #region Private member variables 

        /// <summary>
        /// The name of the receptacle whose count is being adjusted.
        /// </summary>
        internal ITranslatableString ReceptacleName;

        // The class for which the adjustment is being made.
        internal DbCmItem CmItem;

        // Previous count
        internal decimal PreviousCount;

        // User-specified new count
        internal decimal NewCount;

        // Previous CmItem Reference 
        internal string PreviousReference;

        // User-specified new CmItem Reference
        internal string NewReference;

        // Indicates whether reference for item was adjusted
        internal bool ReferenceAdjusted;

        // Indicates whether count was adjusted
        internal bool CountAdjusted;

        // Description of Reason Code
        internal Descriptor Reason;

        // Number of decimal places used for counts
        internal int DecimalPlaces = 0;

        #endregion 
        #endregion

    } 
    #endregion
}
