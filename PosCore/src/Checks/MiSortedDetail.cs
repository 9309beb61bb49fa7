#region Using

using System;
using System.Collections.Generic;
using System.Linq;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.Common.Classes;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.Text;

#endregion

namespace Elmetor.PosCore.Checks
{
	/// <summary>
	/// Sorted line for a menu item, condiment or combo side, holding its child condiments,
	/// discounts, fees and components.
	/// </summary>
	public class MiSortedDetail : SortedDetailBase
	{
		/// <summary>
		/// Const value represent indentation of a menu item nested in a group.
		/// </summary>
		public const int PARENT_INDENT_LEVEL = 1;

		/// <summary>
		/// Const value of indentation of the first level condiment under a parent menu item.
		/// </summary>
		public const int CONDIMENT1_INDENT_LEVEL = 2;

		/// <summary>
		/// Indicates whether prefix text should come before the parent menu item instead of the condiment line.
		/// </summary>
		public bool FormatPrefixOnCondimentLine { get; set; }

		/// <summary>
		/// Indicates whether the parent item has converted from MI to Component
		/// </summary>
		public bool IsComponent { get; set; }

		/// <summary>
		/// Integer that determines if it should subtotal by myself, else it should subtotal by false child
		/// </summary>
		public bool NotALinkedCondiment { get; set; }


		/// <summary>
		/// Boolean value that determines if it should subtotaland format for component condiment or not.
		/// </summary>
		public bool IsComponentCondiment { get; set; }

		/// <summary>
		/// Device Code should call this value represents some previous round condition that this entry refers to.
		/// </summary>
		public override string PreviousRoundText
		{
			get
			{
				if(DetailItem != null && DetailItem is DbMenuItemDetail)
				{
					DbMenuItemDetail item = DetailItem as DbMenuItemDetail;
					if(item.MiHold)
					{
						if(item.IsTimedFireItem)
						{
							return new DbStringEntry(PosCoreTransText.Text.GetString(Ops.PosCoreText.ESortedDetailFormattingIds.TimedFire)).ToString();
						}
						else
						{
							return new DbStringEntry(PosCoreTransText.Text.GetString(Ops.PosCoreText.ESortedDetailFormattingIds.Hold)).ToString();
						}
					}
					else if(item.Repeatable)
					{
						return new DbStringEntry(PosCoreTransText.Text.GetString(Ops.PosCoreText.ESortedDetailFormattingIds.Repeatable)).ToString();
					}
					else if(DetailItem.PrevRnd)
					{
						return new DbStringEntry(PosCoreTransText.Text.GetString(Ops.PosCoreText.ESortedDetailFormattingIds.PreviousRound)).ToString();
					}
				}

				return string.Empty;
			}
		}

		/// <summary>
		/// Combo meal sides
		/// </summary>
		public List<MiSortedDetail> ComboSides = new List<MiSortedDetail>();

		/// <summary>
		/// Condiments for this menu item
		/// </summary>
		public List<MiSortedDetail> Condiments = new List<MiSortedDetail>();

		/// <summary>
		/// Discounts applied to this menu item
		/// </summary>
		public List<DscSortedDetail> Discounts = new List<DscSortedDetail>();

		/// <summary>
		/// Service charges for this menu item
		/// </summary>
		public List<SvcChgSortedDetail> Fees = new List<SvcChgSortedDetail>();

		/// <summary>
		/// Components
		/// </summary>
		public List<MiSortedDetail> Components = new List<MiSortedDetail>();

		/// <summary>
		/// Condiment line prefixes
		/// </summary>
		public List<MiSortedDetail> Prefixs = new List<MiSortedDetail>();

		/// <summary>
		/// List of Components to show under parent multiple times in MultiMonitorMode
		/// </summary>
		public List<DbComponent> ComponentList = new List<DbComponent>();

