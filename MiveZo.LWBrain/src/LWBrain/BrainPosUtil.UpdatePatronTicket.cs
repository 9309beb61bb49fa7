/*
 * Applies a patron's reorder requests to an open POS ticket. A JSON order string from the dynamic
 * quickpay object lists top-level items, each followed by its modifier rows. For each top-level
 * row with a Reordered value, the method rebuilds the item with its modifiers, finds the matching
 * item on the ticket, and calls ReduceItemAndIdentifiers on it with its current quantity. It then
 * adds the item through the plugin once per reordered unit.
 */
using MiveZo.Core;
using Newtonsoft.Json;
using NLog;
using Plugins;
using System;
using System.Text.RegularExpressions;
using Ticket = Plugins.PluginManagerClass;
namespace MiveZo.LWBrain
{
    partial class BrainPosUtil
    {
        public static bool UpdatePatronTicket(dynamic quickpay, Core.Models.TicketDetails ticketDetails)
        {

            // With no order string the method returns false and the ticket is left alone.
            if (quickpay.order_string != null)
            {
                dynamic bitems = JsonConvert.DeserializeObject(Convert.ToString(quickpay.order_string));
                // The outer loop also reaches modifier rows, but the parentId test below skips
                // them, so they are only read by the inner loop of their parent.
                for (int i = 0; i < bitems.Count; i++)
                {
                    var item = bitems[i];
                    if (item.parentId == null && item.Reordered != null)
                    {
                        // The pattern strips a trailing parenthesised number and the spaces around
                        // it, so "Burger (2) " becomes "Burger"; modifier names get the same
                        // treatment.
                        var orderItem = new Core.Models.OrderItem
                        {
                            Type = Core.Models.OrderItem.TicketItemType.MenuItemType,
                            ItemId = Convert.ToString(item.id),
                            ExtraId = Convert.ToString(item.extraId),
                            Name = Regex.Replace(Convert.ToString(item.NAME), @"\s*(\(\d+\))\s*$", ""),
                            Quantity = item.Quantity,
                            NetPrice = item.PRICE_LESS_TICKET_DISCOUNTS,
                            AltName = Convert.ToString(item.altName),
                        };

                        // Modifiers are the unbroken run of rows after the parent that have a
                        // parentId; the run ends at the next top-level row or at the end of the
                        // list.
                        for (int j = i+1; j < bitems.Count && bitems[j].parentId != null; j++)
                        {
                            var modifierItem = bitems[j];
                            // A modifier that cannot be attached is only logged, and the item is
                            // still looked up and reordered without it.
                            if (!AddItemModifier(ref orderItem, new Core.Models.OrderItem
                            {
                                Type = modifierItem.type,
                                ItemId = modifierItem.id,
                                ExtraId = modifierItem.extraId,
                                ParentItemId = modifierItem.parentId,
                                Description = "",
                                Name = Regex.Replace(Convert.ToString(modifierItem.NAME), @"\s*(\(\d+\))\s*$", ""),
                                Quantity = modifierItem.Quantity,
                                NetPrice = modifierItem.PRICE_LESS_TICKET_DISCOUNTS,
                                AltName = Convert.ToString(modifierItem.altName),
                                TotalTax = 0
                            }))
                            {

                                Log.Error(string.Format("Unable to find indicated item modifier ({0}) for parent ({1})", modifierItem.id, modifierItem.parent_id));
                            }

                        }
                        // Reodered item is contains modifier list which items is already ordered so need to  delete those. and add updated with the quntiy.
                        var reorderItem = FindItemInTicket(ticketDetails, orderItem, true);
                        // Returning here leaves any items handled earlier in this loop already
                        // changed on the ticket.
                        if (reorderItem == null)
                        {
                            Log.Error($"Couldn't find patron order item in POS ticket details {item} " );
                            return false;
                        }
                        Log.Debug("".PadBoth(Core.CoreConstants.BANNER_WIDTH, '!'));
                        Log.Debug(string.Format("Detected REORDERED item: {0}, Existing Quantity: {1}", reorderItem.Name , reorderItem.Quantity));
                        // The matching ticket item's own quantity is passed here before any new
                        // units are added.
                        reorderItem.ReduceItemAndIdentifiers(Convert.ToInt32(reorderItem.Quantity));

                        // Reordered is the number of units to add: a value of 3 makes three
                        // AddItemToTicket calls with the same item, and 0 adds none.
                        for (int k = 0; k < Convert.ToInt32(item.Reordered); k++)
                        {
                            reorderItem.Reordered = true;
                            if (Ticket.Plugin.AddItemToTicket(GetUserId(ticketDetails), ticketDetails.ticket, reorderItem) == false)
                            {
                                Log.Error("Can't add item to the ticket " + reorderItem.Name);
                                Log.Debug("".PadBoth(Core.CoreConstants.BANNER_WIDTH, '!'));
                                // The units already added for this item are removed again, so a
                                // failed reorder does not leave part of it on the check.
                                for (int j = 0; j < k; j++)
                                {
                                    // Runs k times, once for each unit this item already added
                                    // before the failing call.
                                    Ticket.Plugin.RemoveItemFromTicket(GetUserId(ticketDetails), ticketDetails.ticket, reorderItem);
                                }
                                return false;
                            }
                        }

                        Log.Info(string.Format("Reorder Item: {0}, Item Price: {1}, Reordered Quantity: {2}", reorderItem.Name, reorderItem.ItemPrice, (object)Convert.ToInt32( item.Reordered)));
                        Log.Debug("".PadBoth(Core.CoreConstants.BANNER_WIDTH, '!'));
                    }
                }
                // Reached once every reordered row has been found and added in full; a list with
                // no reordered rows also returns true.
                return true;
            }
            return false;
        }
    }
}
