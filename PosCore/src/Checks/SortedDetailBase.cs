#region Using

using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Text;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.Extensibility.Ops;
using Elmetor.PosCore.Text;
using CheckDetailItem = Elmetor.PosCore.DataStore.DbRecords.CheckDetailItem;

#endregion

namespace Elmetor.PosCore.Checks
{
	/// <summary>
	/// Base line for sorted check details shown on screens, printers and kitchen displays.
	/// </summary>
	[DebuggerDisplay("{DebuggerDisplay,nq}")]
	public class SortedDetailBase
	{
		public virtual string DebuggerDisplay
		{
			get
			{
				return string.Format("{0}  Seat = {1}, DetailLink = {2}, Course = {3}", Name, Seat, DetailItem.DetailLink, KdsCourseNum);
			}
		}

		/// <summary>
		/// Basic constructor intialize.
		/// </summary>
		/// <param name="numinfo">Localized number format to use when formatting amounts.</param>
		public SortedDetailBase(NumberFormatInfo numinfo)
		{
			NumFmtinfo = numinfo;
		}

		/// <summary>
		/// The UI's key to track items that are "equal"
		/// </summary>
		public virtual object Key
		{
			// DetailList must hold at least one item, or this throws.
			get { return DetailList[0].DetailLink; }
		}

		/// <summary>
		/// The major group of the detail
		/// </summary>
		public int MajorGroup { get; set; }

		/// <summary>
		/// The family group of the detail
		/// </summary>
		public int FamilyGroup { get; set; }

		/// <summary>
		/// The seat of the detail
		/// </summary>
		public int Seat { get; set; }

		/// <summary>
		/// The print group of the detail
		/// </summary>
		public int PrintGroup { get; set; }

		/// <summary>
		/// The NumberFormat information used to format the number UI.
		/// </summary>
		public NumberFormatInfo NumFmtinfo { get; private set; }

		/// <summary>
		/// The name of the item UI
		/// </summary>
		public ITranslatableString Name = new FixedString("");

		public ITranslatableString ReasonName = new FixedString("");

		/// <summary>
		/// Good old end-user count.
		/// </summary>
		public int Count;

		/// <summary>
		/// Amount UI
		/// </summary>
		public decimal Amount;

		/// <summary>
		/// Count formatted for the UI
		/// </summary>
		public string FormattedCount;

		/// <summary>
		/// Amount formatted for the UI
		/// </summary>
		public string FormattedAmount;

		/// <summary>
		/// Formatted name UI
		/// </summary>
		public bool FormattedName;

		/// <summary>
		/// Specifies whether to consolidate both condiments and parent in the UI.
		/// </summary>
		public bool NoConsolidation;

		/// <summary>
		/// Specifies whether the parent item should be consolidated with its condiments
		/// </summary>
		public bool NoConsolidationWithCondiments;

		/// <summary>
		/// Indicates if this item is to fire in the future, or if it should be fired
		/// </summary>
		public bool IsTimedFire { get; set; }

		/// <summary>
		/// Indicator that the value has to be sorted in a specific order
		/// </summary>
		public enum TypeSortOrder
		{
			FilteringText,
			GuestInfo,
			CheckInfo,
			Decorator,
			MenuItem,
			DepositData,
			Discount,
			ServiceCharge,
			CreditAuth,
			SvcAuth,
			Tender,
			ExtensibilityData,
			Reference
		}

		/// <summary>
		/// Specifies the sort order of the instantiated object - used to sort by detail type
		/// </summary>
		public TypeSortOrder DetailTypeSortOrder;
		public int BaseCurrencyDP;
		public double LastRenderHeight;

		/// <summary>
		/// Text for time till fire.
		/// </summary>
		public string TimedFireValue
		{
			get
			{
				return _timedFireValue;
			}
			protected set
			{
				_timedFireValue = value;
			}
		}

