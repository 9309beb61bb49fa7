/*
 * Builds one service-charge line for the sorted check display from a DbServiceChargeDetail. It
 * formats the count and amount, decides whether the line may merge with others, and lets an
 * optional overrider adjust the result. Only after that is the source detail recorded.
 */
using Elmetor.PosCore.Common.Classes;
using Elmetor.PosCore.DataStore.DbRecords;

namespace Elmetor.PosCore.Checks
{
	/// <summary>
	/// Record keeping class for PosLib's CheckDetailSorter (a lot more elaborate).
	/// </summary>
	public class SvcChgSortedDetail : SortedDetailBase
	{
		/// <summary>
		/// Constructor.
		/// </summary>
		public SvcChgSortedDetail(DbServiceChargeDetail item, int baseCurrencyDp, CheckDetailFormatOverride overrider, System.Globalization.NumberFormatInfo numinfo)
			: base(numinfo)
		{
			Init(item);
			Name = item.Name;
			BaseCurrencyDP = baseCurrencyDp;
			DetailTypeSortOrder = TypeSortOrder.ServiceCharge;

			Fraction count = new Fraction(0, 1);
			if(item.SalesCountTrueCount || item.Denominator == 0)
			{
				count = new Fraction(item.SalesCount, 1);
			}
			else
			{
				count = new Fraction(item.Numerator, item.Denominator);
			}

			// SalesCount is used when it is a true count or the denominator is 0, otherwise
			// Numerator/Denominator is used; a count of 3 or 3/2 is shown, while 1 or less shows
			// blank.
			if(count > 1)
			{
				FormattedCount = count.ToString();
			}
			else
			{
				FormattedCount = string.Empty;
			}

			FormattedAmount = CurrencyToString(item.Total);

			if(!item.Amt && !item.IsSvcChgFee) // Only consolidate amt based fee && sub service charges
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
