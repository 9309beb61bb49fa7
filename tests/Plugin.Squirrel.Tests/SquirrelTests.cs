/*
 * Tests the Squirrel plug-in as the LWBrain host uses it: loaded by name from the plug-in manager,
 * its proxy started on the plug-in's address, venue settings saved, and the check flow of listing,
 * reading, adding items and paying over the Squirrel gateway, with menu, employee and tender
 * lookups answered from SQL Server. A Pos helper brings up the plug-in with its gateway and
 * database. pos.Call is given plug-in method names such as callSquirrelAPI, and pos.State holds
 * the gateway version. The check totals all follow from check 1001: 15.50 in items, a 1.00 promo
 * and 8% tax. Both classes share the "Squirrel" collection, as SquirrelController.apiResponse and
 * ProxyManager.GetInstance() are shared by the whole process.
 */
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Xml.Linq;
using MiveZo.Core;
using MiveZo.Core.Models;
using MiveZo.LWBrainProxy;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Plugins;
using Xunit;

namespace Plugin.Squirrel.Tests
{
    [Collection("Squirrel")]
    public class SquirrelJobTests
    {
        /// <summary>
        /// Polls the condition every 50 ms until it holds or the deadline passes, and returns false
        /// on timeout rather than throwing, so the caller's Assert can give its own message. The
        /// condition is always tried at least once.
        /// </summary>
        static bool WaitFor(Func<bool> condition, int seconds = 10)
        {
            // UTC is used so that a local clock change does not move the deadline.
            var until = DateTime.UtcNow.AddSeconds(seconds);
            while (!condition())
            {
                if (DateTime.UtcNow > until) return false;
                Thread.Sleep(50);
            }
            return true;
        }

        [Fact]
        public void LWBrain_LoadsTheSignedPluginByNameAndInitialisesIt()
        {
            using (var pos = new Pos())
            {
                PluginManagerClass.InitPluginManager();
                Assert.Contains("SQUIRREL", PluginManagerClass.GetPluginNames());
                // The venue JSON built from the Pos's plug-in JSON must initialise the loaded
                // plug-in, which the host then exposes as PluginManagerClass.Plugin.
                Assert.True(PluginManagerClass.InitPlugin(MiveZoSettings.InitSettings(Pos.VenueJson(pos.PluginJson))));
                var plugin = Assert.IsAssignableFrom<IPosProxyController>(PluginManagerClass.Plugin);
                Assert.Equal("SQUIRREL", plugin.Name);
                // The proxy port the plug-in reports is the one the Pos set up, which the proxy
                // test below connects to.
                Assert.Equal(pos.ProxyPort, plugin.GetProxyPort());
                // The features the host reads to take the proxy and customer-mapping paths.
                Assert.True(plugin.HasPosFeature(PosControllerConstants.PosFeature.EcPortalFullProxy));
                Assert.True(plugin.HasPosFeature(PosControllerConstants.PosFeature.UsesCustomerMapping));
                // The host releases the plug-in first; the test then disposes it itself.
                PluginManagerClass.ReleasePlugin();
                plugin.Dispose();
            }
        }

        [Fact]
        public void LWBrainProxy_StartsOnThePluginsProxyIpAndPort()
        {
            using (var pos = new Pos())
            {
                // The global settings are set from the same venue JSON before the proxy starts.
                Utilities.GlobalSettings = MiveZoSettings.InitSettings(Pos.VenueJson(pos.PluginJson));
                IPosProxyController proxy = pos.Plugin;
                ProxyManager.GetInstance().StartProxyManager(proxy.GetProxyIP(), proxy.GetProxyPort());
                // try/finally disposes the shared ProxyManager even when the wait fails, so the
                // next test does not find it still in use.
                try
                {
                    Assert.True(WaitFor(() =>
                    {
                        // Each try opens and closes a TCP connection; a SocketException means
                        // nothing is listening yet, so WaitFor tries again until its 10 second
                        // default runs out.
                        try { using (var c = new TcpClient()) { c.Connect(IPAddress.Parse(proxy.GetProxyIP()), pos.ProxyPort); return true; } }
                        catch (SocketException) { return false; }
                    }), "the proxy did not listen on the plug-in's ProxyIP/ProxyPort");
                }
                finally { ProxyManager.GetInstance().Dispose(); }
            }
        }

