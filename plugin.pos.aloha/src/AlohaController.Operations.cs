/*
 * Implements the Aloha side of the POS controller interface. Each operation builds an
 * AlohaPluginJsonObject command and sends it over the shared AlohaSocket, and writes go through
 * ExecuteCommands. InitSettings must run first because it sets GlobalSettings, Settings and
 * AlohaSocket, which every later call reads. A patron link is stored on the check as a zero-price
 * comment item whose name starts with EC_COMMENT_PREFIX. Assign and remove read the check
 * unfiltered so AddMiveZoComment can see earlier comments, while GetTicketDetails strips them
 * before returning. ApiActive goes true on socket success and false when an exception is caught.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Diagnostics;
using NLog;
using MiveZo.Core.Models;
using MiveZo.Core;
using static MiveZo.Core.Utilities;
using Plugins.Aloha;
using Newtonsoft.Json;
using System.IO;
using Ionic.Zip;

namespace Plugins
{
    public partial class AlohaController : IPosController, IDisposable
    {
        public object GetSettingsJSON()
        {
            // Returns the Newtonsoft serialization of the current Settings as a string typed as
            // object.
            return JsonConvert.SerializeObject(Settings);
        }

        /// <summary>
        /// Stores the venue id and the reward tender, open-price item and patron-name item ids as
        /// SettingsArchiveJson under AlohaSettingsPath. Any exception is only logged, so a failed
        /// write never changes what InitSettings returns.
        /// </summary>
        private void ArchiveMiveZoSettingsLocally()
        {
            try
            {
                // some Aloha's venue config does not provide MiveZo settings. Let's save it locally
                string data2Save = JsonConvert.SerializeObject(new SettingsJson { 
                    VenueId = GlobalSettings.VenueId,
                    ECTenderId = (int)Settings.RewardTenderTypeId,
                    ECFeeItemId = (int)Settings.OpenPriceItemId,
                    ECPatronNameItemId = (int)Settings.PatronNameItemId 
                    });

                // File.WriteAllText does not create missing folders, so the directory has to exist
                // before the write.
                if (!Directory.Exists(AlohaSettingsPath))
                    Directory.CreateDirectory(AlohaSettingsPath);

                File.WriteAllText(Path.Combine(AlohaSettingsPath, SettingsArchiveJson), data2Save);
            }
            catch (Exception e)
            {
                Log.Error($"ArchiveMiveZoSettingsLocally - exception: {e}");
            }
        }

        /// <summary>
        /// Order matters here. Settings must be loaded before the socket is built from them, and
        /// the archive is written only after the socket exists. Returns false if the plugin
        /// settings can't be parsed or the socket constructor throws.
        /// </summary>
        public bool InitSettings(MiveZoSettings globalSettings)
        {
            GlobalSettings = globalSettings;
            // A null result from LoadSettings means the plugin settings could not be read, and it
            // stops initialisation before any socket is opened.
            Settings = PluginSettings.LoadSettings(globalSettings.PluginSettings);
            if (Settings != null) { Log.Debug("Plugin Settings Loaded: "); Log.Debug(JsonConvert.SerializeObject(Settings)); }
            else { Log.Error("Plugin failed to load settings from GlobalSettings"); return false; }
            try
            {
                AlohaSocket = new AlohaSocket(Settings);
            }
            catch (Exception e)
            {
                Log.Warn($"InitSettings: Exception is {e}");
                return false;
            }
            // The archive step runs last and its failure is swallowed, so reaching this line means
            // InitSettings returns true.
            ArchiveMiveZoSettingsLocally();
            return true;
        }

        public Users GetLoggedInUsers(OpenTickets tickets = null)
        {
            // Not Implemented for Aloha Interface
            return null;
        }

        public string CreateCustomerMapping(string userId, PatronTicket patron)
        {
            // Not Implemented for Aloha Interface
            return null;
        }

        public string GetCustomerMapping(string userId, string patronId)
        {
            // Not Implemented for Aloha Interface
            return null;
        }

        /// <summary>
        /// Casting to AlohaTicketIdentifier throws for any other IPosTicket type. That exception is
        /// caught below and the method returns false.
        /// </summary>
        public bool AssignPatronToTicket(string userId, IPosTicket ticket, PatronTicket patronTicket, Dictionary<string, object> arguments)
        {
            try
            {
                AlohaTicketIdentifier tikIdentifier = (AlohaTicketIdentifier)ticket;
                TicketDetails Details = GetFullTicketDetails(tikIdentifier, patronTicket.patronId, false);
                // Details is read unfiltered (filter false) so the existing comment items stay
                // visible to AddMiveZoComment, which relies on them to detect the current
                // assignment.
                if (Details.closed || Details.x_status == TICKET_STATUS.INVALID)
                {
                    // Assigning needs a live check, so a closed or missing check is a failure
                    // here. RemovePatronFromTicket treats the same case as success.
                    Log.Error("Couldn't assign patron to ticket. The check is either closed or not exist");
                    return false;
                }

                if (Details.x_status == TICKET_STATUS.PARAMS_MISSING)
                {
                    Log.Error("Failed to assign patron to ticket. Not all values are included into response");
                    return false;
                }

                if (Details.x_status == TICKET_STATUS.ERROR)
                {
                    Log.Error("Failed to assign patron to ticket. Couldn't read the check");
                    return false;
                }

                // The item uses PatronNameItemId as its id. AddItemToTicket recognises that id,
                // sends its modifiers as special-message text and copies Name onto the command.
                OrderItem item = new OrderItem
                {
                    ItemId = Convert.ToString(Settings.PatronNameItemId),
                    Name = Utilities.JoinNames(patronTicket.firstName, patronTicket.lastName),
                    ItemPrice = 0
                };
                // For a patron with an allergy note, the note travels as one hidden modifier on
                // the patron-name item. It is sent again with every comment that AddMiveZoComment
                // adds.
                if (!string.IsNullOrEmpty(patronTicket.patronFoodAllergy))
                {
                    // Add MiveZo Foot ALlergy Notice as an invisible modifier.  This will allow the patron to
                    // be notified at checkout that there is a Notice that needs the application of a Food Allergy Notice
                    item.itemModifiers.Add(new OrderItem
                    {
                        Name = patronTicket.patronFoodAllergy, 
                        Visible = false
                    });
                }
                // AddMiveZoComment overwrites item.Name with the prefixed comment text before
                // sending, so the plain patron name is only used to build that text.
                return AddMiveZoComment(Details, tikIdentifier, arguments, item);
            }
            catch (Exception e)
            {
                Log.Error(e, "Cannot assign patron to ticket:");
                return false;
            }
        }

        /// <summary>
        /// Returns true when the check is closed or missing, since there is nothing left to
        /// unassign. Read failures still return false.
        /// </summary>
        public bool RemovePatronFromTicket(string userId, IPosTicket ticket, string patronId, Dictionary<string, object> arguments)
        {
            try
            {
                AlohaTicketIdentifier tikIdentifier = (AlohaTicketIdentifier)ticket;
                TicketDetails Details = GetFullTicketDetails(tikIdentifier, patronId, false);
                if (Details.closed || Details.x_status == TICKET_STATUS.INVALID)
                {
                    Log.Warn("The check is either closed or not exist. Skipping remove patron from ticket");
                    return true;
                }

                if (Details.x_status == TICKET_STATUS.PARAMS_MISSING)
                {
                    Log.Error("Failed to assign patron to ticket. Not all values are included into response");
                    return false;
                }

                if (Details.x_status == TICKET_STATUS.ERROR)
                {
                    Log.Error("Failed to unassign patron to ticket. Couldn't read the check");
                    return false;
                }

                // A removal is expressed as a comment whose name contains EC_COMMENT_UNASSIGNED.
                // AddMiveZoComment detects it by that substring.
                OrderItem item = new OrderItem
                {
                    ItemId = Convert.ToString(Settings.PatronNameItemId),
                    Name = EC_COMMENT_UNASSIGNED,
                    ItemPrice = 0
                };
                return AddMiveZoComment(Details, tikIdentifier, arguments, item);
            }
            catch (Exception e)
            {
                Log.Error(e, "Cannot remove patron from ticket:");
                return false;
            }

        }

        /// <summary>
        /// Decides from the newest prefixed comment on the check what, if anything, to add. No
        /// marker or an unassigned marker means a new name goes on directly. Asking for the same
        /// name again adds nothing. A different current name gets an unassign marker first, then
        /// the new name. A removal request adds a marker only when a patron is currently assigned.
        /// </summary>
        private bool AddMiveZoComment(TicketDetails Details, AlohaTicketIdentifier ticketIdentifier, Dictionary<string, object> arguments, OrderItem item)
        {
            try
            {
                bool ecCommentExists = false; //AddMiveZoComment: The order is currently assigned to the EC patron OR another EC patron

                bool ecUnassignCommentExists = false;
                string commentTitle = null;

                // Items are scanned newest first and the loop stops at the first prefixed name, so
                // only the latest comment decides the current state.
                foreach (var orderItem in Details.order_items?.AsEnumerable().Reverse())
                {
                    Log.Debug($"AddMiveZoComment - Item: {item}");
                    // commentTitle keeps the last name visited. After a break it holds the latest
                    // prefixed comment, which the same-patron check further down compares against.
                    commentTitle = orderItem.Name;
                    if (commentTitle.StartsWith(EC_COMMENT_PREFIX))
                    {
                        if (commentTitle.IndexOf(EC_COMMENT_UNASSIGNED) > -1)
                        {
                            Log.Debug("AddMiveZoComment: The order was previously unassigned");
                            ecUnassignCommentExists = true;
                            break;
                        }
                        Log.Debug("AddMiveZoComment: The order is currently assigned to the EC patron");
                        ecCommentExists = true;
                        break;
                    }
                }

                // A removal is skipped when the latest marker is already an unassign or when no
                // patron comment exists, so repeated removals add nothing.
                bool commentRemoveRequested = item.Name.IndexOf(EC_COMMENT_UNASSIGNED) > -1;
                if (commentRemoveRequested && ecUnassignCommentExists)
                {
                    Log.Debug("AddMiveZoComment: The order is already unassigned. No need to add EC Comment. Skip");
                    return true;
                }
                else if (commentRemoveRequested && !ecCommentExists)
                {
                    Log.Debug("AddMiveZoComment: The order has no EC customer. No need to add EC Comment. Skip");
                    return true;
                }

                List<string> commentsToAdd = new List<string>();
                // For example, with prefix P and name "Jane Doe" this builds "P Jane Doe ==". For
                // a removal it builds P, then the EC_COMMENT_UNASSIGNED text, then "==".
                var ecCommentToAdd = $"{EC_COMMENT_PREFIX} {item.Name} ==";
                if (ecCommentExists && !commentRemoveRequested)
                {
                    // Comparing the whole comment text means re-assigning the same patron adds no
                    // duplicate comment.
                    if (commentTitle == ecCommentToAdd)
                    {
                        Log.Warn($"AddMiveZoComment: The order is already assigned to this patron. Nothing to do, skip!");
                        return true;
                    }
                    else
                    {
                        Log.Warn($"AddMiveZoComment: The order is already assigned to another EC patron. Unassign previous EC patron first");
                        // The marker for a switch between patrons is the literal "UNASSIGNED"
                        // text. It is added before the new patron's comment, so it is not the
                        // newest comment afterwards.
                        commentsToAdd.Add($"{EC_COMMENT_PREFIX} UNASSIGNED ==");
                    }
                }
                commentsToAdd.Add(ecCommentToAdd);

                foreach (var comment in commentsToAdd)
                {
                    // The same item object is reused with only its Name replaced. Comments are
                    // sent one at a time under the manager id, and the first failure returns false
                    // while earlier comments stay on the check.
                    item.Name = comment;
                    if (!AddItemToTicket(GetManagerId(), ticketIdentifier, item, arguments))
                    {
                        return false;
                    }
                }
                return true;
            }
            catch (Exception e)
            {
                Log.Error($"AddMiveZoComment: Failed to add item to ticket: {e}");
                // Any exception here also marks the API as inactive, unlike the early skip and
                // failure returns above.
                ApiActive = false;
            }
            return false;
        }

        /// <summary>
        /// On any socket or parse failure this returns the empty OpenTickets created above, never
        /// null.
        /// </summary>
        public OpenTickets GetOpenTickets(bool ShowAll = false)
        {
            OpenTickets tickets = new OpenTickets();
            AlohaPluginJsonObject cmd = new AlohaPluginJsonObject();
            cmd.AlohaPluginOpenCheck();
            try
            {
                tickets = ParseTickets(AlohaSocket.SendAndReceive(cmd));
                ApiActive = true;
            }
            catch (Exception e)
            {
                Log.Error($"GetOpenTickets: Failed to get open tickets: {e}");
                ApiActive = false;
            }
            return tickets;
        }

        /// <summary>
        /// Sends a check-details request for Settings.TerminalId and the check id, then lets
        /// ParseDetails fill Details in place. patron_id and ticket are set first, so even the
        /// error result carries them. Failures become TICKET_STATUS.ERROR rather than an exception,
        /// which is why callers inspect x_status.
        /// </summary>
        private TicketDetails GetFullTicketDetails(AlohaTicketIdentifier ticketIdentifier, string patronId, bool filter = true)
        {
            int checkId = ticketIdentifier.checkId;
            int tableId = ticketIdentifier.tableId;
            TicketDetails Details = new TicketDetails();
            Details.patron_id = patronId;
            Details.ticket = ticketIdentifier;
            AlohaPluginJsonObject cmd = new AlohaPluginJsonObject();
            cmd.AlohaPluginCheckDetails((int)Settings.TerminalId, checkId);
            try
            {
                var Ticket = AlohaSocket.SendAndReceive(cmd);
                ApiActive = true;
                ParseDetails(Ticket, ref Details, filter); //ByRef
                return Details;
            }
            catch (Exception e)
            {
                Log.Error($"Failed to get ticket details: {e}");
                Details.x_status = TICKET_STATUS.ERROR;
                ApiActive = false;
                return Details;
            }
        }

        /// <summary>
        /// Reads the check with filtering on and returns INVALID or PARAMS_MISSING results
        /// unchanged. Every other result, ERROR included, has the prefixed patron comment items
        /// removed, so callers never see them as order lines.
        /// </summary>
        public TicketDetails GetTicketDetails(string userId, IPosTicket ticket, string patronId)
        {
            TicketDetails Details = new TicketDetails();
            try
            {
                AlohaTicketIdentifier ticketIdentifier = (AlohaTicketIdentifier)ticket;
                Details = GetFullTicketDetails(ticketIdentifier, patronId);
                if (Details.x_status == TICKET_STATUS.INVALID || Details.x_status == TICKET_STATUS.PARAMS_MISSING)
                {
                    Log.Error($"GetTicketDetails - TicketStatus: {Details.x_status}");
                    return Details;
                }
                Details?.order_items?.RemoveAll(item => { return item.Name.StartsWith(EC_COMMENT_PREFIX); });
                return Details;
            }
            catch (Exception e)
            {
                Log.Error($"GetTicketDetails: Failed to get ticket details: {e}");
                Details.x_status = TICKET_STATUS.ERROR;
                ApiActive = false;
                return Details;
            }
        }

        /// <summary>
        /// The public overload ignores userId, acts as the manager and passes no arguments, so the
        /// default terminal is used.
        /// </summary>
        public bool AddItemToTicket(string userId, IPosTicket ticket, OrderItem item)
        {
            return AddItemToTicket(GetManagerId(), (AlohaTicketIdentifier)ticket, item, null);
        }

        /// <summary>
        /// Builds one command for the item and runs it through ExecuteCommands with the ticket's
        /// check and table ids. A TERMINAL_ID_ARG entry overrides the terminal for normal items,
        /// and zero or a negative value falls back to Settings.TerminalId.
        /// </summary>
        private bool AddItemToTicket(string userId, AlohaTicketIdentifier ticketIdentifier, OrderItem item, Dictionary<string, object> arguments)
        {
            List<AlohaPluginJsonObject> commands = new List<AlohaPluginJsonObject>();
            bool retVal = false;
            int terminalId = -1;
            int checkId = ticketIdentifier.checkId;
            int tableId = ticketIdentifier.tableId;
            //This is the manager's employee number
            if (arguments != null)
            {
                if (arguments.ContainsKey(TERMINAL_ID_ARG))
                {
                    terminalId = Convert.ToInt32(arguments[TERMINAL_ID_ARG]);
                }
            }
            int employeeNumber = 0;
            // A userId that isn't an integer leaves the employee number at 0.
            int.TryParse(userId, out employeeNumber);
            AlohaPluginJsonObject cmd = new AlohaPluginJsonObject();
            if (item.Type == MiveZo.Core.Models.OrderItem.TicketItemType.DiscountItemType)
            {
                // Discount items become a comp for the item price using the reward tender id.
                // Their modifiers, item id and terminal argument are not used.
                cmd.AlohaPluginApplyComp((int)Settings.TerminalId, checkId, employeeNumber, (int)Settings.RewardTenderTypeId, item.ItemPrice);
            }
            else
            {
                //Basic block for all items (normal, modifiers etc)
                cmd.AlohaPluginAddItemToCheck(
                    terminalId <= 0 ? (int)Settings.TerminalId : terminalId,
                    checkId,
                    tableId,
                    (int)Settings.OrderModeId,
                    string.IsNullOrWhiteSpace(item.ItemId) ? (int)Settings.OpenPriceItemId : Convert.ToInt32(item.ItemId),
                    item.index,
                    item.ItemPrice.AsCurrency(),
                    item.Reordered);
                // A blank ItemId above means the open-price item is used. Modifiers are then
                // attached to the built item.
                foreach (OrderItem orderItem1 in item.itemModifiers)
                {
                    int extraId = 0;
                    // A missing or non-numeric ExtraId becomes 0.
                    int.TryParse(orderItem1.ExtraId, out extraId);
                    // On the patron-name item, modifiers are sent as special-message text by name.
                    // Elsewhere they are sent by numeric item id, price and extra id.
                    if (cmd.Item.ItemId == Settings.PatronNameItemId)
                    {
                        cmd.Item.AddSpecialMessageModifierItem(
                            orderItem1.index,
                            orderItem1.Name);
                    }
                    else
                    {
                        cmd.Item.AddModifierItem(
                            orderItem1.index,
                            Convert.ToInt32(orderItem1.ItemId),
                            orderItem1.ItemPrice,
                            extraId);
                    }
                }
                // Only the patron-name item and coupons send their own name. Other items keep the
                // name the POS has for the item id.
                if (cmd.Item.ItemId == Settings.PatronNameItemId || item.Type == MiveZo.Core.Models.OrderItem.TicketItemType.COUPON)
                {
                    cmd.Item.ItemName = item.Name;
                }
            }
            commands.Add(cmd);
            try
            {
                ApiActive = true;
                // ApiActive is set before the call, so a false result from ExecuteCommands still
                // leaves it true. Only a thrown exception clears it.
                retVal = ExecuteCommands(commands, checkId, tableId, arguments);
            }
            catch (Exception e)
            {
                Log.Error(string.Format("AddItemToTicket: caught some exception: {0}", e));
                ApiActive = false;
            }
            return retVal;
        }

        public bool RemoveItemFromTicket(string userId, IPosTicket ticket, OrderItem item)
        {
            return false;

        }

        /// <summary>
        /// The PaymentItems overload does nothing and always reports false.
        /// </summary>
        public bool AddPaymentToTicket(string userId, IPosTicket ticket, PaymentItems paymentItems, bool closeTicket)
        {
            return false;

        }

        /// <summary>
        /// Applies one payment and, when closeTicket is set, queues a close-check command after it
        /// in the same batch.
        /// </summary>
        public bool AddPaymentToTicket(string userId, IPosTicket ticket, PaymentItem payment, bool closeTicket)
        {
            List<AlohaPluginJsonObject> commands = new List<AlohaPluginJsonObject>();
            bool retVal = false;
            int checkId = ((AlohaTicketIdentifier)ticket).checkId;
            int tableId = ((AlohaTicketIdentifier)ticket).tableId;
            int tenderTypeId = 0;

            // The tender is chosen in this order. A TenderType equal to the gifting tender name
            // uses the gifting tender id. Otherwise, when closing, TenderType itself is parsed as
            // the numeric tender id, for example "12" gives 12. Otherwise the reward tender is
            // used.
            if (payment.TenderType == GiftingSettings.GiftingTenderName)
            {
                tenderTypeId = Convert.ToInt32(GiftingSettings.GiftingTenderId);
            }
            else if (closeTicket)
            {
                tenderTypeId = Convert.ToInt32(payment.TenderType);
            }
            else
            {
                tenderTypeId = (int)Settings.RewardTenderTypeId;
            }

            AlohaPluginJsonObject cmd = new AlohaPluginJsonObject();
            cmd.AlohaPluginApplyPayment((int)Settings.TerminalId, checkId, tenderTypeId, payment.PaymentAmount, payment.TipAmount);
            commands.Add(cmd);

            if (closeTicket)
            {
                cmd = new AlohaPluginJsonObject();
                cmd.AlohaPluginCloseCheck((int)Settings.TerminalId, checkId);
                commands.Add(cmd);
            }

            try
            {
                ApiActive = true;
                retVal = ExecuteCommands(commands, checkId, tableId);
            }
            catch (Exception e)
            {
                Log.Error(string.Format("AddPaymentToTicket: caught some exception: {0}", e));
                ApiActive = false;
            }
            return retVal;
        }

        public bool VerifyItem(string userId, ref OrderItem item)
        {
            return false;

        }

        public void InactivateApiAccess()
        {
        }

        /// <summary>
        /// Wraps the raw dynamic ticket data in an AlohaTicketIdentifier. That is the type every
        /// method here casts IPosTicket back to.
        /// </summary>
        public IPosTicket GetTicketIdentifier(dynamic ticket)
        {
            return new AlohaTicketIdentifier(ticket);
        }

        /// <summary>
        /// Login, TestAlohaConnection and Logout send a single command straight over the socket and
        /// return the raw reply. They bypass ExecuteCommands and leave ApiActive unchanged.
        /// </summary>
        private static object Login()
        {
            AlohaPluginJsonObject cmd = new AlohaPluginJsonObject();
            cmd.AlohaPluginLogin(
                (int)Settings.TerminalId,
                (int)Settings.EmployeeJobCodeId,
                (int)Settings.EmployeeNumber);
            return AlohaSocket.SendAndReceive(cmd);
        }

        private static dynamic TestAlohaConnection()
        {
            AlohaPluginJsonObject cmd = new AlohaPluginJsonObject();
            cmd.AlohaPluginTestConnection();
            return AlohaSocket.SendAndReceive(cmd);
        }

        private static object Logout()
        {
            AlohaPluginJsonObject cmd = new AlohaPluginJsonObject();
            cmd.AlohaPluginLogout((int)Settings.TerminalId);
            return AlohaSocket.SendAndReceive(cmd);
        }
    }
}
