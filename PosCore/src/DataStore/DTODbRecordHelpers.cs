using System;
using System.Collections.Generic;
using Elmetor.Portability.Native;

namespace Elmetor.PosCore.DataStore
{
	#region DbDiningTableStatusDef Options
	public enum DiningTableStatusDefOptions
	{
		StretchImage = 1,
		/// <summary>
		/// Defined as 1 &lt;&lt; 1 = 2, so the two values can be combined as flags. StretchImage |
		/// ShowTextHorizontally gives 3.
		/// </summary>
		ShowTextHorizontally = 1 << 1,
	}
	#endregion

	public enum DiscountAutoRule
	{
		None,
		ItemPriceSubstitution,
		/// <summary>
		/// The values are written out of order: QuantityThreshold is 2 and TotalPriceThreshold is
		/// 3. SalesPrice follows CombinationPricing and is 5.
		/// </summary>
		TotalPriceThreshold = 3,
		QuantityThreshold = 2,
		CombinationPricing = 4,
		SalesPrice
	}
	
	#region DiscountAwardAllocation enum
	/// <summary>
	/// UseMenuItemProgramming is 0, so it is the default.
	/// </summary>
	public enum DiscountAwardAllocation
	{
		/// <summary>
		/// Default.  Refer to Menu Item Programming (Condiment Tab) to determine where award should
		/// be allocated.
		/// </summary>
		UseMenuItemProgramming,

		/// <summary>
		/// Force award to parent. All condiments ignored
		/// </summary>
		ParentOnly,

		/// <summary>
		/// Force award down to condiments, ignore the parent
		/// </summary>
		CondimentsOnly,

		/// <summary>
		/// Award applied to parent and the condiment where the Discount is applied
		/// </summary>
		ParentAndSelectedCondiment,

		/// <summary>
		/// Award applied to parent and all condiments
		/// </summary>
		ParentAndAllCondiments
	}
	#endregion
}

namespace Elmetor.PosCore.Common
{
	#region TenderMediaHoldType
	/// <summary>
	/// FireOrder is 0 and is the default.
	/// </summary>
	public enum TenderMediaHoldType
	{
        /// <summary>
        /// KitchenHold when the Tender Media is used 
        /// </summary>
        FireOrder,
        /// <summary>
        /// Does not affect the current order's Hold/Fire status
        /// </summary>
        KeepHeldStatus,
        /// <summary>
        /// OrderType Hold when the Tender Media is used
        /// </summary>
        HoldOrder,
        /// <summary>
        /// Held items are sorted onto the order chit
        /// </summary>
        ExcludeRecall,
    }
    #endregion TenderMediaHoldType
}

namespace Elmetor.PosCore.DataStore
{
    #region Discount Rule Enums

    /// <summary>
    /// Award types
    /// </summary>
    public enum DiscountAutoAward
    {
        /// <summary>
        /// Default.  No Award.  Used for Combination Pricing Rule
        /// </summary>
        None,		

        /// <summary>
        /// Percent Off
        /// </summary>
        PercentOff,

        /// <summary>
        /// Amount Off
        /// </summary>
        AmountOff,

        /// <summary>
        /// Amount Substitute
        /// </summary>
        AmountSubstitution
    }	

    /// <summary>
    /// Auto discount algorithm.  These define how
    /// the conditions are applied for a given Auto Discount
    /// </summary>
    public enum DiscountAutoAwardAlgorithm
    {
        /// <summary>
        /// Default.  No Award
        /// </summary>
        None,

        /// <summary>
        /// Best Deal For Customer
        /// </summary>
        BestDealForCustomer,

        /// <summary>
        /// Best Deal For Merchant
        /// </summary>
        BestDealForMerchant
    }	
    #endregion Discount Rule Enums

	#region Activitation enum

	/// <summary>
	/// Activitation methods
	/// </summary>
	public enum DiscountAutoActivitation
	{
		/// <summary>
		/// Default.  Server must manually award this discount but no entry required
		/// </summary>
		ManuallyEnteredAndApplied, 
		
		/// <summary>
		/// Discount is auto activated.  Server cannot select or remove activated Award.
		/// List Before Totals or Summary Print DB Parameter overrides and shows or suppresses this discount.
		/// </summary>
		AutoAppliedServerCannotEnter, 
      
		/// <summary>
		/// Discount is auto activated.  Server may optionally select or remove an Award.
		/// List Before Totals or Summary Print DB Parameter overrides and shows or suppresses this discount.
		/// </summary>
		AutoAppliedServerMustEnter
	}	
	#endregion

	#region Combo Enum
	
	/// <summary>
	/// The values mirror DiscountAutoAwardAlgorithm, from None at 0 through BestDealForMerchant at
	/// 2.
	/// </summary>
	public enum ComboAlgorithm
	{
		None,
		BestDealForCustomer,
		BestDealForMerchant
	}
	#endregion Combo Enum

}
