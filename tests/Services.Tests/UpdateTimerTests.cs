using System;
using MiveZo.Core;
using MiveZo.Core.Services;
using Newtonsoft.Json;
using Xunit;

namespace MiveZo.Services.Tests
{
    /// <summary>
    /// The daily timer of a running ECServices, whose clock libfaketime starts 15 seconds before its AutoUpdateTime
    /// (04:00) on a Sunday: the day mask decides whether the check runs, a failed check is retried after 5 minutes, a
    /// successful one waits for the next day. (Here a found update always fails at its install step: cmd.exe is Windows'.)
    /// </summary>
    [Collection("Services")]
    public class UpdateTimerTests
    {
        readonly ServicesState state;
        public UpdateTimerTests(ServicesState state) { this.state = state; }

        [Theory]
        [InlineData(WEEK_DAY.MON | WEEK_DAY.SAT, "same", "Skipping update check today")]
        [InlineData(WEEK_DAY.SUN, "same", "Update timer enabled for next update in 23:59:")]
        [InlineData(WEEK_DAY.SUN | WEEK_DAY.MON, "newer", "Signaling operation retry")]
        public void The_daily_check_follows_the_day_mask_and_retries_after_a_failure(WEEK_DAY mask, string version, string outcome)
        {
            state.MakeUpdate(version == "same" ? CoreConstants.ProgramVersion : null);
            var sunday = DateTime.Today.AddDays(7 - (int)DateTime.Today.DayOfWeek);
            var settings = new UpdateSettings { AutoUpdateTime = 240, DayMask = (byte)mask, RestartWebPortalDaily = false };
            state.StartService(JsonConvert.SerializeObject(settings), sunday.ToString("yyyy-MM-dd") + " 03:59:45");

            Assert.True(ServicesState.WaitFor(() => state.Log.Contains(outcome), 45), "expected '" + outcome + "':\n" + state.Log);
            Assert.Equal(mask.HasFlag(WEEK_DAY.SUN), state.Log.Contains("*** Starting Check For Updates ***"));
            if (outcome == "Signaling operation retry")
                Assert.Contains("Update timer enabled for next update in 00:05:00", state.Log);
            state.StartService(null);
        }
    }
}
