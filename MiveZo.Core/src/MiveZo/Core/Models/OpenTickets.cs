using System;
using System.Collections.Generic;

namespace MiveZo.Core.Models
{
    /// <summary>
    /// One open POS ticket as listed to the cloud: the ticket's identifier, its server and, where the
    /// POS knows it, the patron it is assigned to. Ordered and compared by the ticket's identifier.
    /// </summary>
    public class OpenTicket : IComparable<OpenTicket>, IEquatable<OpenTicket>
    {
        public IPosTicket PosTicket { get; set; }
        public string UserName { get; set; }
        public string UserId { get; set; }
        public string customer_name { get; set; }
        public string pos_customer_id { get; set; }

        public int CompareTo(OpenTicket other)
        {
            return other == null ? 1 : string.CompareOrdinal(PosTicket?.ToString(), other.PosTicket?.ToString());
        }

        public bool Equals(OpenTicket other)
        {
            return other != null
                && (PosTicket == null ? other.PosTicket == null : PosTicket.Equals(other.PosTicket))
                && UserId == other.UserId && UserName == other.UserName
                && customer_name == other.customer_name && pos_customer_id == other.pos_customer_id;
        }

        public override bool Equals(object obj)
        {
            return Equals(obj as OpenTicket);
        }

        public override int GetHashCode()
        {
            return PosTicket?.ToString().GetHashCode() ?? 0;
        }

        public override string ToString()
        {
            return $"{PosTicket} (user {UserId} {UserName}, customer {customer_name})";
        }
    }

    /// <summary>
    /// What a POS plug-in returns for its open tickets: the summary list, and the details where the
    /// plug-in read them in the same pass.
    /// </summary>
    public class OpenTickets
    {
        public List<OpenTicket> ticketSummaryList = new List<OpenTicket>();
        public List<TicketDetails> openTicketDetails = new List<TicketDetails>();
    }
}
