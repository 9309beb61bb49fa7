/*
 * Holds one service's ping settings, connection states and attempt counters as public fields,
 * which this class never sets itself, and formats them into a multi-line text report. The report
 * lists the service ID, URL and creation time first. It then gives indented lines for ping
 * interval, previous and current state, transition counts and times, attempt counters and retry
 * count.
 */
using System;
using System.Text;

namespace Elmetor.PosCore.Common.Classes {
    public class PingerStats {
        /// <summary>
        /// Printed with DateTime.ToString, so the report follows the current culture's date format.
        /// </summary>
        public DateTime Created;
        public long ServiceId;
        public string ServiceURL;
        public int PingInterval;
        public int PreviousConnectionState;
        public int ConnectionState;
        public string PreviousConnectionStateText;
        public string ConnectionStateText;

        public int UpToDownTransitions;
        /// <summary>
        /// Both transition times stay DateTime.MinValue until assigned, and the report then leaves
        /// them blank rather than printing the minimum date.
        /// </summary>
        public DateTime LastUpToDownTransition;
        public int DownToUpTransitions;
        public DateTime LastDownToUpTransition;

        public int AttemptsByPingTimer;
        public int TotalAttempts;
        public int SuccessfulAttempts;
        public int TimedOutAttempts;
        public int ReportedDownAttempts;
        public int AbortedAttemptsMaxActive;
        public int AbortedAttemptsAlreadyPinging;

        public int ConnectionStateSetBySendSyncRequest;

        public int RetryCount;

        /// <summary>
        /// Each label and its value form one line ending in Environment.NewLine, with every line
        /// after the first three indented by three spaces. A null string field prints as an empty
        /// value.
        /// </summary>
        public override string ToString() {
            StringBuilder report = new StringBuilder();

            report.Append("Service ID: ");
            report.AppendLine(ServiceId.ToString());

            report.Append("Service URL: ");
            report.AppendLine(ServiceURL);

            report.Append("Created: ");
            report.AppendLine(Created.ToString());

            report.Append("   Ping Interval: ");
            report.AppendLine(PingInterval.ToString());

            report.Append("   Previous Connection State: ");
            // Numeric states print as plain integers; the text fields beside them are printed as
            // given.
            report.AppendLine(PreviousConnectionState.ToString());

            report.Append("   PreviousConnection State Text: ");
            report.AppendLine(PreviousConnectionStateText);

            report.Append("   Connection State: ");
            report.AppendLine(ConnectionState.ToString());

            report.Append("   Connection State Text: ");
            report.AppendLine(ConnectionStateText);

            report.Append("   Up to Down Transitions: ");
            report.AppendLine(UpToDownTransitions.ToString());

            report.Append("   Last Up to Down Transition: ");
            report.AppendLine((LastUpToDownTransition > DateTime.MinValue) ? LastUpToDownTransition.ToString() : String.Empty);

            report.Append("   Down to Up Transitions: ");
            report.AppendLine(DownToUpTransitions.ToString());

            report.Append("   Last Down to Up Transition: ");
            report.AppendLine((LastDownToUpTransition > DateTime.MinValue) ? LastDownToUpTransition.ToString() : String.Empty);

            report.Append("   Attempts by Ping Timer: ");
            report.AppendLine(AttemptsByPingTimer.ToString());

            report.Append("   Total Attempts: ");
            report.AppendLine(TotalAttempts.ToString());

            report.Append("   Successful Attempts: ");
            report.AppendLine(SuccessfulAttempts.ToString());

            report.Append("   Timed Out Attempts: ");
            report.AppendLine(TimedOutAttempts.ToString());

            report.Append("   Reported Down Attempts: ");
            report.AppendLine(ReportedDownAttempts.ToString());

            report.Append("   Aborted Attempts (max active): ");
            report.AppendLine(AbortedAttemptsMaxActive.ToString());

            report.Append("   Aborted Attempts (already pinging): ");
            report.AppendLine(AbortedAttemptsAlreadyPinging.ToString());

            report.Append("   Connection State Set By SendSyncRequest: ");
            report.AppendLine(ConnectionStateSetBySendSyncRequest.ToString());

            report.Append("   RetryCount: ");
            report.AppendLine(RetryCount.ToString());

            return report.ToString();
        }
    }
}
