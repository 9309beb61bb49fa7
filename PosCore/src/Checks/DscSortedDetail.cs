using System;
using Elmetor.PosCore.Common.Classes;
using Elmetor.PosCore.DataStore.DbRecords;

namespace Elmetor.PosCore.Checks
{
	/// <summary>
	/// Record keeping class for PosLib's CheckDetailSorter (a lot more elaborate).
	/// </summary>
	public class DscSortedDetail : SortedDetailBase
	{
		/// <summary>
		/// One valid constructor which pays attention to the display formatter.
		/// </summary>
		public DscSortedDetail(DbDiscountDetail item, int baseCurrencyDp, CheckDetailFormatOverride overrider, System.Globalization.NumberFormatInfo numinfo)
			: base(numinfo)
		{
			Init(item);
			Name = item.Name;
			BaseCurrencyDP = baseCurrencyDp;
			DetailTypeSortOrder = TypeSortOrder.Discount;

			// A coupon with a count of ±1 shows no count; coupons never show an amount.
			FormattedCount = (item.DiscountCoupon && (Math.Abs(item.SalesCount) == 1) ? string.Empty : item.SalesCount.ToString());
			FormattedAmount = item.DiscountCoupon ? string.Empty : CurrencyToString(item.Total);

			// Discounts tied to an employee, item discounts and percentage discounts are never
			// merged.
			if((item.EmployeeID != EEmployee.NONE)
					|| item.ItemDsc
					|| (!item.Amt)) // Discount consolidation merged with Item/Parent discounts if !Amt (Percentage)
			{
				NoConsolidation = true;
			}

			if(overrider != null)
			{
				overrider(item, this);
			}

			DetailList.Add(item);
		}
	}
}
