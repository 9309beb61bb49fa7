using System;
using MiveZo.Core;
using MiveZo.Core.Services;
using Newtonsoft.Json;
using Xunit;

namespace MiveZo.Services.Tests
{
    /// <summary>
    /// The daily timer of a running ECServices, its AutoUpdateTime set to the next whole minute at least 20 s away: the day
    /// mask decides whether the check runs, a failed check is retried after 5 minutes, a successful one waits for the next
    /// day. (Here a found update always fails at its install step: cmd.exe is Windows'.)
    /// </summary>
    [Collection("Services")]
    public class UpdateTimerTests
    {
        readonly ServicesState state;
        public UpdateTimerTests(ServicesState state) { this.state = state; }

        [Theory]
        [InlineData(false, "same", "Skipping update check today")]
        [InlineData(true, "same", "Update timer enabled for next update in 23:59:")]
        [InlineData(true, "newer", "Signaling operation retry")]
        public void The_daily_check_follows_the_day_mask_and_retries_after_a_failure(bool today, string version, string outcome)
        {
            state.MakeUpdate(version == "same" ? CoreConstants.ProgramVersion : null);
            var now = DateTime.Now;
            var due = now.AddSeconds(-now.Second).AddMinutes(now.Second < 40 ? 1 : 2);
            var day = (byte)(1 << (int)due.DayOfWeek);
            var settings = new UpdateSettings { AutoUpdateTime = due.Hour * 60 + due.Minute, DayMask = today ? day : (byte)(0x7F & ~day), RestartWebPortalDaily = false };
            state.StartService(JsonConvert.SerializeObject(settings));

            Assert.True(ServicesState.WaitFor(() => state.Log.Contains(outcome), 150), "expected '" + outcome + "':\n" + state.Log);
            Assert.Equal(today, state.Log.Contains("*** Starting Check For Updates ***"));
            if (outcome == "Signaling operation retry")
                Assert.Contains("Update timer enabled for next update in 00:05:00", state.Log);
            state.StartService(null);
        }
    }
}