        [Fact]
        public void SaveVenueSettings_WritesCloudAndLocalSettingsUnderThePluginFolder()
        {
            using (var pos = new Pos())
            {
                // The settings file sits under the plug-in root in Config\Squirrel.
                var file = Path.Combine(pos.Plugin.GetPluginRootFolder(), @"Config\Squirrel", "SquirrelConfig.json");
                // The cloud settings are passed as one JSON string with an id, the venue settings
                // and a password.
                pos.Plugin.SaveVenueSettings(JsonConvert.SerializeObject(new { id = 1001, venue_settings = new { pos_type = "SQUIRREL" }, password = "pw" }));

                var saved = JObject.Parse(File.ReadAllText(file));
                // The file keeps the cloud settings as a nested object under "cloud_settings", not
                // as the raw string.
                Assert.Equal("SQUIRREL", (string)saved["cloud_settings"]["venue_settings"]["pos_type"]);
                Assert.Equal("pw", (string)saved["cloud_settings"]["password"]);   // masked only in the log
                // The local ConfigPath is stored relative to the plug-in root, while the file was
                // opened by its full path above.
                Assert.Equal(Path.Combine(@"Config\Squirrel", "SquirrelConfig.json"), (string)saved["local_settings"]["ConfigPath"]);
                // The photo cache path is absolute, under the same Config\Squirrel folder.
                Assert.Equal(Path.Combine(pos.Plugin.GetPluginRootFolder(), @"Config\Squirrel\PhotoCache"), pos.Plugin.GetPhotoPath());
            }
        }

        // Both stand-ins up: the gateway tells its version and SQL Server answers "select 1".
        [Fact]
        public void IsRunning_IsTrueWithTheGatewayAndSqlServerUp()
        {
            using (var pos = new Pos())
                Assert.True(pos.Plugin.IsRunning());
        }

        [Fact]
        public void IsRunning_IsFalseWhenSqlServerRefusesTheLogin()
        {
            // The string given to Pos makes the SQL Server login fail; that alone makes IsRunning
            // false.
            using (var pos = new Pos("wrong-password"))
                Assert.False(pos.Plugin.IsRunning());
        }

        // The poll: each open check with its table, its server's name from K_Employee and, on a table of several checks, its seat.
        [Fact]
        public void GetOpenTickets_ListsTheOpenChecksWithTheirServersAndSeats()
        {
            using (var pos = new Pos())
            {
                // IsRunning runs first in the check tests, before any call to the gateway.
                Assert.True(pos.Plugin.IsRunning());
                var tickets = pos.Plugin.GetOpenTickets(false).ticketSummaryList;
                // Ids read department:table:check. Tables 107 and 112 are in department 1 and
                // table 201 in department 2. Table 112 holds two checks, so its name carries the
                // seat (12:1 and 12:2), while table 107 holds one and has none.
                Assert.Equal(new[] { "1:107:1001 Table 7 Ana Server", "1:112:1002 Table 12:1 Ben Bartender", "1:112:1003 Table 12:2 Ben Bartender", "2:201:2001 Patio 1 Ana Server" },
                    tickets.Select(t => $"{t.PosTicket.GetDisplayCheckID()} {t.PosTicket.GetDisplayTableName()} {t.UserName}"));
                // Only the date of the creation time is compared, as the check is opened on the
                // day of the run.
                Assert.Equal(DateTime.Today, tickets[0].PosTicket.createdTime.Date);
                // A table whose checks the gateway does not list in time is passed over; the scan goes on.
                pos.Stand.Unanswered = r => (string)r.Root.Attribute("table") == "107";
                // Table 107 drops out, and the other tables still come back in the same order.
                Assert.Equal(new[] { "1:112:1002", "1:112:1003", "2:201:2001" }, pos.Plugin.GetOpenTickets(false).ticketSummaryList.Select(t => t.PosTicket.GetDisplayCheckID()));
            }
        }

        // The gateway's reply may reach the listener in several reads; it is taken once the XML is whole.
        [Fact]
        public void Listener_ReadsAReplyThatArrivesInPieces()
        {
            using (var pos = new Pos())
            {
                Assert.True(pos.Plugin.IsRunning());   // the listener is up after the first call
                // The shared reply is cleared first so that the wait below can only see the reply
                // sent here.
                SquirrelController.apiResponse = null;
                // The connection goes to BrainPort, the port the plug-in listens on for gateway
                // replies.
                using (var c = new TcpClient("127.0.0.1", pos.BrainPort))
                    foreach (var part in new[] { "<Reply success=\"true\">", "</Reply>" })
                    {
                        var data = System.Text.Encoding.UTF8.GetBytes(part);
                        c.GetStream().Write(data, 0, data.Length);
                        // The pause lets each half arrive in a read of its own, so the listener
                        // must join them before it parses.
                        Thread.Sleep(300);
                    }
                Assert.True(WaitFor(() => SquirrelController.apiResponse != null));
                // The reply is stored parsed, so its root attribute can be read straight away.
                Assert.Equal("true", (string)SquirrelController.apiResponse.Root.Attribute("success"));
            }
        }

