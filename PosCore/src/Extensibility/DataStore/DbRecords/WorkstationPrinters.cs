using System.Collections.Generic;
using Elmetor.PosCore.Extensibility.DataStore.RawRecords;

namespace Elmetor.PosCore.Extensibility.DataStore.DbRecords
{
    /// <summary>
    /// This class is a list of printers expected for this station.
    /// it can be initialied from DataBase.
    /// </summary>
    public class WorkstationPrinters : List<DbWorkstationPrinter>
    {
        /// <summary>
        /// The List is populated from the list of raw records supplied to this method.
        /// They are then converted to the extensibility format.
        /// </summary>
        /// <param name="list"></param>
        internal void Initialize(DataStoreClient ds, DbWorkstation record, List<WORKSTATION_PRINTER> list)
        {
            foreach (WORKSTATION_PRINTER raw in list)
            {
                DbWorkstationPrinter dbPtr = new DbWorkstationPrinter();
                dbPtr.Read(ds, raw);
                this.Add(dbPtr);
            }
        }

        /// <summary>
        /// Return the first guest check printer in the list (if any).
        /// </summary>
        /// <returns></returns>
        public DbKey.PrinterID GuestCheckPrinterId()
        {
            return FindPrinterId(PrinterType.GuestCheck);
        }
        public DbKey.PrinterID BackupPrinterId()
        {
            return FindPrinterId(PrinterType.Backup);
        }
        public DbKey.PrinterID ReceiptPrinterId()
        {
            return FindPrinterId(PrinterType.CustomerReceipt);
        }
        public DbKey.PrinterID ReportPrinterId()
        {
            return FindPrinterId(PrinterType.Report);
        }
        public DbKey.PrinterID EndorsementPrinterId()
        {
            return FindPrinterId(PrinterType.Endorsement);
        }
        public DbKey.PrinterID LocalOrderPrinterId()
        {
            return FindPrinterId(PrinterType.LocalOrder);
        }
        public DbKey.PrinterID MemoCheckPrinterId()
        {
            return FindPrinterId(PrinterType.MemoCheck);
        }
        public DbKey.PrinterID TimeCardPrinterId()
        {
            return FindPrinterId(PrinterType.TimeCard);
        }
        public DbKey.PrinterID TimeChitPrinterId()
        {
            return FindPrinterId(PrinterType.TimeChit);
        }
        public DbKey.PrinterID ValidationPrinterId()
        {
            return FindPrinterId(PrinterType.Validation);
        }
        public DbKey.PrinterID VoucherPrinterId()
        {
            return FindPrinterId(PrinterType.Voucher);
        }

        /// <summary>
        /// Return the first printerId in the list that has the given printerType
        /// </summary>
        /// <returns></returns>
        public DbKey.PrinterID FindPrinterId(PrinterType printerType)
        {
            foreach (DbWorkstationPrinter d in this)
            {
                if (d.PrinterType == printerType)
                {
                    return d.PrinterID;
                }
            }
            return new DbKey.PrinterID();
        }
    }
}
