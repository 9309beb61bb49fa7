// Stand-in for the host's job system: JobProcessor runs queued jobs (once or recurring) on one worker thread in due-time order.
using System;
using System.Collections.Generic;
using System.Threading;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.LES.EGateway;

namespace Elmetor.LES.MWS.SystemServices.Jobs
{
    /// <summary>A unit of work: first run after FirstTimeMs, then every RecurrTimeMs (0 = once), at most Count times (0 = no limit).</summary>
    public abstract class Job
    {
        protected Job() : this(null, 0, 0, 0) { }
        protected Job(object context) : this(context, 0, 0, 0) { }
        protected Job(object context, int firstTimeMs) : this(context, firstTimeMs, 0, 0) { }
        protected Job(object context, int firstTimeMs, int recurrTimeMs) : this(context, firstTimeMs, recurrTimeMs, 0) { }

        protected Job(object context, int firstTimeMs, int recurrTimeMs, int count)
        {
            Context = context;
            FirstTimeMs = firstTimeMs;
            RecurrTimeMs = recurrTimeMs;
            Count = count;
        }

        public object Context { get; protected set; }
        public int FirstTimeMs { get; set; }
        public int RecurrTimeMs { get; set; }
        public int Count { get; set; }
        public string Name { get; set; }

        public abstract void Run();
    }

    /// <summary>A job that works on the database; queued like any other job.</summary>
    public abstract class DbJob : Job
    {
        protected DbJob(object context) : base(context) { }
        protected DbJob(object context, int firstTimeMs, int recurrTimeMs, int count) : base(context, firstTimeMs, recurrTimeMs, count) { }
    }

    /// <summary>A queued job and its schedule.</summary>
    public class JobQueueItem
    {
        internal JobQueueItem(Job job)
        {
            Job = job;
            DueUtc = DateTime.UtcNow.AddMilliseconds(job.FirstTimeMs);
        }

        public Job Job { get; private set; }
        public DateTime DueUtc { get; internal set; }
        public int RunCount { get; internal set; }
        public bool Cancelled { get; internal set; }
    }

    public static class JobProcessor
    {
        private static readonly List<JobQueueItem> sQueue = new List<JobQueueItem>();
        private static Thread sWorker;

        public static JobQueueItem QueueJob(Job job)
        {
            var item = new JobQueueItem(job);
            lock (sQueue)
            {
                sQueue.Add(item);
                if (sWorker == null)
                {
                    sWorker = new Thread(Work) { Name = "JobProcessor", IsBackground = true };
                    sWorker.Start();
                }
                Monitor.PulseAll(sQueue);
            }
            return item;
        }

        /// <summary>Jobs run one at a time on the worker, so the limit of active jobs always holds.</summary>
        public static JobQueueItem QueueJobWithMaxActiveJobLimit(Job job)
        {
            return QueueJob(job);
        }

        public static JobQueueItem QueueDbJob(DbJob job)
        {
            return QueueJob(job);
        }

        /// <summary>Runs the action with its argument once, as a queued job.</summary>
        public static JobQueueItem RunDbJobAction(string name, Action<object> action, object args)
        {
            return QueueJob(new ActionJob(name, action, args));
        }

        public static void CancelJob(JobQueueItem item)
        {
            if (item == null) return;
            lock (sQueue)
            {
                item.Cancelled = true;
                sQueue.Remove(item);
            }
        }

        public static void CancelJob(Job job)
        {
            lock (sQueue)
            {
                foreach (JobQueueItem item in sQueue.ToArray())
                    if (item.Job == job) CancelJob(item);
            }
        }

        private static void Work()
        {
            while (true)
            {
                JobQueueItem next = null;
                lock (sQueue)
                {
                    while (next == null)
                    {
                        DateTime now = DateTime.UtcNow;
                        JobQueueItem first = null;
                        foreach (JobQueueItem item in sQueue)
                            if (first == null || item.DueUtc < first.DueUtc) first = item;
                        if (first != null && first.DueUtc <= now)
                        {
                            next = first;
                            sQueue.Remove(first);
                        }
                        else if (first != null)
                        {
                            Monitor.Wait(sQueue, first.DueUtc - now);
                        }
                        else
                        {
                            Monitor.Wait(sQueue);
                        }
                    }
                }
                try
                {
                    next.Job.Run();
                }
                catch (Exception ex)
                {
                    LogUtils.LogException("Job " + next.Job + " failed", EGatewayLZI.ALL, ex);
                }
                next.RunCount++;
                lock (sQueue)
                {
                    bool again = next.Job.RecurrTimeMs > 0 && !next.Cancelled && (next.Job.Count == 0 || next.RunCount < next.Job.Count);
                    if (again)
                    {
                        next.DueUtc = DateTime.UtcNow.AddMilliseconds(next.Job.RecurrTimeMs);
                        sQueue.Add(next);
                    }
                }
            }
        }

        private class ActionJob : DbJob
        {
            private readonly string mName;
            private readonly Action<object> mAction;
            private readonly object mArgs;

            public ActionJob(string name, Action<object> action, object args) : base(null)
            {
                mName = name;
                mAction = action;
                mArgs = args;
            }

            public override void Run() { mAction(mArgs); }

            public override string ToString() { return mName; }
        }
    }
}
