/*
 * Identifies a point-of-sale ticket, built from either a "table:check" style string or a dynamic
 * object with named fields, and gives it display strings and value equality. The constructor fills
 * the fields, with -1 or default left for anything it cannot read. The display properties are
 * computed on each read from those fields. Equals and GetHashCode cover the same five fields, so
 * tickets can be compared or used as keys.
 */
using MiveZo.Core;
using MiveZo.Core.Models;
using Newtonsoft.Json.Linq;
using NLog;
using System;
using System.Collections.Generic;

namespace Plugins
{
    class AlohaTicketIdentifier : IPosTicket
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// A value of -1 means the field was not set; GetDisplayCheckID tests tableId against it.
        /// </summary>
        public int checkId { get; set; } = -1;
        public int tableId { get; set; } = -1;
        public int tableNum { get; set; } = -1;
        public DateTime createdTime { get; set; }
        public DateTime lastOrderTime { get; set; }
        public string tableName { get; set; }
        public string displayCheckId { get { return GetDisplayCheckID(); } }
        public string displayTableName { get { return GetDisplayTableName(); } }

        public AlohaTicketIdentifier()
        {}

        public AlohaTicketIdentifier(dynamic ticketId)
        {
            try
            {
                // can be one of two types of ticket
                if (ticketId is string)
                {
                    // string is in the format from the recall ticket, PosNumber:CheckNumber
                    if (String.IsNullOrWhiteSpace(ticketId))
                    {
                        Log.Error("AlohaTicketIdentifier: Failed initialization, ticketId = null");
                        // Returning here leaves every field at its default.
                        return;
                    }

                    // The first part goes to tableId and the second to checkId, so "12:345" gives
                    // tableId 12 and checkId 345; without a colon, only checkId is set and tableId
                    // stays -1.
                    if (ticketId.IndexOf(':') > -1)
                    {
                        string[] parts = ticketId.Split(':');
                        checkId = Convert.ToInt32(parts[1]);
                        tableId = Convert.ToInt32(parts[0]);
                    }
                    else
                    {
                        checkId = Convert.ToInt32(ticketId);
                    }
                }
                // other one is a JObject of the submit contained in a dynamic
                else
                {
                    // Each field is read only when the property exists, so absent ones keep their
                    // defaults.
                    if (MiveZo.Core.Utilities.HasProperty(ticketId, "checkId"))
                        checkId = Convert.ToInt32(ticketId.checkId);
                    if (MiveZo.Core.Utilities.HasProperty(ticketId, "tableId"))
                        tableId = Convert.ToInt32(ticketId.tableId);
                    if (MiveZo.Core.Utilities.HasProperty(ticketId, "tableNum"))
                        tableNum = Convert.ToInt32(ticketId.tableNum);
                    if (MiveZo.Core.Utilities.HasProperty(ticketId, "CreateTime") 
                        && ticketId.CreateTime != null)
                    {
                        // The value is read as milliseconds since the Unix epoch and stored as a
                        // UTC DateTime.
                        createdTime = DateTimeOffset.FromUnixTimeMilliseconds((long)ticketId.CreateTime).UtcDateTime;
                    }
                    if (MiveZo.Core.Utilities.HasProperty(ticketId, "LastOrderTime")
                        && ticketId.LastOrderTime != null)
                    {
                        lastOrderTime = DateTimeOffset.FromUnixTimeMilliseconds((long)ticketId.LastOrderTime).UtcDateTime;
                    }
                    if (MiveZo.Core.Utilities.HasProperty(ticketId, "tableName"))
                        tableName = Convert.ToString(ticketId.tableName);
                }
            }
            catch (Exception e)
            {
                // Fields assigned before the exception keep their values, and later ones keep
                // their defaults.
                Log.Error(e, "AlohaTicketIdentifier: Something went wrong during initialization IPosTicket: ");
            }
        }

        public string GetDisplayCheckID()
        {
            String displayCheckID = checkId.ToString();
            // With the offset at 0, the addition leaves tableId unchanged.
            long tableOffset = 0; // by default, first check

            // if tableId is 0 or greater, we can use it to figure it out
            if (tableId > -1)
            {
                // The table digits are put in front of the check digits as text: tableId 12 and
                // checkId 345 give "12345", while tableId -1 gives just "345".
                displayCheckID = (tableId + tableOffset).ToString() + displayCheckID;
                return displayCheckID;
            }

            return displayCheckID;
        }

        public string GetDisplayTableName()
        {
            return tableName;
        }

        /// <summary>
        /// Equality needs both sides to be AlohaTicketIdentifier; tableNum is not compared.
        /// </summary>
        public bool Equals(IPosTicket other)
        {
            if (other == null) { return false; }
            var castOther = other as AlohaTicketIdentifier;
            if (castOther == null) { return false; }
            return
                checkId == castOther.checkId &&
                tableId == castOther.tableId &&
                string.Equals(tableName, castOther.tableName) &&
                DateTime.Equals(createdTime, castOther.createdTime) &&
                DateTime.Equals(lastOrderTime, castOther.lastOrderTime);
        }

        public override string ToString()
        {
            return $"checkId: {checkId}, tableId: {tableId}, tableName: {tableName}, displayTableName: {displayTableName}, createdTime: {createdTime}, displayCheckId: {displayCheckId}, lastOrderTime: {lastOrderTime}";
        }

        public override int GetHashCode()
        {
            // Hashes the same five fields Equals compares, so equal tickets hash alike; unchecked
            // lets the multiplications wrap on overflow.
            unchecked
            {
                var hash = 538884867;
                hash = hash * -1521134295 + checkId.GetHashCode();
                hash = hash * -1521134295 + tableId.GetHashCode();
                hash = hash * -1521134295 + EqualityComparer<string>.Default.GetHashCode(tableName);
                hash = hash * -1521134295 + EqualityComparer<DateTime>.Default.GetHashCode(createdTime);
                hash = hash * -1521134295 + EqualityComparer<DateTime>.Default.GetHashCode(lastOrderTime);
                return hash;
            }

        }

        /// <summary>
        /// Any object that is not an AlohaTicketIdentifier becomes null here, so the typed Equals
        /// returns false.
        /// </summary>
        public override bool Equals(object obj)
        {
            return Equals(obj as AlohaTicketIdentifier);
        }
    }
}
