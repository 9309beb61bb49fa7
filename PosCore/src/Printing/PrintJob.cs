/*
 * Holds process-wide printing state: a shared job list guarded by its lock object, queued printer
 * failure messages and a job threshold.
 */
namespace Elmetor.PosCore.Printing
{
    using System.Collections.Generic;

    using Elmetor.PosCore.Common;

    class PrintParameters
    {
        internal static PrintJobList PrintJobs = new PrintJobList();
        internal static List<Elmetor.PosCore.Text.ITranslatableString> PrinterFailureMessages = new List<Elmetor.PosCore.Text.ITranslatableString>();

        internal static int MaxPrintJobThreshold;
    }

    class PrintJobList
    {
        public object lockObject = new object();
        public List<PrintJob> Jobs = new List<PrintJob>();
    }
}
