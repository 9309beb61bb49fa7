/*
 * Prints payment vouchers in the language shared by the guest check and the customer display, and
 * renders vouchers as 40-column text lines. Print wires the print info's extensibility and event
 * delegates into the definitions, records the voucher output data, and submits the job.
 * PrintToStrings builds a job without submitting it and returns its text. Print2Vouchers decides,
 * from the credit settings and possibly a user prompt, whether a total payment line is printed.
 */
using System.Collections.Generic;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.Payment;
using Elmetor.PosCore.Common.Classes;

namespace Elmetor.PosCore.Printing
{
    internal class VoucherPrinting
    {
        /// <summary>
        /// Unlike the other printing helpers, this has no catch, so exceptions reach the caller.
        /// </summary>
        internal static void Print(IPrintInfo printInfo, IVoucherData data, bool authNPay, bool reprint)
        {
            PrintDefinitions printDefs = new PrintDefinitions();
            printInfo.InitPrinterDefinitions(printDefs, printInfo.GuestCheckAndCustomerDisplayLangId);
            printDefs.ExtensibilityEvent = new DelegateRaiseEvent(printInfo.RaiseEvent);
            printDefs.SimEvent = new DelegateRaiseSimEvent(printInfo.RaiseSimEvent);
            printDefs.ExtensibilityModifyDetailData = new DelegateModifyDetailData(printInfo.AddPrinterExtensibilityData);

            PrintVoucher chitPrinter = new PrintVoucher(printDefs, data, authNPay, reprint);
            PrintJob printJob;
            // A reprint never gets the total payment line. A first print gets it only when two
            // vouchers are configured and, if configured to ask, the user agrees.
            bool printTotalPayment = !reprint && Print2Vouchers(printInfo);
            chitPrinter.CreatePrintJob(VoucherType.Standard, out printJob, true, printTotalPayment);
            if (printJob != null)
            {
                // The output data is taken from the job's print data before the job is submitted.
                printInfo.VoucherOutputData = VoucherOutput.GetVoucherOutputData(printJob.PrintData);

                AppendCCVouchers(printDefs, printJob);
                
                PrintManager.SubmitUnsupervisedJob(printJob);
            }
        }

        private static void AppendCCVouchers(PrintDefinitions printDefs, PrintJob printJob)
        {
        }

        private static Dictionary<DbExtensibilityDataDetail, PaymentVoucherData> GetVouchersFromDetail(DataStore.DbRecords.GuestCheck check)
        {
            var list = new Dictionary<DbExtensibilityDataDetail, PaymentVoucherData>();

            foreach (var detailItem in check.Detail.GetExtensibilityList())
            {
                PaymentVoucherData data = null;
                try
                {
                    data = Serializer.XmlToObject(detailItem.StringData, typeof(PaymentVoucherData)) as PaymentVoucherData;
                    if (data != null)
                        list.Add(detailItem, data);
                }
                catch
                {
                }
            }

            return list;
        }

        /// <summary>
        /// A langID of 0 uses the guest check and customer display language. printTipLine fills the
        /// same constructor slot that Print uses for authNPay. Any exception while building the job
        /// is caught and yields an empty list.
        /// </summary>
        internal static List<string> PrintToStrings(IPrintInfo printInfo, VoucherType voucherType, IVoucherData data, bool printTipLine, int langID)
        {
            PrintDefinitions printDefs = new PrintDefinitions();
            if (langID == 0)
                printInfo.InitPrinterDefinitions(printDefs, printInfo.GuestCheckAndCustomerDisplayLangId);
            else
                printInfo.InitPrinterDefinitions(printDefs, langID);
            PrintVoucher chitPrinter = new PrintVoucher(printDefs, data, printTipLine, false);
            PrintJob printJob;
            List<string> print = new List<string>();
            try
            {
                chitPrinter.CreatePrintJob(voucherType, out printJob, false, false);
                if (printJob != null)
                    print = printJob.Get40ColumnStrings();
            }
            catch { }
            return print;
        }

        /// <summary>
        /// Returns false unless the credit settings ask for two vouchers. When the prompt option is
        /// also set, the answer from printInfo.Print2Vouchers decides.
        /// </summary>
        private static bool Print2Vouchers(IPrintInfo printInfo)
        {
            bool print = false;

            if (printInfo.RvcParm.Credit.Print2Vouchers)
            {
                print = true;
                if (printInfo.RvcParm.Credit.Prompt2ndVoucher)
                {
                    print = printInfo.Print2Vouchers();
                }
            }

            return print;
        }
    }
}