        // Check 1001: a burger with extra cheese and a soda (15.50), the Happy Hour promo (1.00) and 8% tax.
        [Fact]
        public void GetTicketDetails_ReadsItemsWithModifiersPromoTotalsAndTax()
        {
            using (var pos = new Pos())
            {
                Assert.True(pos.Plugin.IsRunning());
                var d = pos.Plugin.GetTicketDetails("7", pos.Plugin.GetTicketIdentifier("1:107:1001"));
                Assert.Equal(TICKET_STATUS.VALID, d.x_status);
                // The first line has no name; it holds the check-level promo as a modifier, ahead
                // of the two items.
                Assert.Equal(new[] { "", "Burger", "Soda" }, d.order_items.Select(i => i.Name ?? ""));
                // The Happy Hour promo reads as a negative 1.00 line, so it lowers the check.
                Assert.Equal(-1.00m, d.order_items[0].itemModifiers.Single(i => i.Name == "Happy Hour").ItemPrice);
                Assert.Equal("Extra Cheese", d.order_items[1].itemModifiers.Single().Name);
                // Worked: 15.50 - 1.00 = 14.50; 8% tax of it is 1.16, giving 15.66.
                Assert.Equal(15.66m, d.total_amount);
                Assert.Equal(1.16m, d.total_tax);
                // The server id comes from the check on the POS, not from the "7" passed in.
                Assert.Equal("7", d.server_id);
                Assert.False(d.closed);
                // A seat whose first line is not an item (the reward, alone on seat 2) has that line passed over.
                var add = XDocument.Parse($"<AddToOrder version=\"{pos.State.Version}\"><Order server=\"7\" department=\"1\" table=\"107\"><Department num=\"1\"><Seat num=\"2\"><Item id=\"900\" price=\"0.00\" /></Seat></Department></Order></AddToOrder>");
                // The AddToOrder goes straight to the gateway with the current version, not
                // through AddItemToTicket, so that item 900 is alone on seat 2.
                Assert.Equal("true", (string)((XDocument)pos.Call("callSquirrelAPI", add)).Root.Attribute("success"));
                d = pos.Plugin.GetTicketDetails("7", pos.Plugin.GetTicketIdentifier("1:107:1001"));
                // Even after that add, the lines read back are the same three.
                Assert.Equal(new[] { "", "Burger", "Soda" }, d.order_items.Select(i => i.Name ?? ""));
            }
        }

        // A reorder names the menu item (in any case, as SQL Server compares it); the next read has the line.
        [Fact]
        public void AddItemToTicket_AddsTheMenuItemByName()
        {
            using (var pos = new Pos())
            {
                Assert.True(pos.Plugin.IsRunning());
                var t = pos.Plugin.GetTicketIdentifier("1:107:1001");
                // The name is sent in lower case and still matches the menu's "Fries".
                Assert.True(pos.Plugin.AddItemToTicket("7", t, new OrderItem { Type = OrderItem.TicketItemType.MenuItemType, Name = "fries", Quantity = 1 }));
                var d = pos.Plugin.GetTicketDetails("7", t);
                // The new line takes its menu price of 4.50 from the POS, as the item was sent
                // without a price.
                Assert.Equal(4.50m, d.order_items.Single(i => i.Name == "Fries").ItemPrice);
                Assert.Equal(20.52m, d.total_amount); // 20.00 - 1.00 + 8% tax
            }
        }

        // Two of an item are two lines at the unit price, not two lines at the line total.
        [Fact]
        public void AddItemToTicket_WithQuantityTwo_ChargesTwoUnits()
        {
            using (var pos = new Pos())
            {
                Assert.True(pos.Plugin.IsRunning());
                var t = pos.Plugin.GetTicketIdentifier("1:107:1001");
                // The item is sent once with Quantity 2 rather than as two items.
                Assert.True(pos.Plugin.AddItemToTicket("7", t, new OrderItem { Type = OrderItem.TicketItemType.MenuItemType, Name = "Fries", Quantity = 2 }));
                Assert.Equal(25.38m, pos.Plugin.GetTicketDetails("7", t).total_amount); // 15.50 + 2 x 4.50 - 1.00 + 8% tax
            }
        }

        /// <summary>
        /// Prices are decimals here; the rows give 0, the menu price and a differing price.
        /// </summary>
        [Theory]
        [InlineData(0, true)]       // 0: the POS price
        [InlineData(12.00, true)]
        [InlineData(11.00, false)]
        public void VerifyItem_MatchesTheMenuPriceByName(decimal price, bool expected)
        {
            using (var pos = new Pos())
            {
                Assert.True(pos.Plugin.IsRunning());
                var item = new OrderItem { Type = OrderItem.TicketItemType.MenuItemType, Name = "Burger", ItemPrice = price, Quantity = 1 };
                Assert.Equal(expected, pos.Plugin.VerifyItem("7", ref item));
                // The menu id 101 is set by name whether or not the price matches.
                Assert.Equal("101", item.ItemId);
            }
        }

