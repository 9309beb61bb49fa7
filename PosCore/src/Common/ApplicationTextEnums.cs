using System;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;

namespace Elmetor.PosCore.Common
{
    public enum OpsYesNoResult
    {
        /// <summary>
        /// YES is 0 here, so a default value means YES.
        /// </summary>
        YES = 0,
        NO,
        CANCEL
    }

	public enum ResultType 
	{
		/// <summary>
		/// Failed is 0 and is the default, not Success.
		/// </summary>
		Failed,
		Success,
		Cancelled,
		NoMessage,
		Next,
		Previous
	}

	public enum MenuItemPrintingType 
	{
		/// <summary>
		/// Numbering starts at 1, so 0 is not a defined printing type.
		/// </summary>
		AllItems = 1,
		OnlyItemsWithCondiments,
		OnlyItemsWithoutCondiments
	}
}

namespace Elmetor.PosCore.DataStore
{
	public enum CondimentOrderingType 
	{
		/// <summary>
		/// Add is 0 and is the default ordering type.
		/// </summary>
		Add,
		Increment,
		ReplaceInCondimentGroup,
        ReplaceInMasterGroup,
        Toggle
    }

	public enum AllowedCondiments
	{
		Allowed1 = 1
	}

	/// <summary>
	/// Specifies where the applicationtext is to be read from.  OPS or PosCore
	/// </summary>
	public enum ApplicationTextAppKey
	{
		OPS = 1,
		PosCore = 2
	}
	#region ApplicationText - Component Option
    public enum ComponentOptions
    {
        DisplayAll = 1
    }
	#endregion

	#region ApplicationText - Combo Options
	public enum ComboOptions
	{
		/// <summary>
		/// The options are numbered from 1, from NoAutoCombo to DefinedComboMeal at 11.
		/// </summary>
		NoAutoCombo = 1,
		AllowPrevRoundAutoCombo,
		SizedComboMeal,
		AddSidePricesToMealPrice,
		PrintPricedSidesOnlyOnGuestCheck,
		CondimentsFree,
		NoBulkWithQuantityOrder,
		AllowIndividualSidesToBeResized,
		ExcludeFromComboMealChoices,
		KeepLastItemSelectedWhenOrderComplete,
		DefinedComboMeal
	}
	#endregion

	#region ApplicationText Combo Menu Item Level Options
	public enum ComboMenuItemOptions
	{
		/// <summary>
		/// Numbering starts at 1. DefaultForOrderType1 through DefaultForOrderType8 take the values
		/// 2 to 9, and AutoFill is 10.
		/// </summary>
		DefaultIfNoOrderType = 1,
		DefaultForOrderType1,
		DefaultForOrderType2,
		DefaultForOrderType3,
		DefaultForOrderType4,
		DefaultForOrderType5,
		DefaultForOrderType6,
		DefaultForOrderType7,
		DefaultForOrderType8,
		AutoFill,
	}
	#endregion

	public enum ComboGroupOptions
	{
		Discountable = 1,
		AlternatePriceIsSidePrice,
	}

	public enum CountEntryType
	{
		/// <summary>
		/// WholeNumber is 0 and is the default.
		/// </summary>
		WholeNumber,
		Single,
		DecimalRoundUp,
		DecimalSetTo1
	}
}

namespace Elmetor.PosCore.Common
{
	public enum NLUSortType
	{
		NoSort,
		Alphabetical,
		Numerical,
	}
}

namespace Elmetor.PosCore.DataStore
{
	/// <summary>
	/// Tender Media Count sales type display
	/// </summary>
	public enum CountDisplayType
	{
		/// <summary>
		/// Whatever operator has entered as amount is the amount displayed
		/// </summary>
		ShowEnteredAmount,

		/// <summary>
		/// Amount is per unit calculated by dividing the tender media price by the entered amount
		/// </summary>
		ShowSalesCount
	}

	public enum CondimentSetCondimentOptions
	{
		PersistOnPlain = 1
		
	}
}
