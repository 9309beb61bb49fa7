/*
 * Applies a patron's reward, EC service charge, gift and payment to an open POS ticket through the
 * plugin, then updates the quickpay record in the cloud. TryApplyOrderChanges adds the reward
 * through TryApplyRewardToTicket and then the EC fee item. TryCompleteTicket later calls
 * CompleteTicketTransaction, which may post the gift through TryApplyGiftToTicket before sending
 * the payment that closes the ticket. Most steps first look for a matching item or payment so that
 * a repeated run doesn't apply an amount twice. Most steps re-read the ticket with
 * GetOrderedTicketDetails to check what the POS recorded. The features the POS plugin reports
 * decide which path each step takes.
 */
using MiveZo.Core;
using MiveZo.Core.Models;
using static MiveZo.Core.Utilities;
using MiveZo.LWBrainProxy;
using MiveZo.LWBrainProxy.Models;
using Microsoft.AspNetCore.SignalR.Client;
using NLog;
using static Plugins.PosControllerConstants;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using static MiveZo.PosApi;
using static Plugins.PluginManagerClass;

namespace MiveZo.LWBrain
{
    partial class BrainPosUtil
    {
        /// <summary>
        /// Attaches item as a modifier under the first node in itemParent's modifier tree whose
        /// ItemId equals item.ParentItemId, searching depth-first, and returns whether it was
        /// placed. A node with a null itemModifiers list can't take children and ends the search on
        /// that branch. An item with a blank ParentItemId is never placed.
        /// </summary>
        private static bool AddItemModifier(ref OrderItem itemParent, OrderItem item)
        {
            if (itemParent.itemModifiers == null || string.IsNullOrWhiteSpace(item.ParentItemId))
            {
                return false;
            }
            // The current node is matched before its children are searched, so a shallower parent
            // wins over a deeper one, and earlier siblings win over later ones.
            if (item.ParentItemId == itemParent.ItemId)
            {
                itemParent.itemModifiers.Add(item);
                return true;
            }

            foreach (OrderItem oi in itemParent.itemModifiers)
            {
                // The foreach variable can't be passed by ref, so it is copied into a local before
                // the recursive call.
                OrderItem itemMod = oi;
                if (AddItemModifier(ref itemMod, item))
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Sends the gift and the EC payment for a ticket and asks the POS to close it, returning
        /// true only when every POS call it makes succeeds. payment_total includes the tip, which
        /// is split off into the payment's TipAmount. On a zero order nothing beyond the gift is
        /// sent.
        /// </summary>
        public static bool CompleteTicketTransaction(string userId, TicketDetails ticketDetails, decimal gift_amount, decimal payment_total, decimal tip_total, string ref_num, decimal ec_charge)
        {
            var ticketDetailsCopy = ticketDetails;
            // The order counts as zero when the gift covers what the POS reports as due. A due of
            // 18.00 with a gift of 20.00 gives true; a due of 18.00 with a gift of 15.00 gives
            // false.
            var isZeroOrder = ticketDetailsCopy.pos_reported_amount_due.CompareTo(gift_amount) <= 0;

            // Apply gift separately for $0 orders, or when the POS doesn't take the gift together with the payment
            if (gift_amount > decimal.Zero && (isZeroOrder || !Plugin.HasPosFeature(PosFeature.CombineGiftAndEcPayment)))
            {
                // For a zero order the tip is carved out of the gift. A gift of 20.00 with a tip
                // of 3.00 becomes a gift payment of 17.00 carrying a 3.00 tip. Otherwise the tip
                // stays with the EC payment and nothing is deducted.
                var tip_amount_to_deduct = isZeroOrder ? tip_total : 0.0M.AsCurrency();
                Log.Debug($"Reducing gift amount {gift_amount} by tips {tip_amount_to_deduct}.");
                gift_amount -= tip_amount_to_deduct;
                // The last argument closes the ticket only for a zero order; otherwise the gift is
                // a partial payment and the EC payment below closes the ticket. When the POS has
                // CombineGiftAndEcPayment and the order isn't zero, this block is skipped and the
                // gift travels with the EC payment instead.
                if(!TryApplyGiftToTicket(gift_amount, tip_amount_to_deduct, ticketDetailsCopy, isZeroOrder))
                {
                    Log.Error($"CompleteTicketTransaction: Ticket { ticketDetailsCopy.ticket } gift amount is not applied");
                    return false;
                }
            }
            // Everything below runs only when the gift doesn't cover the POS balance.
            if (isZeroOrder == false)
            {
                // Removes the tip so that PaymentAmount and TipAmount stay separate. A 25.00 total
                // with a 3.00 tip becomes a 22.00 payment and a 3.00 tip.
                payment_total -= tip_total;
                // The zero amounts are placeholders. The item is passed by ref to
                // FindPaymentInTicket, whose result decides whether the EC payment is already on
                // the ticket. Real amounts are set only before the item is sent.
                var newPayment = new PaymentItem() { Description = "", PaymentAmount = 0.0M, TipAmount = 0.0M, TenderType = GlobalSettings.TenderTypeName, RefNumber = ref_num, CreateTime = DateTime.MinValue };
                // A match means no new money is sent. The code only offsets a small leftover
                // credit and, if the balance is then zero, sends a zero payment to close the
                // ticket.
                if (FindPaymentInTicket(ticketDetailsCopy, ref newPayment))
                {
                    //Payment already exists, adjust a small negative balance left by the discounted fee

                    if (ticketDetailsCopy.total_amount_due < 0 && ticketDetailsCopy.total_amount_due > -0.25M && ticketDetailsCopy.ec_fee_present < 2)
                    {
                        // The adjustment starts at the magnitude of the negative balance, so a
                        // balance of -0.10 starts at 0.10. It is posted as a service charge item
                        // to offset that credit.
                        decimal feeToAdjust = -ticketDetailsCopy.total_amount_due;
                        // Adds a second-order term to the negative balance: for a balance of -0.10
                        // and an ec_charge of 2.00, the adjustment is 0.10 + 0.10 * (0.10 / 2.00)
                        // = 0.105 before rounding to currency. The second-order term is skipped
                        // when ec_charge is zero.
                        if (ec_charge != decimal.Zero)
                            feeToAdjust += -ticketDetailsCopy.total_amount_due * (-ticketDetailsCopy.total_amount_due / ec_charge) ;
                        Log.Debug($"CompleteTicketTransaction: Ticket { ticketDetailsCopy.ticket } adding fee adjustment of {feeToAdjust.ToCurrencyString()} for discounted {GlobalSettings.ServiceChargeName}");
                        OrderItem feeAdjustmentItem = new OrderItem()
                        {
                            Type = OrderItem.TicketItemType.ServiceChargeItemType,
                            Name = GlobalSettings.ServiceChargeName,
                            Description = "EC Fee Adjustment",
                            ItemPrice = feeToAdjust.AsCurrency(),
                            Quantity = 1.0M,
                            TotalTax = 0.0M
                        };
                        // A failed add stops the transaction before the ticket is re-read or any
                        // payment is sent.
                        if (Plugin.AddItemToTicket(GetUserId(ticketDetails), ticketDetailsCopy.ticket, feeAdjustmentItem) == false)
                        {
                            Log.Error("Unable to Complete Ticket Transaction for Ticket " + ticketDetailsCopy.ticket);
                            return false;
                        }
                    }
                    // Re-reads the ticket so that the balance check below sees any fee adjustment
                    // just added.
                    ticketDetailsCopy = GetOrderedTicketDetails(userId, ticketDetailsCopy.ticket, ticketDetailsCopy.patron_id);
                    // Only an ERROR status stops here. The other branch requires VALID, so other
                    // statuses pass on to the balance check.
                    if(ticketDetailsCopy.x_status == MiveZo.Core.Models.TICKET_STATUS.ERROR)
                    {
                        Log.Warn($"CompleteTicketTransaction: Can't read ticket { ticketDetailsCopy.ticket }");
                        return false;
                    }
                    // Only an exactly zero balance leads to closing. Any other balance, including
                    // one the adjustment didn't fully clear, ends with warnings and false.
                    if (ticketDetailsCopy.total_amount_due == 0)
                    {
                        Log.Info($"Sending zero payment amount to force POS to close Ticket {ticketDetailsCopy.ticket}");
                        // The payment already exists, so a zero-amount payment with the close flag
                        // set is sent and no further money is added.
                        newPayment.PaymentAmount = 0.0M;
                        newPayment.TipAmount = 0.0M;
                        if (Plugin.AddPaymentToTicket(GetUserId(ticketDetails), ticketDetailsCopy.ticket, newPayment, true) == false)
                        {
                            Log.Error("Unable to Complete Ticket Transaction for Ticket " + ticketDetailsCopy.ticket);
                            return false;
                        }
                    }
                    else
                    {
                        // These amounts are set only so that the warnings below can report them;
                        // nothing is sent to the POS on this path.
                        newPayment.PaymentAmount = payment_total.AsCurrency();
                        newPayment.TipAmount = tip_total.AsCurrency();
                        Log.Warn($"CompleteTicketTransaction: Attempting to close Ticket { ticketDetailsCopy.ticket }");
                        Log.Warn($"with payment of { newPayment.PaymentAmount.ToCurrencyString() } and tip of { newPayment.TipAmount.ToCurrencyString() }, reference number { ref_num }");
                        Log.Warn($"however the ticket total was { ticketDetailsCopy.total_amount.ToCurrencyString() }, with a balance due { ticketDetailsCopy.total_amount_due.ToCurrencyString() }, ");
                        Log.Warn($"POS reported due { ticketDetailsCopy.pos_reported_amount_due.ToCurrencyString() }, ");
                        Log.Warn($"and an MiveZo Payment made of { newPayment.PaymentAmount.ToCurrencyString() } and tip amount of { newPayment.TipAmount.ToCurrencyString() }");
                        return false;
                    }
                }
                else
                {
                    Log.Info("Verify order details before making payment.");
                    // No matching EC payment exists yet. The ticket is re-read so the payment is
                    // checked against the POS's current balance, which the reward, fee or gift
                    // steps may have changed.
                    ticketDetailsCopy = GetOrderedTicketDetails(userId, ticketDetailsCopy.ticket, ticketDetailsCopy.patron_id);
                    // Any status other than VALID, not only ERROR, aborts here, because a payment
                    // is about to be sent.
                    if (ticketDetailsCopy.x_status != MiveZo.Core.Models.TICKET_STATUS.VALID)
                    {
                        Log.Warn($"CompleteTicketTransaction: Can't read ticket { ticketDetailsCopy.ticket } to verify the order state and complete transaction.");
                        return false;
                    }
                    //Payment exceeds current amount due on the check, re-check if already applied and show the error
                    if (payment_total > ticketDetailsCopy.total_amount_due)
                    {
                        Log.Warn("Total amount due doesn't match the paid amount.");
                        // Sums every payment on the ticket, whatever its tender type.
                        decimal totalApplied = 0.0M;
                        foreach(PaymentItem pi in ticketDetailsCopy.payment_items)
                        {
                            totalApplied += pi.PaymentAmount;
                        }
                        // An overpayment alone doesn't stop the method. It fails only when the
                        // payments already on the ticket reach payment_total, which is taken as
                        // this payment having gone through earlier. With a due of 5.00 and a
                        // payment of 22.00, applied payments of 22.00 return false, while applied
                        // payments of 10.00 let the payment continue.
                        if(totalApplied >= payment_total)
                        {
                            Log.Warn("CompleteTicketTransaction: Couldn't apply the MiveZo payment of " + newPayment.PaymentAmount.ToCurrencyString() + ". Probably it's already applied.");
                            Log.Warn("Check amount due: " + ticketDetailsCopy.total_amount_due.ToCurrencyString() + ", total payments applied: " + totalApplied.ToCurrencyString());
                            return false;
                        }
                        
                    }
                    //Payment is within the allowed amount on the order
                    Log.Debug($"CompleteTicketTransaction: Ticket { ticketDetailsCopy.ticket } adding payment of {payment_total.ToCurrencyString()} and tip of {tip_total.ToCurrencyString()}, ref num: { ref_num}");

                    // The EC payment carries the tip-free amount computed above, rounded to
                    // currency.
                    newPayment.PaymentAmount = payment_total.AsCurrency();
                    if (isZeroOrder == false)
                    {
                        newPayment.TipAmount = tip_total.AsCurrency();
                    }

                    // Check if the gift is sent together with the payment; otherwise the gift was already applied and only the payment is sent.
                    if (Plugin.HasPosFeature(PosFeature.CombineGiftAndEcPayment))
                    {
                        // MiveZo payment goes first, then the gift
                        PaymentItems payments = new PaymentItems();
                        payments.Add(newPayment);
                        // A gift can still be unapplied here, because the earlier gift step is
                        // skipped when the POS combines payments on a non-zero order. A gifting
                        // payment already on the ticket is left out so the gift isn't doubled.
                        if (gift_amount > decimal.Zero)
                        {
                            PaymentItem newGiftPayment = new PaymentItem() { Description = "", PaymentAmount = 0.0M, TipAmount = 0.0M, TenderType = GiftingSettings.GiftingTenderName, CreateTime = DateTime.MinValue };
                            if (FindPaymentInTicket(ticketDetailsCopy, ref newGiftPayment))
                            {
                                Log.Warn("It looks like the Gift amount is already applied!");
                            }
                            else
                            {
                                newGiftPayment.PaymentAmount = gift_amount.AsCurrency();
                                payments.Add(newGiftPayment);
                            }
                        }
                        // Both payments go in one call with the close flag set.
                        if (Plugin.AddPaymentToTicket(GetUserId(ticketDetails), ticketDetailsCopy.ticket, payments, true) == false)
                        {
                            Log.Error("Unable to Complete Ticket Transaction with multiple payment items for Ticket " + ticketDetailsCopy.ticket);
                            return false;
                        }

                    }
                    else
                    {
                        // Close the order with the MiveZo payment
                        if (Plugin.AddPaymentToTicket(GetUserId(ticketDetails), ticketDetailsCopy.ticket, newPayment, true) == false)
                        {
                            Log.Error("Unable to Complete Ticket Transaction for Ticket " + ticketDetailsCopy.ticket);
                            return false;
                        }
                    }
                }
            }

            // Reached after a zero order's gift, after a zero-amount close of an already paid
            // ticket, or after a successful final payment.
            return true;
        }

        /// <summary>
        /// This shouldn't throw errors, any errors have to be detectable upon return of the method made as non-critical.
        /// </summary>
        /// <returns>Whether or not it was applied</returns>
        public static bool TryApplyRewardToTicket(PatronTicket patronTicket, TicketDetails details, bool callUapi)
        {
            // result must be set to true before each successful return so that the finally block
            // below sends the cloud update. Returns that leave it false skip the update, including
            // the early return for an already applied discount.
            var result = false;
            // Starts as the requested reward. It is replaced by the amount the POS reports when a
            // later read finds one, so the cloud update receives the POS figure.
            var applied_amount = patronTicket.RewardAmount;
            var lwbTicketDetails = new TicketDetails();
            lwbTicketDetails = details;
            try
            {
                // The feature checks run in this order and only the first supported mode is used:
                // open price discount item, open price menu item, fixed price menu item, and
                // otherwise a reward payment.
                if (Plugin.HasPosFeature(PosFeature.UsesRewardAsOpenPriceDiscountItem))
                {
                    // Apply discount item
                    Log.Debug("POS supports open price discount items. Try apply reward using this feature.");
                    var existingDiscounts = lwbTicketDetails.order_items.Where(oi => oi.Type == OrderItem.TicketItemType.DiscountItemType);
                    // Any discount whose name starts with the reward tender name, ignoring case,
                    // counts as already applied. This path returns true without setting result, so
                    // no cloud update follows.
                    if (existingDiscounts.FirstOrDefault(di => (!string.IsNullOrEmpty(di.Name) && di.Name.ToLower().StartsWith(GlobalSettings.RewardTenderTypeName.ToLower()))) != null)
                    {
                        Log.Debug($"{GlobalSettings.RewardTenderTypeName} is already applied to the order. Skipping");
                        return true;
                    }
                    else if (Plugin.HasPosFeature(PosFeature.CanHaveOnlyOneDiscount) && existingDiscounts.Any()) {
                        Log.Warn($"Can't add new discount to the check, since there is already discount applied: {existingDiscounts.First()}");
                        return false;
                    }
                    
                    // The reward amount becomes the item price of a single discount line.
                    OrderItem newDiscItem = new OrderItem()
                    {
                        Type = OrderItem.TicketItemType.DiscountItemType,
                        ItemPrice = applied_amount,
                        Quantity = 1m,
                        Name = GlobalSettings.RewardTenderTypeName
                    };
                    if (Plugin.AddItemToTicket(GetUserId(lwbTicketDetails), lwbTicketDetails.ticket, newDiscItem))
                    {
                        // Right after applying the discount we need to reload order data to get the discounted amount.
                        Log.Debug("POS reported that discount is applied. Verifying the ticket details");
                        // The ticket is re-read with the manager id to get the discounted balance
                        // after the item is added.
                        lwbTicketDetails = GetOrderedTicketDetails(Plugin.GetManagerId(), lwbTicketDetails.ticket, lwbTicketDetails.patron_id);
                        if (lwbTicketDetails.x_status == MiveZo.Core.Models.TICKET_STATUS.ERROR)
                        {
                            Log.Warn($"ApplyReward Transaction: Can't read ticket { lwbTicketDetails.ticket }");
                            return false;
                        }
                        // Polls up to READ_TICKET_RETRIES times. Each pass takes the ItemPrice of
                        // the first discount item as the applied amount, since this POS allows
                        // only one discount.
                        if (Plugin.HasPosFeature(PosFeature.CanHaveOnlyOneDiscount))
                        {
                            // POS may not return reward info right after the request was made.
                            // Polling the order few times to retrieve it
                            int trial = 0;
                            bool foundEntries = true;
                            while (trial++ < READ_TICKET_RETRIES)
                            {
                                try
                                {
                                    lwbTicketDetails = GetOrderedTicketDetails(Plugin.GetManagerId(), lwbTicketDetails.ticket, lwbTicketDetails.patron_id);
                                    if (lwbTicketDetails.x_status == MiveZo.Core.Models.TICKET_STATUS.ERROR)
                                    {
                                        Log.Warn($"ApplyReward Transaction: Can't read ticket { lwbTicketDetails.ticket }");
                                        foundEntries = false;
                                        continue;
                                    }
                                    foreach (OrderItem oi in lwbTicketDetails.order_items)
                                    {
                                        if (oi.Type == OrderItem.TicketItemType.DiscountItemType)
                                        {
                                            applied_amount = oi.ItemPrice;
                                            foundEntries = true;
                                            break;
                                        }
                                    }
                                    if (foundEntries)
                                    {
                                        break;
                                    }
                                }
                                finally
                                {
                                    // finally also runs on continue and break. Whenever
                                    // foundEntries is false, which only an unreadable read causes,
                                    // it waits READ_TICKET_RETRY_DELAY before the next pass.
                                    if (!foundEntries)
                                    {
                                        Log.Warn($"ApplyReward Transaction: Ticket { lwbTicketDetails.ticket } doesn't have applied discount information yet");
                                        Thread.Sleep(READ_TICKET_RETRY_DELAY);
                                    }
                                }
                            }
                        }
                        Log.Debug($"ApplyReward Transaction: successfully applied reward: {patronTicket.RewardTitle}, to ticket: {patronTicket.posTicket} for {applied_amount}, check total amount due: {lwbTicketDetails.total_amount_due}, POS reported amount due: {lwbTicketDetails.pos_reported_amount_due}");
                        // Success is reported even when polling found no discount line;
                        // applied_amount then keeps the requested reward.
                        result = true;
                        return true;
                    }
                    else
                    {
                        // A failed add falls through to return result, which is still false.
                        Log.Error("Can't add open price menu item");
                    }
                }
                else if (Plugin.HasPosFeature(PosFeature.UsesRewardAsOpenPriceMenuItem))
                {
                    Log.Debug($"POS supports open price menu items. Try apply reward using this feature.");

                    // Name and type form the search key for FindItemInTicket. Quantity and price
                    // are filled in only when no such item exists.
                    OrderItem newInTicketItem = new OrderItem()
                    {
                        Type = OrderItem.TicketItemType.DiscountItemType,
                        Name = GlobalSettings.RewardTenderTypeName
                    };

                    // An existing reward item is logged and the method returns false through
                    // result, unlike the discount-item mode, which returns true for an existing
                    // reward.
                    OrderItem existingItem = FindItemInTicket(lwbTicketDetails, newInTicketItem, true);
                    if (existingItem == null)
                    {
                        newInTicketItem.Quantity = 1m;
                        newInTicketItem.ItemPrice = applied_amount;
                        if (Plugin.AddItemToTicket(GetUserId(lwbTicketDetails), lwbTicketDetails.ticket, newInTicketItem))
                        {
                            result = true;
                            return true;
                        }
                        else
                        {
                            Log.Error("Can't add open price menu item");
                        }
                    }
                    else
                    {
                        Log.Error("Reward item is already found in the check. Skipping ");
                    }
                }
                else if (Plugin.HasPosFeature(PosFeature.UsesRewardAsFixedPriceMenuItem))
                {
                    // In this mode the reward is a one-unit menu item repeated once per whole unit
                    // of the reward amount.
                    OrderItem newInTicketItem = new OrderItem()
                    {
                        Type = OrderItem.TicketItemType.MenuItemType,
                        Name = GlobalSettings.RewardTenderTypeName,
                        Description = ""
                    };

                    OrderItem existingItem = FindItemInTicket(lwbTicketDetails, newInTicketItem, true);
                    if (existingItem == null)
                    {
                        newInTicketItem.Quantity = 1m;
                        newInTicketItem.ItemPrice = 1m;
                        // Math.Truncate drops the fraction. A reward of 3.75 adds three items
                        // priced 1, totalling 3.00. A reward under 1 adds none and still returns
                        // true.
                        for (int i = 0; i < Math.Truncate(patronTicket.RewardAmount); i++)
                        {
                            if (Plugin.AddItemToTicket(GetUserId(lwbTicketDetails), lwbTicketDetails.ticket, newInTicketItem) == false)
                            {
                                Log.Error("Can't add reward item to the ticket " + newInTicketItem.Name);
                                // After a failed add at index i, the i items already added are
                                // removed one by one with the manager id before the method returns
                                // false.
                                if (i > 0)
                                {
                                    Log.Debug("Try to remove already applied reward items from the check");
                                    for (int j = 0; j < i; j++)
                                    {
                                        Plugin.RemoveItemFromTicket(Plugin.GetManagerId(), lwbTicketDetails.ticket, newInTicketItem);
                                    }
                                }
                                return false;
                            }
                        }

                        result = true;
                        return true;
                    }
                    else
                    {
                        Log.Debug("The item with name " + existingItem.Name + " already exists in the ticket. Skipping");
                    }
                }
                else
                {
                    // Gift Code is applied
                    Log.Debug("POS support reward payment");
                    // Last mode: the reward is posted as a payment under the reward tender type.
                    var newPayment = new PaymentItem() { Description = "", PaymentAmount = 0.0M, TipAmount = 0.0M, TenderType = GlobalSettings.RewardTenderTypeName, CreateTime = DateTime.MinValue };
                    // An existing reward payment or a blank reward tender name returns false
                    // without touching the ticket.
                    if (FindPaymentInTicket(lwbTicketDetails, ref newPayment) || string.IsNullOrWhiteSpace(GlobalSettings.RewardTenderTypeName))
                    {
                        return false;
                    }
                    newPayment.PaymentAmount = patronTicket.RewardAmount.AsCurrency();
                    if (!string.IsNullOrWhiteSpace(patronTicket.RewardTitle))
                    {
                        newPayment.Description = patronTicket.RewardTitle;
                    }
                    // The close flag is false, so the ticket stays open for the gift and EC
                    // payment sent later by CompleteTicketTransaction.
                    if (Plugin.AddPaymentToTicket(GetUserId(lwbTicketDetails), lwbTicketDetails.ticket, newPayment, false) == false)
                    {
                        Log.Error("Unable to apply reward for ticket " + lwbTicketDetails.ticket);
                        return false;
                    }
                    // Re-reads the ticket with the manager id so that the balances sent in the
                    // cloud update reflect the reward.
                    lwbTicketDetails = GetOrderedTicketDetails(Plugin.GetManagerId(), lwbTicketDetails.ticket, lwbTicketDetails.patron_id);
                    if (lwbTicketDetails.x_status == MiveZo.Core.Models.TICKET_STATUS.ERROR)
                    {
                        Log.Warn($"ApplyReward Transaction: Can't read ticket { lwbTicketDetails.ticket }");
                        return false;
                    }
                    // With BypassRewardVerification a readable ticket is enough, and
                    // applied_amount stays the requested reward.
                    if (Plugin.HasPosFeature(PosFeature.BypassRewardVerification))
                    {
                        result = true;
                        Log.Debug($"ApplyReward Transaction: successfully applied reward: {patronTicket.RewardTitle}, to ticket: {patronTicket.posTicket} for {applied_amount}, check total amount due: {lwbTicketDetails.total_amount_due}, POS reported amount due: {lwbTicketDetails.pos_reported_amount_due}");
                    }
                    else
                    {
                        if (lwbTicketDetails.payment_items != null)
                        {
                            foreach (PaymentItem pi in lwbTicketDetails.payment_items)
                            {
                                // Tender types are compared ignoring case, and the first reward
                                // payment found supplies the applied amount. If none is found,
                                // result stays false.
                                if (string.Equals(pi.TenderType.ToLower(), GlobalSettings.RewardTenderTypeName.ToLower()))
                                {
                                    result = true;
                                    applied_amount = pi.PaymentAmount;
                                    Log.Debug($"ApplyReward Transaction: successfully applied reward: {patronTicket.RewardTitle}, to ticket: {patronTicket.posTicket} for {applied_amount}, check total amount due: {lwbTicketDetails.total_amount_due}, POS reported amount due: {lwbTicketDetails.pos_reported_amount_due}");
                                    return true;
                                }
                            }
                        }
                    }
                }
                // Reached by modes that fell through without success, and by the bypass path with
                // result true.
                return result;
            }
            finally
            {
                // The finally block runs on every return, so the quickpay record is patched only
                // when result is true and the caller asked for it. TryApplyOrderChanges passes
                // false.
                if (result && callUapi)
                {
                    // Sends QuickPayStatus.Status(2) with the applied amount and both balances
                    // from the last ticket read. A null reply is only logged and doesn't change
                    // the value returned.
                    if (PosApi.callPosAPi("orders/" + patronTicket.posTicket.GetDisplayCheckID()
                        + "/quickpay/" + patronTicket.venue_quickpay_id, "patch", new { rewardStatus = QuickPayStatus.Status(2), rewardAmount = applied_amount, posTotalCheckDue = lwbTicketDetails.total_amount_due, posReportedCheckDue = lwbTicketDetails.pos_reported_amount_due }) == null)
                    {
                        Log.Error("Unable to update patron ticket status in the cloud after reward application");
                    }
                }
            }
        }

        public static bool TryApplyOrderChanges(PatronTicket patronTicket, TicketDetails details)
        {
            // The reward is applied without the cloud update. A reward of zero or less skips this
            // step, and a failed reward stops the method before the EC fee.
            if ((patronTicket.RewardAmount > decimal.Zero && !TryApplyRewardToTicket(patronTicket, details, false)))
            {
                Log.Debug("TryApplyOrderChanges: Cannot apply reward!");
                return false;
            }

            // Try add EC Fee (if any)
            if (GlobalSettings.venue_ec_charge_enabled && !string.IsNullOrWhiteSpace(GlobalSettings.ServiceChargeName) && !decimal.Equals(patronTicket.EcChargeAmount, decimal.Zero) && Plugin.HasPosFeature(PosFeature.CanAddServiceCharge) && details.ec_fee_present == 0)
            {
                // details is not re-read after the reward step, so ec_fee_present comes from the
                // caller's read. The fee item's price is the ticket's EcChargeAmount.
                OrderItem newItem = new OrderItem()
                {
                    Type = OrderItem.TicketItemType.ServiceChargeItemType,
                    Name = GlobalSettings.ServiceChargeName,
                    Description = "",
                    Quantity = 1.0M,
                    ItemPrice = patronTicket.EcChargeAmount
                };
                // Here the method's result is the result of adding the fee; every other path
                // returns true.
                return Plugin.AddItemToTicket(GetUserId(details), patronTicket.posTicket, newItem);
            }
            else if(details.ec_fee_present == 1)
            {
                Log.Debug("TryApplyOrderChanges: EC Fee is already added to the order");
            }
            else
            {
                // Also reached when ec_fee_present is neither 0 nor 1, or when it is 0 but one of
                // the fee conditions fails. None of these cases fails the method.
                Log.Debug("TryApplyOrderChanges: EC Fee isn't configured or enabled for venue or specific quickpay record!");
            }
            return true;
        }

        /// <summary>
        /// Posts gift_amount with tip_amount as a payment under the gifting tender and, unless
        /// closeOrder is set, re-reads the ticket to confirm that a gifting payment is present.
        /// CompleteTicketTransaction sets closeOrder for zero orders.
        /// </summary>
        private static bool TryApplyGiftToTicket(decimal gift_amount, decimal tip_amount, TicketDetails details, bool closeOrder)
        {
            TicketDetails ticketDetailsCopy = details;
            PaymentItem newGiftPayment = new PaymentItem() { Description = "", PaymentAmount = 0.0M, TipAmount = 0.0M, TenderType = GiftingSettings.GiftingTenderName, CreateTime = DateTime.MinValue };
            // An existing gifting payment counts as success, so a repeated call doesn't post the
            // gift twice.
            if (FindPaymentInTicket(ticketDetailsCopy, ref newGiftPayment))
            {
                Log.Warn("It looks like the Gift amount is already applied!");
                return true;
            }
            // A blank gifting tender name fails the method before anything is posted.
            if (string.IsNullOrWhiteSpace(GiftingSettings.GiftingTenderName))
            {
                Log.Warn($"Couldn't apply gift amount, since gift settings are not ");
                return false;
            }
            newGiftPayment.PaymentAmount = gift_amount.AsCurrency();
            newGiftPayment.TipAmount = tip_amount;
            if (Plugin.AddPaymentToTicket(GetUserId(ticketDetailsCopy), ticketDetailsCopy.ticket, newGiftPayment, closeOrder) == false)
            {
                Log.Error("Unable to apply gift for ticket " + ticketDetailsCopy.ticket);
                return false;
            }
            // When the order is closed, a successful POS call is taken as enough and the ticket
            // isn't re-read.
            if (closeOrder)
            {
                Log.Debug("The POS order is paid fully using gift.");
                return true;
            }
            // Verification re-reads with the manager id and looks for any payment whose tender
            // type matches the gifting tender, ignoring case. It doesn't compare the amount.
            ticketDetailsCopy = GetOrderedTicketDetails(Plugin.GetManagerId(), ticketDetailsCopy.ticket, ticketDetailsCopy.patron_id);
            if (ticketDetailsCopy.x_status == MiveZo.Core.Models.TICKET_STATUS.ERROR)
            {
                Log.Warn($"Apply Gift Transaction: Can't read ticket { ticketDetailsCopy.ticket }");
                return false;
            }
            if (ticketDetailsCopy.payment_items != null)
            {
                foreach (PaymentItem pi in ticketDetailsCopy.payment_items)
                {
                    if (string.Equals(pi.TenderType.ToLower(), GiftingSettings.GiftingTenderName.ToLower()))
                    {
                        Log.Debug("Apply Gift Transaction: successfully applied gift");
                        return true;
                    }
                }
            }
            // No matching payment after a successful add, or no payment list at all, returns
            // false.
            return false;
        }

        public static bool TryCompleteTicket(PatronTicket patronTicket, TicketDetails details, bool autoClose = false)
        {
            // success starts true and is cleared by a failed transaction or a failed cloud update.
            // It is returned after the closing banner.
            var success = true;
            
            // Logs a banner of '$' padded to CoreConstants.BANNER_WIDTH. A matching banner after
            // the work brackets this transaction in the log.
            Log.Debug("".PadBoth(CoreConstants.BANNER_WIDTH, '$'));
            // The manager id is used as the user, a null RefNumber becomes an empty string, and
            // GlobalSettings.ec_fee is passed as the EC charge used for the fee adjustment.
            if (CompleteTicketTransaction(Plugin.GetManagerId(), details, patronTicket.GiftAmount, patronTicket.TotalAmountDue, patronTicket.TipAmount, patronTicket.RefNumber ?? string.Empty, GlobalSettings.ec_fee) == false)
            {
                Log.Error("Unable to Complete Ticket Transaction for Ticket " + patronTicket.posTicket);
                success = false;
            }
            else
            {
                string newStatus = autoClose ? QuickPayStatus.Status(13) : QuickPayStatus.Status(6);
                // The cloud is patched only after the POS transaction succeeded. autoClose picks
                // which of the two statuses is sent.
                if (PosApi.callPosAPi("orders/" + patronTicket.posTicket.GetDisplayCheckID()
                        + "/quickpay/" + patronTicket.venue_quickpay_id, "patch", new { status = newStatus }) != null)
                {
                    // The local status changes and the ticket leaves the cache only after the
                    // cloud accepted the new status.
                    patronTicket.quickpay_status = newStatus;
                    DataCacheManager.removePatronTicket(patronTicket);
                    if (Plugin.HasPosFeature(PosFeature.QUERY_AVAILABLE_SEATS) || Plugin.HasPosFeature(PosFeature.QUERY_RESERVATIONS))
                    {
                        Guid uuid = Guid.NewGuid();
                        // Proxies are notified, with a fresh UUID, only when the POS supports
                        // querying seats or reservations.
                        ProxyManager.responseQueue.Enqueue(new Notification("PROXY_PATRON_UPDATES", uuid, null, false));
                        Log.Info($"Queue proxy notification: PROXY_PATRON_UPDATES, UUID: {uuid}");
                    }
                }
                else
                {
                    // A failed patch leaves patronTicket's status and the cache unchanged and
                    // makes the method return false.
                    Log.Warn("Couldn't close the order in the cloud, will retry in the next cycle");
                    success = false;
                }
            }
            
            
            Log.Debug("".PadBoth(CoreConstants.BANNER_WIDTH, '$'));
            return success;
        }
    }
}
