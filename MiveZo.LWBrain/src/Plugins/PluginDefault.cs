/*
 * A do-nothing POS controller that satisfies IPosController without talking to any POS. Every
 * query returns false, an empty string, null or a fresh empty object, and the void members do
 * nothing. The plugin manager places one instance in its default entry, so there is always a
 * controller to select when no plugin DLL is chosen or found.
 */
using System;
using System.Collections.Generic;
using MiveZo.Core;
using MiveZo.Core.Models;

namespace Plugins
{
    public class PluginDefault : IPosController, IDisposable
    {
        /// <summary>
        /// Set on the first Dispose call so that later calls return at once; the class holds
        /// nothing else to release.
        /// </summary>
        private bool disposed;

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Called with true from Dispose; subclasses can override it to free their own resources.
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (this.disposed)
                return;
            this.disposed = true;
        }

        public string Name
        {
            get
            {
                // Equal to the key of the manager's default entry, and InitPlugin skips plugin
                // initialization when the selected name equals it.
                return CoreConstants.DFLT;
            }
        }

        public bool HasPosFeature(PosControllerConstants.PosFeature feature)
        {
            return false;
        }

        public string GetManagerId()
        {
            return "";
        }

        public bool IsRunning()
        {
            return false;
        }

        public bool SettingsChanged(object json = null)
        {
            return false;
        }

        /// <summary>
        /// Always false; if the manager falls back to this controller for an unknown selected name
        /// such as "X", InitPlugin logs a warning and returns false.
        /// </summary>
        public bool InitSettings(MiveZoSettings globalSettings)
        {
            return false;
        }

        public Users GetLoggedInUsers(OpenTickets tickets)
        {
            // A new empty instance rather than null, as GetOpenTickets and GetTicketDetails also
            // return.
            return new Users();
        }

        public string CreateCustomerMapping(string userId, PatronTicket patron)
        {
            return null;
        }

        public string GetCustomerMapping(string userId, string patronId)
        {
            return null;
        }

        public bool AssignPatronToTicket(string userId, IPosTicket ticket, PatronTicket patron, Dictionary<string, object> arguments)
        {
            return false;
        }

        public bool RemovePatronFromTicket(string userId, IPosTicket ticket, string patronId, Dictionary<string, object> arguments)
        {
            return false;
        }

        public OpenTickets GetOpenTickets(bool ShowAll)
        {
            return new OpenTickets();
        }

        public TicketDetails GetTicketDetails(
          string userId,
          IPosTicket ticket,
          string patronId)
        {
            return new TicketDetails();
        }

        public bool AddItemToTicket(string userId, IPosTicket ticket, OrderItem item)
        {
            return false;
        }

        public bool RemoveItemFromTicket(string userId, IPosTicket ticket, OrderItem item)
        {
            return false;
        }

        public bool AddPaymentToTicket(
          string userId,
          IPosTicket ticket,
          PaymentItems paymentItems,
          bool closeTicket)
        {
            return false;
        }

        public bool AddPaymentToTicket(
          string userId,
          IPosTicket ticket,
          PaymentItem payment,
          bool closeTicket)
        {
            return false;
        }

        /// <summary>
        /// The item passed by reference is left unchanged.
        /// </summary>
        public bool VerifyItem(string userId, ref OrderItem item)
        {
            return false;
        }

        public object GetSettings()
        {
            return null;
        }

        /// <summary>
        /// No API access exists to disable, so the method does nothing.
        /// </summary>
        public void InactivateApiAccess()
        {
        }

        public IPosTicket GetTicketIdentifier(object ticket)
        {
            return null;
        }

        public TicketDetails CreateEmptyTicket(
          string userId,
          string patronId,
          OrderItem item)
        {
            return null;
        }


    }
}
