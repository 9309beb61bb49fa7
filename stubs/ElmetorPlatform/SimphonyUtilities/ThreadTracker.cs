// Stand-in for the vendor platform's thread tracker: runs named threads, pool work and inline work items.
using System;
using System.Threading;

namespace SimphonyUtilities
{
    public static class ThreadTracker
    {
        /// <summary>Starts a named background thread running the action.</summary>
        public static Thread RunThread(string name, Action action)
        {
            var thread = new Thread(() => action()) { Name = name, IsBackground = true };
            thread.Start();
            return thread;
        }

        /// <summary>Queues the action on the thread pool.</summary>
        public static void RunThreadPool(string name, Action action)
        {
            ThreadPool.QueueUserWorkItem(_ => action());
        }

        /// <summary>Runs one work item of a tracked thread, on the calling thread.</summary>
        public static void RunWork(string name, Action action)
        {
            action();
        }

        /// <summary>The platform can switch named threads off; this stand-in switches none off.</summary>
        public static bool ThreadDisabled(string name)
        {
            return false;
        }
    }
}
