/*
 * Prints a DTO chit. Print fills definitions for the workstation language, builds a DTOChit, and
 * submits its job as unsupervised when one is produced. Failures are logged only, not shown to the
 * user. The constructor stores the print info, parameters and definitions in fields.
 */
using Elmetor.Ops;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.Extensibility.Printing;
using System;
using static Elmetor.PosCore.Extensibility.Printing.PosPrinterData;

namespace Elmetor.PosCore.Printing
{
    class DTOChitPrinting : DTOPrintCommon
    {
        internal DTOChitPrinting(IPrintInfo printInfo, PrintDefinitions defs, DTOPrintParameters parameters) : base(defs, parameters)
        {
            mParameters = parameters;
            mPrintInfo = printInfo;
            lt = defs;
        }
        internal static void Print(IPrintInfo printInfo, DTOPrintParameters parameters)
        {
            try
            {
                PrintDefinitions defs = new PrintDefinitions();
                printInfo.InitPrinterDefinitions(defs, printInfo.UwsDef.LangID);
                DTOChit dtoChit = new DTOChit(printInfo, defs, parameters);
                PrintJob job;
                dtoChit.CreatePrintJob(out job);
                if (job != null)
                {
                    PrintManager.SubmitUnsupervisedJob(job, false);
                }
            }
            catch (Exception ex)
            {
                // Unlike the other chits, nothing is shown on screen here; the exception is only
                // logged.
                CoreLogging.LogAlways("DTO Chit Printing Exception: ", ex);
            }
        }
    }
}
