/*
 * Carries out POS-side steps for patron tickets: reordering a ticket, dropping a patron's claim on
 * a ticket that was split, recording the split parts as discovered tickets, and creating or
 * extending POS orders with a gift menu item. Each step goes through the active plugin in
 * PluginManagerClass.Plugin and is gated by its PosFeature flags. Status changes are reported to
 * the cloud by PosApi patch calls on the orders/{check}/quickpay/{id} path, where a null reply
 * counts as failure. Shared state lives in DataCacheManager (the patron tickets cache and the
 * lock-guarded discovered-tickets dictionary) and in the proxy response queue. Gift creation
 * re-reads the POS ticket up to READ_TICKET_RETRIES times and returns null whenever the gift item
 * or the cloud update cannot be confirmed.
 */
using MiveZo.Core.Models;
using static MiveZo.Core.Utilities;
using MiveZo.LWBrainProxy;
using MiveZo.LWBrainProxy.Models;
using Plugins;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;

namespace MiveZo.LWBrain
{
    partial class BrainPosUtil
    {
        /// <summary>
        /// Class-wide NLog logger; its name comes from the class it is declared in.
        /// </summary>
        internal static readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Error codes are held as strings, and every value in this group is distinct.
        /// </summary>
        public static readonly string POS_EC_FEE_CONFIG_ERROR_CODE = "10001";
        public static readonly string POS_READ_TICKET_DETAILS_SPLIT_ERROR_CODE = "10002";
        public static readonly string POS_TICKET_SPLIT_ERROR_CODE = "10003";

        public static readonly string POS_READ_TICKET_DETAILS_ERROR_CODE = "10004";
        public static readonly string POS_FAILED_ASSIGN = "10005";
        public static readonly string POS_FAILED_CONFIRM_PAYMENT = "10006";

        public static readonly string POS_FAILED_GIFTING_CONFIRM = "10007";
        public static readonly string POS_FAILED_ADD_GIFTING = "10008";

        /// <summary>
        /// Upper bound for the retry loops. Because they test retriesCount++ &lt;
        /// READ_TICKET_RETRIES, each loop body runs at most five times.
        /// </summary>
        public static readonly int READ_TICKET_RETRIES = 5;
        /// <summary>
        /// Only the AddItemToTicket read loop sleeps for this long between passes. The
        /// MustIncludeItemWithCreate loop retries at once.
        /// </summary>
        public static readonly int READ_TICKET_RETRY_DELAY = 1000; // milliseconds

        /// <summary>
        /// Writes the modified quickpay content into the POS first. Only if that succeeds is the
        /// cloud status patched to PAYMENT_REQUESTED. The return value reflects the POS update
        /// alone, so a failed cloud patch is logged but the method still returns true.
        /// </summary>
        public static bool TryReorderTicket(PatronTicket patronTicket, dynamic quickpay, TicketDetails details)
        {
            bool updateSucceeded = UpdatePatronTicket(quickpay, details);
            if (updateSucceeded)
            {
                // The patch path uses the display check ID of the ticket already cached on
                // patronTicket, not one read from details.
                if (PosApi.callPosAPi(
                    $"orders/{patronTicket.posTicket.GetDisplayCheckID()}/quickpay/{patronTicket.venue_quickpay_id}", "patch", new
                    {
                        quickpay_status = QuickPayStatus.Status(QuickPayStatus.PAYMENT_REQUESTED)
                    }) == null) 
                {
                    Log.Warn($"Unable to update patron ticket status in the cloud: modified content - {quickpay}, " +
                            $"current state in POS: {details}");
                }
            }
            else
            {
                Log.Error($"Unable to update patron ticket(REORDER): modified content - {quickpay}, " +
                            $"current state in POS: {details}");
            }
            return updateSucceeded;
        }

