// Stand-in for the vendor platform's application profiler: times a block and writes it to the trace log.
using System;
using System.Diagnostics;

namespace SimphonyUtilities.Tracking.ApplicationProfiler
{
    public class ApplicationProfilerEvent : IDisposable
    {
        private readonly string _category;
        private readonly string _detail;
        private readonly Stopwatch _watch = Stopwatch.StartNew();

        public ApplicationProfilerEvent(string category, string detail)
        {
            _category = category;
            _detail = detail;
        }

        public void Dispose()
        {
            _watch.Stop();
            Trace.WriteLine(string.Format("Profiler {0} {1}: {2} ms", _category, _detail, _watch.ElapsedMilliseconds));
        }
    }
}
