using MiveZo.Core;
using MiveZo.Core.Models;
using MiveZo.LWBrainProxy.Models;
using MiveZo.LWBrainProxy.Utilities;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using NLog;
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text;
using static MiveZo.LWBrainProxy.Utilities.ProxyUtilities;

namespace MiveZo.LWBrainProxy
{
    /// <summary>
    /// Answers a proxy request or wraps a notification for the registered clients. A request's action
    /// is relayed to the cloud UAPI as a <see cref="Parcel"/> (with the token the client got from
    /// PROXY_LOGIN) and answered as {action, status, body}; PROXY_NOTIFICATION_SOCKET registers the
    /// caller's endpoint for the notifications, which go out as {action: event type, body: data}.
    /// </summary>
    public class Provider
    {
        internal static readonly Logger Log = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// One client is shared by every Provider, so connections are reused across requests.
        /// </summary>
        private static readonly HttpClient httpClient = new HttpClient();

        private readonly IResponse response;

        public Provider(IResponse response)
        {
            this.response = response;
        }

        /// <summary>
        /// Returns the JSON text to send back: {action, status, body} for a request, {action, body}
        /// for a notification.
        /// </summary>
        public string GetResponse()
        {
            if (response is Notification notification)
            {
                // A null status leaves the status key out of a notification.
                return Answer(notification.GetEventType(), null, notification.GetJSON());
            }

            // Anything that is not a Notification must be a Request; any other IResponse type
            // throws InvalidCastException here.
            var request = (Request)response;
            var action = request.GetActionAsString();

            if (request.GetAction() == ActionType.PROXY_NOTIFICATION_SOCKET)
            {
                // Notifications are pushed over a new connection to the endpoint the caller sent from.
                var endPoint = (IPEndPoint)request.GetClient().RemoteEndPoint;
                // IPEndPoint equality compares address and port, so a caller that registers again
                // from a new port is kept as a second entry.
                if (!ProxyServer.endPoints.Exists(p => p.Equals(endPoint)))
                {
                    ProxyServer.endPoints.Add(endPoint);
                }
                Log.Debug($"Notification socket registered: {endPoint}, UUID: {response.guid}");
                return Answer(action, (int)HttpStatusCode.OK, new { address = endPoint.Address.ToString(), port = endPoint.Port });
            }

            return Send(action, GetParcel(request.GetAction(), request.GetJSON()));
        }

        private static Parcel GetParcel(ActionType action, dynamic json)
        {
            var settings = MiveZo.Core.Utilities.GlobalSettings;
            // Built for every action, though only the patron actions use it. venueQuickpayId wins
            // over quickpayId: patronId "12" with quickpayId "5" gives "patrons/12/quickpay/5". A
            // missing field leaves an empty segment.
            string patron = $"patrons/{Field(json, FieldName.patronId)}/quickpay/{Field(json, FieldName.venueQuickpayId) ?? Field(json, FieldName.quickpayId)}";
            // Defaults for every action: GET on the POS API with the client's token. The cases
            // below override only what differs.
            var parcel = new Parcel { baseUri = settings.PosApi, method = "GET", token = Field(json, FieldName.token) };

            switch (action)
            {
                case ActionType.PROXY_LOGIN:
                    parcel.baseUri = settings.AuthUrl;
                    parcel.relativeUri = "auth/token";
                    parcel.method = "POST";
                    parcel.body = new Dictionary<string, object>
                    {
                        [FieldName.grantType] = "password",
                        ["username"] = Field(json, FieldName.userName),
                        [FieldName.password] = Field(json, FieldName.password),
                        [FieldName.deviceId] = Field(json, FieldName.deviceId)
                    };
                    break;
                case ActionType.PROXY_REFRESH:
                    parcel.baseUri = settings.AuthUrl;
                    parcel.relativeUri = "auth/token";
                    parcel.method = "POST";
                    parcel.body = new Dictionary<string, object>
                    {
                        [FieldName.grantType] = FieldName.refreshToken,
                        [FieldName.refreshToken] = Field(json, FieldName.refreshToken)
                    };
                    break;
                case ActionType.PROXY_LOGOUT:
                    parcel.baseUri = settings.AuthUrl;
                    parcel.relativeUri = "auth/logout";
                    parcel.method = "POST";
                    break;
                case ActionType.PROXY_ACCOUNT_VERIFY:
                    parcel.relativeUri = "public/venues/account/verify";
                    parcel.method = "POST";
                    // Verification goes out without an Authorization header, since Send skips a
                    // blank token.
                    parcel.token = null;
                    parcel.body = new Dictionary<string, object>
                    {
                        ["username"] = Field(json, FieldName.userName),
                        [FieldName.password] = Field(json, FieldName.password)
                    };
                    break;
                case ActionType.PROXY_GET_CHECK_LIST:
                    parcel.relativeUri = "orders";
                    break;
                case ActionType.PROXY_GET_EMPLOYEES:
                    parcel.relativeUri = "employees";
                    break;
                case ActionType.PROXY_GET_PATRONS:
                    parcel.relativeUri = "patrons";
                    break;
                case ActionType.PROXY_GET_PATRON_DETAILS:
                    parcel.relativeUri = patron;
                    break;
                case ActionType.PROXY_GET_TRANSACTIONS:
                    // Both dates are escaped. A missing date still sends its parameter, with an
                    // empty value.
                    parcel.relativeUri = $"transactions?{FieldName.fromDate}={Uri.EscapeDataString(Field(json, FieldName.fromDate) ?? "")}" +
                                         $"&{FieldName.toDate}={Uri.EscapeDataString(Field(json, FieldName.toDate) ?? "")}";
                    break;
                case ActionType.PROXY_GET_VENUE_SETTINGS:
                    parcel.relativeUri = "venues/status";
                    break;
                case ActionType.PROXY_UPDATE_VENUE_SETTINGS:
                    // The venue comes from ProxyManager, not from the request.
                    parcel.relativeUri = $"venues/{ProxyManager.VenueId}";
                    parcel.method = "PATCH";
                    // Raw JSON tokens rather than strings, so numbers and booleans keep their JSON
                    // type; a missing field is sent as null.
                    parcel.body = new Dictionary<string, object>
                    {
                        [FieldName.venueEcCharge] = json[FieldName.venueEcCharge],
                        [FieldName.venueSettings] = new Dictionary<string, object>
                        {
                            [FieldName.reorder] = json[FieldName.reorder],
                            [FieldName.reorderTimeout] = json[FieldName.reorderTimeout]
                        }
                    };
                    break;
                case ActionType.PROXY_PATRON_ASSIGN:
                    parcel.relativeUri = patron;
                    parcel.method = "PATCH";
                    parcel.body = new Dictionary<string, object>
                    {
                        [FieldName.status] = QuickPayStatus.ACTIVE,
                        ["posTicket"] = json[FieldName.ticket] ?? json[FieldName.ticketId],
                        [FieldName.employeeName] = Field(json, FieldName.employeeName)
                    };
                    break;
                case ActionType.PROXY_PATRON_UNASSIGN:
                    parcel.relativeUri = patron;
                    parcel.method = "PATCH";
                    parcel.body = new Dictionary<string, object> { [FieldName.status] = QuickPayStatus.CHECKIN };
                    break;
                case ActionType.PROXY_PATRON_CLEAR:
                    parcel.relativeUri = patron;
                    parcel.method = "PATCH";
                    parcel.body = new Dictionary<string, object> { [FieldName.status] = QuickPayStatus.CLEARED };
                    break;
                case ActionType.PROXY_PATRON_CHARGE:
                    parcel.relativeUri = patron;
                    parcel.method = "PATCH";
                    parcel.body = new Dictionary<string, object> { [FieldName.status] = QuickPayStatus.PAYMENT_REQUESTED };
                    break;
                case ActionType.PROXY_CLEAR_SERVER_CALL:
                    parcel.relativeUri = $"venues/{ProxyManager.VenueId}/clear_server_call";
                    parcel.method = "POST";
                    parcel.body = new Dictionary<string, object>
                    {
                        [FieldName.patronId] = Field(json, FieldName.patronId),
                        [FieldName.venueQuickpayId] = Field(json, FieldName.venueQuickpayId) ?? Field(json, FieldName.quickpayId)
                    };
                    break;
            }

            // Actions without a case, such as NONE, keep the defaults with no relative path set.
            return parcel;
        }

