using System;
using System.Diagnostics;

using MiveZo.Core;
using MiveZo.Core.Models;
using static MiveZo.Core.Utilities;
using Plugins;

using NLog;
using NLog.Config;
using NLog.Targets;

namespace MiveZo.LWBrain
{
  partial class BrainPosUtil
  {
    /// <summary>
    /// Find the item in the ticket that matches
    /// </summary>
    /// <param name="ticket">IPosTicket containing item list for ticket</param>
    /// <param name="item">OrderItem to find</param>
    /// <param name="matchAllModifiers">Match children as well as parent</param>
    /// <returns>OrderItem object containing the item</returns>
    public static OrderItem FindItemInTicket(TicketDetails ticket, OrderItem item, bool matchAllModifiers)
    {
      // Returns the first item that matches; any later duplicates are never reached.
      foreach (var ticketItem in ticket.order_items)
      {
        // Items of other types, such as Tax, match no ticket entry, as in OrderItem.isMatchingItem.
        if (item.Type == OrderItem.TicketItemType.MenuItemType || item.Type == OrderItem.TicketItemType.DiscountItemType || item.Type == OrderItem.TicketItemType.ServiceChargeItemType)
        {
          // A blank name or description, or a zero number, on the searched item acts as a
          // wildcard. Names and descriptions match by case-insensitive prefix, so "Beer" matches
          // "Beer Large".
          if (item.Type != ticketItem.Type ||
              (!string.IsNullOrWhiteSpace(item.Name) && (string.IsNullOrWhiteSpace(ticketItem.Name) || !ticketItem.Name.ToLower().StartsWith(item.Name.ToLower()))) ||
              (!string.IsNullOrWhiteSpace(item.Description) && (string.IsNullOrWhiteSpace(ticketItem.Description) || !ticketItem.Description.ToLower().StartsWith(item.Description.ToLower()))) ||
              (!string.IsNullOrWhiteSpace(item.ItemId) && !string.Equals(ticketItem.ItemId, item.ItemId)) ||
              (item.ItemPrice != 0 && ticketItem.ItemPrice != item.ItemPrice) ||
              (item.Quantity != 0 && ticketItem.Quantity != item.Quantity) ||
              (item.NetPrice != 0 && ticketItem.NetPrice != item.NetPrice) ||
              (item.TotalTax != 0 && ticketItem.TotalTax != item.TotalTax) ||
              (item.ItemPercent != 0 && ticketItem.ItemPercent != item.ItemPercent) ||
              (matchAllModifiers && !ticketItem.MatchingItemAndIdentifiers(item, true)))
          {
            continue;
          }
          else
          {
            return ticketItem;
          }
        }
        else
        {
          continue;
        }
      }
      return null;
    }

