/*
 * Schedules a daily update check at a configured minute after midnight, with short retries after
 * failures and an optional workstation restart. InitDailyTimer cancels any running loop through
 * StopDailyTimer and starts a new one with a fresh cancellation source. DailyTimerAsync hands
 * control back to its caller at its first wait, so callers are not blocked. ForceUpdateCheckAsync
 * stops the loop, runs a check directly and then restarts the loop, so the next wait is computed
 * from the current time.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using MiveZo.Core.Services;
using NLog;

namespace MiveZo
{
    public static class UpdateTimer
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();
        private static CancellationTokenSource TimerCTS = null;
        private static Task WaitTimer = null;

        /// <summary>
        /// Counts consecutive failed checks across loop passes; it is reset only after exceeding
        /// MAX_RETRIES, not after a success.
        /// </summary>
        private static int retrycounter = 0;
        private static int MAX_RETRIES = 5;

        #region API

        public static void StopDailyTimer()
        {
            if (TimerCTS != null)
            {
                TimerCTS.Cancel();
                TimerCTS = null;
                Log.Info("Disabled Auto-Update Timer");
            }
        }

        public static void InitDailyTimer(UpdateSettings currentSettings)
        {
            StopDailyTimer();

            TimerCTS = new CancellationTokenSource();

            DailyTimerAsync(currentSettings, TimerCTS.Token);
        }

        public static async Task<bool> ForceUpdateCheckAsync(UpdateSettings currentSettings)
        {
            StopDailyTimer();

            bool results = await ServiceServer.DailyUpdateCheckAsync();

            InitDailyTimer(currentSettings);

            return results;
        }

        #endregion

        #region Daily Timer Setup

        public static async void DailyTimerAsync(UpdateSettings currentSettings, CancellationToken token)
        {
            try
            {
                // StartNew with an async lambda yields the lambda's own Task, which the await
                // unwraps into WaitTimer; exceptions from the loop, including the cancellation
                // thrown by Task.Delay, end up in that task rather than in the catch below.
                WaitTimer = await Task.Factory.StartNew(async () =>
                {
                    bool retry = false;

                    do
                    {
                        TimeSpan timespan;
                        if (retry)
                        {
                            // A retry 
                            timespan = new TimeSpan(0, 5, 0);
                            retry = false;
                        }
                        else
                        {
                            // AutoUpdateTime is minutes after midnight: with 120 and a current
                            // time of 14:30, today 02:00 minus now is -12:30, so 24 hours are
                            // added for a wait of 11:30.
                            timespan = new TimeSpan((DateTime.Today.AddMinutes(currentSettings.AutoUpdateTime) - DateTime.Now).Ticks);

                            if (timespan < TimeSpan.Zero)
                            {
                                timespan = timespan.Add(new TimeSpan(24, 0, 0));
                            }
                        }
                        Log.Info("Update timer enabled for next update in {0:hh\\:mm\\:ss}", timespan);

                        await Task.Delay(timespan, token);

                        Log.Info("Daily update check triggered");

                        if (!token.IsCancellationRequested)
                        {
                            // Bit n of DayMask enables DayOfWeek n, with Sunday as 0; on Monday
                            // the test uses 1 << 1 = 2.
                            if (((1 << (int)DateTime.Now.DayOfWeek) & currentSettings.DayMask) == 0)
                            {
                                Log.Debug("Skipping update check today, because it is not selected");
                            }
                            else if (!await ServiceServer.DailyUpdateCheckAsync())
                            {
                                retrycounter++;
                                // After a first failure, up to five retries follow at five-minute
                                // intervals; a sixth failure in a row resets the counter and
                                // returns to the daily schedule. The continue jumps to the loop
                                // condition and skips the restart.
                                if (retrycounter > MAX_RETRIES)
                                {
                                    Log.Debug("Cancelleing operation retry");
                                    retrycounter = 0;
                                    retry = false;
                                    continue;
                                }
                                Log.Debug("Signaling operation retry");
                                retry = true;
                                continue;
                            }

                            // Reached after a successful check and also on days the mask skips;
                            // the 30-second delay is not tied to the token, so a cancel during it
                            // does not stop the restart.
                            if (currentSettings.RestartWebPortalDaily)
                            {
                                Log.Debug("Restarting Workstation...");

                                Program.serviceServer.KillWorkstation();

                                // Wait 30 seconds after kill before starting again 
                                await Task.Delay(30000);

                                Program.serviceServer.RunWorkstation();
                            }

                        }
                    } while (!token.IsCancellationRequested);

                    return;
                }, token);
            }
            catch { }
        }


        #endregion
    }
}
