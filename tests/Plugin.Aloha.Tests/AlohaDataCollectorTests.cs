/*
 * Builds an IBER folder tree for today in a unique temp folder, points IBERDIR at it and starts
 * AlohaDataCollector with data collection on. The test then polls every temp subfolder for a zip
 * named after the day folder and written since the test began. It checks the zip's entries and
 * stops the collector in a finally block. Dispose clears IBERDIR and deletes both folders,
 * ignoring IOException.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Ionic.Zip;
using MiveZo.Core;
using Plugins;
using Xunit;

namespace Plugin.Aloha.Tests
{
    [Collection("Aloha plug-in")]
    public sealed class AlohaDataCollectorTests : IDisposable
    {
        readonly string dir = Path.Combine(Path.GetTempPath(), "aloha-collector-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// One second back, so a zip written within the same second as the test start still passes
        /// the &gt;= check.
        /// </summary>
        readonly DateTime started = DateTime.Now.AddSeconds(-1);
        string zip;

        public void Dispose()
        {
            Environment.SetEnvironmentVariable("IBERDIR", null);
            if (zip != null) try { Directory.Delete(Path.GetDirectoryName(zip), true); } catch (IOException) { }
            try { Directory.Delete(dir, true); } catch (IOException) { }
        }

        [Fact]
        public void Start_zips_a_finished_IBER_day_with_the_venue_settings()
        {
            // The day folder is named after today as yyyyMMdd, and the zip must carry that name.
            string iber = Path.Combine(dir, "iber"), day = Path.Combine(iber, DateTime.Today.ToString("yyyyMMdd"));
            Directory.CreateDirectory(Path.Combine(iber, "data"));
            Directory.CreateDirectory(day);
            File.WriteAllText(Path.Combine(iber, "data", "timezone.ini"), "[TZ]");
            // GNDDBF30.XXX is written but absent from the expected entries, so the collector must
            // leave it out.
            foreach (var f in new[] { "GNDDBF30.XXX", "adjtime.dbf", "gndsale.dbf", "aloha.ini" })
                File.WriteAllText(Path.Combine(day, f), f);
            Environment.SetEnvironmentVariable("IBERDIR", iber);

            var collector = new AlohaDataCollector();
            collector.InitSettings(new MiveZoSettings { VenueId = "1001", EnableDataCollect = true, SelectedPluginName = "ALOHA" });
            Assert.True(collector.Start());
            try
            {
                // the collector zips into a folder of its own under the temp folder
                for (int i = 0; i < 100 && zip == null; i++, Thread.Sleep(100))
                    zip = Directory.GetDirectories(Path.GetTempPath()).Select(d => Path.Combine(d, Path.GetFileName(day) + ".zip"))
                        .FirstOrDefault(z => File.Exists(z) && File.GetLastWriteTime(z) >= started);
                Assert.Equal(Path.GetFileName(day) + ".zip", Path.GetFileName(zip));
                Thread.Sleep(200);
                using (var archive = ZipFile.Read(zip))
                    Assert.Equal(new[] { "aloha/adjtime.dbf", "aloha/aloha.ini", "aloha/gndsale.dbf", "aloha/timezone.ini", "venue.json" },
                        archive.Entries.Select(e => e.FileName).OrderBy(n => n));
            }
            finally
            {
                collector.Stop();
            }
        }
    }
}