        private string Send(string action, Parcel parcel)
        {
            var message = new HttpRequestMessage(new HttpMethod(parcel.method), new Uri(new Uri(parcel.baseUri), parcel.relativeUri));
            if (!string.IsNullOrWhiteSpace(parcel.token))
            {
                message.Headers.TryAddWithoutValidation("Authorization", "bearer " + parcel.token);
            }
            foreach (var header in parcel.headers)
            {
                message.Headers.TryAddWithoutValidation(header.Key, header.Value);
            }
            if (parcel.body != null)
            {
                message.Content = new StringContent(JsonConvert.SerializeObject(parcel.body), Encoding.UTF8, "application/json");
            }

            Log.Debug($"Send UAPI action {action}: {parcel.method} {message.RequestUri}, UUID: {response.guid}");
            string reply = null;
            try
            {
                // Blocks the calling thread until the UAPI answers.
                using (var answer = httpClient.SendAsync(message).GetAwaiter().GetResult())
                {
                    // Read before EnsureSuccessStatusCode so that an error reply's body is still
                    // in hand for the catch below.
                    reply = answer.Content.ReadAsStringAsync().GetAwaiter().GetResult();
                    answer.EnsureSuccessStatusCode();
                    return Answer(action, (int)answer.StatusCode, Parse(reply));
                }
            }
            catch (Exception e)
            {
                // "... does not indicate success: 404 (Not Found)." gives 404; a failure without a status gives 400.
                Log.Error(e, $"UAPI action {action} failed, UUID: {response.guid}");
                // When the server sent an error body, it wins over the exception text.
                return Answer(action, GetStatusFromResponse(e.Message), Parse(reply) ?? e.Message);
            }
        }

        /// <summary>
        /// Keys come out in the order action, status, body. Status is left out when null; body is
        /// written even when null.
        /// </summary>
        private static string Answer(string action, int? status, object body)
        {
            var answer = new Dictionary<string, object> { [FieldName.action] = action };
            if (status != null)
            {
                answer[FieldName.status] = status;
            }
            answer[FieldName.body] = body;
            return JsonConvert.SerializeObject(answer);
        }

        private static object Parse(string reply)
        {
            if (string.IsNullOrWhiteSpace(reply))
            {
                return null;
            }
            // JSON replies are nested as tokens rather than sent as an escaped string; other text
            // is kept as a plain string.
            return MiveZo.Core.Utilities.IsValidJson(reply) ? JToken.Parse(reply) : (object)reply;
        }

        private static string Field(dynamic json, string name)
        {
            // Returns the value's text, so a number field comes back as its digits.
            return (string)json[name];
        }
    }
}
