using MiveZo.Core;
using MiveZo.Core.Models;
using Newtonsoft.Json.Linq;
using NLog;
using System;
using System.Collections.Generic;

namespace Plugins
{
    /// <summary>
    /// Simphony check identifier: the check number, plus the table and seat names read with it.
    /// </summary>
    public class SimphonyTicketIdentifier : IPosTicket, IEquatable<IPosTicket>
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();

        public String checkId { get; set; }
        public DateTime createdTime { get; set; }
        public String tableName { get; set; }
        public String seatName { get; set; }

        public String displayCheckId => GetDisplayCheckID();

        public String displayTableName => GetDisplayTableName();

        public SimphonyTicketIdentifier()
        {
        }

        public SimphonyTicketIdentifier(String checkNum)
        {
            checkId = checkNum;
        }

        /// <summary>
        /// A plain value (string or JSON value) is taken as the check number; any other object is
        /// read field by field, and absent fields stay unset. Exceptions are logged, not thrown.
        /// </summary>
        public SimphonyTicketIdentifier(dynamic ticket)
        {
            try
            {
                if (ticket is String || ticket is JValue)
                {
                    checkId = Convert.ToString(ticket);
                    return;
                }

                if (Utilities.HasProperty(ticket, "checkId"))
                {
                    checkId = Convert.ToString(ticket.checkId);
                }

                if (Utilities.HasProperty(ticket, "tableName"))
                {
                    tableName = Convert.ToString(ticket.tableName);
                }

                if (Utilities.HasProperty(ticket, "seatName"))
                {
                    seatName = Convert.ToString(ticket.seatName);
                }

                // CreateTime is read as Unix epoch milliseconds and stored as UTC.
                if (Utilities.HasProperty(ticket, "CreateTime") && ticket.CreateTime != null)
                {
                    createdTime = DateTimeOffset.FromUnixTimeMilliseconds((Int64)(ticket.CreateTime)).UtcDateTime;
                }
            }
            catch (Exception e)
            {
                Log.Debug(e, "SimphonyTicketIdentifier: Something went wrong during initialization IPosTicket: ");
            }
        }

        public String GetDisplayCheckID()
        {
            return checkId;
        }

        public String GetDisplayTableName()
        {
            var tmpTableName = tableName;

            if (!String.IsNullOrWhiteSpace(seatName))
            {
                tmpTableName += PluginConstants.ID_SEPARATOR + seatName;
            }

            return tmpTableName;
        }

        public Boolean Equals(IPosTicket other)
        {
            var idObject = other as SimphonyTicketIdentifier;
            if (idObject is null)
            {
                return false;
            }

            return String.Equals(checkId, idObject.checkId) &&
                String.Equals(tableName, idObject.tableName) &&
                String.Equals(seatName, idObject.seatName) &&
                DateTime.Equals(createdTime, idObject.createdTime);
        }

        /// <summary>
        /// The check number alone: it is written into the check's CheckID as "-{ticket} unassigned"
        /// and compared back when the check is read, so it must not depend on the other fields.
        /// </summary>
        public override String ToString()
        {
            return checkId;
        }

        public override Int32 GetHashCode()
        {
            var hashCode = 951204302;
            hashCode = hashCode * -1521134295 + EqualityComparer<String>.Default.GetHashCode(checkId);
            hashCode = hashCode * -1521134295 + EqualityComparer<String>.Default.GetHashCode(tableName);
            hashCode = hashCode * -1521134295 + EqualityComparer<String>.Default.GetHashCode(seatName);
            hashCode = hashCode * -1521134295 + EqualityComparer<DateTime>.Default.GetHashCode(createdTime);
            return hashCode;
        }

        public override Boolean Equals(Object obj)
        {
            return Equals(obj as SimphonyTicketIdentifier);
        }
    }
}
