/*
 * Static helpers that walk a check's detail items. One yields menu items, optionally flattening
 * their combo sides and condiments. The other two scan detail lists for the first live payment
 * tender and for the tender recorded in the first credit authorization or refund voucher. Both
 * finders return 0 when the list is null or nothing matches.
 */
using Elmetor.PosCore.Common.Classes;
using Elmetor.PosCore.DataStore.DbRecords;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Elmetor.PosCore.Checks
{
	public static class CheckDetailUtils
	{
		/// <summary>
		/// Lazy iterator: when flatten is set, each parent's flattened children are yielded first
		/// and the parent itself comes after them.
		/// </summary>
		public static IEnumerable<DbMenuItemDetail> GetMenuItems(List<DbMenuItemDetail> MiList, bool flatten)
		{
			foreach (DbMenuItemDetail ParentEntry in MiList)
			{
				if (flatten)
				{
					foreach (DbMenuItemDetail i in ParentEntry.GetFlattenedListOfComboSidesAndCondiments())
					{
						yield return i;
					}
				}
				yield return ParentEntry;
			}
		}

		public static int FindFirstPaymentOnCheck(IEnumerable<CheckDetailItem> detailList)
		{
			int result = 0;
			if (detailList == null)
			{
				return result;
			}
			// A tender counts only if it is top-level (no parent), not line-voided, not refunded
			// and flagged as a payment.
			DbTenderMediaDetail firstPaymentOnCheck = detailList.FirstOrDefault((CheckDetailItem D) => D is DbTenderMediaDetail && D.Parent == null && !D.LineNumVoid && ((DbTenderMediaDetail)D).StatusExtraValue != TenderMediaActions.Refunded && ((DbTenderMediaDetail)D).IsPayment) as DbTenderMediaDetail;
			if (firstPaymentOnCheck != null)
			{
				result = firstPaymentOnCheck.TendMedID;
			}
			return result;
		}

		public static int FindFirstCreditAuthorizationOnCheck(IEnumerable<CheckDetailItem> detailList)
		{
			int result = 0;
			if (detailList == null)
			{
				return result;
			}
			// Matches when the data name contains either enum member name anywhere. The voucher
			// XML is then deserialized, and any failure there leaves the result at 0.
			DbExtensibilityDataDetail extensibilityDataDetail = detailList.FirstOrDefault((CheckDetailItem D) => D is DbExtensibilityDataDetail && ((DbExtensibilityDataDetail)D).ExtensibilityDataName != null && (((DbExtensibilityDataDetail)D).ExtensibilityDataName.Contains(CreditDetailTypes.Authorization.ToString()) || ((DbExtensibilityDataDetail)D).ExtensibilityDataName.Contains(CreditDetailTypes.Refund.ToString()))) as DbExtensibilityDataDetail;
			if (extensibilityDataDetail != null && extensibilityDataDetail.StringData != null)
			{
				try
				{
					Payment.PaymentVoucherData paymentVoucherData = Serializer.XmlToObject(extensibilityDataDetail.StringData, typeof(Payment.PaymentVoucherData)) as Payment.PaymentVoucherData;
					if (paymentVoucherData != null)
					{
						result = paymentVoucherData.TenderMediaId;
					}
				}
				catch
				{
				}
			}
			return result;
		}
	}
}
