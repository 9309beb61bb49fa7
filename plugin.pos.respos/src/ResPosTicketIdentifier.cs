/*
 * Identifies a point-of-sale ticket by check id, optional table name, seat name and creation time,
 * built either from a string or from a dynamic object. A string containing the separator is split
 * into table name and check id, and any other string becomes the check id. Other objects are read
 * property by property, and the creation time is converted from Unix milliseconds to UTC. Equality
 * and hashing use all four fields, and the display table name joins table and check id back with
 * the separator.
 */
using System;
using System.Collections.Generic;
using MiveZo.Core;
using MiveZo.Core.Models;

namespace Plugins
{
    internal class ResPosTicketIdentifier : IPosTicket, IEquatable<IPosTicket>
    {
        private static readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();

        public string checkId { get; set; }
        public string tableName { get; set; }

        public string seatName { get; set; }
        public DateTime createdTime { get; set; }

        public string displayCheckId => GetDisplayCheckID();
        public string displayTableName => GetDisplayTableName();

        public ResPosTicketIdentifier() {; }

        /// <summary>
        /// Any exception thrown while reading the input is logged and swallowed, so the fields
        /// already set are kept. A null or whitespace string leaves every field at its default.
        /// </summary>
        public ResPosTicketIdentifier(dynamic ticketId)
        {
            try
            {
                if (ticketId is string)
                {
                    if (!string.IsNullOrWhiteSpace(ticketId))
                    {
                        if (ticketId.IndexOf(PluginConstants.ID_SEPARATOR) > -1)
                        {
                            // Only the first two pieces are kept, so any text after a second
                            // separator is dropped. ids[1] exists because the separator was found
                            // above.
                            string[] ids = ticketId.Split(PluginConstants.ID_SEPARATOR);
                            tableName = ids[0];
                            checkId = ids[1];
                        }
                        else
                        {
                            checkId = (string) ticketId;
                        }
                    }
                    else
                    {
                        Log.Debug("ResPosTicketIdentifier: Failed initialization, ticketId = null");
                        return;
                    }

                    
                }
                else
                {
                    if (Utilities.HasProperty(ticketId, "checkId"))
                    {
                        checkId = Convert.ToString(ticketId.checkId);
                    }

                    if (Utilities.HasProperty(ticketId, "tableName"))
                    {
                        tableName = Convert.ToString(ticketId.tableName);
                    }

                    if (Utilities.HasProperty(ticketId, "seatName"))
                    {
                        seatName = ticketId.seatName;
                    }

                    // When CreateTime is missing or null, createdTime stays at default(DateTime),
                    // which is DateTime.MinValue.
                    if (Utilities.HasProperty(ticketId, "CreateTime") && ticketId.CreateTime != null)
                    {
                        // The value is read as milliseconds since the Unix epoch and stored as a
                        // UTC DateTime.
                        createdTime = DateTimeOffset.FromUnixTimeMilliseconds((long) ticketId.CreateTime).UtcDateTime;
                    }

                }


            }
            catch (Exception ex)
            {
                Log.Error(ex, "ResPosTicketIdentifier: Something went wrong during initialization IPosTicket: ");
            }

        }

        public string GetDisplayCheckID()
        {
            return checkId;
        }

        /// <summary>
        /// Returns checkId alone when tableName is blank. Otherwise it returns table, separator and
        /// check id, which the string constructor splits back into the same two fields.
        /// </summary>
        public string GetDisplayTableName()
        {
            string id = checkId;
            if (!string.IsNullOrWhiteSpace(tableName))
            {
                id = tableName + PluginConstants.ID_SEPARATOR + checkId;
            }

            return id;
        }

        public bool Equals(IPosTicket other)
        {
            if (ReferenceEquals(other, null))
                return false;

            // Any other IPosTicket implementation compares unequal, even when its values match.
            var o = other as ResPosTicketIdentifier;
            if (ReferenceEquals(o, null))
                return false;

            // string.Equals is ordinal and case-sensitive, and two nulls compare equal.
            return string.Equals(this.checkId, o.checkId) &&
                   string.Equals(this.tableName, o.tableName) &&
                   string.Equals(this.seatName, o.seatName) &&
                   DateTime.Equals(this.createdTime, o.createdTime);
        }

        public override string ToString()
        {
            return
                $"check_id: {checkId}, table_name: {tableName}, seat_name: {seatName} created_time: {createdTime}, display_ticket_id: {displayCheckId}";
        }

        public override int GetHashCode()
        {
            // Hashes the same four fields that Equals compares, so equal tickets get equal hashes.
            // A null string hashes to 0, and the arithmetic wraps on overflow in the default
            // unchecked context.
            var hashCode = 978472272;
            hashCode = hashCode * -1521134295 +
                       EqualityComparer<string>.Default.GetHashCode(checkId);
            hashCode = hashCode * -1521134295 +
                       EqualityComparer<string>.Default.GetHashCode(tableName);
            hashCode = hashCode * -1521134295 +
                       EqualityComparer<string>.Default.GetHashCode(seatName);
            hashCode = hashCode * -1521134295 +
                       EqualityComparer<DateTime>.Default.GetHashCode(createdTime);
            return hashCode;
        }

        public override bool Equals(object obj)
        {
            // An object that is not a ResPosTicketIdentifier becomes null through the as cast, so
            // it compares unequal.
            return Equals((IPosTicket) (obj as ResPosTicketIdentifier));
        }
    }
}
