using System;
using System.Collections;
using System.Collections.Generic;
using Elmetor.Ops.PosCoreText;
using Elmetor.PosCore.Common;

namespace Elmetor.PosCore.Printing
{
    /// <summary>
    /// Prints a team list from team detail strings and member rows, with backup-printer lines at
    /// the top when they apply.
    /// </summary>
    public class PrintTeamList : PrintCommon
    {
        private List<string> _teamDetail;
        private List<IList> _teamMemberDetail;

        public PrintTeamList(PrintDefinitions defs, List<string> teamDetail, List<IList> teamMemberDetail) : base(defs, defs.LangId)
        {
            _teamDetail = teamDetail;
            _teamMemberDetail = teamMemberDetail;
        }

        public void CreatePrintJob(out PrintJob job)
        {
            job = null;

            // Returns with a null job when no validation printer is set, so callers must check for
            // null.
            if (!GetValidationPrinters())
            {
                return; // there is no printer specified for this print!
            }

            FormatForPrimaryAndBackupPrinters(out job);
        }

        protected override void FormatData()
        {
            FormatHeader();

            PrintDetails();

            //
            // Now add our special description
            // 
            mPrintJob.Description = GetPrintingText(EPrintingIds.SET_STATION_PRINT); // using an existing print ID
        }

        private void FormatHeader()
        {
            // there may be a backup Printer Line: add it first
            AddBackupPrinterLines();

            //
            // show format rvc, employee name and date
            //
            AddTeamHeading("StayDown Team List");

            AddRevenueCenterName();

            // The timestamp comes from the clock when the job is formatted, not from the team
            // data.
            AddCenteredLineSW(mFormatter.DateAndTimeUtc(DateTime.UtcNow, false));

            AddSeparatorLine();
            AddSeparatorLine();
        }

        private void PrintDetails()
        {
            AddTeamDetail(_teamDetail, _teamMemberDetail);
        }

    }
}
