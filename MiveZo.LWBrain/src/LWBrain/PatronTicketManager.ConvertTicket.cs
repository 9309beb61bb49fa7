/*
 * Maps a dynamic patron payload with a nested quickpay object into a PatronTicket for the
 * configured venue. Missing amounts default to zero, two transient quickpay statuses become
 * ACTIVE, and when the payload carries a POS check or quickpay order id, the POS ticket identifier
 * is resolved through the plugin.
 */
using System;
using System.Collections.Concurrent;
using System.Net;
using MiveZo.Core.Models;
using static MiveZo.Core.Utilities;
using Microsoft.AspNetCore.SignalR.Client;
using Newtonsoft.Json.Linq;
using Plugins;

namespace MiveZo.LWBrain
{
    partial class PatronTicketManager : IDisposable
    {
        private PatronTicket convertDynamicToPatronTicket(dynamic p)
        {
            // Stays null when either quickpay or its order_id is absent, so the POS lookup below
            // runs only on a real order id or POS check.
            string quickpayOrderId = (p.quickpay != null && p.quickpay.order_id != null)
                ? p.quickpay.order_id.ToString()
                : null;
            // A null tip or total due becomes 0, and a null approval code becomes an empty
            // reference number.
            var t = new PatronTicket
            {
                venueId = GlobalSettings.VenueId,
                patronId = Convert.ToString(p.id),
                venue_quickpay_id = Convert.ToString(p.quickpay.id),
                firstName = Convert.ToString(p.first_name),
                lastName = Convert.ToString(p.last_name),
                pos_customer_id = Convert.ToString(p.pos_customer_id),
                TipAmount = Convert.ToDecimal(p.quickpay.tip ?? 0.0m),
                RefNumber = Convert.ToString(p.quickpay.approval_code ?? string.Empty),
                TotalAmountDue = Convert.ToDecimal(p.quickpay.total_amount_due ?? 0.0m),
                quickpay_status = Convert.ToString(p.quickpay.status),
                ticketCreateTime =
                Convert.ToString(p.quickpay.ticket_creation_time),
                tableName = Convert.ToString(p.quickpay.table_name),
                photo_url = Convert.ToString(p.photo_url),
                GiftAmount = Convert.ToDecimal(p.quickpay.gift_amount)
            };
            if ((t.quickpay_status == QuickPayStatus.Status(QuickPayStatus.TEMPORARY_PROCESSING)) ||
                (t.quickpay_status == QuickPayStatus.Status(QuickPayStatus.INVALID_OLD_TICKET)))
            {
                // The ticket is logged before the overwrite, so the warning records the original
                // status.
                Log.Warn($"The patron data is in temporary quickpay state, overriding status to ACTIVE, original data: {t}");
                t.quickpay_status = QuickPayStatus.Status(QuickPayStatus.ACTIVE);
            }
            t.customer_name = JoinNames(t.firstName, t.lastName);
            if ((quickpayOrderId != null) || (p.pos_check != null))
            {
                // The POS check wins over the order id: with pos_check "A" and order id "B", the
                // identifier comes from "A".
                t.posTicket = PluginManagerClass.Plugin.GetTicketIdentifier(p.pos_check ?? quickpayOrderId);
                // A blank or whitespace table name from the plugin is replaced by the quickpay
                // table name.
                if (string.IsNullOrWhiteSpace(t.posTicket.tableName))
                {
                    t.posTicket.tableName = t.tableName;
                }
            }
            return t;
        }
    }
}
