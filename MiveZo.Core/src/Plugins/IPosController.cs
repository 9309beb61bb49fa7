using MiveZo.Core;
using MiveZo.Core.Models;
using System;
using System.Collections.Generic;


namespace Plugins
{
    /// <summary>
    /// Interface for the POS controller implemented by each POS engine plugin.
    /// </summary>
    public interface IPosController : IDisposable
    {
        /// <summary>
        /// This is the display name of the POS engine, for example "LightSpeed".
        /// </summary>
        string Name { get; }    // "LightSpeed"

        // Feature flags: tells whether the POS Controller supports a given feature
        bool HasPosFeature(PosControllerConstants.PosFeature feature);

        string GetManagerId();  // not all POS have this concept
        bool IsRunning();       // POS is running, so we can connect and do what we need

        // if the user wants to modify configuration, the settings are serialized as JSON, then the plugin can deserialize
        // to their local JSON settings types to deal with what is new and changed.
        bool SettingsChanged(Object json);

        /// <summary>
        /// This is where the plugin receives the global settings. It returns false when they cannot
        /// be applied.
        /// </summary>
        bool InitSettings(MiveZoSettings globalSettings);

        //  Return the users that are logged in from the POS
        //
        //  NOTE: This is used when a check is opened by MiveZo staff users.  This was done with when the LoggedIn flag was kept in sync with the 
        //  POS database when a staff user logged in/out.  This with Elmetor with CAPS lock is not possible and in that case,
        //  we still have no out of the box way to sync Active status of the staff on the WS810.  So, this was replaced with
        //  a lookup of open tickets and return whatever users are present on open tickets.
        Users GetLoggedInUsers(OpenTickets tickets = null);

        //  Create a customer record if it doesn't exist and return the POS internal customer ID.
        string CreateCustomerMapping(string userId, PatronTicket patron);

        //  Gets an existing POS internal customer ID.
        //  This maps between a Member Pro/QDX patron ID string and POS internal customer ID
        string GetCustomerMapping(string userId, string patronId);

        //  Assign a patron to a table ticket using ticket Id
        bool AssignPatronToTicket(string userId, IPosTicket ticket, PatronTicket patron, Dictionary<string, Object> arguments);
        /// <summary>
        /// This is the reverse of AssignPatronToTicket. The patron is identified by id only.
        /// </summary>
        bool RemovePatronFromTicket(string userId, IPosTicket ticket, string patronId, Dictionary<string, Object> arguments);

        //  Return a list of tickets supported/created by MiveZo.
        //  If ShowAll=true return all tickets
        OpenTickets GetOpenTickets(bool ShowAll = false);

        //  Get ticket details and return the info gathered from the POS
        //  userId and patronId can be passed in empty for POS that identify 3rd party API calls by server or system ID or IP address
        TicketDetails GetTicketDetails(string userId, IPosTicket ticket, string patronId);

        //  Add an item to or remove an item from a ticket.
        bool AddItemToTicket(string userId, IPosTicket ticket, OrderItem item);
        /// <summary>
        /// This is the reverse of AddItemToTicket. Support varies by POS, so check the CanRemove
        /// features first.
        /// </summary>
        bool RemoveItemFromTicket(string userId, IPosTicket ticket, OrderItem item);

        //  Add a new payment to the ticket, closing it in the POS when closeTicket is true.
        bool AddPaymentToTicket(string userId, IPosTicket ticket, PaymentItems paymentItems, bool closeTicket);

        /// <summary>
        /// This single-payment overload has the same closeTicket meaning as the list overload.
        /// </summary>
        bool AddPaymentToTicket(string userId, IPosTicket ticket, PaymentItem paymentItem, bool closeTicket);

        //  Verify this item exists in the current (POS 'Active Table') original source POS table.
        //  This requires the client to pass MenuItemClassID or ItemClassID in either the check context or input model.
        bool VerifyItem(string userId, ref OrderItem item);

        //  Inactivate API access for a specific AES Key/IV.
        void InactivateApiAccess();

        //  Return POS specific verification parameters
        IPosTicket GetTicketIdentifier(Object ticket);

        /// <summary>
        /// This is for POS engines that advertise CanCreateOrder. Some of them also need the first
        /// item to make the order readable, as MustIncludeItemWithCreate indicates.
        /// </summary>
        TicketDetails CreateEmptyTicket(string userId, string patronId, OrderItem item);

    }

    // some methods are not needed when creating event data, or in proxy settings 
    public interface IPosProxyController : IPosController
    {
        /// <summary>
        /// These members exist only on the proxy flavour, and the portal reads them as given.
        /// </summary>
        string GetProxyIP();        // Cloud interface gets list of enabled proxy clients and their properties (blindly used by portal)
        int GetProxyPort();
        string GetPhotoPath();
        string GetPluginRootFolder();
        void SaveVenueSettings(Object settings);   // JSON
    }
    public static class PosControllerConstants
    {
        /// <summary>
        /// This is the plugin contract version, separate from the button contract version.
        /// </summary>
        public const int MajorVersion = 3;
        public const int MinorVersion = 3;

