/*
 * Logs process threads for diagnostics. After a start delay it dumps every thread once, then a
 * timer reports on each tick which thread IDs appeared or vanished since the previous tick, and
 * how many exist. The static cache holds the previous snapshot of IDs. ShowThreads seeds it when
 * it is empty, and ShowCountOfThreads compares against it and then replaces it.
 */
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using System.Collections.Generic;
using NLog;

namespace MiveZo.LWBrain
{
    static class BrainThreadStats
    {
        private static readonly Logger Log = NLog.LogManager.GetCurrentClassLogger();

        private static HashSet<int> cache = new HashSet<int>();
        private static Timer threadCheckTimer = null;

        /// <summary>
        /// Builds a fresh set of the current thread IDs; the out parameter lets callers swap it
        /// straight into cache.
        /// </summary>
        private static void FillHashSet(out HashSet<int> hashSet)
        {
            hashSet = new HashSet<int>();

            // Mono lists the threads as null entries, which OfType leaves out.
            foreach (ProcessThread currentProcess in Process.GetCurrentProcess().Threads.OfType<ProcessThread>())
            {
                hashSet.Add(currentProcess.Id);
            }
        }

        private static void ShowThreads(Task task)
        {
            // Seeding only an empty cache lets the first timer tick compare against a real
            // baseline.
            if (cache == null || cache.Count == 0)
            {
                FillHashSet(out cache);
            }
            string line = new string('=', 30);
            Log.Debug(line + "THREAD LIST" + line);
            foreach (ProcessThread currentProcess in Process.GetCurrentProcess().Threads.OfType<ProcessThread>())
            {
                Log.Debug(string.Format("ID = {0}, State = {1}, Priority = {2}", currentProcess.Id, currentProcess.ThreadState, currentProcess.CurrentPriority));
            }
        }

        private static void ShowCountOfThreads(object state)
        {
            try
            {
                // The union of old and new IDs lets one loop visit every ID; for example old {1,2}
                // and new {2,3} give {1,2,3}, logging 1 as removed, 3 as added and nothing for 2.
                HashSet<int> removedThreads = new HashSet<int>(cache);
                HashSet<int> addedThreads = new HashSet<int>();
                FillHashSet(out addedThreads);
                // perform the union of previous and current threads
                removedThreads.UnionWith(addedThreads);

                foreach (var item in removedThreads)
                {
                    if (cache.Contains(item) && !addedThreads.Contains(item))
                    {
                        Log.Debug(string.Format("Following thread is removed with Id={0}", item));
                    }
                    if (addedThreads.Contains(item) && !cache.Contains(item))
                    {
                        Log.Debug(string.Format("Following thread is added with Id={0}", item));
                    }
                }

                // The current snapshot becomes the baseline for the next tick.
                cache = addedThreads;
                Log.Debug(string.Format("Count of threads: {0}", cache.Count));
            }
            catch (System.Exception e)
            {
                // Errors are logged and not rethrown, so the timer keeps firing.
                Log.Debug(e, "Something went wrong while trying to show the count of threads: ");
            }
        }

        /// <summary>
        /// Being async void, callers cannot await it or see its exceptions.
        /// </summary>
        public static async void StartTimerAsync()
        {
            await Task.Delay(DataCacheManager.DELAY_BEFORE_START).ContinueWith(ShowThreads);

            // A later call only logs, so at most one timer is created per check.
            if (threadCheckTimer == null)
            {
                // A due time of 0 runs the first count at once, then every CHECK_PERIOD
                // milliseconds.
                threadCheckTimer = new Timer(ShowCountOfThreads, null, 0, DataCacheManager.CHECK_PERIOD);
            }
            else
            {
                Log.Debug("Timer already has started");
            }
        }
    }
}
