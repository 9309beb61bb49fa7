/*
 * Checks that DataCollectTracker's marks outlive the instance that wrote them, and that a damaged
 * record file gives an empty record instead. Each test points XDG_CONFIG_HOME at a fresh folder
 * under the shared CoreState directory, which moves ApplicationData under Mono. Dispose restores
 * the saved value.
 */
using System;
using System.IO;
using Plugins;
using Xunit;

namespace MiveZo.Core.Tests
{
    /// <summary>The tracker keeps its records in ApplicationData; under Mono each test points it at a private folder.</summary>
    [Collection("Core state")]
    public sealed class DataCollectTrackerTests : IDisposable
    {
        readonly string savedConfigHome = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");

        public DataCollectTrackerTests(CoreState state) =>
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(state.Dir, "config-" + Guid.NewGuid().ToString("N")));

        public void Dispose() => Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", savedConfigHome);

        static string RecordFile => Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), @"SolviVan\DataTracker.json");

        [Fact]
        public void Marked_records_survive_a_restart()
        {
            // One second back, so the mark that follows is later than this change time. A change
            // time a minute ahead is later than the mark and must read as not processed.
            var changedBefore = DateTime.Now.AddSeconds(-1);
            var tracker = new DataCollectTracker();
            tracker.MarkRecord("check-7");
            tracker.Persist();

            var restarted = new DataCollectTracker();

            Assert.True(restarted.WasAlreadyProcessed("check-7", changedBefore));
            Assert.False(restarted.WasAlreadyProcessed("check-7", DateTime.Now.AddMinutes(1)));
            Assert.False(restarted.WasAlreadyProcessed("check-8", changedBefore));
        }

        [Theory]
        [InlineData("{\"check-7\": ")]
        [InlineData("")]
        public void A_damaged_record_file_starts_an_empty_record(string content)
        {
            new DataCollectTracker().Persist(); // creates the folder
            // A cut-off JSON object and an empty file must both load as no records instead of
            // throwing, and the tracker must still take new marks.
            File.WriteAllText(RecordFile, content);

            var tracker = new DataCollectTracker();

            Assert.False(tracker.WasAlreadyProcessed("check-7", DateTime.Now));
            tracker.MarkRecord("check-7");
            Assert.True(tracker.WasAlreadyProcessed("check-7", DateTime.Now.AddSeconds(-1)));
        }
    }
}
