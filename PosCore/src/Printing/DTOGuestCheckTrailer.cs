/*
 * Prints the order customer block onto an existing guest check job by handing the job to a
 * DTOGuestCheckSection.
 */
using System;
using System.Information.Printing;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.Reporting;
using Elmetor.PosCore.Shift;

namespace Elmetor.PosCore.Printing
{
    internal class DTOGuestCheckTrailer : DTOPrintCommon
    {
        internal DTOGuestCheckTrailer(IPrintInfo printInfo, PrintDefinitions defs, DTOPrintParameters parameters)
            : base(defs, parameters)
        {
            mParameters = parameters;
            mPrintInfo = printInfo;
            lt = defs;
        }

        internal static void Print(IPrintInfo printInfo, PrintDefinitions printDefs, PrintJob Job, DTOPrintParameters parameters)
        {
            try
            {
                DTOGuestCheckSection dTOFullCheck = new DTOGuestCheckSection(printInfo, printDefs, parameters);
                dTOFullCheck.PrintSection(Job);
            }
            catch (Exception exception)
            {
                // Exceptions are logged and not rethrown, so a failure in this block does not stop
                // the caller. Lines added before the failure stay on the job.
                CoreLogging.LogAlways("DTO Guest Check Printing Exception: ", exception);
            }
        }
    }
}