    /// <summary>
    /// Find the payment in the ticket that matches
    /// </summary>
    /// <param name="ticket">IPosTicket containing item list for ticket</param>
    /// <param name="payment">PaymentItem to find</param>
    /// <returns>True if the payment is completely found</returns>
    public static bool FindPaymentInTicket(TicketDetails ticket, ref PaymentItem payment)
    {
      // Each blank or zero field on payment is a wildcard, and the first ticket payment that
      // passes every filter wins.
      foreach (var ticketPayment in ticket.payment_items)
      {
        if (!string.IsNullOrWhiteSpace(payment.Description) && ticketPayment.Description?.ToLower().StartsWith(payment.Description.ToLower()) != true)
        {
          continue;
        }
        if (!string.IsNullOrWhiteSpace(payment.TenderType) && !string.Equals(ticketPayment.TenderType.ToLower(), payment.TenderType.ToLower()))
        {
          continue;
        }
        if (payment.posKey != 0 && ticketPayment.posKey != payment.posKey)
        {
          continue;
        }
        if (payment.PaymentAmount != 0 && ticketPayment.PaymentAmount != payment.PaymentAmount)
        {
          continue;
        }
        // Tips are compared only when both sides have one, so a payment without a recorded tip
        // still matches.
        if (payment.TipAmount != 0 && ticketPayment.TipAmount != 0 && ticketPayment.TipAmount != payment.TipAmount)
        {
          continue;
        }
        if (!string.IsNullOrWhiteSpace(payment.RefNumber) && !string.IsNullOrWhiteSpace(ticketPayment.RefNumber) && ticketPayment.RefNumber.ToLower() != payment.RefNumber.ToLower())
        {
          continue;
        }
        if (payment.CreateTime != DateTime.MinValue && ticketPayment.CreateTime.CompareTo(payment.CreateTime) != 0)
        {
          continue;
        }
        // Blank fields are filled from the matched ticket payment, which is why payment is passed
        // by ref.
        if (string.IsNullOrWhiteSpace(payment.Description) && !string.IsNullOrWhiteSpace(ticketPayment.Description))
        {
          payment.Description = ticketPayment.Description;
        }
        if (string.IsNullOrWhiteSpace(payment.TenderType) && !string.IsNullOrWhiteSpace(ticketPayment.TenderType))
        {
          payment.TenderType = ticketPayment.TenderType;
        }
        if (string.IsNullOrWhiteSpace(payment.RefNumber) && !string.IsNullOrWhiteSpace(ticketPayment.RefNumber))
        {
          payment.RefNumber = ticketPayment.RefNumber;
        }
        if (payment.posKey == 0)
        {
          payment.posKey = ticketPayment.posKey;
        }
        if (payment.PaymentAmount == 0)
        {
          payment.PaymentAmount = ticketPayment.PaymentAmount;
        }
        if (payment.TipAmount == 0)
        {
          payment.TipAmount = ticketPayment.TipAmount;
        }
        if (payment.CreateTime == DateTime.MinValue)
        {
          payment.CreateTime = ticketPayment.CreateTime;
        }
        return true;
      }
      return false;
    }

    /// <summary>
    /// Find the discount in the ticket that matches
    /// </summary>
    /// <param name="ticket">IPosTicket containing item list for ticket</param>
    /// <param name="name">Name of discount to find</param>
    /// <returns>True if the discount is found</returns>
    public static bool FindDiscountInTicket(TicketDetails ticket, string name)
    {
      foreach (var ticketItem in ticket.order_items)
      {
        if (ticketItem.Type != OrderItem.TicketItemType.DiscountItemType)
        {
          continue;
        }
        // Matches by case-insensitive prefix, so a short name can match a longer discount name. A
        // null name throws.
        if (!string.IsNullOrWhiteSpace(ticketItem.Name) && ticketItem.Name.ToLower().StartsWith(name.ToLower()))
        {
          return true;
        }
      }
      return false;
    }

    /// <summary>
    /// Get the fully ordered list of ticket items required for MiveZo to work.
    /// </summary>
    /// <param name="userId">Current userId</param>
    /// <param name="ticket">Open ticket, or null to use lastTicket</param>
    /// <param name="patronId"></param>
    /// <returns>Ordered ticket list</returns>
    public static TicketDetails GetOrderedTicketDetails(string userId, IPosTicket ticket, string patronId = "")
    {
      var ticketDetails = PluginManagerClass.Plugin.GetTicketDetails(userId, ticket, patronId);

      Log.Debug($"GetOrderedTicketDetails: ticket x_status is {ticketDetails.x_status}");
      // Closed or voided tickets keep the POS figures unchanged.
      if (ticketDetails.x_status == TICKET_STATUS.CLOSED || ticketDetails.x_status == TICKET_STATUS.VOIDED)
        return ticketDetails;

      CalculateTicketSummary(ref ticketDetails);
      return ticketDetails;
    }

