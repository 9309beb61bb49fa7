/*
 * Builds an endorsement print job for the current check. It reads the workstation's endorsement
 * printer, checks that the revenue center has some non-blank endorsement text in the print
 * language, and sorts the check detail with endorsement parameters. It then hands off to the base
 * class, which calls back into FormatData to lay out the lines. No backup printer is supplied.
 */
using Elmetor.Ops.PosCoreText;
using Elmetor.PosCore.Checks;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;

namespace Elmetor.PosCore.Printing
{
    public class PrintEndorsement : PrintDetail
    {
        public PrintEndorsement(PrintDefinitions defs)
            : base(defs, defs.LangId)
        {
        }

        public void CreatePrintJob(out PrintJob job)
        {
            job = null;

            // Each early return leaves job null, so callers must check for null before submitting.
            if (!GetPrinters())
            {
                return;
            }

            if (!HaveEndorsementData())
            {
                return; // there is no data to print!
            }

            SortCheckDetail();

            if (mSortedList.Count <= 0)
            {
                return; // there is no data to print!
            }

            FormatForPrimaryAndBackupPrinters(out job);
        }

        protected override void FormatData()
        {
            FormatDetail();
            //
            // Now add our special description
            // 
            mPrintJob.Description = GetPrintingText(EPrintingIds.ENDORSEMENT);
        }

        private bool HaveEndorsementData()
        {
            // The endorsement collection is read from index 1 up to Count inclusive, and the first
            // line with non-blank text in the print language is enough to allow printing.
            for (int i = 1; i <= mDefs.RvcDesc.CheckEndorsement.Count; i++)
            {
                if (!StringUtils.IsBlank(mDefs.RvcDesc.CheckEndorsement[i].GetText(mDefs.LangId)))
                {
                    return true;
                }
            }
            return false;
        }

        private void FormatDetail()
        {
            // process sorted detail for this print type
            foreach (SortedDetailBase srtDetail in mSortedList)
            {
                // The same endorsement descriptors are formatted again for each sorted detail
                // entry, so the endorsement block is repeated once per entry.
                FormatDescriptors(mDefs.RvcDesc.CheckEndorsement, false);
            }
        }

        private void SortCheckDetail()
        {
            CheckDetailSorter sorter = new CheckDetailSorter();
            SortAndConsolidateParameters sortParams = new SortAndConsolidateParameters();
            sortParams.SetForEndorsement(mDefs.Check.RvcParmDef);
            // Sort writes its result into mSortedList, which CreatePrintJob checks for emptiness
            // and FormatDetail iterates.
            sorter.Sort(sortParams, mDefs.Check, null, mDefs.BaseCurrencyDp, out mSortedList, mFormatter.NumFmtInfo); 
        }

        private bool GetPrinters()
        {
            //protect against an aliased table (not likely) where we already have print job data. 
            //Clear and get a new one.
            mPrintJob.Printers.Clear();

            DbPrinter endorsementPrinter = mDefs.DS.ReadPrinterByID(mPrintJob.Workstation.Printers.EndorsementPrinterId());
            DbPrinter backupPrinter = null;
            return AddPrinters(endorsementPrinter, backupPrinter);
        }
    }
}
