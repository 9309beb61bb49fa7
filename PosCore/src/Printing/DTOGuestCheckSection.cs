/*
 * Appends the customer, delivery and payment block to a guest check job that is passed in, using
 * the guest-check form that leaves out the provider, the courier phone and the order notes.
 */
using Elmetor.PosCore.Reporting;
using System.Information.Printing;

namespace Elmetor.PosCore.Printing
{
    internal class DTOGuestCheckSection : DTOPrintCommon
    {
        internal DTOGuestCheckSection(IPrintInfo printInfo, PrintDefinitions defs, DTOPrintParameters parameters)
            : base(defs, parameters)
        {
            mParameters = parameters;
            mPrintInfo = printInfo;
            lt = defs;
        }
        internal void PrintSection(PrintJob job)
        {
            mPrintJob = job;
            
            base.SetPrintAttributes();

            FormatBody(true);
        }
    }
}