        /// <summary>
        /// The values are fixed numbers with gaps, for example 4, 6 to 8, and 15 to 19 are unused.
        /// Renumbering would break plugins built against the old values.
        /// </summary>
        public enum PosFeature
        {
            GetLoggedInUserList = 1,             // To Log in, visit this URL or API, how must we format the request JSON??? (Netserver POS cannot do this!)
            UsesCustomerMapping = 2,             // For POS that have a list of all customers, and can 'internal' ID, can filter person table, must filter by external ID
            UsesTicketAssignment = 3,            // POS that assign each ticket to a single customer
            /// <summary>
            /// Value 5 covers POS engines where the first add of items creates the ticket and
            /// assigns the patron. Other engines act only on tickets that already exist.
            /// </summary>
            SplitAddNewTicketSamePatron = 5,     // IMPORTANT rule for POS who requires the first AddItems to a check, create the check and assigns patron, second function 
                                                 //      does allowed for a newly crearted ticket, otherwise other POS (once ticket exists) can only operate on EXISTING tickets 
                                                 //      (now IPosController only accepts an existing POS ticket ID!!!)
                                                 //      tickets on other POS with null or empty ticket Id, they are not expected to be created in this way so existing logic for opening 
                                                 //      the ticket externally and applying adding items, must not be the default, and must only be impemented here!
            CanVerifyItem = 9,
            CanAddMenuItem = 10,
            CanAddServiceCharge = 11,
            CanAddDiscount = 12,
            CanAddDiscountItem = 13,
            CanInactivateApiAccess = 14,
            CanRemoveMenuItem = 20,
            CanRemoveServiceCharge = 21,
            CanRemoveDiscount = 22,
            CanRemoveDiscountItem = 23,
            UsesRewardAsOpenPriceMenuItem = 24,  // In POS that support it, add a menu item with no menu item id, but an itemclass id, and open price??? (Menufy not support)
            UsesRewardAsFixedPriceMenuItem = 25, // Same
            UsesRewardAsOpenPriceDiscountItem = 26, // In POS that support it, add a discount item with no discount id, but an itemclass id, and open price??? (Menufy not support)
            /// <summary>
            /// When this is set, a ticket holds at most one discount.
            /// </summary>
            CanHaveOnlyOneDiscount = 27,         // some POS can only have a single discount (lw super good)
            CanAdjustTicketTotals = 28,
            SplitThroughListChecksPerTable = 29, // some pos, like LW, with the ability to list checks per table bypass name and email validation to aid load performance
            RenumberCheckBusinessDateSwitch = 30, // allows Staff API to renumber the check, updated the business date, then set a closed check to closed~ (Lightspeed)
            EcPortalSignalRProxy = 31,          // Use in EC Cloud Portal, enable any browser connection to SignalR as a proxy.
            EcPortalFullProxy = 32,             // Use in EC Cloud Portal, if enabled, allow frontend to call the backend internal ProxyClient API
            BypassRewardVerification = 33,      // Datavenue does not have a reward itemclass ID.  Using cat names is not 100% reliable, so we drop back to the redeem item having rewardpoints 
                                                // but datavenue does not provide a way to check if the selected menu item orverride matches the redeem item, so they would get deducted, without 
                                                // any redeem item being added to the check.
            CanChangeTableIdAfterRename = 34,   // On some POS we can allow EC users to rename the table, after it's created, and on correlating to the rename we can update our external POS
                                                // record to the new POS check ID.   This is not true for DataVenue so DataVenue supports SetManual...
            UseTicketEmployeeIdForOrderUpdate = 35, // Some POS engines need the ticket's employee id to send to the API to use any open table (datavenue)
            CanUseCcGifting = 36,               // If POS returns match on Service Charge pm() name and/or ID from app settings, then we can enable gifting
            CanCreateOrder = 37,                // Not all POS can create an order

            // NOTE: This property replaces the need to re-open the check we just added the payment to, to void it and try again because of the credit card gift paid on an otherwise active ticket.
            CombineGiftAndEcPayment = 38,       // NOTE: In multi-donation mode (on a split check) these POS  (datavenue) will provide a check to prevent the 2nd split check donation.
                                                // In single donateion mode, after we add the CC gift, we still need to remove it and try again due to a POS limitation that can not allow both
                                                // new secure token and device payment new AddPayment API in WS810, but single gift in WS810 and GuestOrder (all of which are CloudPay/Venue...)
            IgnoreTimeMismatch = 39,            // Host will allow a stale effort check on venue, to generate new events every 4 minutes, to maintain liveness of service and allow restaurant office service to realize the 
                                                // time is incorrect by comparing events to what is being reproted in Administrator and other places, and the anomoly alert 'clock mismatch' is removed
            CanUseCheckIdInUrl = 40,            // For POS that have an API to load open orders, but must use it with the url parameter CheckId, need to indicate here.
            /// <summary>
            /// When this is set, creating an order must include an item in the same step, or the
            /// order cannot be read back.
            /// </summary>
            MustIncludeItemWithCreate = 41,     // some POS engines create the order but the order is not readable until an item is also added, it is as both create order and add item are both transactional (one is committed after the other) (datavenue)
            READ_ORDER_FIRST_ON_ASSIGN = 42,    // read the ticket again right after AssignPatronToTicket
            SPLIT_VIDEO = 43,
            GroupQuickPayByTicketName = 44,
            OPEN_SESS_WITH_PATRON = 45,
            OPEN_SESS_WITHOUT_PATRON = 46,
            OverrideTicket = 47,                // a renumbered check is looked up by table name and replaces the patron's check
            ForceSpot = 48,
            ForceVIP = 49,
            NotifyPatronsChanged = 50,
            SEND_PATRON_TICKET_SPLITTED = 51,
            SEND_PATRON_TICKET_DISCOVERED = 52,
            REMOVE_PATRON_TICKET_ASSIGNMENT = 53,
            PATRON_ASSIGN_CLEAR = 54,
            STREAM_OPEN_TICKET_LIST_PROXY = 55,
            STREAM_OPEN_TICKET_LIST_ENCRYPTED_PROXY = 56,
            QUERY_AVAILABLE_SEATS = 57,
            QUERY_RESERVATIONS = 58,
            ServerHierarchy = 61,
            ListOpenTickets = 62,
            PartialPayments = 63
        }
    }
}