		/// <summary>
		/// Initializes record using passed detailitem.
		/// </summary>
		public void Init(CheckDetailItem item)
		{
			DetailItem = item;
			Amount = item.Total;
			Count = item.SalesCount;
			Seat = item.Seat;

			if(item.IsMi)
			{
				MajorGroup = ((DbMenuItemDetail)item).MajGrpObjNum;
				FamilyGroup = ((DbMenuItemDetail)item).FamGrpObjNum;
			}

			// Items that are not preset, or are shared, are never merged with other lines.
			if(!item.Preset || item.Shared)
			{
				NoConsolidation = true;
			}
			else
			{
				if(item is DbMenuItemDetail && ((DbMenuItemDetail)item).Repeatable)
				{
					NoConsolidation = true;
				}
			}

			AddReferences(item);
		}

		/// <summary>
		/// Adds references with appropriate info from items.
		/// </summary>
		protected void AddReferences(CheckDetailItem item)
		{
			// Items with reference entries are kept on separate lines so each reference stays with
			// its own item.
			if(item.ReferenceEntries != null && item.ReferenceEntries.Count > 0)
			{
				NoConsolidation = true;
			}
		}

		/// <summary>
		/// The underlying datastore object (always has at least one item)
		/// </summary>
		public CheckDetailItem DetailItem;

		/// <summary>
		/// data that can be added to the UI for paint time extension
		/// </summary>
		public object ExtensibilityData;

		/// <summary>
		/// Contains extensibility client data
		/// </summary>
		internal List<ExtensibilityDataSortedDetail> ExtensibilityDetailList;

		/// <summary>
		/// Contains operation defined hints for the widget instance
		/// </summary>
		public UIRenderHints UIRenderHints;

		/// <summary>
		/// Returns a boolean indicating whether this sorted detail instance has consolidated differing
		/// items into itself.
		/// </summary>
		internal bool Consolidated
		{
			// True once a second detail has been merged into this line.
			get { return DetailList.Count > 1; }
		}

		/// <summary>
		/// Default ToString()
		/// </summary>
		public override string ToString()
		{
			return string.Format("{0} {1} {2}", Count, Name.ToString(), Amount);
		}

		/// <summary>
		/// Returns true if this sorted detail contains a voided item.
		/// </summary>
		internal bool IsVoidedItem()
		{
			bool isVoid = false;
			// Only negative counts are checked, so a void is found only on a line whose count has
			// gone below zero.
			if(Count < 0)
			{
				foreach(var item in DetailList)
				{
					if(item.Void)
					{
						isVoid = true;
						break;
					}
				}
			}

			return isVoid;
		}

		/// <summary>
		/// int to price UI 
		/// </summary>
		public string CurrencyToString(decimal data)
		{
			return MathUtils.CurrencyToString(data, BaseCurrencyDP, NumFmtinfo);
		}

		/// <summary>
		/// Timed fire item if this value is specified.
		/// This string will be used in the Order Device UI only.
		/// </summary>
		string _timedFireValue = string.Empty;

		/// <summary>
		/// Indicates if this item is re-ordered after it is sent to kitchen
		/// </summary>
		public bool IsReOrder { get; set; }

		public List<CheckDetailItem> DetailList = new List<CheckDetailItem>();

		/// <summary>
		/// Use Decorator Type to get this type casted DecorationType
		/// </summary>
		public virtual DecorationType DecorationType
		{
			get { return DecorationType.None; }
			// The setter ignores values so older callers can assign it without any effect.
			set { }  // Some legacy code sets this property.
		}

		/// <summary>
		/// Some legacy Device code uses DecorationKey to get this type casted Decoration.
		/// </summary>
		public virtual int DecorationKey
		{
			get { return 0; }
			set { }  // Some legacy code sets this property.
		}

		/// <summary>
		/// Device Code should call this value represents some previous round condition that this entry refers to.
		/// </summary>
		public virtual string PreviousRoundText
		{
			get
			{
				if(DetailItem != null && DetailItem.PrevRnd)
				{
					return new DbStringEntry(PosCoreTransText.Text.GetString(Ops.PosCoreText.ESortedDetailFormattingIds.PreviousRound)).ToString();
				}
				else
				{
					return string.Empty;
				}
			}
		}

		/// <summary>
		/// gets the KDS course number
		/// </summary>
		public int KdsCourseNum { get; set; }
	}
}
