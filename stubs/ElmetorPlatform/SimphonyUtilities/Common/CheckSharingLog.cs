// Stand-in for the vendor's check-sharing log: writes lines to the trace log, naming workstations by the table it was given.
using System.Collections.Generic;
using System.Diagnostics;

namespace SimphonyUtilities.Common
{
    public class CheckSharingLog
    {
        public class CheckSharingLogWsInfo
        {
            public long mWorkstation;
            public string mName;
        }

        public static readonly CheckSharingLog CSLog = new CheckSharingLog();

        private Dictionary<long, CheckSharingLogWsInfo> _wsInfo = new Dictionary<long, CheckSharingLogWsInfo>();

        public void SetWsInfo(Dictionary<long, CheckSharingLogWsInfo> wsInfo)
        {
            _wsInfo = wsInfo;
        }

        /// <summary>The workstation's name, or its number when it is not in the table.</summary>
        public string GetWsName(long wsid)
        {
            CheckSharingLogWsInfo info;
            return _wsInfo.TryGetValue(wsid, out info) ? info.mName : wsid.ToString();
        }

        public void Add(string line)
        {
            Trace.WriteLine("CheckSharing: " + line);
        }

        public void AddMultiLine(string text)
        {
            foreach (string line in text.Split('\n'))
            {
                Add(line.TrimEnd('\r'));
            }
        }
    }
}
