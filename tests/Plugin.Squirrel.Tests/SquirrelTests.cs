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
        static bool WaitFor(Func<bool> condition, int seconds = 10)
        {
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
                Assert.True(PluginManagerClass.InitPlugin(MiveZoSettings.InitSettings(Pos.VenueJson(pos.PluginJson))));
                var plugin = Assert.IsAssignableFrom<IPosProxyController>(PluginManagerClass.Plugin);
                Assert.Equal("SQUIRREL", plugin.Name);
                Assert.Equal(pos.ProxyPort, plugin.GetProxyPort());
                // The features the host reads to take the proxy and customer-mapping paths.
                Assert.True(plugin.HasPosFeature(PosControllerConstants.PosFeature.EcPortalFullProxy));
                Assert.True(plugin.HasPosFeature(PosControllerConstants.PosFeature.UsesCustomerMapping));
                PluginManagerClass.ReleasePlugin();
                plugin.Dispose();
            }
        }

        [Fact]
        public void LWBrainProxy_StartsOnThePluginsProxyIpAndPort()
        {
            using (var pos = new Pos())
            {
                Utilities.GlobalSettings = MiveZoSettings.InitSettings(Pos.VenueJson(pos.PluginJson));
                IPosProxyController proxy = pos.Plugin;
                ProxyManager.GetInstance().StartProxyManager(proxy.GetProxyIP(), proxy.GetProxyPort());
                try
                {
                    Assert.True(WaitFor(() =>
                    {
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
                var file = Path.Combine(pos.Plugin.GetPluginRootFolder(), @"Config\Squirrel", "SquirrelConfig.json");
                pos.Plugin.SaveVenueSettings(JsonConvert.SerializeObject(new { id = 1001, venue_settings = new { pos_type = "SQUIRREL" }, password = "pw" }));

                var saved = JObject.Parse(File.ReadAllText(file));
                Assert.Equal("SQUIRREL", (string)saved["cloud_settings"]["venue_settings"]["pos_type"]);
                Assert.Equal("pw", (string)saved["cloud_settings"]["password"]);   // masked only in the log
                Assert.Equal(Path.Combine(@"Config\Squirrel", "SquirrelConfig.json"), (string)saved["local_settings"]["ConfigPath"]);
                Assert.Equal(Path.Combine(pos.Plugin.GetPluginRootFolder(), @"Config\Squirrel\PhotoCache"), pos.Plugin.GetPhotoPath());
            }
        }

        [Fact]
        public void IsRunning_AsksTheGatewayVersionFirstAndThenNeedsSqlServer()
        {
            using (var pos = new Pos())
            {
                // There is no SQL Server here: the version round-trip succeeds, "select 1" fails, so the POS is not running.
                Assert.False(pos.Plugin.IsRunning());
                Assert.Contains(pos.Seen, s => s.StartsWith("<= SupplyVersion"));
                Assert.True((bool)pos.Call("GetSquirrelGatewayVersion"));

                pos.Stand.Dispose();
                Assert.False((bool)pos.Call("GetSquirrelGatewayVersion"));
            }
        }

        [Fact]
        public void OpenTablesAndListChecks_ListTheOpenTablesAndTheirChecksWithTotals()
        {
            using (var pos = new Pos())
            {
                Assert.True((bool)pos.Call("GetSquirrelGatewayVersion"));
                var tables = pos.Api("buildOpenTablesRequest", true, 0).Root;
                Assert.Equal("true", (string)tables.Attribute("success"));
                Assert.Equal(new[] { "1:107:Table 7", "1:112:Table 12", "2:201:Patio 1" },
                    tables.Elements("Table").Select(t => $"{t.Attribute("department").Value}:{t.Attribute("table").Value}:{t.Attribute("name").Value}"));

                var checks = pos.Api("buildListChecksRequest", "112", "1").Root;
                Assert.Equal(new[] { "1002:4.86", "1003:12.96" }, checks.Elements("LCheck").Select(c => c.Attribute("num").Value + ":" + c.Attribute("total").Value));

                // The public path reads X_CheckHeader for each check; without SQL Server the scan stops with no tickets.
                Assert.Empty(pos.Plugin.GetOpenTickets(false).ticketSummaryList);
            }
        }

        [Fact]
        public void RecallChk_ReturnsTheOrderWithTotalsPromosAndSeats()
        {
            using (var pos = new Pos())
            {
                Assert.True((bool)pos.Call("GetSquirrelGatewayVersion"));
                var order = pos.Api("buildRecallChkRequest", "1", "1001", "7").Root.Element("Order");
                Assert.Equal("15.66", (string)order.Element("Sales").Attribute("total"));   // 15.50 - 1.00 promo + 8% tax
                Assert.Equal("1.16", (string)order.Element("Sales").Element("Tax").Attribute("amount"));
                Assert.Equal("Happy Hour", (string)order.Element("Sales").Element("PromoTot").Attribute("name"));
                Assert.Equal("107", (string)order.Attribute("table"));

                // GetTicketDetails takes the totals from the recall, then reads the items from SQL Server, which is not to be had.
                Assert.ThrowsAny<Exception>(() => pos.Plugin.GetTicketDetails("7", pos.Plugin.GetTicketIdentifier("1:107:1001"), null));
            }
        }

        [Fact]
        public void AddToOrder_AddsItemsToTheTableAndAFullPaymentClosesTheCheck()
        {
            using (var pos = new Pos())
            {
                Assert.True((bool)pos.Call("GetSquirrelGatewayVersion"));
                var details = new TicketDetails { ticket = pos.Plugin.GetTicketIdentifier("1:107:1001"), server_id = "7" };
                details.ticket.tableName = "107";
                var fries = new OrderItem { ItemId = "102", Name = "Fries", Quantity = 2 };
                fries.itemModifiers.Add(new OrderItem { ItemId = "201", NetPrice = 1.00m });
                var added = pos.Api("buildAddItemToOrderRequest", details, fries, 4.50m).Root;
                Assert.Equal("true", (string)added.Attribute("success"));
                Func<PosSquirrel.SquirrelPos.Check> check = () => pos.State.Checks.Single(c => c.Num == "1001");
                Assert.Equal(new[] { "102", "201", "102", "201" }, check().Items.Skip(3).Select(i => i.Id));

                var unknown = new OrderItem { ItemId = "999", Quantity = 1 };
                Assert.Equal("false", (string)pos.Api("buildAddItemToOrderRequest", details, unknown, 1m).Root.Attribute("success"));

                var total = pos.State.Total(check());
                var part = new PaymentItem { posKey = 13, PaymentAmount = 10m, TipAmount = 2m };
                Assert.Equal("true", (string)pos.Api("buildAddPaymentToOrderRequest", details, part).Root.Attribute("success"));
                Assert.False(check().Closed);
                var rest = new PaymentItem { posKey = 13, PaymentAmount = total - 10m };
                Assert.Equal("true", (string)pos.Api("buildAddPaymentToOrderRequest", details, rest).Root.Attribute("success"));
                Assert.True(check().Closed);
                Assert.Equal("false", (string)pos.Api("buildListChecksRequest", "107", "1").Root.Attribute("success"));
            }
        }
    }

    [Collection("Squirrel")]
    public class SquirrelRuleTests
    {
        [Theory]
        [InlineData("1:107:1001", "1:107:1001")]
        [InlineData("1001", "::1001")]
        [InlineData("", "::")]
        public void TicketIdentifier_ParsesDepartmentTableAndCheck(string id, string display)
        {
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
                Assert.True(plugin.InitSettings(MiveZoSettings.InitSettings(Pos.VenueJson("{}"))));
                Assert.Equal(changed, plugin.SettingsChanged(json));
            }
        }

        [Fact]
        public void Requests_CarryTheGatewayVersionAndAStaleVersionIsRefused()
        {
            using (var pos = new Pos())
            {
                Assert.True((bool)pos.Call("GetSquirrelGatewayVersion"));
                var request = (XDocument)pos.Call("buildListChecksRequest", "107", "1");
                Assert.Equal(pos.State.Version, (string)request.Root.Attribute("version"));
                request.Root.SetAttributeValue("version", "1.0");
                Assert.Equal("false", (string)((XDocument)pos.Call("callSquirrelAPI", request)).Root.Attribute("success"));
            }
        }
    }
}
