/*
 * Prints a team list from the given team and member details in the workstation's language,
 * submitting the job unsupervised. Nothing prints unless tip declaration is active for the revenue
 * center. Exceptions are logged and shown rather than thrown.
 */
namespace Elmetor.PosCore.Printing
{
    using System;
    using System.Collections.Generic;
    using System.Collections;

    internal class TeamListPrinting
    {
        internal static void Print(IPrintInfo printInfo, List<String> teamDetail, List<IList> teamMemberDetail)
        {
            if (printInfo.RvcParm.General.ValidTipDeclrd == false)
                return; // No Printing if 'tip declared' is not active

            try
            {
                PrintDefinitions printDefs = new PrintDefinitions();
                printInfo.InitPrinterDefinitions(printDefs, (int)printInfo.UwsDef.LangID);

                PrintTeamList chitPrinter = new PrintTeamList(printDefs, teamDetail, teamMemberDetail);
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
                Common.CoreLogging.LogAlways(string.Format("Team Printing exception" + ex.ToString()));
                printInfo.ShowException("Team Printing Exception", ex);
            }
        }
    }
}
