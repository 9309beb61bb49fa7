/*
 * Two test doubles for the host's plug-in interface. RunningPos answers every IPosController call
 * with a fixed value: the POS is running, has no features, lists no users or checks, refuses every
 * change, and reads any check back with INVALID status. TicketPos in TicketChangeTests derives
 * from it and re-implements only the calls its tests steer. TestTicket is a check identifier whose
 * identity is its display check ID, which is always "100".
 */
using System;
using System.Collections.Generic;
using MiveZo.Core;
using MiveZo.Core.Models;
using Plugins;

namespace MiveZo.LWBrain.Tests
{
    /// <summary>Test double of a POS plug-in whose POS is running, has no features and holds no tickets.</summary>
    public class RunningPos : IPosController
    {
        public string Name => "RUNNING";
        /// <summary>
        /// With no feature reported, the host should not take any feature-gated path against this
        /// double.
        /// </summary>
        public bool HasPosFeature(PosControllerConstants.PosFeature feature) => false;
        public string GetManagerId() => "1";
        public bool IsRunning() => true;
        public bool SettingsChanged(object json) => false;
        public bool InitSettings(MiveZoSettings globalSettings) => true;
        public Users GetLoggedInUsers(OpenTickets tickets = null) => new Users();
        public string CreateCustomerMapping(string userId, PatronTicket patron) => "";
        public string GetCustomerMapping(string userId, string patronId) => "";
        public bool AssignPatronToTicket(string userId, IPosTicket ticket, PatronTicket patron, Dictionary<string, object> arguments) => false;
        public bool RemovePatronFromTicket(string userId, IPosTicket ticket, string patronId, Dictionary<string, object> arguments) => false;
        public OpenTickets GetOpenTickets(bool ShowAll = false) => new OpenTickets();
        /// <summary>
        /// An INVALID details object is returned rather than null, so a caller reading x_status
        /// gets an answer for any ticket.
        /// </summary>
        public TicketDetails GetTicketDetails(string userId, IPosTicket ticket, string patronId) => new TicketDetails { x_status = TICKET_STATUS.INVALID };
        public bool AddItemToTicket(string userId, IPosTicket ticket, OrderItem item) => false;
        public bool RemoveItemFromTicket(string userId, IPosTicket ticket, OrderItem item) => false;
        public bool AddPaymentToTicket(string userId, IPosTicket ticket, PaymentItems paymentItems, bool closeTicket) => false;
        public bool AddPaymentToTicket(string userId, IPosTicket ticket, PaymentItem paymentItem, bool closeTicket) => false;
        public bool VerifyItem(string userId, ref OrderItem item) => false;
        public void InactivateApiAccess() { }
        public IPosTicket GetTicketIdentifier(object ticket) => null;
        /// <summary>
        /// Null here, unlike GetTicketDetails, so creating a check through this double yields no
        /// check at all.
        /// </summary>
        public TicketDetails CreateEmptyTicket(string userId, string patronId, OrderItem item) => null;
        public void Dispose() { }
    }
}

namespace MiveZo.LWBrain.Tests
{
    /// <summary>Test double of a plug-in's check identifier.</summary>
    public class TestTicket : MiveZo.Core.Models.IPosTicket
    {
        /// <summary>
        /// Left at DateTime.MinValue unless a test sets it.
        /// </summary>
        public System.DateTime createdTime { get; set; }
        public string tableName { get; set; } = "T1";
        public string GetDisplayCheckID() => "100";
        public string GetDisplayTableName() => tableName;
        /// <summary>
        /// Only the display check ID is compared, so any two TestTickets are equal, as is any
        /// IPosTicket that displays "100"; a null other gives false.
        /// </summary>
        public bool Equals(MiveZo.Core.Models.IPosTicket other) => other?.GetDisplayCheckID() == GetDisplayCheckID();
        public override string ToString() => GetDisplayCheckID();
    }
}
