/*
 * Drives the proxy server end to end over raw loopback TCP. xUnit makes a new ProxyTests per test,
 * and its constructor signs in, starts the ProxyManager on a free port and waits until it reports
 * started. Dispose disposes the ProxyManager instance. Ask sends one JSON request per connection
 * and reads the answer until the proxy closes the socket. Notifications run the other way: a
 * client registers from a bound local port, then listens on that same port, and the test accepts
 * one connection per notification.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using MiveZo.Core;
using MiveZo.Core.Models;
using MiveZo.LWBrainProxy;
using MiveZo.LWBrainProxy.Models;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Plugins;
using Xunit;

namespace MiveZo.LWBrain.Tests
{
    /// <summary>Test double of a proxy plug-in (as Squirrel): a running POS with the full-proxy feature.</summary>
    public class ProxyPos : RunningPos, IPosProxyController
    {
        /// <summary>
        /// Only the full-proxy feature is reported, and the other members return fixed empty
        /// values.
        /// </summary>
        bool IPosController.HasPosFeature(PosControllerConstants.PosFeature feature) => feature == PosControllerConstants.PosFeature.EcPortalFullProxy;
        public string GetProxyIP() => "127.0.0.1";
        public int GetProxyPort() => 0;
        public string GetPhotoPath() => "";
        public string GetPluginRootFolder() => "";
        public void SaveVenueSettings(object settings) { }
    }

    /// <summary>POS-side clients talk to LWBrainProxy (ProxyServer on loopback) and get LWBrain's notifications.</summary>
    [Collection("LWBrain state")]
    public class ProxyTests : IDisposable
    {
        readonly LWBrainState state;
        /// <summary>
        /// Chosen per test instance, since each test starts its own proxy server.
        /// </summary>
        readonly int port = FreePort();
        readonly string venueId;

        public ProxyTests(LWBrainState state)
        {
            this.state = state;
            state.SignIn();
            venueId = Utilities.GlobalSettings.VenueId;
            ProxyManager.GetInstance().StartProxyManager("127.0.0.1", port);
            // Waits up to WaitFor's default 15 seconds before the test body runs.
            Assert.True(LWBrainState.WaitFor(() => ProxyManager.GetInstance().GetProxyServer().IsStarted()));
        }

        public void Dispose() => ProxyManager.GetInstance().Dispose();

        static int FreePort()
        {
            // Binding to port 0 makes the OS pick an unused port, which is read back and then
            // released for the proxy.
            var l = new TcpListener(IPAddress.Loopback, 0);
            l.Start();
            var p = ((IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return p;
        }

        static Socket Bound(int localPort = 0)
        {
            // The 10-second receive timeout makes a missing answer fail the read instead of
            // hanging the test.
            var s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp) { ReceiveTimeout = 10000 };
            // ReuseAddress lets RegisterForNotifications bind a listener to the port its client
            // socket used just before.
            s.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, true);
            s.Bind(new IPEndPoint(IPAddress.Loopback, localPort));
            return s;
        }

        static string ReadToEnd(Socket s)
        {
            // The NetworkStream owns the socket, so disposing the reader closes it. ReadToEnd only
            // returns once the proxy closes its side.
            using (var reader = new StreamReader(new NetworkStream(s, true), Encoding.UTF8)) return reader.ReadToEnd();
        }

        /// <summary>Sends one request from <paramref name="s"/> (a new socket by default) and reads the answer up to the proxy's close.</summary>
        JObject Ask(object request, Socket s = null)
        {
            s = s ?? Bound();
            s.Connect(IPAddress.Loopback, port);
            // The request is sent with no length prefix or delimiter; the proxy's close marks the
            // end of the answer.
            s.Send(Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(request)));
            return JObject.Parse(ReadToEnd(s));
        }

        /// <summary>
        /// Signs in as the venue from venue.json and keeps only the access token.
        /// </summary>
        string Login() => (string)Ask(new { action = "PROXY_LOGIN", user_name = (string)state.Venue["username"], password = (string)state.Venue["password"], device_id = "pos-1" })["body"]["access_token"];

        /// <summary>A patron checked in at the cloud (the stand-in records it from the event it pushes).</summary>
        string CheckIn()
        {
            // A random quickpay ID keeps check-ins from different tests on the same server apart.
            var q = "q" + Guid.NewGuid().ToString("N").Substring(0, 6);
            state.Push(new { type = "PATRON_CHECKIN", venue_id = venueId, patron_id = "p7", quickpay_id = q, first_name = "Ann", last_name = "Lee" });
            return q;
        }

        /// <summary>A listener on the port a PROXY_NOTIFICATION_SOCKET request was sent from.</summary>
        Socket RegisterForNotifications()
        {
            var client = Bound();
            // The client's port is taken after Bound, before the connect, so it is the port the
            // proxy will see the request come from.
            var local = ((IPEndPoint)client.LocalEndPoint).Port;
            var answer = Ask(new { action = "PROXY_NOTIFICATION_SOCKET" }, client);
            // The proxy answers with the port it will send notifications to, and it must be the
            // sending port.
            Assert.Equal(local, (int)answer["body"]["port"]);
            var listener = Bound(local);
            // Backlog 1 is enough, since Receive accepts one connection at a time.
            listener.Listen(1);
            return listener;
        }

        static JObject Receive(Socket listener)
        {
            // Poll takes microseconds: 20,000,000 is 20 seconds for the proxy to connect.
            Assert.True(listener.Poll(20000000, SelectMode.SelectRead), "no notification arrived");
            using (var s = listener.Accept()) return JObject.Parse(ReadToEnd(s));
        }

        [Fact]
        public void Account_actions_sign_in_refresh_verify_and_sign_out_at_the_cloud()
        {
            var login = Ask(new { action = "PROXY_LOGIN", user_name = (string)state.Venue["username"], password = (string)state.Venue["password"], device_id = "pos-1" });
            Assert.Equal(("PROXY_LOGIN", 200), ((string)login["action"], (int)login["status"]));
            var token = (string)login["body"]["access_token"];

            var refreshed = Ask(new { action = "PROXY_REFRESH", refresh_token = (string)login["body"]["refresh_token"] });
            // A refresh must issue a different access token from the one it replaces.
            Assert.NotEqual(token, (string)refreshed["body"]["access_token"]);
            Assert.Equal(venueId, (string)Ask(new { action = "PROXY_ACCOUNT_VERIFY", user_name = (string)state.Venue["username"], password = (string)state.Venue["password"] })["body"]["id"]);

            Assert.Equal(200, (int)Ask(new { action = "PROXY_LOGOUT", token })["status"]);
            Assert.Equal(401, (int)Ask(new { action = "PROXY_GET_PATRONS", token })["status"]); // the cloud's status comes through
            // An unknown user is answered with 400 instead of an exception or a dropped
            // connection.
            Assert.Equal(400, (int)Ask(new { action = "PROXY_LOGIN", user_name = "nobody", password = "x" })["status"]);
        }

        /// <summary>
        /// Each row gives the action, a JSON path into the answer, and the expected value. {q} is
        /// replaced in both by the quickpay ID of the patron checked in for this test.
        /// </summary>
        [Theory]
        [InlineData("PROXY_GET_CHECK_LIST", "body.tickets[0].customer_name", "T9 Bob")]
        [InlineData("PROXY_GET_EMPLOYEES", "body.venue_id", "1001")]
        [InlineData("PROXY_GET_PATRONS", "body.patrons[?(@.quickpay.id == '{q}')].first_name", "Ann")]
        [InlineData("PROXY_GET_PATRON_DETAILS", "body.quickpay.id", "{q}")]
        [InlineData("PROXY_GET_VENUE_SETTINGS", "body.id", "1001")]
        public void Read_actions_answer_what_the_cloud_holds(string action, string path, string expected)
        {
            var q = CheckIn();
            // Posts an order straight to the cloud so the check list has a ticket with a known
            // customer name.
            Assert.NotNull(PosApi.callPosAPi("orders", "POST", new { tickets = new[] { new { customer_name = "T9 Bob" } } }));
            // One request shape serves every action; fields an action does not use are included
            // anyway.
            var answer = Ask(new { action, token = Login(), patron_id = "p7", venue_quickpay_id = q });
            Assert.Equal((action, 200), ((string)answer["action"], (int)answer["status"]));
            Assert.Equal(expected.Replace("{q}", q), (string)answer.SelectToken(path.Replace("{q}", q)));
        }

        /// <summary>
        /// Each row first assigns the patron to ticket 1234, then runs the action. UNASSIGN expects
        /// no POS check afterwards.
        /// </summary>
        [Theory]
        [InlineData("PROXY_PATRON_ASSIGN", "ACTIVE", "1234")]
        [InlineData("PROXY_PATRON_UNASSIGN", "CHECKED_IN", null)]
        [InlineData("PROXY_PATRON_CHARGE", "PAYMENT_REQUESTED", "1234")]
        [InlineData("PROXY_PATRON_CLEAR", "CLEARED", "1234")]
        public void Patron_actions_change_the_quickpay_at_the_cloud(string action, string status, string check)
        {
            var q = CheckIn();
            var token = Login();
            Assert.Equal(200, (int)Ask(new { action = "PROXY_PATRON_ASSIGN", token, patron_id = "p7", venue_quickpay_id = q, ticket_id = "1234", employee_name = "Jo" })["status"]);
            var answer = Ask(new { action, token, patron_id = "p7", venue_quickpay_id = q, ticket_id = "1234", employee_name = "Jo" });
            Assert.Equal((200, status, check), ((int)answer["status"], (string)answer["body"]["quickpay"]["status"], (string)answer["body"]["pos_check"]));
            // An unknown quickpay ID has to come back as 404.
            Assert.Equal(404, (int)Ask(new { action, token, patron_id = "p7", venue_quickpay_id = "no-such" })["status"]);
        }

        [Fact]
        public void Venue_settings_update_patches_the_venue_by_its_id()
        {
            var token = Login();
            var answer = Ask(new { action = "PROXY_UPDATE_VENUE_SETTINGS", token, venue_ec_charge = 0.5, reorder = true, reorder_timeout = 90 });
            Assert.Equal((200, 0.5m), ((int)answer["status"], (decimal)answer["body"]["venue_ec_charge"]));
            var settings = Ask(new { action = "PROXY_GET_VENUE_SETTINGS", token })["body"]["venue_settings"];
            // venue_settings may come back as a JSON string or as an object, so a string is parsed
            // before reading reorder_timeout.
            Assert.Equal(90, (int)(settings.Type == JTokenType.String ? JObject.Parse((string)settings) : settings)["reorder_timeout"]);
        }

        [Fact]
        public void A_PATRON_CHECKIN_event_reaches_the_registered_client_as_PROXY_PATRON_CHECKIN()
        {
            // The SignalR listener has to be connected for an event pushed at the cloud to reach
            // this process.
            state.Listen();
            PluginManagerClass.Plugin = new ProxyPos();
            // A fresh cache, so patron p8 is not already known from earlier tests.
            DataCacheManager.PatronTicketsCache = new ConcurrentDictionary<string, PatronTicket>();
            using (var listener = RegisterForNotifications())
            {
                state.Push(new { type = "PATRON_CHECKIN", venue_id = venueId, patron_id = "p8", quickpay_id = "q8", first_name = "Bo", last_name = "Ray" });
                Assert.Equal("PROXY_PATRON_CHECKIN", (string)Receive(listener)["action"]);

                // A server call cleared through the proxy comes back from the cloud as PROXY_CLEAR_SERVER.
                Assert.Equal(200, (int)Ask(new { action = "PROXY_CLEAR_SERVER_CALL", token = Login(), patron_id = "p8", venue_quickpay_id = "q8" })["status"]);
                Assert.Equal("PROXY_CLEAR_SERVER", (string)Receive(listener)["action"]);
            }
        }

        [Fact]
        public void A_gone_client_is_dropped_and_the_others_still_get_notifications()
        {
            // The first registration's socket is closed at once, leaving a registered port that
            // nobody listens on.
            RegisterForNotifications().Close();
            using (var listener = RegisterForNotifications())
            {
                // Two rounds show that delivering to the closed client did not stop later
                // notifications to the live one.
                for (int i = 0; i < 2; i++)
                {
                    // Queued straight on the ProxyManager, without going through the cloud.
                    ProxyManager.responseQueue.Enqueue(new Notification("PROXY_TICKET_UPDATES", Guid.NewGuid(), new { ticket_id = "1234" }));
                    var n = Receive(listener);
                    Assert.Equal(("PROXY_TICKET_UPDATES", "1234"), ((string)n["action"], (string)n["body"]["ticket_id"]));
                }
            }
        }

        [Fact]
        public void A_request_that_is_not_JSON_is_dropped_unanswered()
        {
            using (var s = Bound())
            {
                // Shortened to one second so the expected timeout comes quickly.
                s.ReceiveTimeout = 1000;
                s.Connect(IPAddress.Loopback, port);
                s.Send(Encoding.UTF8.GetBytes("PROXY_GET_PATRONS please"));
                // Receive throws SocketException on timeout. A close by the proxy would instead
                // return 0 bytes and fail the assert.
                Assert.Throws<SocketException>(() => s.Receive(new byte[16])); // timed out: no answer, no close
            }
            // The proxy must still answer a well-formed request after dropping the bad one.
            Assert.Equal(200, (int)Ask(new { action = "PROXY_ACCOUNT_VERIFY", user_name = (string)state.Venue["username"], password = (string)state.Venue["password"] })["status"]);
        }
    }
}
