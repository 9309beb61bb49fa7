/*
 * Turns a ticket reference into a Positouch ticket identifier and gives display forms of its check
 * id and table name. The input is either a plain string or a dynamic object with named properties.
 * For an object, the constructor copies only the properties that exist. Any conversion error is
 * caught and logged, which leaves the fields assigned before the failure in place. Equality and
 * hashing use all six stored fields, so two identifiers match only when every field agrees,
 * including createdTime.
 */
using System;
using System.Collections.Generic;
using MiveZo.Core;
using MiveZo.Core.Models;
using Plugins;

namespace Plugins
{
    class PositouchTicketIdentifier : IPosTicket, IEquatable<IPosTicket>
    {
        private static readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();
        public string checkId { get; set; }
        public string tableName { get; set; }
        public string originalTableName { get; set; }
        public int tableNumber { get; set; }
        public string parentCheckNumber { get; set; }
        public DateTime createdTime { get; set; }

        public string displayCheckId
        {
            get { return GetDisplayCheckID(); }
        }
        public string displayTableName
        {
            get { return GetDisplayTableName(); }
        }

        public PositouchTicketIdentifier()
        {
        }

        /// <summary>
        /// A non-blank string containing the separator is split. Its first part becomes both
        /// tableNumber and tableName, and its second part becomes checkId, so "12", separator,
        /// "345" gives table 12, name "12" and check "345". Any parts after the second are ignored.
        /// A string without the separator becomes checkId alone. A blank string is logged and
        /// leaves every field at its default.
        /// </summary>
        public PositouchTicketIdentifier(dynamic ticketId)
        {
            try
            {
                if (ticketId is string)
                {
                    if (!string.IsNullOrWhiteSpace(ticketId))
                    {
                        if (ticketId.IndexOf(PluginConstants.ID_SEPARATOR) > -1)
                        {
                            string[] posId = ticketId.ToString().Split(PluginConstants.ID_SEPARATOR);

                            // If the first part is not an integer, Convert.ToInt32 throws before
                            // tableName and checkId are set, so the catch leaves all three unset.
                            this.tableNumber = Convert.ToInt32(posId[0]);
                            this.tableName = Convert.ToString(posId[0]);
                            this.checkId = posId[1];
                            return;
                        }
                        else
                        {
                            this.checkId = ticketId;
                            return;
                        }
                    }
                    else
                    {
                        Log.Debug($"PositouchTicketIdentifier: Failed initialization, posTicket = null");
                        return;
                    }
                }
                if (Utilities.HasProperty(ticketId, "checkId"))
                    this.checkId = Convert.ToString(ticketId.checkId);

                if (Utilities.HasProperty(ticketId, "tableNumber"))
                    this.tableNumber = Convert.ToInt32(ticketId.tableNumber);

                if (Utilities.HasProperty(ticketId, "originalTableName"))
                    this.originalTableName = Convert.ToString(ticketId.originalTableName);

                // This runs after tableNumber is read so it can serve as the fallback. An object
                // without a usable tableName but with tableNumber 7 gets "7"; with neither, it
                // gets "0".
                if (Utilities.HasProperty(ticketId, "tableName") && !string.IsNullOrWhiteSpace(Convert.ToString(ticketId.tableName)))
                    this.tableName = Convert.ToString(ticketId.tableName);
                else
                    this.tableName = Convert.ToString(this.tableNumber);

                if (Utilities.HasProperty(ticketId, "parentCheckNumber"))
                    this.parentCheckNumber = Convert.ToString(ticketId.parentCheckNumber);

                // CreateTime is read as Unix epoch milliseconds and stored as a UTC DateTime. A
                // value that cannot be cast to long throws into the catch.
                if (Utilities.HasProperty(ticketId, "CreateTime") && ticketId.CreateTime != null)
                    this.createdTime = DateTimeOffset.FromUnixTimeMilliseconds((long)ticketId.CreateTime).UtcDateTime;

            }
            catch (Exception ex)
            {
                // The exception is swallowed after logging, so callers receive a partly filled
                // identifier rather than an error.
                Log.Debug(ex, $"PositouchTicketIdentifier: Something went wrong during initialization IPosTicket: ");
            }
        }

        /// <summary>
        /// A nonzero tableNumber takes precedence as the prefix, then parentCheckNumber, and
        /// otherwise checkId is returned bare. For example, tableNumber 0, parent "40" and check
        /// "5" give "40", separator, "5".
        /// </summary>
        public string GetDisplayCheckID()
        {
            var checkId = this.checkId;

            if (this.tableNumber != 0)
                checkId = this.tableNumber + PluginConstants.ID_SEPARATOR.ToString() + this.checkId;
            else if (!string.IsNullOrWhiteSpace(this.parentCheckNumber))
                checkId = this.parentCheckNumber + PluginConstants.ID_SEPARATOR + this.checkId;

            return checkId;
        }

        public string GetDisplayTableName()
        {
            return this.tableName;
        }

        public bool Equals(IPosTicket other)
        {
            if (other is null)
                return false;

            // Other IPosTicket implementations never compare equal to this type.
            var otherTicket = other as PositouchTicketIdentifier;
            if (otherTicket is null)
                return false;

            return string.Equals(this.checkId, otherTicket.checkId)
                && object.Equals(this.tableNumber, otherTicket.tableNumber)
                && string.Equals(this.tableName, otherTicket.tableName)
                && string.Equals(this.originalTableName, otherTicket.originalTableName)
                && string.Equals(this.parentCheckNumber, otherTicket.parentCheckNumber)
                && System.DateTime.Equals(this.createdTime, otherTicket.createdTime);
        }

        public override string ToString()
        {
            return $"checkId: {this.checkId}, " +
                    $"tableNumber: {this.tableNumber}, " +
                    $"originalTableName: {this.originalTableName}, " +
                    $"tableName: {this.tableName}, " +
                    $"displayTableName: {this.displayTableName}, " +
                    $"parentCheckNumber: {this.parentCheckNumber}, " +
                    $"createdTime: {this.createdTime}, " +
                    $"displayCheckId: {this.displayCheckId}";
        }

        public override int GetHashCode()
        {
            // The fields are combined in the same order as Equals so that equal identifiers hash
            // equally, as dictionaries and hash sets require.
            var hashCode = 952414526;
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(this.checkId);
            hashCode = hashCode * -1521134295 + EqualityComparer<int>.Default.GetHashCode(this.tableNumber);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(this.tableName);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(this.originalTableName);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(this.parentCheckNumber);
            hashCode = hashCode * -1521134295 + EqualityComparer<DateTime>.Default.GetHashCode(this.createdTime);
            return hashCode;
        }

        public override bool Equals(object obj)
        {
            // Null or any other type becomes null here, and the typed Equals returns false for it.
            return Equals(obj as PositouchTicketIdentifier);
        }
    }
}
