namespace Plugins
{
    using MiveZo.Core;
    using MiveZo.Core.Models;
    using NLog;
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Ticket identifies tickets for the CyviZa plugin.
    /// these identifiers have a checkID - to indentify the eatery ticket, as well as a seatIndex.
    /// this allows the CyviZa POS to sit multiple tickets against check iDs, and then find the
    /// correct one by seat.
    /// 
    /// The display check ID (through displayCheckID property) is a string that used for app/user interaction. 
    /// It is comprised of the checkID and the seatIndex. {checkID}-{seatIndex}
    /// 
    /// The table name (through the displayTableName property) is a string that is used for customer/user interaction only.
    /// It is comprised of the tableName and the seatIndex. {tableName}-{seatIndex}
    /// </summary>
    internal class CyviZaTicketIdentifier : IPosTicket, IEquatable<IPosTicket>
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();
        public int checkId { get; set; } = -1;
        public int seatIndex { get; set; } = -1;
        
        public DateTime createdTime { get; set; }
        public string tableName { get; set; }
        
        public string displayCheckId => GetDisplayCheckID();
        public string displayTableName => GetDisplayTableName();

        public CyviZaTicketIdentifier() { }

        /// <summary>
        /// attempts to parse an ticketId into an IPosTicket
        /// </summary>
        /// <param name="ticketId"></param>
        public CyviZaTicketIdentifier(dynamic ticketId) {
            // Any exception from parsing or conversion is caught and logged, so a bad id leaves
            // the fields that were not yet set at their defaults rather than failing the caller.
            try {
                if (ticketId is string) {
                    if (!string.IsNullOrWhiteSpace(ticketId)) {
                        if (ticketId.IndexOf(PluginConstants.ID_SEPARATOR) > -1) {
                            // Only the first two parts are read; text after a second separator is
                            // ignored, and a separator with nothing after it throws on the
                            // conversion and leaves seatIndex at -1.
                            string[] split = ticketId.Split(PluginConstants.ID_SEPARATOR);
                            this.checkId = Convert.ToInt32(split[0]);
                            this.seatIndex = Convert.ToInt32(split[1]);
                        }
                        else {
                            // With no separator the text is taken as a check number alone, so
                            // seatIndex stays -1 and no seat shows in the display ID.
                            this.checkId = Convert.ToInt32(ticketId);
                        }
                    } else { 
                        // Null, empty or whitespace-only text leaves checkId and seatIndex at -1.
                        Log.Debug("CyviZaTicketIdentifier: Failed initialization, ticketId = null");
                        return;
                    }
                }
                else {
                    // Each property is copied only when the record has it, so a record missing a
                    // field keeps that field's default.
                    if (Utilities.HasProperty(ticketId, "checkId"))
                        this.checkId = Convert.ToInt32(ticketId.checkId);
                    if (Utilities.HasProperty(ticketId, "seatIndex"))
                        this.seatIndex = Convert.ToInt32(ticketId.seatIndex);
                    // CreateTime is read as Unix milliseconds, so 0 gives 1970-01-01 00:00 UTC; a
                    // missing or null value leaves createdTime as default(DateTime).
                    if (Utilities.HasProperty(ticketId, "CreateTime") && ticketId.CreateTime != null)
                        this.createdTime = DateTimeOffset.FromUnixTimeMilliseconds((long)ticketId.CreateTime).UtcDateTime;
                    if (Utilities.HasProperty(ticketId, "tableName"))
                        this.tableName = Convert.ToString(ticketId.tableName);
                }
            } catch (Exception e) {
                Log.Debug(e, "CyviZaTicketIdentifier: Something went wrong during initialization IPosTicket: ");
            }
        }

        /// <summary>
        /// gets the identifier for the ticket which users interact with
        /// </summary>
        /// <returns>a string that can be used to identify the ticket</returns>
        public string GetDisplayCheckID() {
            string id = checkId.ToString();
            // A seat is appended only when it is above zero, so both -1 and 0 give the bare check
            // number; checkId 12 with seat 3 gives "12" + separator + "3".
            if (seatIndex > 0) {
                id += PluginConstants.ID_SEPARATOR.ToString() + seatIndex.ToString();
            }
            return id;
        }

        /// <summary>
        /// gets the identifier for the ticket which users interact with
        /// </summary>
        /// <returns>a string that can be used to identify the ticket</returns>
        public string GetDisplayTableName() {
            // A null tableName with a seat gives just the separator and seat, because string
            // concatenation treats null as empty.
            string id = tableName;
            if (seatIndex > 0) {
                id += PluginConstants.ID_SEPARATOR.ToString() + seatIndex.ToString();
            }
            return id;
        }

        /// <summary>
        /// Compares this instance with another IPosTicket for equality based on the checkID, tableName, and time
        /// </summary>
        /// <param name="other">instance of IPosTicket to compare</param>
        /// <returns>True for equality</returns>
        public bool Equals(IPosTicket other) {
            if (other == null) {
                return false;
            }

            var otherIdentifier = other as CyviZaTicketIdentifier;
            if (otherIdentifier == null) {
                return false;
            }
            // All four fields must match, so two tickets for the same check and seat with
            // different creation times are not equal.
            return (
                this.checkId.Equals(otherIdentifier.checkId) &&
                this.seatIndex.Equals(otherIdentifier.seatIndex) &&
                string.Equals(this.tableName, otherIdentifier.tableName) &&
                DateTime.Equals(this.createdTime, otherIdentifier.createdTime)
            );
        }

        /// <summary>
        /// Returns a formatted string which shows the key criteria of this class
        /// </summary>
        /// <returns></returns>
        public override string ToString() {
            return string.Format("checkId: {0}, seatIndex: {1}, tableName: {2}, displayTableName: {3}, createdTime: {4}, displayCheckId: {5}",
                                                  this.checkId,           this.seatIndex,      this.tableName,      this.displayTableName,    this.createdTime,  this.displayCheckId);
        }

        /// <summary>
        /// Gets the hash code
        /// </summary>
        /// <returns>an unqique integer to identify this object</returns>
        public override int GetHashCode() {
            int hashCode = 154743747;
            // Every field compared in Equals feeds the hash, which keeps equal tickets on equal
            // hash codes; any field added to Equals must be added here too.
            hashCode = hashCode * -1521134295 + this.checkId.GetHashCode();
            hashCode = hashCode * -1521134295 + this.seatIndex.GetHashCode();
            hashCode = hashCode * -1521134295 + EqualityComparer<string>.Default.GetHashCode(this.tableName);
            hashCode = hashCode * -1521134295 + EqualityComparer<DateTime>.Default.GetHashCode(this.createdTime);
            return hashCode;
        }

        /// <summary>
        /// Compares this instance with another IPosTicket for equality based on the checkID and tableName
        /// </summary>
        /// <param name="other">instance of IPosTicket to compare</param>
        /// <returns>True for equality</returns>
        public override bool Equals(object obj) {
            // Any object that is not a CyviZaTicketIdentifier, including null, becomes null
            // here and so compares unequal.
            return Equals(obj as CyviZaTicketIdentifier);
        }
    }
}
