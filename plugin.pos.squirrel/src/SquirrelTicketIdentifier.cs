/*
 * Holds the fields that identify a point-of-sale ticket and builds them from either a
 * separator-joined id string or a dynamic object whose property names match these fields. The
 * display properties join the stored fields back together with the same separator, so a display
 * check id can be fed to the string constructor again. Equality compares all six fields and
 * requires both objects to be this exact class. The hash uses a subset of those fields.
 */
using System;
using System.Collections.Generic;
using MiveZo.Core;
using MiveZo.Core.Models;
using NLog;


namespace Plugins
{  
    internal class SquirrelTicketIdentifier : IPosTicket
    {        
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();
        
        public string checkId { get; set; }
        public string tableId { get; set; }
        public string seatName { get; set; }
        public string departmentNumber { get; set; }
        public DateTime createdTime { get; set; }
        public string tableName { get; set; }
        /// <summary>
        /// Recomputed on every read from the current field values, so changes to the underlying
        /// fields show up at once.
        /// </summary>
        public string displayCheckId => GetDisplayCheckID();
        public string displayTableName => GetDisplayTableName();

        public SquirrelTicketIdentifier() { }

        public SquirrelTicketIdentifier(dynamic ticketId)
        {
            // Any exception is logged at debug level and swallowed, so a failed parse still yields
            // an object, with whatever fields were assigned before the failure.
            try
            {
                if (ticketId is string)
                {
                    if (string.IsNullOrWhiteSpace(ticketId))
                    {
                        Log.Debug("SquirrelTicketIdentifier: Failed initialization, ticketId = null");
                        return;
                    }

                    // A joined id is read as department, table, check in that order, and parts
                    // after the third are ignored. With only two parts, such as "5" and "12", the
                    // first two fields are set and idParts[2] throws, so checkId stays null.
                    if (ticketId.IndexOf(PluginConstants.ID_SEPARATOR) > -1)
                    {
                        var idParts = ticketId.Split(PluginConstants.ID_SEPARATOR);
                        departmentNumber = idParts[0];
                        tableId = idParts[1];
                        checkId = idParts[2];
                    }
                    else
                    {
                        checkId = ticketId;
                    }
                }
                else
                {
                    // Each property is copied only if the source object has it, so absent
                    // properties leave the matching fields null.
                    if (Utilities.HasProperty(ticketId, nameof(checkId)))
                    {
                        checkId = ticketId.checkId;
                    }

                    if (Utilities.HasProperty(ticketId, nameof(tableId)))
                    {
                        tableId = ticketId.tableId;
                    }

                    if (Utilities.HasProperty(ticketId, nameof(tableName)))
                    {
                        tableName = ticketId.tableName;
                    }

                    if (Utilities.HasProperty(ticketId, nameof(departmentNumber)))
                    {
                        departmentNumber = ticketId.departmentNumber;
                    }

                    if (Utilities.HasProperty(ticketId, nameof(seatName)))
                    {
                        seatName = ticketId.seatName;
                    }

                    // CreateTime is read as Unix milliseconds, so 1000 gives one second after the
                    // epoch in UTC. A null or missing value leaves createdTime at
                    // default(DateTime).
                    if (Utilities.HasProperty(ticketId, "CreateTime") && ticketId.CreateTime != null)
                    {
                        createdTime = DateTimeOffset.FromUnixTimeMilliseconds((long)ticketId.CreateTime).UtcDateTime;
                    }
                }

            }
            catch (Exception ex)
            {
                Log.Debug(ex, "SquirrelTicketIdentifier: Something went wrong during initialization IPosTicket: ");
            }
        }

        public string GetDisplayCheckID()
        {
            // Null parts concatenate as empty strings. Department "5", table "12" and check "300"
            // give the three values joined by the separator.
            return departmentNumber + PluginConstants.ID_SEPARATOR + tableId + PluginConstants.ID_SEPARATOR + checkId;
        }

        public string GetDisplayTableName()
        {
            var tName = tableName;
            // The seat is appended only when it is non-blank. If tableName is null, the result
            // starts with the separator.
            if (!string.IsNullOrWhiteSpace(seatName))
            {
                tName += PluginConstants.ID_SEPARATOR + seatName;
            }

            return tName;
        }

        public bool Equals(IPosTicket other)
        {
            if (other is null)
            {
                return false;
            }

            SquirrelTicketIdentifier ticket = other as SquirrelTicketIdentifier;
            if (ticket is null)
            {
                return false;
            }
            // string.Equals is ordinal and case-sensitive, and two nulls compare equal.
            return string.Equals(this.checkId, ticket.checkId)
                    && string.Equals(this.tableId, ticket.tableId)
                    && string.Equals(this.tableName, ticket.tableName)
                    && string.Equals(this.departmentNumber, ticket.departmentNumber)
                    && string.Equals(this.seatName, ticket.seatName)
                    && DateTime.Equals(this.createdTime, ticket.createdTime);
        }

        public override string ToString()
        {
            return String.Format("checkId: {0}, tableId: {1}, tableName: {2}, displayTableName: {3}, departmentNumber: {4}, createdTime: {5} displayCheckId: {6}",
                    this.checkId, this.tableId, this.tableName, this.displayTableName, this.departmentNumber, this.createdTime, this.displayCheckId);
        }

        public override int GetHashCode()
        {
            // Overflow wraps around instead of throwing in the default unchecked context. tableId
            // is left out, but equal tickets still hash alike because every hashed field is also
            // compared in Equals.
            var hashCode = 563897033;
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(this.checkId);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(this.tableName);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(this.departmentNumber);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(this.seatName);
            hashCode = hashCode * -1521134295 + EqualityComparer<DateTime>.Default.GetHashCode(this.createdTime);
            return hashCode;
        }

        public override bool Equals(object obj)
        {
            // Any other type casts to null and so compares unequal.
            return this.Equals(obj as SquirrelTicketIdentifier);
        }

    }
}
