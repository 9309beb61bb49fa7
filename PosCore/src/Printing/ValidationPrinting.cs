/*
 * Prints a validation chit for one check detail item in the workstation's language, as an
 * unsupervised job. Nothing prints for a training check or a check marked do-not-post. Exceptions
 * are logged and shown rather than thrown.
 */
namespace Elmetor.PosCore.Printing
{
    using System;
    using DataStore.DbRecords;

    internal class ValidationPrinting
    {
        internal static void Print(IPrintInfo printInfo, CheckDetailItem item)
        {
            if (printInfo.GuestChk.Training == true || printInfo.GuestChk.DoNotPostTtl == true)
                return; // No Printing for Training Check or Do Not Post

            try
            {
                PrintDefinitions printDefs = new PrintDefinitions();
                printInfo.InitPrinterDefinitions(printDefs, (int)printInfo.UwsDef.LangID);

                PrintValidationChit chitPrinter = new PrintValidationChit(printDefs);
                PrintJob printJob;
                // The job can come back null, and then nothing is submitted.
                chitPrinter.CreatePrintJob(item, out printJob);
                if (printJob != null)
                {
                    PrintManager.SubmitUnsupervisedJob(printJob);
                }
            }
            catch (Exception ex)
            {
                Common.CoreLogging.LogAlways(string.Format("Validation Printing exception" + ex.ToString()));
                printInfo.ShowException("Validation Printing Exception", ex);
            }
        }
    }
}