		/// <summary>
		/// The only valid constructor.
		/// </summary>
		public MiSortedDetail(DbMenuItemDetail item, int baseCurrencyDp, CheckDetailFormatOverride overrider,
				int indentLevel, System.Globalization.NumberFormatInfo numinfo, SortAndConsolidateParameters parameters)
			: base(numinfo)
		{
			Init(item);
			DetailTypeSortOrder = TypeSortOrder.MenuItem;
			PrintGroup = item.PrintGroup;
			KdsCourseNum = item.KdsCourseNum;
			MajorGroup = item.MajGrpObjNum;
			FamilyGroup = item.FamGrpObjNum;
			Name = item.Name;

			BaseCurrencyDP = baseCurrencyDp;

			// Items in a previous round that still need firing are kept separate.
			if(item.WantsToBeFired && item.PrevRnd)
			{
				NoConsolidation = true;
			}

			if(parameters != null && parameters.Consolidation.DoNotConsolidateCurentRound && !item.PrevRnd)
			{
				NoConsolidation = true;
			}

			// do not display price for waste item 
			FormattedAmount = (item.isWasteItem && item.disablePriceForWasteCheck)
																					|| (indentLevel > PARENT_INDENT_LEVEL && item.Total == 0) // don't need to show amount for this condiment entry.
																			 ? "" : CurrencyToString(item.Total);
			Fraction itemCount = new Fraction(0, 1);
			// A zero denominator would make an invalid fraction, so the whole SalesCount is used
			// instead.
			if(item.SalesCountTrueCount || item.Denominator == 0)
			{
				itemCount = new Fraction(item.SalesCount, 1);
			}
			else
			{
				itemCount = new Fraction(item.Numerator, item.Denominator);
			}

			// if this is a combo meal main or side entry,
			// do not show the count as long as the count is equal to 1/1
			// This count marks the "segmentation" of the combo

			// if the entry or condiment entry is index in conent terms
			// like content index
			if(item.Cndmnt)
			{
				DbMenuItemDetail parenItem = item.Parent as DbMenuItemDetail;

				// When condiment entries assume the parent's count, the condiment count is divided
				// by it: 4 condiments under a parent of 2 show 2.
				if(parenItem != null && parenItem.CondimentEntryAssumesParentCount && parenItem.AbsoluteSalesCount > 0)
				{
					// when we are dealing with index in content we will not override the 
					// count 
					itemCount = itemCount / parenItem.AbsoluteSalesCount;
				}
			}

			bool isItemCount1 = Math.Abs(itemCount.Numerator) == 1 && Math.Abs(itemCount.Denominator) == 1;
			bool isItemCount0 = Math.Abs(itemCount.Numerator) == 0 && Math.Abs(itemCount.Denominator) == 1;
			bool isForKds = parameters == null ? false : parameters.IsForKds;

			// Condiments with a count of 0 or 1 show no count, except on kitchen displays.
			if(item.Cndmnt && (isItemCount1 | isItemCount0) && !isForKds)
			{
				FormattedCount = string.Empty;
			}
			else if((indentLevel > PARENT_INDENT_LEVEL &&
						 item.IsComboMealMainOrSide) && isItemCount1)
			{
				// parameters may be null here, in which case the Belgium rule does not apply to
				// combo lines below the parent indent.
				if(isForKds || (parameters != null && parameters.IsForBelgium))
				{
					FormattedCount = FormattedCount = itemCount.ToString();
				}
				else
				{
					FormattedCount = string.Empty;
				}
			}
			else if(item.Shared)
			{
				FormattedCount = itemCount.ToString();
			}
			else
			{
				// The fraction is shown as a decimal, e.g. 1/2 becomes 0.5.
				FormattedCount = ((decimal)(double)itemCount).ToString();
			}

			// Fractional counts such as 1/2 are not merged, since adding them would change the
			// fraction shown.
			if(item.Denominator != 0 && Math.Abs(item.Denominator) != 1)
			{
				NoConsolidation = true;
			}

			if(parameters != null)
			{
				FormatPrefixOnCondimentLine = parameters.Sorting.PrefixPrintsOnCondimentLine;

				if(parameters.Masking.DisplayHoldnFireTime)
				{
					TimedFireValue = item.TimedFireTimeSpanString;
				}
			}

			if(overrider != null)
			{
				// The overrider runs after default formatting so it can replace any of it, but
				// before the consolidation options are set.
				overrider(item, this);
			}

			SetConsolidationOptions(parameters);

			DetailList.Add(item);
		}