        /// <summary>
        /// Removes the patron's assignment from the split ticket and stores the split parts as
        /// discovered tickets under ticketKey. It then writes the patron ticket back to the cache
        /// and may queue a split notification. Every step after the removal runs whether or not the
        /// removal worked, and only the removal result is returned.
        /// </summary>
        public static bool ClearSplittedTicketsByPatron(string ticketKey, TicketDetailsCollection nestedTickets, 
            PatronTicket patronTicket)
        {
            Log.Debug("Ticket is splitted. Need to re-assign patron!");

            bool removeSucceed = RemovePatronTicketAssignment(PluginManagerClass.Plugin.GetManagerId(), 
                                                                patronTicket.posTicket, patronTicket.patronId, 
                                                                patronTicket.venue_quickpay_id);
            // Set before checking the result, so a failed removal still leaves the cached ticket
            // in QUICK_ENTRY rather than its earlier status.
            patronTicket.quickpay_status = QuickPayStatus.Status(QuickPayStatus.QUICK_ENTRY);
            if (removeSucceed)
            {
                // On success the ticket link is dropped and the status falls back to NONE, which
                // replaces the QUICK_ENTRY set above.
                patronTicket.posTicket = null;
                patronTicket.quickpay_status = QuickPayStatus.Status(QuickPayStatus.NONE);
            }

            // Discovered tickets are recorded even when the removal failed.
            updateDiscoveredTickets(nestedTickets, ticketKey);
            // The update lambda returns the same object, so the cache entry always ends up as this
            // patronTicket, whether it is new or replaced.
            DataCacheManager.PatronTicketsCache.AddOrUpdate(patronTicket.venue_quickpay_id, patronTicket,
                (key, oldValue) => patronTicket);
            // Either of the two feature flags is enough to send the split notification.
            if (PluginManagerClass.Plugin.HasPosFeature(PosControllerConstants.PosFeature.SEND_PATRON_TICKET_SPLITTED)
                || PluginManagerClass.Plugin.HasPosFeature(PosControllerConstants.PosFeature.SEND_PATRON_TICKET_DISCOVERED))
            {
                // A fresh GUID for each notification is logged next to the message so the queued
                // entry can be traced.
                var uuid = Guid.NewGuid();

                ProxyManager.responseQueue.Enqueue(new Notification(ProxyMessages.PROXY_PATRON_TICKET_SPLIT, uuid));
                Log.Info($"Queue proxy notification: {ProxyMessages.PROXY_PATRON_TICKET_SPLIT}, UUID: {uuid}");
            }
            return removeSucceed;
        }

        public static void updateDiscoveredTickets(TicketDetailsCollection nestedTickets, string ticketKey)
        {
            // A null or empty collection leaves any existing entry for ticketKey untouched; it
            // does not clear it.
            if (nestedTickets != null && nestedTickets.Count > 0)
            {
                // The SortedSet orders entries with OpenTicket's default comparer, and entries
                // that compare equal are kept only once.
                var openTickets = new SortedSet<OpenTicket>(nestedTickets.Select(splitTicket => new OpenTicket
                {
                    PosTicket = splitTicket.ticket,
                    UserName = splitTicket.server_name,
                    UserId = splitTicket.server_id
                }));

                // The whole set stored for ticketKey is replaced under the shared lock, not merged
                // with earlier entries.
                lock (DataCacheManager.discoveredTicketsLock)
                {
                    DataCacheManager.discoveredTickets[ticketKey] = openTickets;
                }
            }
        }

        /// <summary>
        ///  Return a ticket key for splitting and discovered ticket operations
        /// </summary>
        public static string GetSplittedTicketsKey(IPosTicket ticket)
        {
            // For table "T5" and display check "42" this yields "TableName-T5;IPosTicket-42".
            // Tickets sharing both values map to the same key.
            return $"TableName-{ticket.tableName};IPosTicket-{ticket.GetDisplayCheckID()}";
        }

