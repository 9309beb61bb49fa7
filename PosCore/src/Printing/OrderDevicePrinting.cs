/*
 * Routes the unposted items of a guest check to the revenue center's 32 order devices, which are
 * kitchen printers or KDS displays, following redirects and printer backups. Print skips training,
 * edited, reopened and do-not-post checks, then Execute loads the devices and builds the device
 * indices enabled for the check's order type and for any menu item order type overrides. For each
 * index, DeviceConfiguredToPrintNow decides whether the device takes part and also sets mDevice
 * and mRedirectDevice for the later steps. KDS targets go through a KdsSuborder send, and printers
 * through a PrintOrder job submitted to PrintManager. Each attempt is tracked in the static
 * OrderDeviceStateList, and a null tender marks a DOM on-the-fly or on-next request rather than
 * tender-driven printing.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.Checks;
using Elmetor.PosCore.Common;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.LES.KDS;

namespace Elmetor.PosCore.Printing
{
    //----------------------------------------------------------------------------
    class OrderDevicePrinting
    {
        IPrintInfo mPrintInfo;
        /// <summary>
        /// Shared by every call. Print re-initialises it with the property's alerting setting
        /// whenever property parameters are present, and Execute adds one status for each device it
        /// attempts.
        /// </summary>
        public static OrderDeviceStatusList OrderDeviceStateList = new OrderDeviceStatusList();
        Elmetor.PosCore.DataStore.DbRecords.DbOrderDevice.DomType mDomType;
        /// <summary>
        /// String of '0'/'1' flags in which device index i is read at position i + 8, so device 0
        /// is at position 8. Null means no per-device filtering.
        /// </summary>
        StringBuilder mDomPrintOptionBits;
        DataStoreClient mDS;
        DbTenderMedia mTender;
        /// <summary>
        /// Pairs an order type with the zero-based indices of the devices enabled for it. A copy of
        /// this struct shares the same OrderDevices list, so filling a copy, as
        /// GetActiveOrderDevices and the foreach in GetListOfOrderTypeOverrides do, also fills the
        /// stored entry.
        /// </summary>
        private struct OrderTypeOrderDevices
        {
            public RvcOrderType OrderType;
            public List<int> OrderDevices;

            public OrderTypeOrderDevices(RvcOrderType orderType)
            {
                OrderType = orderType;
                OrderDevices = new List<int>();
            }
        }
        OrderTypeOrderDevices mActiveOrderTypeDevices;
        /// <summary>
        /// One entry for each distinct menu item order type that routes by order type and differs
        /// from the check's active type; built by GetListOfOrderTypeOverrides.
        /// </summary>
        List<OrderTypeOrderDevices> mMenuItemOrderTypeOverrideList = new List<OrderTypeOrderDevices>();
        /// <summary>
        /// Union of the device indices from the active order type and from every override, kept in
        /// first-seen order; Execute iterates this list.
        /// </summary>
        List<int> mConsolidatedListOfActiveOrderDevices = new List<int>();

        /// <summary>
        /// Set for each device index by DeviceConfiguredToPrintNow. mRedirectDevice stays equal to
        /// mDevice when the device is not redirected to another device.
        /// </summary>
        DbOrderDevice mDevice;
        DbOrderDevice mRedirectDevice;

        bool mPrintNow;
        bool mRefire;
        /// <summary>
        /// Workstation-level kitchen theme mask, read only when a theme is active.
        /// IsOrderDeviceEnabled checks it before any order type or workstation mask.
        /// </summary>
        DbKdsThemeWsOrderDevice mKdsThemeWsOrderDevice;

        /// <summary>
        /// Both redirect properties read mDevice and mRedirectDevice, so they only mean something
        /// after DeviceConfiguredToPrintNow has set those fields for the current index.
        /// </summary>
        internal bool KdsRedirectedToPrinter
        {
            get
            {
                return mDevice.IsKds() && mRedirectDevice.IsPrinter();
            }
        }
        internal bool PrinterRedirectedToKds
        {
            get
            {
                return mDevice.IsPrinter() && mRedirectDevice.IsKds();
            }
        }
        private bool IsDomOnFlyOrDomOnNextRequest
        {
            get
            {
                return mTender == null;
            }
        }

        //----------------------------------------------------------------------------
        /// <summary>Print to specified domType.  Only applies to unposted items.</summary>
        internal static void Print(IPrintInfo printInfo, DbTenderMedia def, DbOrderDevice.DomType domType,
                                                        StringBuilder domPrintOptionBits, DataStoreClient ds, bool printNow = false, bool reFire = false)
        {
            // Training, closed-check edit, reopened and do-not-post-total checks send nothing to
            // order devices.
            if (printInfo.GuestChk.Training || printInfo.GuestChk.TF_CLSD_CHK_EDIT || 
                printInfo.GuestChk.TF_REOPENED_CHECK || printInfo.GuestChk.DoNotPostTtl)
            {
                return;
            }

            if (printInfo.PropertyParm != null)
            {
                OrderDeviceStateList.Init(printInfo.PropertyParm.General.EnableAlerting);
            }

            // The lists this instance builds are never cleared, so every print needs its own
            // instance.
            OrderDevicePrinting odp = new OrderDevicePrinting()
            {
                mPrintInfo = printInfo,
                mDomType = domType,
                mDomPrintOptionBits = domPrintOptionBits,
                mDS = ds,
                mTender = def,
                mPrintNow = printNow,
                mRefire = reFire
            };
            odp.Execute();
        }

        //----------------------------------------------------------------------------
        internal void Execute()
        {
            try
            {
                // Language read before the per-device loop; CreatePrintJob overwrites
                // printerDefs.LangId per device, so the check's language is restored
                // before each device.
                PrintDefinitions printerDefs = GuestCheckPrinting.GetPrintDefinitions(new GuestCheckPrintParameters(mPrintInfo, mTender, mPrintInfo.CashDrawerNumber(), new DelegateRaiseEvent(mPrintInfo.RaiseEvent), new DelegateRaiseSimEvent(mPrintInfo.RaiseSimEvent)));
                printerDefs.ExtensibilityCustomPrintJob = new DelegateGetCustomPrintData(mPrintInfo.CustomFormatting);
                int langId = printerDefs.LangId;

                List<DbOrderDevice> devices = GetOrderDevices();
                // Indices 0..31 are used directly below, so a device list shorter than 32 aborts
                // the print.
                if (devices.Count < 32)
                {
                    CoreLogging.LogAlways("Insufficient number of Order Devices in datastore: " + devices.Count.ToString());
                    return;
                }

                CStartAndEndLogger logger = new CStartAndEndLogger("Print Order Devices", (Elmetor.LES.EGateway.EGatewayAppParams.LOG_ZONE_INDEX) CoreZones.Printing);

                // Fills mConsolidatedListOfActiveOrderDevices, so it must run before the loop
                // below.
                GetOrderDeviceAndOrderTypeLists();

                foreach (int i in mConsolidatedListOfActiveOrderDevices)
                {
                    printerDefs.LangId = langId;
                    // Besides making the decision, this call sets mDevice and mRedirectDevice,
                    // which the rest of the iteration uses.
                    if (DeviceConfiguredToPrintNow(devices, i, printerDefs))
                    {
                        // Null when the device serves the active order type and every override;
                        // otherwise it lists the order types whose items this device should
                        // receive.
                        List<RvcOrderType> deviceOrderTypeList = GetDeviceOrderTypeList(i);

                        bool fromBackupPrinterToKDS = false;
                        OrderDeviceStatus ods = new OrderDeviceStatus()
                        {
                            Device = mDevice,
                            RedirectDevice = mRedirectDevice,
                            PrinterDefs = printerDefs
                        };
                        // The status is registered before sending. It is removed below when the
                        // device is skipped on a DOM request or the submit fails. It stays when
                        // the KDS path ends the iteration or when no job is created.
                        OrderDeviceStateList.Add(ods);

                        if (mRedirectDevice.IsKds())
                        {               // KDS primary.
                            // Returns false only when a normal (not on-the-fly) KDS send failed
                            // and the redirect device has a secondary backup. In that case the
                            // device falls through to printer output, submitted as a backup job.
                            if (SentToKdsOrPrinterBackupNotWanted(printerDefs, i, deviceOrderTypeList))
                            {
                                continue;
                            }
                            // Do printer backup on KDS primary failure.
                            fromBackupPrinterToKDS = true;
                        }

                        // On a DOM on-the-fly or on-next request, a printer job is made only as a
                        // KDS backup. A KDS device redirected to a printer gets nothing on such a
                        // request.
                        if (!KdsRedirectedToPrinter && IsDomOnFlyOrDomOnNextRequest && !fromBackupPrinterToKDS)
                        {
                            OrderDeviceStateList.Remove(ods);
                            continue;
                        }
                        else if (KdsRedirectedToPrinter && IsDomOnFlyOrDomOnNextRequest)
                        {
                            OrderDeviceStateList.Remove(ods);
                            continue;
                        }

                        List<SortedDetailBase> sortedList;
                        // CreatePrintJob overwrites printerDefs.LangId, Width and LocaleId, which
                        // is why LangId is reset at the top of each iteration.
                        var job = CreatePrintJob(printerDefs, i, out sortedList, devices, deviceOrderTypeList);
                        if (job != null)
                        {
                            ods.PrintJobGuid = job.Guid;
                            ods.Items = sortedList;
                            bool result = PrintManager.SubmitUnsupervisedJob(job, isBackup: fromBackupPrinterToKDS);
                            // A rejected submit removes the status, so only submitted jobs remain
                            // tracked.
                            if (!result)
                            {
                                OrderDeviceStateList.Remove(ods);
                            }
                        }
                    }
                }

                // This line is not reached when an exception is thrown, so the closing timing
                // entry is only logged on success.
                logger.End();
            }
            catch (Exception ex)
            {
                CoreLogging.LogAlways(string.Concat("Order Device Printing exception" + ex.ToString()));
                mPrintInfo.ShowException("Printing", ex);
            }
            finally
            {
                // Runs even after an exception. When DOM is off for the revenue center and waste
                // is not active, the check's KDS order id is cleared after every print.
                if (!mPrintInfo.GuestChk.IsWasteActive && !mPrintInfo.RvcParm.General.EnableDom)
                {
                    mPrintInfo.GuestChk.KdsOrderId = "";
                }
            }
        }

        //---------------------------------------------------------------------------
        internal List<DbOrderDevice> GetOrderDevices()
        {
            bool useKitchenThemeForRedir = true;
            // Read for each revenue center. A count other than exactly 32 skips the kitchen theme
            // overlay, and the callers reject a list shorter than 32.
            List<DbOrderDevice> devices = mDS.ReadOrderDeviceList((int)mPrintInfo.RvcConfig.RevCtrID);
            if (devices.Count == 32 && mPrintInfo.ActiveKitchenThemeID > 0)
            {

                mDS.PopulateCacheIfNotAlreadyInCache(typeof(DbKdsThemeOrderDevice), (int)mPrintInfo.RvcConfig.RevCtrID);
                List<DbKdsThemeOrderDevice> themeDevices = mDS.ReadKdsThemeOrderDevices(mPrintInfo.RvcConfig.RevCtrID.Value,
                                                                          DbKey.KdsThemeID.FromValue(mPrintInfo.ActiveKitchenThemeID));
                // A theme with fewer than 32 entries is ignored, and the devices fall through to
                // the restore below.
                if (themeDevices.Count < 32)
                {
                    CoreLogging.LogAlways(string.Format("Ignore Kitchen Theme Order Devices settings. " +
                        "Number of devices defined: {0}. Kitchen Theme ID {1}. Rvc Number {2}",
                        devices.Count.ToString(),mPrintInfo.ActiveKitchenThemeID,mPrintInfo.RvcConfig.ObjectNumber));
                }
                else
                {
                    // Theme values are copied position by position, so theme entry n applies to
                    // device n.
                    for (int i = 0; i < 32; i++)
                    {
                        devices[i].CopyFromKdsThemeOrderDevice(themeDevices[i]);
                    }
                    useKitchenThemeForRedir = false;
                }
            }
            // The restore runs whenever no theme was applied, including when there is no active
            // theme and when the theme is incomplete. For a single call, either the theme copy or
            // the restore happens, never both.
            if (useKitchenThemeForRedir)
            {
                foreach (var dev in devices)
                {
                    dev.RestoreOrderDeviceOrigValue();
                }
            }
            return devices;
        }

        //----------------------------------------------------------------------------
        private bool IsOrderDeviceEnabled(int bitToCheck, RvcOrderType orderType, DbKdsThemeOrderType kdsThemOrderTypeOrderDevice)
        {
            // Masks are checked in this order: the kitchen theme order type mask, then the kitchen
            // theme workstation mask, then the order type's own mask when it routes by order type,
            // and otherwise the workstation mask. bitToCheck is 1-based, and the theme masks are
            // '0'/'1' strings, so bit 3 reads character 2.
            if (kdsThemOrderTypeOrderDevice != null)
            {
                return kdsThemOrderTypeOrderDevice.OrderDeviceMask[bitToCheck - 1] == '1';
            }
            else if (mKdsThemeWsOrderDevice != null)
            {
                return mKdsThemeWsOrderDevice.OrderDeviceMask[bitToCheck - 1] == '1';
            }
            else if (orderType.EnableRoutingOrderByOrderType)
            {
                return orderType.OrderDeviceMask.CheckBit(bitToCheck);
            }
            return mPrintInfo.UwsDef.OrderDevices.CheckBit(bitToCheck);
        }

        //----------------------------------------------------------------------------
        private static DbOrderDevice GetRedirectOrderDevice(List<DbOrderDevice> devices, DbKey.OrderDeviceID redirectOrderDeviceID)
        {
            // Linear search by ID. It returns null when no device has that ID, which makes
            // DeviceConfiguredToPrintNow skip the device.
            foreach (DbOrderDevice d in devices)
            {
                if (d.OrderDeviceID == redirectOrderDeviceID)
                {
                    return d;
                }
            }
            return null;
        }

        //--------------------------------------------------------------------
        internal static bool CondimentsMatch(DbMenuItemDetail lhs, DbMenuItemDetail rhs)
        {
            // The comparison depends on order: both lists must have the same length and match
            // position by position. The same condiments in a different order do not match, and two
            // empty lists do match.
            if (lhs.Condiments.Count != rhs.Condiments.Count)
            {
                return false;
            }
            for (int i = 0; i < lhs.Condiments.Count; i++)
            {
                if (!lhs.Condiments[i].IsMatch(rhs.Condiments[i]))
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary> Create a print job for the given order device </summary>
        private PrintJob CreatePrintJob(PrintDefinitions printDefs, int i, List<DbOrderDevice> devices = null, List<RvcOrderType> deviceOrderTypeList = null)
        {
            // Overload for callers that do not need the sorted item list.
            List<SortedDetailBase> sortedList;
            return CreatePrintJob(printDefs, i, out sortedList, devices, deviceOrderTypeList);
        }

        /// <summary> Create a print job for the given order device </summary>
        private PrintJob CreatePrintJob(PrintDefinitions printDefs, int i, out List<SortedDetailBase> sortedList,
                                        List<DbOrderDevice> devices = null, List<RvcOrderType> deviceOrderTypeList = null)
        {
            PrintJob job;
            // A nonzero device language replaces the language passed in. This changes the
            // printDefs instance that all devices share.
            printDefs.LangId = (mDevice.LangID != 0x00) ? (int)mDevice.LangID : printDefs.LangId;
            printDefs.Width = 40;
            printDefs.LocaleId = mPrintInfo.GetLanguagesLocaleId(printDefs.LangId);
            PrintOrder printOrderJob = new PrintOrder(mTender, printDefs, mDevice, mRedirectDevice, i, mPrintInfo.GuestChk.TransState);
            printOrderJob.OrderDevices = devices;
            printOrderJob.OrderTypeList = deviceOrderTypeList;
            printOrderJob.OrderType = printDefs.Check.ActiveOrderType;
            printOrderJob.mRefire = mRefire;
            // The job can come back null, and Execute then submits nothing for this device.
            printOrderJob.CreatePrintJob(out job);
            sortedList = printOrderJob.mSortedList;
            return job;
        }

        private bool SentToKdsOrPrinterBackupNotWanted(PrintDefinitions printDefs, int i, List<RvcOrderType> orderTypeList)
        {
            // KDS parameters are read for the redirect device, which is the KDS target on this
            // path.
            DbKdsOrderDevice orderDev = mDS.ReadKdsOrderDeviceByID((int)mPrintInfo.RvcConfig.RevCtrID, mRedirectDevice.KdsOrderDeviceParamsID);
            KdsSuborder kds = new KdsSuborder(printDefs, mDevice, mRedirectDevice, i, mPrintInfo, mDomType, orderDev, orderTypeList, printDefs.Check.ActiveOrderType);
            // On-the-fly covers DOM on-next and on-the-fly sends, and also any send when alerting
            // is disabled for the property.
            bool onTheFlyPrint = (mDomType == DbOrderDevice.DomType.DomOnNext
                                    || mDomType == DbOrderDevice.DomType.DomOnTheFly
                                    || (mPrintInfo.PropertyParm != null && !mPrintInfo.PropertyParm.General.EnableAlerting)); // ignore BSEP failure

            // For on-the-fly sends tied to a service total or payment tender, a printer job is
            // built ahead of time and attached to the suborder as its backup.
            if (onTheFlyPrint && IsValidTenderForKdsBackupPrint)
            {
                kds.mBackupPrintJob = CreatePrintJob(printDefs, i);
            }
            // Any result other than SUCCESS counts as a failure. For example, if a normal DOM send
            // fails and SecondaryBackupID is 2, this returns false and Execute prints a backup
            // job. After an on-the-fly failure or any success it returns true, and nothing more is
            // printed here.
            if (kds.FormatAndSendOrder((EPTK_CheckState)EPTK_ORDER_RVC_MAIN.OE_CHECK_NEW, onTheFlyPrint, mRefire) != (int)EPTK_EGatewayError.SUCCESS)
            {
                if (!onTheFlyPrint)
                { // if normal doms or pre-request dom, then no printer backup on send to KDS failure.
                    if (mRedirectDevice != null && mRedirectDevice.SecondaryBackupID > 0)
                    {
                        return false;
                    }
                }
                return true;
            }
            return true;
        }

        private bool IsValidTenderForKdsBackupPrint
        {
            get
            {                       // Printing not on request.
                // Only service total and payment tenders qualify, so a DOM request with a null
                // tender never does.
                return (mTender != null && (mTender.TendMedType == TenderTypes.TmedSvcTtlType || mTender.TendMedType == TenderTypes.TmedPaymentType));
            }
        }

        private bool SendToBackupPrinterIfPreviousKDSSendUnsuccessfull(int orderDevice, PrintDefinitions printDefs)
        {
            bool printToBackup = false;
            // A printer job is built only when a KDS message for this check's order id and device
            // has failed or is still pending. KdsHelper's result becomes the return value, which
            // is false when nothing had failed or no job was created.
            if (KdsHelper.HaveFailedOrPendingKdsMessage(mPrintInfo.GuestChk.KdsOrderId, mDevice.OrderDeviceID.Value))
            {
                PrintJob printJob = CreatePrintJob(printDefs, orderDevice);
                if (printJob != null)
                {
                    printToBackup = KdsHelper.PrintToBackupIfLastKdsSendFails(printJob, mPrintInfo.GuestChk.KdsOrderId, mDevice.OrderDeviceID.Value);
                }
            }
            return printToBackup;
        }

        /// <summary>
        /// Determine if the order device should print now
        /// </summary>
        private bool DeviceConfiguredToPrintNow(List<DbOrderDevice> devices, int i, PrintDefinitions printDefs)
        {
            // These fields are set even when the method returns false. The redirect starts out as
            // the device itself.
            mDevice = devices[i];
            mRedirectDevice = devices[i];           // Dont' want to shade the device, so set to ourselves.
            if (!mDevice.IsKds() && !mDevice.IsPrinter())
            {           // Order device is not valid to receive an order.
                return false;
            }

            // The option bit for device i sits at position i + 8: i = 0 reads position 8, and i =
            // 31 reads position 39.
            if (mDomPrintOptionBits != null && mDomPrintOptionBits[9 + i - 1] != '1')
            {
                return false;
            }

            // With a service total or payment tender, a DOM on-next or on-the-fly device whose
            // earlier KDS send was just printed to backup is not printed again.
            if (IsValidTenderForKdsBackupPrint)
            { 
                if ((mDevice.IsDomOnNext || mDevice.IsDomOnFly))
                {
                    if (SendToBackupPrinterIfPreviousKDSSendUnsuccessfull(i, printDefs))
                    {
                        return false;
                    }
                }
            }

            DbKey.OrderDeviceID tempRedirectOrderDeviceID = new DbKey.OrderDeviceID(mDevice.PmcRedirectOrderDeviceID);
            // While a temporary redirect is active, the PMC redirect ID replaces the configured
            // one. An ID of 0 means there is no output route, so the device is skipped.
            DbKey.OrderDeviceID redirectOrderDeviceID = (mDevice.TempRedirectActive) ? tempRedirectOrderDeviceID : mDevice.RedirectOrderDeviceID;
            if ((int)redirectOrderDeviceID == 0)
            {           // Order device does not have a redirect.
                return false;
            }

            // A device whose redirect is its own ID keeps mRedirectDevice equal to mDevice.
            if (mDevice.OrderDeviceID != redirectOrderDeviceID)
            {
                mRedirectDevice = GetRedirectOrderDevice(devices, redirectOrderDeviceID);
                if (mRedirectDevice == null)
                {       // Did not find redirect.
                    return false;
                }
            }

            // printNow bypasses the DOM type and discount checks below, but not the validity and
            // redirect checks above.
            if (mPrintNow)
            {
                return true;
            }

            if (KdsRedirectedToPrinter && !IsDomOnFlyOrDomOnNextRequest)
            {
                // Tender printing of a KDS device redirected to a printer.
                return true;
            }

            // DOM type rules are passed as enabled only when DOM is on for the revenue center and
            // waste is not active.
            if (!mDevice.CheckDomType(mDomType, (!mPrintInfo.GuestChk.IsWasteActive && mPrintInfo.RvcParm.General.EnableDom)))
            {
                return false;
            }

            if (PrinterRedirectedToKds && IsDomOnFlyOrDomOnNextRequest)
            {
                // Order on the fly, this order device will not receive the order. Do not attempt to redirect to kitchen printer.
                return false;
            }

            if (IsDomOnFlyOrDomOnNextRequest && mPrintInfo.RvcParm.General.EnableDom)
            {
                DbDiscountDetail dtl = null;
                // Only the last detail of the check is inspected.
                if (mPrintInfo.GuestChk.Detail.GetLastItem() is DbDiscountDetail)
                {   // Normal printing an auto discount will print to a device if the parent is printed.
                    dtl = mPrintInfo.GuestChk.Detail.GetLastItem() as DbDiscountDetail;
                }
                // When the last item is a discount that is not automatic, it goes only to devices
                // set in its own print option bits, using the same i + 8 position. Automatic
                // discounts are not filtered here.
                if (dtl != null && !dtl.AutoDiscount && dtl.PrintOptionBits[9 + i - 1] != '1')
                {       // Normal printing for normal items only.
                    return false;
                }
            }
            return true;
        }

        //-----------------------------------------------------------------------
        /// <summary>Get the order devices that are impacted by the order reasons. /// </summary>
        private void GetOrderDeviceAndOrderTypeLists()
        {
            // mKdsThemeWsOrderDevice must be loaded before the device lists are built, because
            // IsOrderDeviceEnabled reads it.
            if (mPrintInfo.ActiveKitchenThemeID > 0)
            {           // Active Theme. Determine if KDS redirect set up.
                mKdsThemeWsOrderDevice = mDS.ReadKdsThemeWsOrderDevice(mPrintInfo.UwsDef.WorkstationID, DbKey.KdsThemeID.FromValue(mPrintInfo.ActiveKitchenThemeID));
            }

            mActiveOrderTypeDevices = new OrderTypeOrderDevices(mPrintInfo.GuestChk.ActiveOrderType);

            // The order matters: the active list comes first, then the overrides, and the
            // consolidated list needs both.
            GetActiveOrderDevices(mActiveOrderTypeDevices);
            GetListOfOrderTypeOverrides();
            GetConsolidatedOrderDeviceList();
        }

        //-----------------------------------------------------------------------
        private void GetActiveOrderDevices(OrderTypeOrderDevices orderTypeDevices)
        {
            DbKdsThemeOrderType kdsThemOrderTypeOrderDevice = null;
            // The theme order type mask is read only for an order type that routes by order type
            // under an active theme. Otherwise it stays null and the lower-priority masks decide.
            if (mPrintInfo.ActiveKitchenThemeID > 0 && orderTypeDevices.OrderType.EnableRoutingOrderByOrderType)
            {       // Active kitchen theme and order type is enabled for routing.
                kdsThemOrderTypeOrderDevice = mDS.ReadKdsThemeOrderType(
                                                        (int)mPrintInfo.RvcConfig.RevCtrID,
                                                        DbKey.KdsThemeID.FromValue(mPrintInfo.ActiveKitchenThemeID),
                                                        orderTypeDevices.OrderType.OrdTypeIndex);
            }
            // The index i is stored 0-based, while ord is the 1-based bit number the masks use, so
            // device index 4 checks bit 5.
            for (int i = 0; i < 32; i++)
            {
                int ord = i + 1;
                if (IsOrderDeviceEnabled(ord, orderTypeDevices.OrderType, kdsThemOrderTypeOrderDevice))
                {
                    // Tender-driven printing also applies the tender's disabled-device mask. DOM
                    // requests, which have a null tender, skip that mask.
                    if (IsDomOnFlyOrDomOnNextRequest || !mTender.OrderDevicesDisabled.CheckBit(ord))
                    {       // Device may not be disabled.
                        orderTypeDevices.OrderDevices.Add(i);
                    }
                }
            }
        }

        //-----------------------------------------------------------------------
        private void GetListOfOrderTypeOverrides()
        {
            // Full DOM considers every active menu item, and every other DOM type considers only
            // the current round's parent items.
            if (mDomType == DbOrderDevice.DomType.DomFull)
            {
                foreach (DbMenuItemDetail miDtl in mPrintInfo.GuestChk.Detail.GetActiveMenuItemList())
                {
                    AddOrderTypeOverride(miDtl);
                }
            }
            else
            {
                foreach (DbMenuItemDetail miDtl in mPrintInfo.GuestChk.Detail.GetCurrentRoundParentMenuItemList())
                {
                    AddOrderTypeOverride(miDtl);
                }
            }

            // Each override's device list is filled after all overrides are collected.
            foreach (OrderTypeOrderDevices odList in mMenuItemOrderTypeOverrideList)
            {
                GetActiveOrderDevices(odList);
            }
        }

        //-----------------------------------------------------------------------
        private void AddOrderTypeOverride(DbMenuItemDetail miDtl)
        {
            // Only an item with a valid order type that routes by order type and differs from the
            // check's active type creates an override. Its combo sides are added whenever they
            // carry a valid order type.
            if (miDtl.OrderTypeID.Valid && miDtl.OrderType.EnableRoutingOrderByOrderType
                && miDtl.OrderType != mPrintInfo.GuestChk.ActiveOrderType)
            {
                AddOrderTypeToOverrideList(miDtl);
                // Combo side may have different order type as well.
                foreach (DbMenuItemDetail combo in miDtl.ComboSides)
                {
                    if (combo.OrderTypeID.Valid)
                        AddOrderTypeToOverrideList(combo);
                }

            }
        }

        //-----------------------------------------------------------------------
        private void AddOrderTypeToOverrideList(DbMenuItemDetail miDtl)
        {
            // The first occurrence wins, so each order type appears once in the list.
            foreach (OrderTypeOrderDevices odList in mMenuItemOrderTypeOverrideList)
            {
                if (odList.OrderType == miDtl.OrderType)
                {
                    return; // Already added this order type. Do not override
                }
            }
            mMenuItemOrderTypeOverrideList.Add(new OrderTypeOrderDevices(miDtl.OrderType));
        }

        //-----------------------------------------------------------------------
        private void GetConsolidatedOrderDeviceList()
        {
            // Example: active devices [0, 2] and overrides [2, 5] and [7] give [0, 2, 5, 7], with
            // the active devices first.
            foreach (int i in mActiveOrderTypeDevices.OrderDevices)
            {
                mConsolidatedListOfActiveOrderDevices.Add(i);
            }

            foreach (OrderTypeOrderDevices odList in mMenuItemOrderTypeOverrideList)
            {
                foreach (int i in odList.OrderDevices)
                {
                    if (!mConsolidatedListOfActiveOrderDevices.Contains(i))
                    {
                        mConsolidatedListOfActiveOrderDevices.Add(i);
                    }
                }
            }
        }

        //-----------------------------------------------------------------------
        private List<RvcOrderType> GetDeviceOrderTypeList(int i)
        {
            if (mMenuItemOrderTypeOverrideList == null)
            {
                return null;
            }

            // A device that is on the active type and on every override needs no filtering, so
            // null is returned. With no overrides, this reduces to being on the active type.
            bool isOnActiveOrderType = mActiveOrderTypeDevices.OrderDevices.Contains(i);
            foreach (OrderTypeOrderDevices odList in mMenuItemOrderTypeOverrideList)
            {
                if (!odList.OrderDevices.Contains(i))
                {
                    isOnActiveOrderType = false;
                    break;
                }
            }

            if (isOnActiveOrderType)
            {
                return null;
            }

            // Otherwise the list holds the active type if the device serves it, plus only the
            // first override type that includes the device. Example: with active [0, 1], override
            // A [1] and override B [1, 3], device 1 gives null, device 0 gives [active] and device
            // 3 gives [B].
            List<RvcOrderType> ret = new List<RvcOrderType>();
            if (mActiveOrderTypeDevices.OrderDevices.Contains(i))
            {
                ret.Add(mActiveOrderTypeDevices.OrderType);
            }
            foreach (OrderTypeOrderDevices odList in mMenuItemOrderTypeOverrideList)
            {
                if (odList.OrderDevices.Contains(i))
                {
                    ret.Add(odList.OrderType);
                    break;
                }
            }
            return ret;
        }

        internal static List<DbOrderDevice> DTOGetOrderDeviceList(IPrintInfo printInfo, DbTenderMedia def, DbOrderDevice.DomType domType, DataStoreClient ds, bool printNow)
        {
            // Builds a temporary instance only to reuse GetOrderDevices and its kitchen theme
            // overlay. No option bits are set and nothing is printed.
            OrderDevicePrinting odp = new OrderDevicePrinting()
            {
                mPrintInfo = printInfo,
                mDomType = domType,
                mDS = ds,
                mTender = def,
                mPrintNow = printNow
            };
            List<DbOrderDevice> devices = odp.GetOrderDevices();
            // Fewer than 32 devices yields null rather than a short list.
            if (devices.Count < 32)
            {
                CoreLogging.LogAlways("Insufficient number of Order Devices in datastore: " + devices.Count.ToString());
                return null;
            }
            return devices;
        }
    }
}
