/*
 * Builds the print job for a paid-in or paid-out chit. CreatePrintJob first obtains validation
 * printers and leaves the job null when that fails; otherwise it formats for the primary and
 * backup printers. FormatData lays out a header with the backup lines, the double-width chit name,
 * the receptacle name and the session id, then a body of details ending in the total, and marks
 * the job for a partial cut.
 */
using Elmetor.Ops.PosCoreText;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.DataStore;

namespace Elmetor.PosCore.Printing
{
    class PaidInPaidOutChit : PrintCommon
    {

        PaidInPaidOutData mData;

        internal PaidInPaidOutChit(PrintDefinitions defs, PaidInPaidOutData data)
            : base(defs, defs.LangId)
        {
            mData = data;
        }

        internal void CreatePrintJob(out PrintJob job)
        {
            job = null;
            if (!GetValidationPrinters())
                return;
            FormatForPrimaryAndBackupPrinters(out job);
        }

        protected override void FormatData()
        {
            FormatHeader();
            FormatBody();
            mPrintJob.BPartialPageCut = true;
            // The job description reuses the chit name text.
            mPrintJob.Description = GetPrintingText(mData.ChitNamePrintingId);
        }

        void FormatHeader()
        {
            AddBackupPrinterLines();
            AddCenteredLineDW(mData.ChitNamePrintingId);
            AddBlankLines(1);
            AddCenteredLine(mData.ReceptacleName.GetString(mDefs.LangId));
            AddCenteredLine(mData.SessionId.ToString());
            AddBlankLines(1);
        }

        void FormatBody()
        {
            GetBaseCncyWithDesc(mData.Amount);

            AddLineLeftAndRightJustified(EPrintingIds.ChitPrintDate, System.DateTime.Now.ToString(), true);
            AddLineLeftAndRightJustified(EPrintingIds.ChitEmployee, mData.Employee.FullName, true);
            // Account and vendor lines appear only when those objects are set.
            if (mData.Account != null)
                AddLineLeftAndRightJustified(EPrintingIds.ChitAccount, mData.Account.Name, true);
            if (mData.Vendor != null)
                AddLineLeftAndRightJustified(EPrintingIds.ChitVendor, mData.Vendor.Name, true);
            // The invoice description and date print only under an invoice number, and a date
            // equal to DateTime.MinValue is treated as no date.
            if (!StringUtils.IsEmpty(mData.InvoiceNumber))
            {
                AddLineLeftAndRightJustified(EPrintingIds.ChitInvoiceNumber, mData.InvoiceNumber, true);
                if (!string.IsNullOrEmpty(mData.InvoiceDescription))
                    AddLineLeftAndMultiLineRightJustified(EPrintingIds.ChitInvoiceDescription, mData.InvoiceDescription, false);
                if (mData.InvoiceDateLocal != System.DateTime.MinValue)
                    AddLineLeftAndRightJustified(EPrintingIds.ChitInvoiceDate, mData.InvoiceDateLocal.ToShortDateString(), true);
            }
            // A reason whose DescID is 0 is treated as no reason.
            if (mData.Reason.DescID != 0)
                AddLineLeftAndRightJustified(EPrintingIds.ChitReason, mData.Reason.Name, true);
            if (!string.IsNullOrEmpty(mData.Reference))
                AddLineLeftAndMultiLineRightJustified(EPrintingIds.ChitReference, mData.Reference, false);
            AddBlankLines(1);
            // The total uses the decimal places, symbols and thousands setting carried in mData.
            AddLineLeftAndRightJustified(EPrintingIds.ChitTotal,
                mFormatter.CurrencyFormatString(mData.Amount,
                                                            mData.CurrencyDecimalPlaces,
                                                            mData.CurrencySymbol,
                                                            mData.CurrencyTrailingSymbol,
                                                            mData.CurrencyUseThousandsChar), true);
            AddLineLeftAndRightJustified(EPrintingIds.ChitCmClass, mData.CmClass.Name, true);
        }
    }
}
