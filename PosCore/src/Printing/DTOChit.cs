/*
 * Builds the order chit print job for the check in the parameters. CreatePrintJob takes the
 * order-device index from the check's order method and resolves it to a device, following at most
 * one redirect. It turns that device into a primary and a backup printer and registers both before
 * the shared primary/backup formatting runs. FormatData writes the chit: a header with the chit
 * title and check number, then the customer block in its chit form, which includes the provider,
 * the courier phone and the order notes.
 */
using System;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.Reporting;

namespace Elmetor.PosCore.Printing
{
    internal class DTOChit : DTOPrintCommon
    {                
        /// <summary>
        /// The base constructor already stores parameters and definitions; mPrintInfo is set only
        /// here, and the order-device lookup needs it later.
        /// </summary>
        internal DTOChit(IPrintInfo printInfo, PrintDefinitions defs, DTOPrintParameters parameters)
            : base(defs, parameters)
        {
            mParameters = parameters;
            mPrintInfo = printInfo;
            lt = defs;
        }

        internal void CreatePrintJob(out PrintJob job)
        {
            job = null;

            // An index of 0 means the check has no order method or no device. Both that and a
            // failed printer lookup log a message and leave job null.
            int OrderDeviceIndex = GetDTOOrderDeviceIndex();
            if (OrderDeviceIndex == 0 || !GetPrintDevices(OrderDeviceIndex))
            {
                CoreLogging.LogAlways("DTO Chit Printing device not configured or invalid.");
                return;
            }
            FormatForPrimaryAndBackupPrinters(out job);
        }

        protected override void FormatData()
        {
            // Description must be set before FormatHeader runs, because the header prints it as
            // the centered double-wide title.
            mPrintJob.BPartialPageCut = true;
            mPrintJob.Description = mParameters.ChitHeaderName;
            FormatHeader();
            FormatBody(false);
        }

        private bool GetPrintDevices(int orderDeviceIndex)
        {
            // Printers are cleared first, so a failed lookup leaves the job with no printers
            // rather than with old ones.
            mPrintJob.Printers.Clear();

            DbOrderDevice.DomType domType = DbOrderDevice.DomType.DomNone;
            var orderDevicesList = OrderDevicePrinting.DTOGetOrderDeviceList(
                mPrintInfo, null, domType, mDefs.DS, true);
            if (orderDevicesList != null)
            {
                DbOrderDevice orderDevice = null;
                // The index is 1-based: index 3 reads element 2 and needs at least 3 devices. A
                // larger index leaves orderDevice null, and the method returns false.
                if (orderDevicesList.Count >= orderDeviceIndex)
                {
                    orderDevice = orderDevicesList[orderDeviceIndex - 1];
                }
                if (orderDevice != null)
                {
                    DbKey.OrderDeviceID pmcRedirectOrderDeviceID = new DbKey.OrderDeviceID(orderDevice.PmcRedirectOrderDeviceID);
                    // Only one redirect hop is followed. If the target ID is not in the list, the
                    // original device is kept.
                    DbKey.OrderDeviceID redirectOrderDeviceID = orderDevice.TempRedirectActive ? pmcRedirectOrderDeviceID : orderDevice.RedirectOrderDeviceID;
                    if (orderDevice.OrderDeviceID != redirectOrderDeviceID)
                    {
                        foreach (var orderDeviceInList in orderDevicesList)
                        {
                            if (orderDeviceInList.OrderDeviceID == redirectOrderDeviceID)
                            {
                                orderDevice = orderDeviceInList;
                                break;
                            }
                        }
                    }

                    DbKey.PrinterID primaryID = new DbKey.PrinterID((Int32)orderDevice.PrimaryID);
                    DbKey.PrinterID backupID = new DbKey.PrinterID((Int32)orderDevice.SecondaryBackupID);

                    // PrimaryType 1 prints on the device's secondary backup alone. A local-printer
                    // device uses this workstation's order and backup printers instead.
                    if (orderDevice.PrimaryType == 1)
                    {
                        primaryID = backupID;
                        backupID = new DbKey.PrinterID(0); // none
                    }
                    else if (orderDevice.IsLocalPrinter())
                    {
                        primaryID = mDefs.Workstation.Printers.LocalOrderPrinterId();
                        backupID = mDefs.Workstation.Printers.BackupPrinterId();
                    }
                    DbPrinter orderPrinter = mDefs.DS.ReadPrinterByID(primaryID);
                    DbPrinter backupPrinter = mDefs.DS.ReadPrinterByID(backupID);
                    return AddPrinters(orderPrinter, backupPrinter);
                }
                return false;
            }
            return false;
        }
    }
}
