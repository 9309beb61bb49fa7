/*
 * Builds a paid-in or paid-out chit from the given data in the workstation's language and submits
 * it as an unsupervised print job. Exceptions are logged and shown through the print info rather
 * than thrown.
 */
namespace Elmetor.PosCore.Printing
{
    using System;

    internal class PaidInPaidOutPrinting
    {
        internal static void Print(IPrintInfo printInfo, PaidInPaidOutData data)
        {
            try
            {
                PrintDefinitions printDefs = new PrintDefinitions();
                printInfo.InitPrinterDefinitions(printDefs, (int)printInfo.UwsDef.LangID);
                // The chit's employee comes from the data, not from the print info.
                printDefs.Employee = data.Employee;

                PaidInPaidOutChit chitPrinter = new PaidInPaidOutChit(printDefs, data);
                PrintJob printJob;
                chitPrinter.CreatePrintJob(out printJob);
                if (printJob != null)
                {
                    PrintManager.SubmitUnsupervisedJob(printJob);
                }
            }
            catch (Exception ex)
            {
                Common.CoreLogging.LogAlways(string.Format("Paid In/Out Printing exception" + ex.ToString()));
                printInfo.ShowException("Paid In/Out Printing Exception", ex);
            }
        }
    }
}