		/// <summary>
		/// Accessor to the underlying detail item.
		/// </summary>
		public DbMenuItemDetail MenuItem
		{
			get { return DetailItem as DbMenuItemDetail; }
		}
		/// <summary>
		/// Sets consolidation flags from the device and settings; each rule can only turn a flag
		/// on.
		/// </summary>
		private void SetConsolidationOptions(SortAndConsolidateParameters param)
		{
			if(param == null)
			{
				return;
			}

			if(MenuItem.VoidReasonID != EVoid.NONE && param.Device.IsDisplay())
			{
				NoConsolidation = true;
			}

			if(MenuItem.WeighedItem)
			{
				NoConsolidation = true;
			}

			// Parents with a count other than ±1 are not merged with their condiments.
			if(Math.Abs(MenuItem.SalesCount) != 1)
			{
				NoConsolidationWithCondiments = true;
			}

			if(param.Device.IsDisplay() && !MenuItem.PrevRnd && param.Sorting.SortPreviousRoundsOnly)
			{
				NoConsolidation = true;
			}

			if(!param.Consolidation.ConsolidateMenuItemsWithMatchedCondiments)
			{
				NoConsolidationWithCondiments = true;
			}

			if(param.Device.IsOrderDevice() && !MenuItem.ConsolIdentParents)
			{
				NoConsolidationWithCondiments = true;
			}

			if(param.Device.IsDisplay() && MenuItem.SkipDisplayConsolidationThisRound)
			{
				NoConsolidation = true;
			}
		}

		/// <summary>
		/// Enumerate the items one by one respecting the parent-child relationship.
		/// </summary>
		public IEnumerable<SortedDetailBase> GetFlattenedMenuItemList()
		{
			foreach(var item in Condiments)
			{
				yield return item;
			}

			foreach(var item in ComboSides)
			{
				yield return item;

				var combo = item as MiSortedDetail;
				// A ComboSides entry that is not an MiSortedDetail would throw here, because the
				// cast result is used without a check.
				foreach(var item2 in combo.Condiments)
				{
					yield return item2;
				}
			}
		}

		public IEnumerable<DbMenuItemDetail> GetFlattenedComboSidesList()
		{
			foreach(var item in DetailList)
			{
				// The same applies to DetailList: every entry must be a DbMenuItemDetail.
				var combo = item as DbMenuItemDetail;
				foreach(var item2 in combo.ComboSides)
				{
					yield return item2;
				}
			}
		}

		/// <summary>
		/// Gets the print group for the details.
		/// </summary>
		public void PrefixOverridePrintGroup()
		{
			var item = Prefixs.FirstOrDefault();
			// Only the first prefix is considered.
			if(item != null && ((item.DetailItem as DbMenuItemDetail).OvrrdPrintGrp))
			{
				PrintGroup = item.PrintGroup;
			}
		}

		/// <summary>
		/// Gets the parent item Printgroup from Condiment
		/// </summary>
		public void OverridePrintGroup()
		{
			foreach(var condiment in Condiments)
			{
				// The first condiment with the override wins, because of the break.
				if(((DbMenuItemDetail)condiment.DetailList[0]).OvrrdPrintGrp)
				{
					PrintGroup = ((DbMenuItemDetail)condiment.DetailList[0]).PrintGroup;
					break;
				}
			}
		}

		/// <summary>
		/// gets the kitchen course override
		/// </summary>
		public void OverrideKdsCourseNum()
		{
			foreach(var condiment in Condiments)
			{
				// There is no break here, so the last condiment with the override wins.
				if(((DbMenuItemDetail)condiment.DetailList[0]).OverideParentKdsCourse)
				{
					KdsCourseNum = ((DbMenuItemDetail)condiment.DetailList[0]).KdsCourseNum;
				}
			}
		}

		/// <summary>
		/// This should appear in UI. 
		/// </summary>
		internal string UserInterfaceName
		{
			get
			{
				string name = string.Empty;

				if(FormattedName)
				{
					name += Name;
				}
				else
				{
					// ExpandedName1 is preferred over Name when it is set, unless FormattedName is
					// set.
					if(MenuItem.ExpandedName1 != null)
					{
						name += MenuItem.ExpandedName1;
					}
					else
					{
						name += MenuItem.Name;
					}
				}

				string combinedText = string.Empty;
				if(FormatPrefixOnCondimentLine)
				{
					foreach(MiSortedDetail prefix in Prefixs)
					{
						// Each prefix adds a trailing space, so "Extra" and "No" before "Cheese"
						// give "Extra No Cheese".
						combinedText = combinedText + prefix.Name + " ";
					}

					name = combinedText + name;
				}

				return name;
			}
		}
	}
}
