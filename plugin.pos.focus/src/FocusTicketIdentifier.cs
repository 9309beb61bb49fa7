/*
 * Builds a POS ticket identity from either a plain string or a dynamic object, and derives display
 * forms of its check id and table name. A string is split on the ID separator into a check id and
 * an optional seat number. For any other object, its checkId, seatNumber, tableName,
 * originalTableName and CreateTime properties are copied when present. Equality and the hash code
 * both use the same five stored fields, so two identifiers match only when every field,
 * createdTime included, matches.
 */
using MiveZo.Core;
using MiveZo.Core.Models;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Plugins
{
    //Internal class, will be referred to as a IPosTicket
    internal class FocusTicketIdentifier : IPosTicket, IEquatable<IPosTicket>
    {
        /// <summary>
        /// Leaves every string field null and createdTime at default(DateTime).
        /// </summary>
        public FocusTicketIdentifier() { }

        /// <summary>
        /// Any exception thrown while reading the input is logged and swallowed, so the object
        /// keeps whatever fields were set before the failure.
        /// </summary>
        public FocusTicketIdentifier(dynamic ticketId)
        {
            try
            {
                //Check if ticketId is a string - representing a checkId. We have a seatNumber in some cases
                if (ticketId is string)
                {
                    // An empty or whitespace string returns early with every field left unset.
                    if (String.IsNullOrWhiteSpace(ticketId))
                    {
                        Log.Debug("FocusTicketIdentifier: Failed initialization, posTicket is null");
                        return;
                    }
                    if (((string)ticketId).IndexOf(PluginConstants.ID_SEPARATOR) > -1)
                    {
                        // Only the first two parts are kept. For example, "12", the separator,
                        // then "3" gives checkId "12" and seatNumber "3"; any further parts are
                        // dropped.
                        string[] parts = ((string)ticketId).Split(PluginConstants.ID_SEPARATOR);
                        this.checkId = parts[0];
                        this.seatNumber = parts[1];
                    }
                    else
                    {
                        this.checkId = ((string)ticketId);
                    }
                }
                else
                {
                    //Try to get checkId attribute
                    if (Utilities.HasProperty(ticketId, "checkId"))
                    {
                        // Each property is copied independently, so a missing property leaves its
                        // field null.
                        this.checkId = System.Convert.ToString(ticketId.checkId);
                    }
                    //Try to get seatNumber attribute
                    if (Utilities.HasProperty(ticketId, "seatNumber"))
                    {
                        this.seatNumber = System.Convert.ToString(ticketId.seatNumber);
                    }
                    //Try to get tableName attribute
                    if (Utilities.HasProperty(ticketId, "tableName"))
                    {
                        this.tableName = System.Convert.ToString(ticketId.tableName);
                    }
                    //Try to get originalTableName attribute
                    if (Utilities.HasProperty(ticketId, "originalTableName"))
                    {
                        this.originalTableName = System.Convert.ToString(ticketId.originalTableName);
                    }
                    if (Utilities.HasProperty(ticketId, "CreateTime") && ticketId.CreateTime != null)
                    {
                        // CreateTime is read as milliseconds since the Unix epoch and converted to
                        // UTC; for example, 1500 gives 1.5 seconds after the epoch. A value that
                        // cannot be cast to long throws into the catch below.
                        this.createdTime = DateTimeOffset.FromUnixTimeMilliseconds((long)ticketId.CreateTime).UtcDateTime;
                    }
                }
            }
            catch (Exception e)
            {
                Log.Debug(e, "FocusTicketIdentifier: Something went wrong during initialization IPosTicket: ");
            }
        }

        public string checkId { get; set; }
        public string seatNumber { get; set; }
        public string tableName { get; set; }
        public string originalTableName { get; set; }
        public DateTime createdTime { get; set; }
        public string displayCheckId
        {
            get
            {
                return GetDisplayCheckID();
            }
        }
        public string displayTableName
        {
            get
            {
                return GetDisplayTableName();
            }
        }

        /// <summary>
        /// With checkId "12" and seatNumber "3", this returns "12", the separator, then "3".
        /// Without a seat, checkId is returned unchanged, even when it is null.
        /// </summary>
        public string GetDisplayCheckID()
        {
            string id = checkId;
            if (!String.IsNullOrWhiteSpace(seatNumber))
            {
                id += $"{PluginConstants.ID_SEPARATOR}{seatNumber}";
            }
            return id;
        }

        //If seats where already remove from the tablename, return tableName else build tableName
        public string GetDisplayTableName()
        {
            string displayTableName = tableName;
            // The seat is appended only when the table name is non-blank, does not already contain
            // the separator, and a seat exists. For example, "T5" with seat "2" becomes "T5", the
            // separator, then "2"; "T5" followed by the separator and "2" is returned as is.
            if (!String.IsNullOrWhiteSpace(tableName) && tableName.IndexOf(PluginConstants.ID_SEPARATOR) < 0 && !String.IsNullOrWhiteSpace(seatNumber))
            {
                displayTableName += $"{PluginConstants.ID_SEPARATOR}{seatNumber}";
            }
            return displayTableName;
        }

        /// <summary>
        /// Strings are compared ordinally and case-sensitively, and two nulls count as equal. Any
        /// IPosTicket that is not a FocusTicketIdentifier is never equal.
        /// </summary>
        public bool Equals(IPosTicket other)
        {
            if (other == null) return false;
            var ftId = other as FocusTicketIdentifier;
            if (ftId == null) return false;
            return string.Equals(this.checkId, ftId.checkId)
                && string.Equals(this.seatNumber, ftId.seatNumber)
                && string.Equals(this.tableName, ftId.tableName)
                && string.Equals(this.originalTableName, ftId.originalTableName)
                && DateTime.Equals(this.createdTime, ftId.createdTime);
        }

        /// <summary>
        /// Calls both display getters; createdTime is not included in the output.
        /// </summary>
        public override string ToString()
        {
            return
                $"checkId: {checkId}, " +
                $"seatNumber: {seatNumber}, " +
                $"tableName: {tableName}, " +
                $"originalTableName: {originalTableName}, " +
                $"displayTableName: {displayTableName}, " +
                $"displayCheckId: {displayCheckId}";
        }

        /// <summary>
        /// Mixes the same five fields that Equals compares, so equal instances produce equal
        /// hashes.
        /// </summary>
        public override int GetHashCode()
        {
            int hashCode = 208586729;
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(checkId);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(seatNumber);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(tableName);
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(originalTableName);
            hashCode = hashCode * -1521134295 + EqualityComparer<DateTime>.Default.GetHashCode(createdTime);
            return hashCode;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as FocusTicketIdentifier);
        }

        /// <summary>
        /// One static logger is shared by all instances and used by the constructor.
        /// </summary>
        private static readonly NLog.Logger Log = NLog.LogManager.GetCurrentClassLogger();
    }
}
