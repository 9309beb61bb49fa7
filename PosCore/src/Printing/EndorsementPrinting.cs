/*
 * Builds an endorsement print job in the workstation's language and submits it unsupervised.
 * Nothing prints for a training check or a check marked do-not-post. Exceptions are logged and
 * shown through the print info rather than thrown.
 */
namespace Elmetor.PosCore.Printing
{
    using System;

    internal class EndorsementPrinting
    {
        internal static void Print(IPrintInfo printInfo)
        {
            if (printInfo.GuestChk.Training == true || printInfo.GuestChk.DoNotPostTtl == true)
                return; // No Printing for Training Check or Do Not Post

            try
            {
                PrintDefinitions printDefs = new PrintDefinitions();
                printInfo.InitPrinterDefinitions(printDefs, (int)printInfo.UwsDef.LangID);

                PrintEndorsement chitPrinter = new PrintEndorsement(printDefs);
                PrintJob printJob;
                // The job can come back null, and then nothing is submitted.
                chitPrinter.CreatePrintJob(out printJob);
                if (printJob != null)
                {
                    PrintManager.SubmitUnsupervisedJob(printJob);
                }
            }
            catch (Exception ex)
            {
                Common.CoreLogging.LogAlways(string.Format("Endorsement Printing exception" + ex.ToString()));
                printInfo.ShowException("Endorsement Printing Exception", ex);
            }
        }
    }
}
