/*
 * Turns a check-detail response, a JSON array of sections, into the fields of a TicketDetails and
 * then sets its status. Each section is routed by whether Utilities.HasProperty finds LongName
 * (items), TaxTotal (totals), TableNum (table, server, time) or TenderId (payments), and flags
 * record which kinds were seen. After that pass, items naming a parent are moved into the nearest
 * earlier item with that ItemId. Status is then chosen by checks in a fixed order, so the earlier
 * ones win.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using MiveZo.Core;
using MiveZo.Core.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace Plugins
{
    public partial class AlohaController : IPosController, IDisposable
    {
		/// <summary>
		/// Details must arrive with its order_items, payment_items and ticket already created,
		/// since rows are added to them; when filter is true, items whose LongName starts with
		/// EC_COMMENT_PREFIX are skipped.
		/// </summary>
		private static void ParseDetails(dynamic response, ref TicketDetails Details, bool filter = false)
		{
			// Convert.ToString turns a null response into an empty string, so null also ends here
			// as INVALID.
			if (string.IsNullOrWhiteSpace(Convert.ToString(response)))
			{
				Log.Error("Response is empty");
				Details.x_status = TICKET_STATUS.INVALID;
				return;
			}
			bool hasTable = false;
			bool hasTotals = false;
			bool hasItems = false;
			if (response is JArray && response.Count > 0)
			{
				foreach (dynamic section in response)
				{
					if (section is JArray && section.Count > 0)
					{
						// The first matching property decides the section's kind, and continue
						// skips the other checks.
						if (Utilities.HasProperty(section, "LongName"))
						{
							hasItems = true;
							foreach (dynamic row in section)
							{
								JObject jObject = ((JToken)row).ToObject<JObject>();
								Log.Info("ParseDetails - jo: {0}", jObject.ToString());
								string longName = Convert.ToString(jObject["LongName"]);
								if (!filter || !longName.StartsWith(AlohaController.EC_COMMENT_PREFIX))
								{
									OrderItem orderItem = new OrderItem
									{
										index = (jObject.ContainsKey("EntryId") ? ((int)jObject["EntryId"]) : 0),
										ItemId = (jObject.ContainsKey("ItemId") ? Convert.ToString(jObject["ItemId"]) : null),
										Name = longName,
										ItemPrice = (jObject.ContainsKey("TotalPrice") ? ((decimal)jObject["TotalPrice"]).AsCurrency() : 0m),
										Quantity = (jObject.ContainsKey("Quantity") ? ((decimal)jObject["Quantity"]).AsCurrency() : 0m),
										ParentItemId = (jObject.ContainsKey("ParentItemId") ? Convert.ToString(jObject["ParentItemId"]) : null)
									};
									// A parent id of "0" means top level; making it null lets the
									// nesting pass skip the item.
									if (orderItem.ParentItemId == "0")
									{
										orderItem.ParentItemId = null;
									}
									orderItem.ExtraId = (jObject.ContainsKey("ExtraId") ? Convert.ToString(jObject["ExtraId"]) : "0");
									// A comp becomes a discount: TotalPrice 5.00 or -5.00 both
									// give -5.00, a quantity of 0 becomes 1, and tax is zeroed.
									if (jObject.ContainsKey("CompTypeId") && (int)jObject["CompTypeId"] > 0)
									{
										Log.Info("ParseDetails - comp found; compTypeId: {0}, price: {1}", jObject["CompTypeId"], orderItem.ItemPrice);
										orderItem.Type = OrderItem.TicketItemType.DiscountItemType;
										orderItem.ItemPrice = -1m * Math.Abs(orderItem.ItemPrice);
										orderItem.Quantity = Math.Max(orderItem.Quantity, 1m);
										orderItem.TotalTax = 0m;
									}
									else
									{
										orderItem.Type = OrderItem.TicketItemType.MenuItemType;
									}
									// This runs after the comp check, so the service-charge type
									// overrides either earlier type when both ItemId and name
									// match the settings.
									if (orderItem.ItemId == Settings.OpenPriceItemId.ToString() && longName.Equals(GlobalSettings.ServiceChargeName))
									{
										orderItem.Type = OrderItem.TicketItemType.ServiceChargeItemType;
									}
									Log.Info($"Order item (after processing): {orderItem}");
									Details.order_items.Add(orderItem);
								}
							}
							continue;
						}
						if (Utilities.HasProperty(section, "TaxTotal"))
						{
							hasTotals = true;
							// Every row overwrites the totals, so with several rows the last one
							// wins, while each row with PaymentApplied above zero adds its own
							// Cash payment.
							foreach (dynamic row in section)
							{
								JObject jObject2 = ((JToken)row).ToObject<JObject>();
								Details.total_tax = ((decimal)jObject2["TaxTotal"]).AsCurrency();
								Details.total_amount = (jObject2.ContainsKey("GrandTotal") ? ((decimal)jObject2["GrandTotal"]).AsCurrency() : 0m);
								Details.total_amount_due = (jObject2.ContainsKey("TotalAmountDue") ? ((decimal)jObject2["TotalAmountDue"]).AsCurrency() : 0m);
								Details.pos_reported_amount_due = Details.total_amount_due;
								Details.closed = (jObject2.ContainsKey("IsCheckClose") && (bool)jObject2["IsCheckClose"]);
								Log.Info($"parseDetails - Added tax details; Tax: {Details.total_tax}, Total: {Details.total_amount}, TotalDue: {Details.total_amount_due}, IsClosed: {Details.closed}");
								decimal paymentApplied = (jObject2.ContainsKey("PaymentApplied") ? ((decimal)jObject2["PaymentApplied"]).AsCurrency() : 0m);
								if (paymentApplied > 0m)
								{
									Details.payment_items.Add(new PaymentItem
									{
										PaymentAmount = paymentApplied.AsCurrency(),
										TenderType = "Cash"
									});
									Log.Info($"parseDetails: Added {Details.payment_items[Details.payment_items.Count - 1]}");
								}
							}
							continue;
						}
						if (Utilities.HasProperty(section, "TableNum"))
						{
							hasTable = true;
							foreach (dynamic row in section)
							{
								JObject jObject3 = ((JToken)row).ToObject<JObject>();
								Details.ticket.tableName = (jObject3.ContainsKey("Name") ? Convert.ToString(jObject3["Name"]) : null);
								Details.server_name = (jObject3.ContainsKey("Server") ? Convert.ToString(jObject3["Server"]) : null);
								// The reformatted text is parsed with the invariant culture;
								// ToUniversalTime then treats the unzoned result as local time.
								if (jObject3.ContainsKey("Date_Time"))
								{
									string dateText = Utilities.ChangeDateFormat(Convert.ToString(jObject3["Date_Time"]), "MM/dd/yyyy hh:mm:ss tt", hasOffset: false);
									Details.ticket.createdTime = DateTime.Parse(dateText, CultureInfo.InvariantCulture).ToUniversalTime();
								}
							}
							continue;
						}
						if (Utilities.HasProperty(section, "TenderId"))
						{
							foreach (dynamic row in section)
							{
								JObject jObject4 = ((JToken)row).ToObject<JObject>();
								// TenderAmount passes through double before becoming decimal.
								decimal paymentAmount = (jObject4.ContainsKey("TenderAmount") ? ((decimal)Convert.ToDouble(jObject4["TenderAmount"])) : 0m);
								string tenderType = (jObject4.ContainsKey("TenderName") ? Convert.ToString(jObject4["TenderName"]) : null);
								Details.payment_items.Add(new PaymentItem
								{
									PaymentAmount = paymentAmount.AsCurrency(),
									TenderType = tenderType
								});
								Log.Info($"parseDetails - Added payment details; name: {tenderType}, amount: {paymentAmount}");
							}
						}
					}
				}
				List<OrderItem> modifiers = new List<OrderItem>();
				// Starting at 1 is enough because the first item has no earlier item to be its
				// parent. For [A ItemId 10, B parent 10], B finds A and gets ParentIndex =
				// A.index. A modifier stays in the list during the scan, so a later modifier can
				// attach to it.
				for (int i = 1; i < Details.order_items.Count; i++)
				{
					OrderItem child = Details.order_items[i];
					if (child.ParentItemId == null)
					{
						continue;
					}
					for (int j = i - 1; j >= 0; j--)
					{
						OrderItem parent = Details.order_items[j];
						if (parent.ItemId == child.ParentItemId)
						{
							child.ParentIndex = parent.index;
							parent.itemModifiers.Add(child);
							modifiers.Add(child);
							break;
						}
					}
				}
				// Removal waits until the scan ends so positions do not shift while parents are
				// searched by index.
				foreach (OrderItem modifier in modifiers)
				{
					Details.order_items.Remove(modifier);
				}
			}
			// This check also runs when the response is not an array, and a match marks the check
			// CLOSED before any of the flag checks.
			if (ValidateResponse(response, "016", "01C"))
			{
				Log.Warn("parseDetails: Check has already closed or not exist!");
				Details.x_status = TICKET_STATUS.CLOSED;
				return;
			}
			if (!(hasTable || hasTotals || hasItems))
			{
				Log.Warn("parseDetails: Check doesn't have any search element!");
				Details.x_status = TICKET_STATUS.INVALID;
				return;
			}
			// A closed flag taken from the totals, with no table section present, is reported as
			// CLOSED rather than VALID.
			if (Details.closed && !hasTable)
			{
				Log.Warn("parseDetails: Check doesn't closed and have empty data from opencheck function!");
				Details.x_status = TICKET_STATUS.CLOSED;
				return;
			}
			if (!hasTotals)
			{
				Log.Warn("parseDetails: Check doesn't have data for price!");
				Details.x_status = TICKET_STATUS.INVALID;
				return;
			}
			// Totals without any items section still count as a valid check, only with an empty
			// item list.
			if (!hasItems)
			{
				Log.Warn("parseDetails: Check doesn't have items!");
				Details.x_status = TICKET_STATUS.VALID_EMPTY_ITEMS;
				return;
			}
			Log.Warn("parseDetails: Parsed successful!");
			Details.x_status = TICKET_STATUS.VALID;
		}
    }
}
