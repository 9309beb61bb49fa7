// Stand-in for the gateway's start/end timing logger: collects named step timings and writes one line at End.
using System;
using System.Text;
using Elmetor.LES.EGateway;

namespace Elmetor.EGatewayHandlerCommon
{
    public partial class CStartAndEndLogger
    {
        private readonly string mName;
        private readonly object mZone;
        private readonly int mStartTick;
        private readonly StringBuilder mSteps = new StringBuilder();

        public CStartAndEndLogger(string name, object zone)
        {
            mName = name;
            mZone = zone;
            mStartTick = Environment.TickCount;
            LogUtils.Log(ELogLevel.DETAILED_FLOW, "Start " + mName, mZone);
        }

        /// <summary>Records the time since startTick under the step's name and moves startTick to now.</summary>
        public void AppendTiming(ref uint startTick, string step)
        {
            uint now = (uint)Environment.TickCount;
            mSteps.Append(' ').Append(step).Append('=').Append(unchecked(now - startTick)).Append("ms");
            startTick = now;
        }

        public void AppendInfo(ref string info)
        {
            mSteps.Append(info);
        }

        public void End()
        {
            LogUtils.Log(ELogLevel.DETAILED_FLOW, "End " + mName + " " + unchecked(Environment.TickCount - mStartTick) + "ms" + mSteps, mZone);
        }
    }
}
