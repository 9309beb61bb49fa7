using System;

namespace MiveZo.Core.Models
{
    /// <summary>
    /// VALID_EMPTY_ITEMS marks a ticket that is valid but has no items.
    /// </summary>
    public enum TICKET_STATUS
    {
        VALID,
        ERROR,
        INVALID,
        VALID_EMPTY_ITEMS,
        CLOSED,
        VOIDED,
        NOT_READY,      // the POS holds the ticket for now (in use, locked, still processing); read it again later
        PARAMS_MISSING  // the POS's answer lacks values the ticket needs
    }

    /// <summary>
    /// Implementers must supply Equals(IPosTicket) so that tickets from different POS plugins can
    /// be compared.
    /// </summary>
    public interface IPosTicket : IEquatable<IPosTicket>
    {
        DateTime createdTime { get; set; }
        string tableName { get; set; }

        string GetDisplayCheckID();
        string GetDisplayTableName();
        string ToString();
    }
}
