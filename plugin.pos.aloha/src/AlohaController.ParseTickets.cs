/*
 * Turns a dynamic JSON response of table entries into an OpenTickets collection. Each entry with a
 * non-empty CheckIds array yields one OpenTicket per check id. Every ticket from the same entry
 * repeats that entry's table id, number, name, server and parsed times. A blank or non-array
 * response gives an empty collection, and any exception is logged and then rethrown.
 */
using System;
using System.Globalization;
using Ionic.Zip;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using MiveZo.Core;
using MiveZo.Core.Models;
using System.Net.NetworkInformation;

namespace Plugins
{
    public partial class AlohaController : IPosController, IDisposable
    {
        private static OpenTickets ParseTickets(dynamic response)
        {
            try
            {
                // Built before any checks, so every early exit returns an empty collection rather
                // than null.
                var openTickets = new OpenTickets();

                // Empty response
                if (string.IsNullOrWhiteSpace(Convert.ToString(response)))
                {
                    Log.Error("Response is empty");
                    return openTickets;
                }

                // Validate entire response
                var validResponse = !ValidateResponse(response);

                // Nothing to do, if response isn't a JArray
                if (!(validResponse && response is JArray && response.Count > 0))
                    return openTickets;

                // Entries without a non-empty CheckIds array are skipped and add no tickets.
                foreach (var obj in response)
                {
                    // Nothing to do, if CheckIds isn't a JArray
                    if (!(Utilities.HasProperty(obj, "CheckIds") && obj.CheckIds is JArray && obj.CheckIds.Count > 0))
                        continue;

                    // An entry with three check ids adds three tickets that differ only in
                    // checkId.
                    foreach (dynamic checkId in obj.CheckIds)
                    {
                        var openTicket = new OpenTicket();

                        // DateTime.MinValue stays in place when the entry lacks the matching time
                        // property.
                        var createDateTime = DateTime.MinValue;
                        var lastModifiedDateTime = DateTime.MinValue;

                        if (Utilities.HasProperty(obj, "Date_Time"))
                        {
                            string createTime = Convert.ToString(obj.Date_Time);
                            createTime = Utilities.ChangeDateFormat(createTime, "MM/dd/yyyy hh:mm tt zzz", true);
                            // ParseExact throws if the reformatted text does not match the
                            // pattern, so one bad date ends the whole parse through the catch
                            // below.
                            createDateTime = DateTime.SpecifyKind(DateTime.ParseExact(createTime,
                                "MM/dd/yyyy hh:mm tt zzz",
                                System.Globalization.CultureInfo.InvariantCulture), DateTimeKind.Local);
                        }

                        if (Utilities.HasProperty(obj, "LastOrderTime"))
                        {
                            string lastModifiedTime = Convert.ToString(obj.LastOrderTime);
                            lastModifiedTime = Utilities.ChangeDateFormat(lastModifiedTime, "MM/dd/yyyy hh:mm tt zzz", true);
                            lastModifiedDateTime = DateTime.SpecifyKind(DateTime.ParseExact(lastModifiedTime,
                                "MM/dd/yyyy hh:mm tt zzz",
                                System.Globalization.CultureInfo.InvariantCulture), DateTimeKind.Local);
                        }

                        // A missing Id or TableNum becomes -1 and a missing Name becomes null.
                        // Convert.ToInt32 throws on non-numeric text.
                        openTicket.PosTicket = new AlohaTicketIdentifier
                        {
                            checkId = Convert.ToInt32(checkId),
                            tableId = Utilities.HasProperty(obj, "Id") ? Convert.ToInt32(obj.Id) : -1,
                            tableNum = Utilities.HasProperty(obj, "TableNum") ? Convert.ToInt32(obj.TableNum) : -1,
                            tableName = Utilities.HasProperty(obj, "Name") ? obj.Name : null,
                            lastOrderTime = lastModifiedDateTime,
                            createdTime = createDateTime
                        };

                        openTicket.UserName = Utilities.HasProperty(obj, "Server") ? obj.Server : null;
                        // Tickets are added in response order, entry by entry and then check by
                        // check.
                        openTickets.ticketSummaryList.Add(openTicket);
                    }
                }
                return openTickets;
            }
            catch (Exception ex)
            {
                Log.Error("ParseTickets - exception: {0}", ex.Message);
                // A bare throw keeps the original stack trace, so the caller gets the exception
                // and no partial list.
                throw;
            }
        }
    }
}
