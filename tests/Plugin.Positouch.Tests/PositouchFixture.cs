using System;
using System.IO;
using System.Linq;
using Microsoft.Win32;
using MiveZo.Core;
using MiveZo.Core.Models;
using Newtonsoft.Json;
using Plugins;
using PosPositouch;
using Xunit;

namespace Plugin.Positouch.Tests
{
    /// <summary>
    /// The plug-in keeps its settings and menu cache in statics, and finds the POS by the one SPCWIN process,
    /// so every test runs alone. Mono's registry (read by MiveZoSettings) and the logs go to a private folder.
    /// </summary>
    [CollectionDefinition("Positouch")]
    public class PositouchCollection : ICollectionFixture<PositouchState> { }

    public sealed class PositouchState : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "mivezo-positouch-tests-" + Guid.NewGuid().ToString("N"));

        public PositouchState()
        {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH", Path.Combine(Dir, "registry"));
            Logging.LogsFolder = Path.Combine(Dir, "logs");
            Registry.LocalMachine.CreateSubKey(Environment.Is64BitOperatingSystem
                ? @"SOFTWARE\Wow6432Node\SolviVan\MiveZo" : @"SOFTWARE\SolviVan\MiveZo").Dispose();
        }

        public void Dispose()
        {
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }

    /// <summary>The POS stand-in on a fresh folder and the plug-in set up from a venue JSON pointing at it.</summary>
    public sealed class Pos : IDisposable
    {
        public readonly string Dir = Path.Combine(Path.GetTempPath(), "mivezo-positouch-" + Guid.NewGuid().ToString("N"));
        public readonly PositouchPos Stand;
        public readonly PositouchController Plugin = new PositouchController();

        public Pos(string seedXml = null)
        {
            Directory.CreateDirectory(Dir);
            var seed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.xml");
            if (seedXml != null)
                File.WriteAllText(seed = Path.Combine(Dir, "seed.xml"), seedXml);
            Stand = new PositouchPos(Path.Combine(Dir, "pos"), seed);
            Stand.Start();
            Utilities.GiftingSettings = new MiveZoGiftingSettings { GiftingItemId = "901", GiftingItemName = "MiveZo Gift", GiftingTenderId = "14", GiftingTenderName = "MiveZo Gift" };
            // As LWBrain does: the venue's settings are the global ones the plug-in is initialised with.
            Assert.True(Plugin.InitSettings(Utilities.GlobalSettings = MiveZoSettings.InitSettings(VenueJson(PluginJson()))));
        }

        public string PluginJson() => JsonConvert.SerializeObject(new
        {
            ServerNumber = "7",
            XmlOpenChecksInPath = Stand.OpenChecksInPath,
            XmlOpenChecksOutPath = Stand.OpenChecksOutPath,
            XmlOrderInPath = Stand.OrderInPath,
            XmlOrderOutPath = Stand.OrderOutPath,
            XmlOrderClosePath = Stand.ClosePath,
        });

        static string VenueJson(string pluginJson) => JsonConvert.SerializeObject(new
        {
            id = "1001",
            venue_settings = JsonConvert.SerializeObject(new
            {
                pos_type = "POSITOUCH",
                tender_type_name = "MiveZo",
                reward_tender_type_name = "MiveZo Reward",
                service_charge_name = "MiveZo Fee",
                pos_order = "[1,2,3,4]",
                poll_payments_delay = 5,
                pos_plugin_settings = pluginJson,
            }),
        });

        /// <summary>
        /// Under Mono, Core's process lookup throws when any process on the machine exits between the listing and
        /// the name read, and IsRunning then reports false for that one call; LWBrain simply asks again later.
        /// </summary>
        public bool IsRunning() => Enumerable.Range(0, 5).Any(_ => Plugin.IsRunning());

        public IPosTicket Ticket(string id) => Plugin.GetTicketIdentifier(id);
        public TicketDetails Details(string id, string patronId = null) => Plugin.GetTicketDetails("7", Ticket(id), patronId);

        public void Dispose()
        {
            Stand.Stop();
            Plugin.Dispose();
            try { Directory.Delete(Dir, true); } catch (IOException) { }
        }
    }
}
