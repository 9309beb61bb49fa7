/*
 * Builds a tip chit for an employee in the workstation's language and submits it as an
 * unsupervised print job. Nothing prints unless tip declaration is active for the revenue center.
 * Exceptions are logged and shown rather than thrown.
 */
namespace Elmetor.PosCore.Printing
{
    using System;
    using DataStore.DbRecords;

    internal class TipPrinting
    {
        internal static void Print(IPrintInfo printInfo, DbEmployee employee, bool directTips, decimal amount, DbEmployee tipDeclaredByEmpl, bool isEdit, 
            DbEmployee newEmployee, decimal? adjustedTipTotal)
        {
            if (printInfo.RvcParm.General.ValidTipDeclrd == false)
                return; // No Printing if 'tip declared' is not active

            try
            {
                PrintDefinitions printDefs = new PrintDefinitions();
                printInfo.InitPrinterDefinitions(printDefs, (int)printInfo.UwsDef.LangID);
                // The chit's employee is the employee passed in. The declaring employee and the
                // edit flag go to the chit itself, while the amounts and the new employee go to
                // job creation.
                printDefs.Employee = employee;

                PrintTipChit chitPrinter = new PrintTipChit(printDefs, tipDeclaredByEmpl, isEdit);
                PrintJob printJob;
                chitPrinter.CreatePrintJob(employee, directTips, amount, adjustedTipTotal, newEmployee, out printJob);
                if (printJob != null)
                {
                    PrintManager.SubmitUnsupervisedJob(printJob);
                }
            }
            catch (Exception ex)
            {
                Common.CoreLogging.LogAlways(string.Format("Tip Printing exception" + ex.ToString()));
                printInfo.ShowException("Tip Printing Exception", ex);
            }
        }
    }
}