    public static void CalculateTicketSummary(ref TicketDetails ticketDetails)
    {
      // This will give us two sets, initially all the same, then we will have each raw and min allowed
      TicketCalculations pos = new TicketCalculations()
      {
        subtotal = 0,
        discounts = 0,
        charges = 0,
        totaltax = 0
      };

      TicketCalculations ec = new TicketCalculations()
      {
        subtotal = 0,
        discounts = 0,
        charges = 0,
        totaltax = 0
      };

      // Returns before flattening and before ec_fee is reset, so an empty ticket keeps its earlier
      // fee values.
      if (ticketDetails.order_items.Count == 0) return; // no point with an empty ticket.

      Log.Debug("Calculating Ticket Summary".PadBoth(CoreConstants.BANNER_WIDTH, '*'), true);
      Log.Debug($"Ticket: {ticketDetails.ticket}, Patron: {ticketDetails.patron_id}, Created: {ticketDetails.ticket.createdTime}");

      // Flattening first means child modifiers appear as their own entries after their parent,
      // which the backward parent search below relies on.
      ticketDetails.order_items = ticketDetails.order_items.GetFlattenedItemList();

      ticketDetails.ec_fee_present = 0;
      ticketDetails.ec_fee = 0;

      // First, let's set a baseline in each stage
      for (int i = 0; i < ticketDetails.order_items.Count; i++)
      {
        var orderItem = ticketDetails.order_items[i];
        Log.Debug($"Order item: {orderItem}");
        // Service charge lines matched by name, with no parent, are kept out of the subtotal and
        // counted as ec_fee, so the fee is not charged twice.
        if ((orderItem.Type == OrderItem.TicketItemType.ServiceChargeItemType || orderItem.Type == OrderItem.TicketItemType.MenuItemType) &&
            string.IsNullOrWhiteSpace(orderItem.ParentItemId) &&
            orderItem.Name?.ToLower().Trim().Equals(GlobalSettings.ServiceChargeName.ToLower().Trim()) == true)
        {
          ticketDetails.ec_fee += orderItem.NetPrice;
          // ec_fee_present follows the running sum, so a later negative line can clear the flag
          // that an earlier positive one set.
          if (ticketDetails.ec_fee > 0)
          {
            ticketDetails.ec_fee_present = 0x01;
          }
          else
          {
            ticketDetails.ec_fee_present = 0x00;
          }
        }
        else if (orderItem.Type == OrderItem.TicketItemType.MenuItemType || orderItem.Type == OrderItem.TicketItemType.Tax)
        {
          // Tax-type lines add their NetPrice to the subtotal as well as their TotalTax to the
          // tax.
          pos.subtotal += orderItem.NetPrice;
          pos.totaltax += orderItem.TotalTax;
        }
        else if (orderItem.Type == OrderItem.TicketItemType.DiscountItemType && !string.IsNullOrWhiteSpace(orderItem.ParentItemId))
        {
          decimal parentNetPrice = 0;
          decimal parentTotalTax = 0;
          // This is a revenue center item type
          if (orderItem.ItemPrice.Equals(0) && !orderItem.ItemPercent.Equals(0))
          {
            // Discount is percent, so calculate it
            for (int j = i - 1; j >= 0; j--)
            {
              if (ticketDetails.order_items[j].ItemId == orderItem.ParentItemId)
              {
                parentNetPrice = ticketDetails.order_items[j].NetPrice;
                parentTotalTax = ticketDetails.order_items[j].TotalTax;
                break;
              }
            }
            if (parentNetPrice == 0)
            {
              Log.Error($"*** Couldn't find parent ({orderItem.ParentItemId}) of item ({orderItem.ItemId})");
            }
            // ItemPercent is a fraction here, not a whole-number percent: a parent of 10.00 at
            // 0.15 gives -1.50, as for a percent ticket discount.
            orderItem.NetPrice = -(parentNetPrice * orderItem.ItemPercent);
            orderItem.TotalTax = -(parentTotalTax * orderItem.ItemPercent);
          }
          // Add this discount to the discounts, so that the charges can factor in the discounts
          pos.discounts += orderItem.NetPrice;
          pos.totaltax += orderItem.TotalTax;
        }
        else if (orderItem.Type == OrderItem.TicketItemType.ServiceChargeItemType && !string.IsNullOrWhiteSpace(orderItem.ParentItemId))
        {
          decimal parentNetPrice = 0;
          decimal parentTotalTax = 0;
          // This is a revenue center item type
          if (orderItem.ItemPrice.Equals(0) && !orderItem.ItemPercent.Equals(0))
          {
            // Charge is percent, so calculate it
            for (int j = i - 1; j >= 0; j--)
            {
              if (ticketDetails.order_items[j].ItemId == orderItem.ParentItemId)
              {
                parentNetPrice = ticketDetails.order_items[j].NetPrice;
                parentTotalTax = ticketDetails.order_items[j].TotalTax;
                break;
              }
            }
            if (parentNetPrice == 0)
            {
              Log.Error($"*** Couldn't find parent ({orderItem.ParentItemId}) of item ({orderItem.ItemId})");
            }
            orderItem.NetPrice = parentNetPrice * orderItem.ItemPercent;
            orderItem.TotalTax = parentTotalTax * orderItem.ItemPercent;
          }
          // Add this charge to the charges
          pos.charges += orderItem.NetPrice;
          pos.totaltax += orderItem.TotalTax;
        }
      }

      // A total of zero is taken to mean no line carried tax, so the POS figure replaces it. Lines
      // whose taxes cancel to zero also fall back this way.
      if (pos.totaltax == 0)
      {
        // The ticketDetails order items didn't include tax, which means the POS should be able to supply it instead.
        pos.totaltax = ticketDetails.total_tax;
      }
      // Now we have a baseline, set it in the stage 0 variables
      ec.subtotal = pos.subtotal;
      ec.discounts = pos.discounts;
      ec.totaltax = pos.totaltax;
      ec.charges = pos.charges;

      Log.Debug(
        $"Stage 0 (Items):     Subtotal: {ec.subtotal.ToCurrencyString()}, Tax: {ec.totaltax.ToCurrencyString()}, Discounts: {ec.discounts.ToCurrencyString()}, Charges: {ec.charges.ToCurrencyString()}");

      // Assumes exactly one PosStage member is not run as a stage and that PosOrder holds at least
      // stageCount entries; adding an enum member without extending PosOrder makes PosOrder[stage]
      // throw.
      var stageCount = Enum.GetNames(typeof(MiveZoSettings.PosStage)).Length - 1;
      // IndexOf gives -1 when Taxes is not in PosOrder, so every "stage < taxStage" test is false
      // and no discount, charge or fee tax is added.
      int taxStage = GlobalSettings.PosOrder.IndexOf(MiveZoSettings.PosStage.TAXES);

      for (int stage = 0; stage < stageCount; stage++)
      {
        switch (GlobalSettings.PosOrder[stage])
        {
          case MiveZoSettings.PosStage.DISCOUNTS:
            // find the discount items
            for (int i = 0; i < ticketDetails.order_items.Count; i++)
            {
              var orderItem = ticketDetails.order_items[i];
              if (orderItem.Type == OrderItem.TicketItemType.DiscountItemType && string.IsNullOrWhiteSpace(orderItem.ParentItemId))
              {
                decimal posAmount = 0;
                decimal ecAmount = 0;
                decimal posDiscTax = 0;
                decimal ecDiscTax = 0;
                if (!orderItem.ItemPrice.Equals(0) || orderItem.ItemPercent.Equals(0))
                {
                  posAmount = orderItem.NetPrice;
                  ecAmount = orderItem.NetPrice;
                  // Tax on a ticket-level discount only counts when discounts run before the taxes
                  // stage; after it, the tax has already been folded into the subtotal.
                  if (stage < taxStage)
                  {
                    posDiscTax = -orderItem.TotalTax;
                    ecDiscTax = -orderItem.TotalTax;
                  }
                  Log.Debug(
                    $"Stage {stage + 1} (Discounts): Adding Fixed Ticket Discount: {ecAmount.ToCurrencyString()}, Tax: {ecDiscTax.ToCurrencyString()}");
                }
                else
                {
                  // A percent discount takes the running subtotal of each set, so it reflects
                  // whatever stages ran earlier. With a subtotal of 50.00 and ItemPercent 0.10 the
                  // discount is -5.00.
                  posAmount = -(pos.subtotal * orderItem.ItemPercent).AsCurrency();
                  ecAmount = -(ec.subtotal * orderItem.ItemPercent).AsCurrency();
                  if (stage < taxStage)
                  {
                    posDiscTax = -orderItem.TotalTax;
                    ecDiscTax = -orderItem.TotalTax;
                  }
                  Log.Debug(
                    $"Stage {stage + 1} (Discounts): Adding Percent Ticket Discount: {ecAmount.ToCurrencyString()} ({ec.subtotal.ToCurrencyString()}@{orderItem.ItemPercent.ToPercentString()}), Tax: {ecDiscTax.ToCurrencyString()}");
                }
                pos.discounts += posAmount;
                ec.discounts += ecAmount;
                pos.totaltax += posDiscTax;
                ec.totaltax += ecDiscTax;
              }
            }
            // Adds the whole discount total, including the item-level discounts from the baseline
            // pass, so item discounts reduce the subtotal only when this stage runs.
            pos.subtotal += pos.discounts;
            ec.subtotal += ec.discounts;
            Log.Debug($"Stage {stage + 1} (Discounts): Subtotal: {ec.subtotal.ToCurrencyString()}, Tax: {ec.totaltax.ToCurrencyString()}, Discounts: {ec.discounts.ToCurrencyString()}");
            break;
          case MiveZoSettings.PosStage.CHARGES:
            // find the charge items
            for (int i = 0; i < ticketDetails.order_items.Count; i++)
            {
              var orderItem = ticketDetails.order_items[i];
              // The configured service charge name is left out here because the baseline pass
              // moved it into ec_fee; counting it again would double it.
              if (orderItem.Type == OrderItem.TicketItemType.ServiceChargeItemType && string.IsNullOrWhiteSpace(orderItem.ParentItemId) && orderItem.Name?.ToLower().Equals(GlobalSettings.ServiceChargeName.ToLower()) != true)
              {
                decimal posAmount = 0;
                decimal ecAmount = 0;
                decimal posChgTax = 0;
                decimal ecChgTax = 0;
                if (!orderItem.ItemPrice.Equals(0) || orderItem.ItemPercent.Equals(0))
                {
                  posAmount = orderItem.NetPrice;
                  ecAmount = orderItem.NetPrice;
                  if (stage < taxStage)
                  {
                    posChgTax = orderItem.TotalTax;
                    ecChgTax = orderItem.TotalTax;
                  }
                  Log.Debug(
                    $"Stage {stage + 1} (Charges):   Adding Fixed Ticket Service Charge: {ecAmount.ToCurrencyString()}, Tax: {ecChgTax.ToCurrencyString()}");
                }
                else
                {
                  // Charges are worked out on the subtotal as it stands at this stage, so running
                  // discounts first makes the percentage apply to the discounted amount.
                  posAmount = (pos.subtotal * orderItem.ItemPercent).AsCurrency();
                  ecAmount = (ec.subtotal * orderItem.ItemPercent).AsCurrency();
                  if (stage < taxStage)
                  {
                    posChgTax = orderItem.TotalTax;
                    ecChgTax = orderItem.TotalTax;
                  }
                  Log.Debug(
                    $"Stage {stage + 1} (Charges):   Adding Percent Ticket Service Charge: {ecAmount.ToCurrencyString()} ({ec.subtotal.ToCurrencyString()}@{orderItem.ItemPercent.ToPercentString()}), Tax: {ecChgTax.ToCurrencyString()}");
                }
                pos.charges += posAmount;
                ec.charges += ecAmount;
                pos.totaltax += posChgTax;
                ec.totaltax += ecChgTax;
              }
            }
            // If the POS does't support the FEE functions, it should be applied and submitted as a service charge
            // as part of the charges stage , but before the Payment stage.
            // If the POS does support fee functions, exclude this block, and let the apply ticket fee function handle it.
            if (GlobalSettings.PosServiceFeeType != MiveZoSettings.FeeType.NONE &&
                !string.IsNullOrWhiteSpace(GlobalSettings.PosServiceFeeName) &&
                ticketDetails.applyServiceFee)
            {
              decimal feeToApply = 0;
              decimal ecFeeAmount = 0;
              decimal ecServiceFeeTax = 0;

              switch (GlobalSettings.PosServiceFeeType)
              {
                case MiveZoSettings.FeeType.PERCENT:
                  // Fee is a percentage
                  feeToApply = pos.subtotal * GlobalSettings.PosServiceFee * 0.01m;
                  ecFeeAmount = ec.subtotal * GlobalSettings.PosServiceFee * 0.01m;
                  if (stage < taxStage)
                  {
                    // The fee tax goes only into ecServiceFeeTax, which is never added to either
                    // totaltax, so the fee's tax does not change the totals.
                    ecServiceFeeTax = (ecFeeAmount * GlobalSettings.PosTaxRate * 0.01m).AsCurrency();
                  }
                  Log.Debug(
                    $"Stage {stage + 1} (Charges):   Adding Percent Ticket {GlobalSettings.PosServiceFeeName}: {ecFeeAmount} ({ec.subtotal}@{GlobalSettings.PosServiceFee}), Tax: {ecServiceFeeTax} ({ecFeeAmount}@{GlobalSettings.PosTaxRate})");
                  break;
                case MiveZoSettings.FeeType.FIXED:
                  // Fee is a fixed amount
                  feeToApply = GlobalSettings.PosServiceFee;
                  ecFeeAmount = GlobalSettings.PosServiceFee;
                  if (stage < taxStage)
                  {
                    ecServiceFeeTax = (ecFeeAmount * GlobalSettings.PosTaxRate * 0.01m).AsCurrency();
                  }
                  Log.Debug(
                    $"Stage {stage + 1} (Charges):   Adding Fixed Ticket {GlobalSettings.PosServiceFeeName}: {ecFeeAmount.ToCurrencyString()}, Tax: {ecServiceFeeTax.ToCurrencyString()} ({ecFeeAmount.ToCurrencyString()}@{GlobalSettings.PosTaxRate.ToPercentString()})");
                  break;
              }
              // This needs to be a service charge so that it appears in the Ec totals as well as on the receipt.
              OrderItem feeItem = new OrderItem()
              {
                Type = OrderItem.TicketItemType.ServiceChargeItemType,
                ItemId = "0",
                Name = GlobalSettings.PosServiceFeeName,
                Description = "Service Charge",
                Quantity = 1,
                ItemPrice = ecFeeAmount,
                TotalTax = 0
              };
              // Adds to the list while the outer stage loop is still running. The new item has no
              // NetPrice set and a blank ParentItemId, so a Discounts or Charges stage that runs
              // later scans it again.
              ticketDetails.order_items.Add(feeItem);
              pos.charges += feeToApply;
              ec.charges += ecFeeAmount;
            }

            // Adds every charge, including the item-level charges from the baseline pass, to the
            // running subtotal.
            pos.subtotal += pos.charges;
            ec.subtotal += ec.charges;
            Log.Debug(
              $"Stage {stage + 1} (Charges):   Subtotal: {ec.subtotal.ToCurrencyString()}, Tax: {ec.totaltax.ToCurrencyString()}, Charges: {ec.charges.ToCurrencyString()}");
            break;
          case MiveZoSettings.PosStage.TAXES:
            // Set the new tax totals
            pos.subtotal += pos.totaltax;
            ec.subtotal += ec.totaltax;
            Log.Debug($"Stage {stage + 1} (Taxes):     Subtotal: {ec.subtotal.ToCurrencyString()}, Tax: {ec.totaltax.ToCurrencyString()}");
            break;
          case MiveZoSettings.PosStage.EC_FEE:
            // this stage is different.  For this stage, we need to operate in two modes - if the POS
            // supports the EC API's, then we need to merely show that the fee will be applied by EC, and
            // not actually apply it ourselves.  If the POS doesn't support this functionality then we need to add
            // the service charge ourselves to the ticket.
            decimal posFee = 0;
            decimal ecFee = 0;
            decimal posFeeTax = 0;
            decimal ecFeeTax = 0;
            if (GlobalSettings.venue_ec_charge_enabled)
            {
              // When the fee already sits on the ticket, pos uses the configured fee and ec uses
              // what the ticket actually holds; they differ if the venue's fee has changed.
              if (ticketDetails.ec_fee_present > 0)
              {
                posFee = GlobalSettings.ec_fee;
                ecFee = ticketDetails.ec_fee;
                if (stage < taxStage)
                {
                  posFeeTax = (posFee * GlobalSettings.PosTaxRate * 0.01m).AsCurrency();
                  ecFeeTax = (ecFee * GlobalSettings.PosTaxRate * 0.01m).AsCurrency();
                }
                Log.Debug(
                  $"Stage {stage + 1} (EC Fee):    Adding Actual EC Fee: {ecFee.ToCurrencyString()}, Tax: {ecFeeTax.ToCurrencyString()} ({ecFee.ToCurrencyString()}@{GlobalSettings.PosTaxRate.ToPercentString()})");
              }
              else
              {
                // EC fee is NOT present on the POS, meaning that EC will add the fee on the POS during our handoff stage, this is therefore not a refund and we need to add it here.
                ecFee = GlobalSettings.ec_fee;
                if (stage < taxStage)
                {
                  ecFeeTax = (ecFee * GlobalSettings.PosTaxRate * 0.01m).AsCurrency();
                }
                Log.Debug(
                  $"Stage {stage + 1} (EC Fee):    Adding Placeholder EC Fee: {ecFee.ToCurrencyString()}, Tax: {ecFeeTax.ToCurrencyString()} ({ecFee.ToCurrencyString()}@{GlobalSettings.PosTaxRate.ToPercentString()}%)");
              }
            }

            // capture the fee and the tax data.
            pos.totaltax += posFeeTax;
            ec.totaltax += ecFeeTax;
            pos.subtotal += posFee;
            ec.subtotal += ecFee;
            Log.Debug($"Stage {stage + 1} (EC Fee):    Subtotal: {ec.subtotal.ToCurrencyString()}, Tax: {ec.totaltax.ToCurrencyString()}");
            break;
        }
      }

      // The amount MiveZo returns doesn't include a paid amount, so we need to subtract any
      // automatically if a POS doesn't do this by default.  This isn't a database update, just a
      // straight ticket adjustment.  
      decimal amountToPay = pos.subtotal;
      // Only PaymentAmount lowers the amount due; tips are summed for the log.
      if (ticketDetails.payment_items.Count > 0)
      {
        TicketCalculations calc = new TicketCalculations();
        foreach (var payment in ticketDetails.payment_items)
        {
          calc.subtotal += payment.PaymentAmount;
          calc.totaltax += payment.TipAmount;
        }

        amountToPay -= calc.subtotal;
        Log.Debug($"Stage 5 (Payments):  Applying Payment Total: {calc.subtotal.ToCurrencyString()}, Tips: {calc.totaltax.ToCurrencyString()}");
      }

      Log.Debug(
        $"Stage 6 (Reporting): POS Total: {ticketDetails.total_amount.AsCurrency()}, Total Due: {ticketDetails.total_amount_due.ToCurrencyString()}, POS Reported Total Due: {ticketDetails.pos_reported_amount_due.ToCurrencyString()}, Tax: {ticketDetails.total_tax.ToCurrencyString()}, Tip: {ticketDetails.tipAmount.ToCurrencyString()}");

      // There should be matching calculation patterns for tax, total amount and total due.
      if (pos.totaltax != 0 && ticketDetails.total_tax.AsCurrency() != pos.totaltax.AsCurrency())
      {
        Log.Warn(
          $"POS total tax: {ticketDetails.total_tax.ToCurrencyString()} does not match calculated tax: {pos.totaltax.ToCurrencyString()}");
      }
      if (ticketDetails.total_amount.AsCurrency() != pos.subtotal.AsCurrency())
      {
        Log.Warn(
          $"POS total amount: {ticketDetails.total_amount.ToCurrencyString()} does not match calculated total amount: {pos.subtotal.ToCurrencyString()}");
      }

      // Without UseMiveZoCalculation the POS amount due stands; the mismatch is still logged.
      if (ticketDetails.total_amount_due.AsCurrency() != amountToPay.AsCurrency() && GlobalSettings.UseMiveZoCalculation)
      {
        ticketDetails.total_amount_due = amountToPay.AsCurrency();
      }


      // Amounts need to be updated for EC Fees if they are enabled, but they weren't present before.
      if (GlobalSettings.venue_ec_charge_enabled && ticketDetails.ec_fee_present == 0x00)
      {
        // calculate the fee invisible surcharge
        decimal amountDueEcDelta = (ec.subtotal - pos.subtotal - GlobalSettings.ec_fee);
        decimal taxEcDelta = (ec.totaltax - pos.totaltax);
        if (amountDueEcDelta != 0 || taxEcDelta != 0)
        {
          Log.Debug(
            $"Stage 6 (Reporting): Adjusting final total to reflect the amount due with EC Fee: {amountDueEcDelta.ToCurrencyString()}, Tax: {taxEcDelta.ToCurrencyString()}");

          ticketDetails.total_amount += amountDueEcDelta;
          ticketDetails.total_amount_due += amountDueEcDelta;
          ticketDetails.total_tax += taxEcDelta;
        }
      }

      // Fills in the amount only when the POS left it at zero, so a real zero from the POS is also
      // replaced.
      if (ticketDetails.pos_reported_amount_due == 0)
      {
        // If this wasn't populated by the POS, then use the ec reported amount due instead.
        ticketDetails.pos_reported_amount_due = ticketDetails.total_amount_due;
      }

      if (GlobalSettings.UseMiveZoCalculation)
      {
        Log.Debug(
          $"Stage 6 (Reporting) Override POS Reported Total Due from {ticketDetails.pos_reported_amount_due} to {ticketDetails.total_amount_due.ToCurrencyString()}");
        ticketDetails.pos_reported_amount_due = ticketDetails.total_amount_due;
      }
      Log.Debug(
        $"Stage 6 (Reporting): Total: {ticketDetails.total_amount.ToCurrencyString()}, Total Due: {ticketDetails.total_amount_due.ToCurrencyString()}, POS Reported Total Due: {ticketDetails.pos_reported_amount_due.ToCurrencyString()}, Tax: {ticketDetails.total_tax.ToCurrencyString()}, EC Fee Paid: {(ticketDetails.ec_fee_present != 0x00 ? ticketDetails.ec_fee.ToCurrencyString() : decimal.Zero.ToCurrencyString())}");
      Log.Debug("".PadBoth(CoreConstants.BANNER_WIDTH, '*'), true);
    }

  }
}
