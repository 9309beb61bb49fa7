/*
 * Builds a clock-out chit print job, with hour totals carried in ChitExtraData. CreatePrintJob
 * stores the extra data and parameters, initializes for the time chit printer and formats for the
 * primary and backup printers. It leaves job null if initialization fails. Offline chits show only
 * an offline notice, while online chits list the current hours plus any positive weekly totals.
 */
namespace Elmetor.PosCore.Printing
{
    using System;
    using Ops = Elmetor.Ops;

    public class ChitExtraData
    {
        internal decimal AccumulatedHours;
        internal decimal TotalRegHours;
        internal decimal TotalOverTimeHours;
        internal decimal WeekRegTotalHrs;
        internal decimal WeekOverTimeTotalHrs;
        internal bool OfflineOperation;
        internal TimeSpan span;
    }

    public class PrintClockOutChit : PrintClockChit
    {
        private ChitExtraData mChitExtraData;

        public PrintClockOutChit(PrintDefinitions defs) : base(defs, defs.LangId)
        {
        }

        public void CreatePrintJob(ClockInChitParameters parameters, ChitExtraData extraData, out PrintJob job)
        {
            job = null;
            mChitExtraData = extraData;
            mParameters = parameters;

            if (!Initialize(mPrintJob.Workstation.Printers.TimeChitPrinterId()))
            {
                return;
            }

            FormatForPrimaryAndBackupPrinters(out job);
        }

        protected override void FormatData()
        {
            PrintHeader();
            PrintJob(Ops.PosCoreText.EPrintingIds.P100CLOCKOUTCHIT_JOB);

            if (mChitExtraData.OfflineOperation)
            {
                PrintOfflineSection(GetPrintingText(Ops.PosCoreText.EPrintingIds.P100CLOCKOUTCHIT_OFFLINE).ToUpper());
            }
            else
            {
                PrintHoursWorked(mChitExtraData.AccumulatedHours,
                                 mChitExtraData.span,
                                 Ops.PosCoreText.EPrintingIds.P100CLOCKOUTCHIT_CURRENT_HOURS);

                // Weekly totals of zero or less are skipped. Accumulated hours are printed on
                // every online chit.
                if (mChitExtraData.WeekRegTotalHrs > 0)
                {
                    PrintHoursWorked(mChitExtraData.WeekRegTotalHrs,
                                     mChitExtraData.span,
                                     Ops.PosCoreText.EPrintingIds.P100CLOCKOUTCHIT_REGULAR_HOURS);
                }

                if (mChitExtraData.WeekOverTimeTotalHrs > 0)
                {
                    PrintHoursWorked(mChitExtraData.WeekOverTimeTotalHrs,
                                     mChitExtraData.span,
                                     Ops.PosCoreText.EPrintingIds.P100CLOCKOUTCHIT_OT_HOURS);
                }
            }

            AddCutAndPrintJobDescription(Ops.PosCoreText.EPrintingIds.P100CLOCKOUTCHIT_JOB);
        }

        private void PrintHoursWorked(decimal totalHours,
                                      TimeSpan span,
                                      Ops.PosCoreText.EPrintingIds PrintingIds)
        {
            // Two fixed decimals, so 7.5 prints as "7.50". The width of 1 is only a minimum and
            // adds no padding.
            string totalHoursStr = String.Format("{0,1:F2}", totalHours);
            AddLineLeftAndRightJustified(PrintingIds, totalHoursStr, true);
        }
    }
}
