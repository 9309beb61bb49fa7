/*
 * Identifies a point-of-sale ticket by invoice number, optional seat index, table name and
 * creation time. It is built from a string of the form invoice, separator, seat or from a dynamic
 * object that carries those properties. The display check ID rebuilds that string form. Equality
 * and hashing use all four fields, so two identifiers match only when every field matches.
 */
using System;
using System.Collections.Generic;
using MiveZo.Core;
using MiveZo.Core.Models;
using NLog;

namespace Plugins
{
    internal class RPETicketIdentifier : IPosTicket, IEquatable<IPosTicket>
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        #region Constructors & Destructors

        public RPETicketIdentifier() { }

        /// <summary>
        /// Any exception while reading the input is only logged at debug level. Fields assigned
        /// before the failure keep their values, and the rest stay at their defaults (-1 for the
        /// numbers).
        /// </summary>
        public RPETicketIdentifier(dynamic ticketId)
        {
            try
            {
                if (ticketId is string)
                {
                    if (!string.IsNullOrWhiteSpace(ticketId))
                    {
                        if (ticketId.IndexOf(PluginConstants.ID_SEPARATOR) != -1)
                        {
                            // For example, "12" + separator + "3" gives invoiceNum 12 and
                            // seatIndex 3. Parts after the second are ignored.
                            string[] parts = ticketId.Split(PluginConstants.ID_SEPARATOR);
                            invoiceNum = Convert.ToInt64(parts[0]);
                            seatIndex = Convert.ToInt32(parts[1]);
                        }
                        else
                        {
                            invoiceNum = Convert.ToInt64(ticketId);
                        }
                    }
                    else
                    {
                        Log.Debug("RPETicketIdentifier: Failed initialization, ticketId = null");
                        return;
                    }
                    // String input ends here, so the property lookups below apply only to
                    // non-string objects.
                    return;
                }

                // Each property is optional and is read only if present, so an object lacking one
                // leaves that field at its default.
                if (Utilities.HasProperty(ticketId, "invoiceNum"))
                {
                    invoiceNum = Convert.ToInt64(ticketId.invoiceNum);
                }

                if (Utilities.HasProperty(ticketId, "seatIndex"))
                {
                    seatIndex = Convert.ToInt32(ticketId.seatIndex);
                }

                if (Utilities.HasProperty(ticketId, "tableName"))
                {
                    tableName = ticketId.tableName;
                }

                // CreateTime is read as Unix milliseconds and stored as a UTC DateTime. A null
                // value leaves createdTime at default(DateTime).
                if (Utilities.HasProperty(ticketId, "CreateTime") && ticketId.CreateTime != null)
                {
                    createdTime = DateTimeOffset
                        .FromUnixTimeMilliseconds((long)ticketId.CreateTime).UtcDateTime;
                }
            }
            catch (Exception ex)
            {
                Log.Debug(ex, "RPETicketIdentifier: Something went wrong during initialization IPosTicket: ");
            }
        }

        #endregion

        public string GetDisplayCheckID()
        {
            var displayCheckId = invoiceNum.ToString();

            // A seatIndex of -1 means no seat. Invoice 12 with seat 3 shows as "12" + separator +
            // "3", while seat -1 shows just "12".
            if (seatIndex > -1)
            {
                displayCheckId =
                    invoiceNum.ToString() + PluginConstants.ID_SEPARATOR.ToString() +
                    seatIndex.ToString();
            }

            return displayCheckId;
        }
        public string GetDisplayTableName()
        {
            return tableName;
        }
        public long invoiceNum { get; set; } = -1;
        public int seatIndex { get; set; } = -1;
        public string tableName { get; set; }
        public DateTime createdTime { get; set; }
        public string displayCheckId => GetDisplayCheckID();
        public string displayTableName => GetDisplayTableName();

        public bool Equals(IPosTicket other)
        {
            if (other is null)
                return false;

            // Only another RPETicketIdentifier can compare equal. Any other IPosTicket
            // implementation returns false.
            RPETicketIdentifier ticket = other as RPETicketIdentifier;
            if (ticket is null)
                return false;
            return invoiceNum.Equals(ticket.invoiceNum) && seatIndex.Equals(ticket.seatIndex)
                   && string.Equals(tableName, ticket.tableName) && createdTime.Equals(ticket.createdTime);
        }
        public override string ToString()
        {
            return $"invoice_num: {invoiceNum}, seat_index: {seatIndex}, table_name: {tableName}, created_time: {createdTime} display_ticket_id: {displayCheckId}";
        }

        #region GetHashCode & Equals Functions
        public override Int32 GetHashCode()
        {
            // Hashes the same four fields that Equals compares, so equal identifiers produce equal
            // hash codes.
            var hashCode = 918423260;
            hashCode = hashCode * -1521134295 + EqualityComparer<long>.Default.GetHashCode(invoiceNum);
            hashCode = hashCode * -1521134295 + EqualityComparer<int>.Default.GetHashCode(seatIndex);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(tableName);
            hashCode = hashCode * -1521134295 + EqualityComparer<DateTime>.Default.GetHashCode(createdTime);
            return hashCode;
        }

        public override bool Equals(object obj)
        {
            // Objects that are not RPETicketIdentifier become null here and therefore compare
            // unequal.
            return Equals(obj as RPETicketIdentifier);
        }
        #endregion
    }
}