        /// <summary>
        /// Create a new ticket based on the empty check and a place the gift item to it.
        /// </summary>
        /// <param name="patronTicket">Pateron ticket to create the order for</param>
        /// <returns>Created order object, null if failed</returns>
        public static TicketDetails TryCreateGiftingOrder(PatronTicket patronTicket)
        {
            // Creates a POS order holding one gift item priced at GiftAmount. Which path it takes
            // depends on CanCreateOrder, MustIncludeItemWithCreate and CanAddMenuItem. It returns
            // the re-read ticket only when the gift item was found on it and the cloud patch to
            // PAYMENT_REQUESTED succeeded. Otherwise it returns null; the one exception is the
            // unverified create path when the plugin cannot add menu items.
            TicketDetails ticketDetails = null;
            bool success;
            var item = new OrderItem
            {
                Type = OrderItem.TicketItemType.MenuItemType,
                ItemId = GiftingSettings.GiftingItemId,
                Name = GiftingSettings.GiftingItemName,
                ItemPrice = patronTicket.GiftAmount, // we need item.ItemPrice * item.Quantity to be GiftingAmount
                Quantity = 1
            };
            if (PluginManagerClass.Plugin.HasPosFeature(PosControllerConstants.PosFeature.CanCreateOrder))
            {
                if (PluginManagerClass.Plugin.HasPosFeature(PosControllerConstants.PosFeature.MustIncludeItemWithCreate))
                {
                    int retriesCount = 0;
                    success = false;
                    // Each pass calls CreateEmptyTicket again rather than only re-reading. A null
                    // or NOT_READY result at either read moves on to the next pass.
                    while (retriesCount++ < READ_TICKET_RETRIES)
                    {
                        ticketDetails = PluginManagerClass.Plugin.CreateEmptyTicket(PluginManagerClass.Plugin.GetManagerId(), patronTicket.patronId, item);
                        if (ticketDetails == null || ticketDetails.x_status == TICKET_STATUS.NOT_READY)
                        {
                            Log.Warn("Couldn't confirm applied changes in POS. Retrying to read the ticket!");
                            continue;
                        }

                        // Refresh cached ticket data
                        ticketDetails = GetOrderedTicketDetails(PluginManagerClass.Plugin.GetManagerId(), ticketDetails.ticket, patronTicket.patronId);
                        if (ticketDetails == null || ticketDetails.x_status == TICKET_STATUS.NOT_READY)
                        {
                            Log.Warn("Couldn't confirm applied changes in POS. Retrying to read the ticket!");
                            continue;
                        }

                        // When the gift item is missing from the re-read ticket, the loop
                        // continues with a new create attempt.
                        OrderItem giftingItem = FindItemInTicket(ticketDetails, item, true);
                        if (giftingItem != null)
                        {
                            Log.Info("TryCreateGiftingOrder: the gifting item was added to the ticket");

                            if (PosApi.callPosAPi(
                                $"orders/{ticketDetails.ticket.GetDisplayCheckID()}/quickpay/{patronTicket.venue_quickpay_id}", "patch", new
                                {
                                    quickpay_status = QuickPayStatus.Status(QuickPayStatus.PAYMENT_REQUESTED),
                                    pos_check_details = ticketDetails.ticket
                                }) == null)
                            {
                                Log.Warn("Unable to update patron ticket status and pos check details!");
                                // A failed cloud patch ends the loop with success still false,
                                // so the ticket is discarded below.
                                break;
                            }
                            success = true;
                            break;
                        }
                    }

                    // The non-atomic block below is skipped on this path, so an unconfirmed gift
                    // item or cloud status is turned into null here.
                    if (!success)
                    {
                        Log.Warn("TryCreateGiftingOrder: Couldn't confirm that the gifting was added to the order!");
                        ticketDetails = null;
                    }
                }
                else
                {
                    // Do not verify this as plugin doesn't support it
                    ticketDetails = PluginManagerClass.Plugin.CreateEmptyTicket(PluginManagerClass.Plugin.GetManagerId(), patronTicket.patronId, null);
                }
            } 
            else
            {
                // Without CanCreateOrder, ticketDetails stays null, the gift-item block below is
                // skipped, and null is returned.
                Log.Warn("Adding gifting order was failed! POS plugin doesn't have CanCreateOrder POS Feature.");
            }

            // Add a gift item if possible
            if (ticketDetails != null && PluginManagerClass.Plugin.HasPosFeature(PosControllerConstants.PosFeature.CanAddMenuItem) 
                && !PluginManagerClass.Plugin.HasPosFeature(PosControllerConstants.PosFeature.MustIncludeItemWithCreate))
            {
                // This stage is reached only when the plugin does not require the item at
                // creation. It adds the gift to the ticket made by the unverified create path.
                success = PluginManagerClass.Plugin.AddItemToTicket(PluginManagerClass.Plugin.GetManagerId(), ticketDetails.ticket, item);
                if (success)
                {
                    // Refresh cached ticket data
                    ticketDetails = GetOrderedTicketDetails(PluginManagerClass.Plugin.GetManagerId(), ticketDetails.ticket, patronTicket.patronId);

                    // The ticket is re-read once; the retry loop below runs only if that read is
                    // still NOT_READY.
                    if (ticketDetails.x_status == TICKET_STATUS.NOT_READY)
                    {
                        // Let's try retry
                        Log.Warn("Couldn't confirm applied changes in POS. Retrying to read the ticket!");
                        int retriesCount = 0;
                        success = true; // reset to true as we are going to reattempt to read the order
                        while (retriesCount++ < READ_TICKET_RETRIES)
                        {
                            // success is set to true at the start of each pass and back to false
                            // after a NOT_READY read and its delay. After five NOT_READY reads
                            // (about five seconds), success is false, yet ticketDetails still
                            // holds the last read.
                            success = true;
                            ticketDetails = GetOrderedTicketDetails(PluginManagerClass.Plugin.GetManagerId(), ticketDetails.ticket, patronTicket.patronId);
                            if (ticketDetails.x_status != TICKET_STATUS.NOT_READY)
                            {
                                break; // Break free as job is done
                            }

                            Log.Warn($"TryCreateGiftingOrder: Can't read ticket {ticketDetails.ticket}");
                            Thread.Sleep(READ_TICKET_RETRY_DELAY);
                            success = false;
                        }
                    }

                    // The item lookup runs even when every retry failed. A missing gift item or a
                    // failed cloud patch sets success to false, which discards ticketDetails below.
                    OrderItem giftingItem = FindItemInTicket(ticketDetails, item, true);
                    // A found gift item still needs the cloud patch to succeed; a null reply turns
                    // success false.
                    if (giftingItem != null)
                    {
                        Log.Info("TryCreateGiftingOrder: the gifting item was added to the ticket");

                        if (PosApi.callPosAPi(
                            $"orders/{ticketDetails.ticket.GetDisplayCheckID()}/quickpay/{patronTicket.venue_quickpay_id}", "patch", new
                            {
                                quickpay_status = QuickPayStatus.Status(QuickPayStatus.PAYMENT_REQUESTED),
                                pos_check_details = ticketDetails.ticket
                            }) == null)
                        {
                            Log.Warn("Unable to update patron ticket status and pos check details!");
                            success = false;
                        }
                    }
                    else
                    {
                        success = false;
                    }
                }

                // This point is also reached when AddItemToTicket itself returned false, and that
                // result discards the ticket as well.
                if (!success)
                {
                    Log.Warn("TryCreateGiftingOrder: Couldn't confirm that the gifting was added to the order!");
                    ticketDetails = null;
                }
            }
            return ticketDetails;
        }

