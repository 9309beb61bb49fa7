/*
 * Creates a new, empty check on the point-of-sale terminal for one employee and returns its
 * identifiers in a TicketDetails. It builds a create-ticket request, sends it over the plugin
 * socket and reads only the first element of the JSON array reply. Fields missing from that reply
 * fall back to -1, null or the current time, and any exception inside the request block marks the
 * result INVALID instead of throwing.
 */
using MiveZo.Core.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NLog;
using Plugins.Aloha;
using System;
using System.Globalization;
using System.Net.Sockets;

namespace Plugins
{
	public partial class AlohaController : IPosController, IDisposable
	{
		public TicketDetails CreateEmptyTicket(string userId, string patronId, OrderItem item)
		{
			// A failed check is only logged; the request is still sent afterwards.
			bool isRunning = IsRunning();
			if (!isRunning)
			{
				Log.Error("CreateEmptyTicket - failed because employee could not login; plugin may not be connected");
			}

			var ticketDetails = new TicketDetails();
			ticketDetails.patron_id = patronId;
			// Placeholder only: it is replaced by the reply's Server value, or null, once a check
			// id is found.
			ticketDetails.server_name = userId.ToString();

			var alohaPluginJsonObject = new AlohaPluginJsonObject();
			// This runs outside the try block, so a non-numeric userId throws to the caller.
			alohaPluginJsonObject.AlohaPluginCreateNewTicket((int)Settings.TerminalId, Convert.ToInt32(userId), 0, 0);
			try
			{
				dynamic response = AlohaSocket.SendAndReceive(alohaPluginJsonObject, null);

				Log.Debug("CreateEmptyTicket - response: {0}", response.ToString());

				// If the reply is not a non-empty array or has no CheckIds, the result returns
				// with no ticket and no status set.
				if (response is JArray && response.Count > 0)
				{
					dynamic jObj = ((JArray)response)[0];
					if (MiveZo.Core.Utilities.HasProperty(jObj, "CheckIds") && jObj.CheckIds is JArray && jObj.CheckIds.Count > 0)
					{
						ticketDetails.ticket = new AlohaTicketIdentifier
						{
							checkId = Convert.ToInt32(((JArray)jObj.CheckIds)[0]),
							tableId = MiveZo.Core.Utilities.HasProperty(jObj, "Id") ? Convert.ToInt32(jObj.Id) : -1,
							tableNum = MiveZo.Core.Utilities.HasProperty(jObj, "TableNum") ? Convert.ToInt32(jObj.TableNum) : -1,
							tableName = MiveZo.Core.Utilities.HasProperty(jObj, "Name") ? jObj.Name : null
						};

						ticketDetails.server_name = MiveZo.Core.Utilities.HasProperty(jObj, "Server") ? jObj.Server : null;

						if (MiveZo.Core.Utilities.HasProperty(jObj, "Date_Time"))
						{
							// The date is rewritten into this exact format so that ParseExact can
							// read it with the invariant culture.
							string dateString = MiveZo.Core.Utilities.ChangeDateFormat(Convert.ToString(jObj.Date_Time), "MM/dd/yyyy hh:mm tt zzz", true);
							TicketDetails ticketDetails2 = ticketDetails;
							DateTime dateTime = DateTime.ParseExact(dateString, "MM/dd/yyyy hh:mm tt zzz", CultureInfo.InvariantCulture);
							DateTimeKind kind = DateTimeKind.Local;
							ticketDetails2.ticket.createdTime = DateTime.SpecifyKind(dateTime, kind);
						}
						else
						{
							// Used when the reply carries no Date_Time.
							ticketDetails.ticket.createdTime = DateTime.Now;
						}
					}
				}
				return ticketDetails;
			}
			catch (Exception exception)
			{
				Log.Error($"Failed to get ticket details: {exception}");
				ticketDetails.x_status = TICKET_STATUS.INVALID;
				return ticketDetails;
			}
		}
	}
}
