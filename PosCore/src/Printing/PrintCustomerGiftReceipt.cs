using Elmetor.Ops.PosCoreText;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.Text;
using Elmetor.PosCore.DataStore.DataAccess;
using Elmetor.PosCore.Extensibility;


namespace Elmetor.PosCore.Printing
{
    /// <summary>
    /// Prints a gift receipt only from extensibility header and trailer data, sent to the guest
    /// check printer with the workstation backup.
    /// </summary>
    public class PrintCustomerGiftReceipt : PrintCommon
    {
        public PrintCustomerGiftReceipt(PrintDefinitions defs)
            : base(defs, defs.LangId)
        {
        }

        public void CreatePrintJob(out PrintJob job)
        {
            job = null;

            if (!GetPrinters())
            {
                return;
            }

            FormatForPrimaryAndBackupPrinters(out job);
        }

        /// <summary>
        /// Header and trailer share currentIndex so the trailer continues where the header stopped.
        /// </summary>
        protected override void FormatData()
        {
            // Base 0 index of data to print
            int currentIndex = 0;

            // Get Headers
            PrintExtensibilityData("@@GiftReceipt", ref currentIndex, DescriptorTypes.GiftReceiptHeader);

            // Get Trailers
            PrintExtensibilityData("@@GiftReceipt", ref currentIndex, DescriptorTypes.GiftReceiptTrailer);


            // With no extensibility lines the job gets no cut and no description.
            if (mPrintJob.PrintData.Count > 0)
            {
                // we have header,detail or totals to print so add cut yape 
                mPrintJob.BPageCut = true;

                mPrintJob.Description = GetPrintingText(EPrintingIds.GIFT_RECEIPT);
            }
        }

        private bool GetPrinters()
        {
            //protect against an aliased table (not likely) where we already have print job data. 
            //Clear and get a new one.
            mPrintJob.Printers.Clear();

            DbPrinter guestCheckPrinter = mDefs.DS.ReadPrinterByID(mPrintJob.Workstation.Printers.GuestCheckPrinterId());
            DbPrinter backupPrinter = mDefs.DS.ReadPrinterByID(mPrintJob.Workstation.Printers.BackupPrinterId());

            return AddPrinters(guestCheckPrinter, backupPrinter);
        }
    }
}
