/*
 * Builds a clock-in chit print job for the workstation's time chit printer. CreatePrintJob stores
 * the parameters and offline flag before initializing, because FormatData reads both. If
 * Initialize fails, job stays null. FormatData prints the header, job and revenue center, and adds
 * an uppercase offline notice only when offline.
 */
namespace Elmetor.PosCore.Printing
{
    using Ops = Elmetor.Ops;

    public class PrintClockInChit : PrintClockChit
    {
        public PrintClockInChit(PrintDefinitions defs) : base(defs, defs.LangId)
        {
        }

        public void CreatePrintJob(ClockInChitParameters parameters, bool offlineOperation, out PrintJob job)
        {
            job = null;
            mParameters = parameters;
            mOfflineOperation = offlineOperation;

            if (!Initialize(mPrintJob.Workstation.Printers.TimeChitPrinterId()))
            {
                return;
            }

            FormatForPrimaryAndBackupPrinters(out job);
        }

        protected override void FormatData()
        {
            PrintHeader();
            PrintJob(Ops.PosCoreText.EPrintingIds.P100CLOCKINCHIT_JOB);
            PrintRevenueCenter(mParameters.RvcName);

            if (mOfflineOperation)
            {
                PrintOfflineSection(GetPrintingText(Ops.PosCoreText.EPrintingIds.P100CLOCKINCHIT_OFFLINE).ToUpper());
            }

            AddCutAndPrintJobDescription(Ops.PosCoreText.EPrintingIds.P100CLOCKINCHIT_JOB);
        }
    }
}