        // The patron's payment names the tender (posKey 0): its id comes from K_Payment; paid in full, the check closes.
        [Fact]
        public void AddPaymentToTicket_ByTenderName_InFull_ClosesTheCheck()
        {
            using (var pos = new Pos())
            {
                Assert.True(pos.Plugin.IsRunning());
                var t = pos.Plugin.GetTicketIdentifier("1:107:1001");
                // The payment equals the 15.66 total, with a 2.00 tip on top and the close flag
                // set.
                Assert.True(pos.Plugin.AddPaymentToTicket("7", t, new PaymentItem { TenderType = "MiveZo", PaymentAmount = 15.66m, TipAmount = 2m }, true));
                var d = pos.Plugin.GetTicketDetails("7", t);
                Assert.True(d.closed);
                // The close time is set on the day of the run.
                Assert.Equal(DateTime.Today, d.ticket_close_time.Date);
                // Only the payment amount is listed; the tip is not part of the 15.66.
                Assert.Equal("MiveZo 15.66", d.payment_items.Select(p => p.TenderType + " " + p.PaymentAmount).Single());
                // Once the check is paid in full, nothing is left due.
                Assert.Equal(0m, d.total_amount_due);
            }
        }

        // A check the POS does not have: the recall has no order, so the read is an error (LWBrain reports it as pos_error).
        [Fact]
        public void GetTicketDetails_OfACheckThePosDoesNotHave_IsAnError()
        {
            using (var pos = new Pos())
            {
                Assert.True(pos.Plugin.IsRunning());
                // Check 9999 is not on table 107.
                var d = pos.Plugin.GetTicketDetails("7", pos.Plugin.GetTicketIdentifier("1:107:9999"));
                Assert.Equal(TICKET_STATUS.ERROR, d.x_status);
                // No lines are read from a check in error.
                Assert.Empty(d.order_items);
            }
        }
    }

    [Collection("Squirrel")]
    public class SquirrelRuleTests
    {
        /// <summary>
        /// Missing parts come out empty, so a bare check id gives "::1001" and an empty id gives
        /// "::".
        /// </summary>
        [Theory]
        [InlineData("1:107:1001", "1:107:1001")]
        [InlineData("1001", "::1001")]
        [InlineData("", "::")]
        public void TicketIdentifier_ParsesDepartmentTableAndCheck(string id, string display)
        {
            // The identifier is parsed on a controller with no settings loaded, so parsing needs
            // neither settings nor a POS.
            using (var plugin = new SquirrelController())
                Assert.Equal(display, plugin.GetTicketIdentifier(id).GetDisplayCheckID());
        }

        [Theory]
        [InlineData("{\"posListenPort\": \"4998\"}", false)]   // "4998" and 4998 match
        [InlineData("{\"posListenPort\": 5000}", true)]
        [InlineData("{\"DatabaseHost\": \"10.0.0.9\"}", true)]
        [InlineData("{\"unrelated\": 1}", false)]
        [InlineData("{\"brainPort\": \"x\"}", false)]           // a value that does not convert reports no change
        public void SettingsChanged_ComparesTheSettingsKeysWithTheLoadedSettings(string json, bool changed)
        {
            using (var plugin = new SquirrelController())
            {
                // Plug-in JSON of "{}" loads the default settings that each case is compared with.
                Assert.True(plugin.InitSettings(MiveZoSettings.InitSettings(Pos.VenueJson("{}"))));
                Assert.Equal(changed, plugin.SettingsChanged(json));
            }
        }

        [Fact]
        public void Requests_CarryTheGatewayVersionAndAStaleVersionIsRefused()
        {
            using (var pos = new Pos())
            {
                // Once the version call succeeds, the requests built after it carry that version.
                Assert.True((bool)pos.Call("GetSquirrelGatewayVersion"));
                // A list-checks request is built for 107 and 1, and its version attribute must
                // equal the version the gateway gave.
                var request = (XDocument)pos.Call("buildListChecksRequest", "107", "1");
                Assert.Equal(pos.State.Version, (string)request.Root.Attribute("version"));
                // The same request with an old version, 1.0, is refused with success="false"
                // instead of being answered.
                request.Root.SetAttributeValue("version", "1.0");
                Assert.Equal("false", (string)((XDocument)pos.Call("callSquirrelAPI", request)).Root.Attribute("success"));
            }
        }
    }
}