        /// <summary>
        /// Adds gifting item to existing POS order 
        /// </summary>
        /// <param name="patronTicket">Patron ticket for which we need to create the order</param>
        /// <param name="details">TicketDetails of the order in POS</param>
        /// <returns>true if adding the gifting item to the POS order was succeeded, otherwise false</returns>
        public static bool TryAddGiftingToOrder(PatronTicket patronTicket, TicketDetails details)
        {
            // The gift item is built with the same fields as in TryCreateGiftingOrder, so
            // FindItemInTicket can match an item that was added earlier.
            var item = new OrderItem
            {
                Type = OrderItem.TicketItemType.MenuItemType,
                ItemId = GiftingSettings.GiftingItemId,
                Name = GiftingSettings.GiftingItemName,
                ItemPrice = patronTicket.GiftAmount, // we need item.ItemPrice * item.Quantity to be GiftingAmount
                Quantity = 1
            };

            // A matching gift item already on the order makes the call idempotent: it returns true
            // without touching the POS.
            OrderItem giftingItem = FindItemInTicket(details, item, false);
            if (giftingItem != null)
            {
                Log.Warn($"Gift item is already present in the POS order. Skipping and consider operation successful");
                return true;
            }

            if (!PluginManagerClass.Plugin.HasPosFeature(PosControllerConstants.PosFeature.CanAddMenuItem))
            {
                Log.Warn($"Failed to add the gifting item to the POS order! " + 
                    $"The POS plugin doesn't support adding menu items.");
                return false;
            }

            // The plugin's result is returned directly. Unlike TryCreateGiftingOrder, there is no
            // re-read and no cloud status patch.
            return PluginManagerClass.Plugin.AddItemToTicket(PluginManagerClass.Plugin.GetManagerId(), details.ticket, item);
        }

        private static string GetUserId(TicketDetails ticketDetails)
        {
            // The manager id is the default. It is replaced by the ticket's server_id only when
            // UseTicketEmployeeIdForOrderUpdate is set and server_id is not blank or whitespace.
            string userId = PluginManagerClass.Plugin.GetManagerId();
            if (PluginManagerClass.Plugin.HasPosFeature(PosControllerConstants.PosFeature.UseTicketEmployeeIdForOrderUpdate))
            {// Cloud isn't always aware of user id from POS. Cannot validate against ticket
                if (string.IsNullOrWhiteSpace(ticketDetails.server_id))
                {
                    Log.Debug("The POS plugin supports using employee id from the ticket, but it's null or empty. " + 
                        "Keep the userId from settings");
                }
                else
                {
                    Log.Debug("Override userId from " + userId + " to userId from ticket: " + ticketDetails.server_id);
                    userId = ticketDetails.server_id;
                }
            } 
            return userId;
        }
    }
}
