/*
 * Named list and hash-set types over TicketDetails; neither adds members.
 */
using System.Collections.Generic;

namespace MiveZo.Core.Models
{
    public class TicketDetailsCollection : List<TicketDetails>
    {
    }

    public class TicketDetailsKey : HashSet<TicketDetails>
    {
    }
}
