using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Elmetor.LES.EGateway;
using static Elmetor.LES.EGateway.EGatewayDefs;
using Elmetor.LES.KDS;
using Elmetor.PosCore.Checks;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.DataStore.QueryObjects.QueryGroups;
using Elmetor.PosCore.Services;
using Elmetor.PosCore.Text;
using Elmetor.Ops;

namespace Elmetor.PosCore.Printing
{
    /// <summary>
    /// Abstraction of the Suborder concept for KDS
    /// </summary>
    internal class KdsSuborder : KdsMessaging
    {
        public KdsSuborder(PrintDefinitions printDefs, DbOrderDevice device, DbOrderDevice redirectDevice, int deviceIndex, IPrintInfo printInfo, DbOrderDevice.DomType domType, DbKdsOrderDevice kdsDevice, List<RvcOrderType> orderTypeList, RvcOrderType orderType) : base(printDefs, printInfo)
        {
            mOrderDevice = device;
            mRedirectOrderDevice = redirectDevice;
            mKdsOrderDevice = kdsDevice;
            mDeviceIndex = deviceIndex;
            mCheck = printInfo.GuestChk;
            mDomType = domType;
            mOrderTypeList = orderTypeList;
            mOrderType = orderType;
            if (device.LangID != 0)
            {
                mLangId = (int)device.LangID;
            }
            mDefs.LangId = mLangId;

            mMsg.mOrder = new StrKdsOrderInfoEx2W();
            mMsg.mOrder.check = new StrKdsCheckInfoEx2W();
            mMsg.mSuborder = new StrKdsSuborderInfoExW();
            mMsg.mItemInfoList = new ArrayList();
        }

        /// <summary>
        /// Format the message and send it to the KDS service
        /// </summary>
        public EGatewayRC FormatAndSendOrder(EPTK_CheckState checkState, bool async, bool reFire)
        {
            mCheckState = checkState;
            SortCheckDetail(reFire);
            // With no items for this device and DOM off, nothing is sent. The device is still
            // reported unavailable, and the call returns success so the caller goes on to other
            // devices.
            if (mSortedList.Count == 0 && !mPrintInfo.RvcParm.General.EnableDom)
            {
                KdsDom.CheckUpdated(this.mPrintInfo, mCheckState);
                // The sorted list is empty here, so listeners get no items with the status.
                OrderDeviceStatusChange(mDefs, mRedirectOrderDevice, mSortedList, false, EGatewayRC.EGWRC_SERVICE_UNAVAILABLE);
                return EGatewayRC.EGWRC_SUCCESS;
            }

            // Extensibility changes are applied to the sorted list before formatting, so they show
            // up in the message.
            PrintOrder.GetChangesFromExtensibility(mSortedList, mDefs, mDS, mLangId);
            FormatMessage(reFire);

            return SendMessage(async);
        }

        /// <summary>
        /// Sort detail items using parameters appropriate for KDS
        /// </summary>
        public void SortCheckDetail(bool reFire)
        {
            SortAndConsolidateParameters sortParams = new SortAndConsolidateParameters();

            // The DOM sort is used only when DOM is on and the check is not in waste mode. In
            // every other case the device's own sort flags decide, and SingleItemPerSuborder takes
            // precedence over print group and seat.
            if (!mPrintInfo.GuestChk.IsWasteActive && mPrintInfo.RvcParm.General.EnableDom)
            {
                sortParams.SetForKdsDom(mDeviceIndex, mOrderDevice, mDomType);
            }
            else
            {
                sortParams.SetForKds(mDeviceIndex, mOrderDevice, false);
                if (mKdsOrderDevice.SingleItemPerSuborder)
                {
                    sortParams.Sorting.SortType = SortType.NoSort;
                }
                else if (mKdsOrderDevice.SortbyPrintGroup)
                {
                    sortParams.Sorting.SortType = SortType.PrintGroup;
                }
                else if (mKdsOrderDevice.SortbySeat)
                {
                    sortParams.Sorting.SortType = SortType.Seat;
                }
                else
                {
                    sortParams.Sorting.SortType = SortType.NoSort;
                }

            }

            // On refire, only items marked for refire stay in the list.
            sortParams.Masking.IncludeRefireItemsOnly = reFire;
            sortParams.Consolidation.Consolidate = false;
            sortParams.SetOrderTypeFilter(mOrderType, mOrderTypeList);
            // DE39429 :Always do not print automatic discount on KDS.
            sortParams.Masking.ExcludeAutomaticDiscounts = true;
            if (mOrderDevice.IsKds())
            {
                sortParams.IsForKds = true;
            }

            sortParams.Sorting.CondimentSortType = (CondimentSortType)mOrderDevice.CondimentSortType;

            CheckDetailSorter sorter = new CheckDetailSorter();
            int localeId = mPrintInfo.GetLanguagesLocaleId(mLangId);
            // The number format comes from the device language, so formatted amounts and counts
            // follow that locale.
            sorter.Sort(sortParams, mCheck, mDefs.DS, mPrintInfo.BaseCurrencyDp, out mSortedList, new CultureInfo(localeId).NumberFormat);
        }

        /// <summary>
        /// Format the message that will be sent to the KDS service
        /// </summary>
        private void FormatMessage(bool reFire = false)
        {
            FormatHeader();
            FormatCheckInfo(mMsg.mOrder.check, mCheckState);
            FormatOrderInfo(mMsg.mOrder, GetMenuItemCount(), mKdsOrderDevice);

            FormatSubOrder();
            FormatItemInfo();
            FormatReFireHeader(reFire);
        }

        /// <summary>
        /// Retrieves the count of items as required by KDS.
        /// Combo meal headers and prefixes may be counted for KDS.
        /// The count per KDS is controlled via the CountMenuItem setting.
        /// </summary>
        /// <returns></returns>
        internal int GetMenuItemCount()
        {
            int menuItemCount = 0;
            foreach (SortedDetailBase sortedDetail in mSortedList)
            {
                MiSortedDetail sortedMenuItemDetail = sortedDetail as MiSortedDetail;
                if (sortedMenuItemDetail != null)
                {
                    DbMenuItemDetail menuItemDetail = sortedMenuItemDetail.MenuItem;
                    //Check if target item is to be counted. Attention: even if count a is void, _Count property can be positive (e.g. -count).
                    if (menuItemDetail.CountMenuItem)
                    {
                        // Count can be negative for voided items, so a void lowers the total.
                        menuItemCount = menuItemCount + sortedMenuItemDetail.Count;
                    }
                    //Condiments will be counted if the corresponding configuration is set at target item and if the condiment is to be counted.
                    List<SortedDetailBase> condimentList = sortedMenuItemDetail.GetFlattenedMenuItemList().ToList();
                    foreach (SortedDetailBase condiment in condimentList)
                    {
                        DbMenuItemDetail condimentMenuItemDetail = ((MiSortedDetail)condiment).MenuItem;
                        if (condimentMenuItemDetail.CountMenuItem)
                        {
                            // Handling of CondimentEntryAssumesParentCount: If set, then this condiment is counted as 'quantity of this condiment is the same as item sales quantity'
                            // Example: 3 Iced Tea, 3 x Sugar (default, count 3 for KDS), 1 x Lemon (Lemon is set as 'count=1', 'computed count = 3')
                            if (condimentMenuItemDetail.Cndmnt && menuItemDetail.CondimentEntryAssumesParentCount && Math.Abs(sortedMenuItemDetail.Count) > 1)
                            {
                                //Example for count of Lemon would be: ((1 x2) / 2) = 2 / 2 = 1 x2
                                menuItemCount = menuItemCount + (condimentMenuItemDetail.SalesCount / Math.Abs(sortedMenuItemDetail.Count));
                            }
                            else
                            {
                                //Example for count of Sugar would be: 1 x3 = 3 
                                menuItemCount = menuItemCount + condimentMenuItemDetail.SalesCount;
                            }
                        }
                    }
                }
            }
            return menuItemCount;
        }

        /// <summary>
        /// Send the message to the KDS service
        /// </summary>
        private EGatewayRC SendMessage(bool async)
        {
            DbKey.ServiceID serviceId = mDS.GetKdsServiceId(mRedirectOrderDevice.PrimaryID);
            // If the service cannot be found, the device is marked unavailable but the call still
            // returns success. The message is not queued for a later retry.
            if (!serviceId.Valid)
            {
                OrderDeviceStatusChange(mDefs, mRedirectOrderDevice, mSortedList, false, EGatewayRC.EGWRC_SERVICE_UNAVAILABLE);
                return EGatewayRC.EGWRC_SUCCESS;
            }

            string url = mDS.GetServiceUrl(serviceId, mPrintInfo.UwsDef.ServiceHostID);
            if (StringUtils.IsEmpty(url))
            {
                OrderDeviceStatusChange(mDefs, mRedirectOrderDevice, mSortedList, false, EGatewayRC.EGWRC_SERVICE_UNAVAILABLE);
                return EGatewayRC.EGWRC_SUCCESS;
            }

            MemoryStream bytes = new MemoryStream();
            mMsg.Serialize(bytes);

            // GetBuffer can return a buffer larger than the data, so the length is taken from
            // bytes.Length and only the written bytes are sent.
            NetDatagram datagram = new NetDatagram((int)EMsgTypes.KDS_SENDORDER, 1, EServiceClass.EGWSC_KDS, bytes.GetBuffer(), 0, (int)bytes.Length);

            EGatewayRC rc = EGatewayRC.EGWRC_SUCCESS;
            if (async)
            {
                int checkId;
                // If an id does not parse, TryParse leaves it 0 and the message is queued anyway.
                Int32.TryParse(mMsg.mOrder.check.pCheckId, out checkId);
                int orderDeviceId;
                Int32.TryParse(mMsg.mSuborder.pOrderDvcId, out orderDeviceId);
                KdsMessageInfo msgInfo = new KdsMessageInfo(mMsg.mOrderID, orderDeviceId, EMsgTypes.KDS_SENDORDER);
                msgInfo.Message = datagram;
                msgInfo.CheckId = checkId;
                msgInfo.ServiceId = serviceId;
                msgInfo.LocalServiceHostId = new DbKey.ServiceHostID(mPrintInfo.UwsDef.ServiceHostID);
                msgInfo.DS = mDS;
                if (mBackupPrintJob != null)
                {
                    msgInfo.PrintJob = mBackupPrintJob;
                }
                // The async path returns success right away. The device status is not reported
                // here.
                KdsMessaging.QueueAsyncMessage(msgInfo);
            }
            else
            {
                NetDatagram msg;
                rc = SendMessage(url, datagram, out msg);
                // The raw result is replaced by what CheckResponse makes of the reply, and that
                // value is the one reported and returned.
                rc = CheckResponse(rc, datagram, msg);
                OrderDeviceStatusChange(mDefs, mRedirectOrderDevice, mSortedList, false, rc);
            }

            return rc;
        }

        /// <summary>
        /// Formats the header section of the message
        /// </summary>
        private void FormatHeader()
        {
            mMsg.mClientNum = mCheck.WorkstationDef.ObjectNumber;
            mMsg.mOrderID = GetKdsOrderId(mPrintInfo);
        }

        /// <summary>
        /// Sub-order type
        /// </summary>
        private void FormatSubOrder()
        {
            StrKdsSuborderInfoExW suborder = mMsg.mSuborder;
            Set(ref suborder.pOrderDvcId, mOrderDevice.OrderDeviceID);
            // Replacing the suborder follows the same rule as the DOM sort choice in
            // SortCheckDetail.
            Set(ref suborder.pReplaceSuborder, !mPrintInfo.GuestChk.IsWasteActive && mPrintInfo.RvcParm.General.EnableDom);
            Set(ref suborder.pWorkstation, mCheck.WorkstationDef.ObjectNumber);
            // The panel is the redirect device, while the order device id stays that of the
            // original device.
            Set(ref suborder.pPanelId, mRedirectOrderDevice.OrderDeviceID);
            if (mKdsOrderDevice.ShowMenuItemCount)
            {
                // DE40076: Count menuItems according to new method.
                Set(ref suborder.pItemCount, GetMenuItemCount());
            }
        }

        /// <summary>
        /// Walks the sorted list and adds the menu items, with their condiments,
        /// and the discounts to the message.
        /// </summary>
        private void FormatItemInfo()
        {
            int itemId = 0;
            foreach (SortedDetailBase curSortBase in mSortedList)
            {
                if (curSortBase is MiSortedDetail)
                {
                    MiSortedDetail mi = curSortBase as MiSortedDetail;
                    Add(mi, null, 0, null, ref itemId);
                }
                else if (curSortBase is DscSortedDetail)
                {
                    DscSortedDetail dsc = curSortBase as DscSortedDetail;
                    Add(dsc, null);
                }
            }
        }

        /// <summary>
        /// Used with KDS reFire functionality. 
        /// </summary>
        private void FormatReFireHeader(bool reFire = false)
        {   
            //Adding header items when refire just for dining course, all reFire items have the same dining course number in the list.
            if (reFire)
            {
                // Every refire header takes the course number of an item already in the list, so a
                // refire with no items gets no header. Inserting at index i keeps the headers
                // first, in the order their courses were first seen, ahead of all items.
                List<string> items = mMsg.mItemInfoList.ToArray().ToList().Select(s => (s as StrKdsItemInfoExW).pDiningCourseNum).Distinct().ToList();
                for (int i = 0; i < items.Count; i++)
                {
                    StrKdsItemInfoExW newItem = new StrKdsItemInfoExW();
                    Set(ref newItem.pItemName, PosCoreTransText.Text.GetString(Ops.PosCoreText.EPrintingIds.SBT_REFIRE_HEADER, mLangId));
                    Set(ref newItem.pDiningCourseNum, items[i]);
                    mMsg.mItemInfoList.Insert(i, newItem);
                }
            }
        }

        /// <summary>
        /// Add a menu item to the message
        /// </summary>
        private void Add(MiSortedDetail sortedMi, StrKdsItemInfoExW parentItemInfo, int parentPrepTime, DscSortedDetail discount, ref int itemId)
        {
            DbMenuItemDetail menuItemDetail = sortedMi.MenuItem;
            bool isCondiment = (parentItemInfo != null) && menuItemDetail.Cndmnt;
            bool highlight = menuItemDetail.PrintInRedOnOrderDevices();
            // A condiment is highlighted when the device asks for it, even if the item itself is
            // not set to print in red.
            if (isCondiment && mOrderDevice.HiliteCndmnt)
            {
                highlight = true;
            }

            //DiningCourse
            StrKdsItemInfoExW itemInfo = new StrKdsItemInfoExW();
            if (menuItemDetail.KmsUseCourse)
            {
                //Normally, the menuitem diningcourse is used if present
                int menuItemDiningCourse = menuItemDetail.KdsCourseNum;
                //The order type can override the diningcourse to be ignored and set to dining course 1
                if (mOrderType.SuppressDiningCourse)
                {
                    menuItemDiningCourse = 1;
                }
                Set(ref itemInfo.pDiningCourseNum, menuItemDiningCourse);
            }
            else
            {
                // 64 is sent when the item uses no dining course.
                Set(ref itemInfo.pDiningCourseNum, 64); // No DiningCourse
            }

            //IsKdsSortPriority
            if (menuItemDetail.KDSSortPriorityAboveNormal || menuItemDetail.OverrideKDSSortPriorityAboveNormalOnParent)
            {
                //If Condinment has set IsKdsSortPriority flag true, then parentIsKdsSortPriority flag should also be true.
                if (isCondiment && menuItemDetail.KDSSortPriorityAboveNormal)
                {
                    // A condiment with raised priority also marks its parent row, which has
                    // already been added to the list.
                    Set(ref parentItemInfo.pIsKdsSortPriority, menuItemDetail.KDSSortPriorityAboveNormal);
                }
                Set(ref itemInfo.pIsKdsSortPriority, menuItemDetail.KDSSortPriorityAboveNormal || menuItemDetail.OverrideKDSSortPriorityAboveNormalOnParent ? true : false);
            }

            // The combo meal id is the detail link of the top-level parent, so a combo header and
            // all its sides share one id.
            Set(ref itemInfo.pComboMealId, menuItemDetail.GetTopLevelParent().DetailLink);//This method replaces current algorithm for loops
            Set(ref itemInfo.pIsComboMeal, menuItemDetail.IsComboMealParent);

            if (discount != null)
            {
                if (menuItemDetail.KDSDetailLink != 0)
                {
                    // KDS FID
                    Set(ref itemInfo.pItemId, menuItemDetail.KDSDetailLink);
                }
                Set(ref itemInfo.pItemSeqNum, 0);
                Set(ref itemInfo.pItemName, discount.Name.GetString(mLangId));
                // Discount rows require a parent item. This path is called only from the discount
                // loop further down, which passes the item row.
                Set(ref itemInfo.pParentItemId, parentItemInfo.pItemId);
                // required by some implementations
                foreach (DbReferenceDetail refDetail in discount.DetailItem.ReferenceEntries)
                {
                    // First reference code of minor code 0 or 14 in reportible qualifier order
                    if (refDetail.SubTypeNum == (int)ERevCatDbMinor.RDMI_DC_SKU || refDetail.SubTypeNum == (int)ERevCatDbMinor.RDMI_DC_OPERATOR)
                    {
                        Set(ref itemInfo.pItemReference, refDetail.Descriptor);
                        break;
                    }
                }
            }
            else
            {
                // A detail link equal to the running itemId is moved up by one, and itemId moves
                // with it. itemId starts at 0 and this method never sets it to anything but itemId
                // + 1, so this branch runs only when a caller passes a nonzero start.
                if (itemId != 0 && menuItemDetail.DetailLink == itemId)
                {
                    Set(ref itemInfo.pItemId, menuItemDetail.DetailLink + 1);
                    itemId = itemId + 1;
                }
                else
                {
                    Set(ref itemInfo.pItemId, menuItemDetail.DetailLink);
                }

                if (menuItemDetail.KDSDetailLink != 0)
                {
                    // KDS FID
                    Set(ref itemInfo.pItemId, menuItemDetail.KDSDetailLink);
                }

                string itemName = sortedMi.Name.GetString(mLangId);
                if (sortedMi.IsComponent)
                {
                    string printName, printName2, printName3;
                    mDefs.GetNamesToPrint(menuItemDetail, out printName, out printName2, out printName3, mOrderDevice);
                    itemName = string.Format("{0}{1}({2})", sortedMi.MenuItem.Name, System.Environment.NewLine, printName);
                }

                if (isCondiment && sortedMi.FormatPrefixOnCondimentLine && sortedMi.Prefixs.Count > 0)
                {
                    string prefixLine = string.Empty;

                    foreach (MiSortedDetail prefix in sortedMi.Prefixs)
                    {
                        prefixLine = prefixLine + prefix.Name.GetString(mDefs.LangId) + " ";
                    }

                    itemName = prefixLine + itemName;
                }

                if (sortedMi.IsComponentCondiment && sortedMi.NotALinkedCondiment)
                {
                    itemName = "[" + itemName + "]";
                }

                Set(ref itemInfo.pItemName, itemName);
            }

            // Common output regardless of being a discount or not

            Set(ref itemInfo.pItemPriceLvl, menuItemDetail.MainMenuLvlIndex);
            Set(ref itemInfo.pItemPrintGrp, menuItemDetail.PrintGroup);
            // The sequence number packs the object number above the definition sequence. With
            // MiObjNum 12 and MiDefSeq 3 it is 1200003. This holds only while MiDefSeq stays under
            // 100000. The product is computed in long.
            long sequenceNumber = ((long)menuItemDetail.MiObjNum * 100000) + menuItemDetail.MiDefSeq;
            Set(ref itemInfo.pItemSeqNum, sequenceNumber);
            Set(ref itemInfo.pPrepTime, menuItemDetail.PrepTime);
            Set(ref itemInfo.pPrice, sortedMi.FormattedAmount);
            Set(ref itemInfo.pSharedQty, GetSharedQty(menuItemDetail));
            // The minus sign is removed from the quantity. Voids are signalled by pIsVoid instead.
            Set(ref itemInfo.pQuantity, sortedMi.FormattedCount.Trim('-'));
            if (menuItemDetail.Void)
            {
                Set(ref itemInfo.pIsVoid, menuItemDetail.Void);
            }
            if (isCondiment)
            {
                // link to the parent menu item
                Set(ref itemInfo.pParentItemId, parentItemInfo.pItemId);
            }
            else
            {
                // seatNum, relevant for menu items not condiments
                Set(ref itemInfo.pSeatNumber, menuItemDetail.Seat);
                // A top-level item resets the running prep time to its own value, and its
                // condiments and sides add to that.
                parentPrepTime = menuItemDetail.PrepTime;
            }

            if (highlight)
            {
                Set(ref itemInfo.pIsHighlighted, true);
            }

            if (!menuItemDetail.Void && menuItemDetail.KdsHighlightSchemeObjNum != 0)
            {
                Set(ref itemInfo.pHighlightId, menuItemDetail.KdsHighlightSchemeObjNum);
            }
            
            // required by some implementations
            foreach (DbReferenceDetail refDetail in menuItemDetail.ReferenceEntries)
            {
                // First reference code of minor code 0 or 14 in reportible qualifier order
                if (refDetail.SubTypeNum == (int) ERevCatDbMinor.RDMI_DC_SKU || refDetail.SubTypeNum == (int) ERevCatDbMinor.RDMI_DC_OPERATOR)
                {
                    Set(ref itemInfo.pItemReference, refDetail.Descriptor);
                    break;
                }
            }

            // set item reference to override order type name if override exists and item reference is empty
            if (string.IsNullOrEmpty(itemInfo.pItemReference))
            {
                string overriddenOrderTypeName = mCheck.ReturnOverriddenOrderTypeName(menuItemDetail, mLangId, true);
                if (!string.IsNullOrEmpty(overriddenOrderTypeName))
                {
                    Set(ref itemInfo.pItemReference, "[" + overriddenOrderTypeName + "]");
                    if (menuItemDetail.OrderType != null)
                    {
                        // The order type id takes the form "revenue center:order type index". The
                        // item's own order type is used first, then the check's.
                        Set(ref itemInfo.pOrderTypeId, string.Concat(mCheck.RevenueCenterID, ":", menuItemDetail.OrderType.OrdTypeIndex));
                    }
                    else if (mCheck.TransactionOrderType != null)
                    {
                        Set(ref itemInfo.pOrderTypeId, string.Concat(mCheck.RevenueCenterID, ":", mCheck.TransactionOrderType.OrdTypeIndex));
                    }
                }
            }

            // Since side only print combo order types do not print on primary device, override must
            // come from parent if primary device does not print this device index
            if (string.IsNullOrEmpty(itemInfo.pItemReference) &&
                menuItemDetail.IsComboMealMainOrSide &&
                !menuItemDetail.Parent.PrintsOnThisDevice((EDevice)((int)EDevice.PL_RMT_ORDR_1 + (mOrderDevice.OrdDvcIndex - 1))))
            {
                string overriddenOrderTypeName = mCheck.ReturnOverriddenOrderTypeName(menuItemDetail.Parent, mLangId, true);
                if (!string.IsNullOrEmpty(overriddenOrderTypeName))
                {
                    Set(ref itemInfo.pItemReference, "[" + overriddenOrderTypeName + "]");
                }
            }

            // The item goes into the list before its children, so condiments, sides, discounts and
            // components follow their parent.
            mMsg.mItemInfoList.Add(itemInfo);

            if (discount == null)
            {
                // for condiments still link to the top level resource
                StrKdsItemInfoExW itemInfoTopLevel = (parentItemInfo == null) ? itemInfo : parentItemInfo;

                foreach (MiSortedDetail condiment in sortedMi.Condiments)
                {
                    if (!condiment.NotALinkedCondiment)
                    {
                        // Prep time from unlinked condiments does not add to the parent.
                        UpdateParentPrepTime(itemInfoTopLevel, ref parentPrepTime, condiment);
                    }
                    Add(condiment, itemInfo, parentPrepTime, null, ref itemId);
                }

                foreach (MiSortedDetail comboSide in sortedMi.ComboSides)
                {
                    UpdateParentPrepTime(itemInfoTopLevel, ref parentPrepTime, comboSide);
                    Add(comboSide, itemInfoTopLevel, parentPrepTime, null, ref itemId);
                }

                foreach (DscSortedDetail dsc in sortedMi.Discounts)
                {
                    // Item discounts reuse the menu item's detail to fill in the common fields.
                    // They return before any children are added.
                    Add(sortedMi, itemInfo, parentPrepTime, dsc, ref itemId);
                }

                foreach (MiSortedDetail component in sortedMi.Components)
                {
                    // Components are added as top-level items, with no parent and zero prep time.
                    Add(component, null, 0, null, ref itemId);
                }
            }
        }

        /// <summary>
        /// Add header discounts to the message
        /// </summary>
        private void Add(DscSortedDetail sortedDsc, StrKdsItemInfoExW parentItemInfo)
        {
            DbDiscountDetail detailDsc = sortedDsc.DetailItem as DbDiscountDetail;

            StrKdsItemInfoExW itemInfo = new StrKdsItemInfoExW();

            Set(ref itemInfo.pItemId, detailDsc.DetailLink);
            if (detailDsc.KDSDetailLink != 0)
            {
                // KDS FID
                Set(ref itemInfo.pItemId, detailDsc.KDSDetailLink);
            }

            if (!detailDsc.ItemDsc && detailDsc.AutoDiscount)
            {
                // Automatic subtotal discounts get ids counted down from int.MaxValue, so each one
                // in the message has its own id: the first gets int.MaxValue, the second
                // int.MaxValue - 1. The counter is never reset, so ids keep falling for the life
                // of this instance.
                Set(ref itemInfo.pItemId, int.MaxValue - mAutoSubTotalDiscountCount);
                mAutoSubTotalDiscountCount++;
            }
            Set(ref itemInfo.pItemSeqNum, 0);
            Set(ref itemInfo.pItemName, sortedDsc.Name.GetString(mLangId));
            Set(ref itemInfo.pPrice, sortedDsc.FormattedAmount);
            if (detailDsc.Void)
            {
                Set(ref itemInfo.pIsVoid, detailDsc.Void);
            }

            // required by some implementations
            foreach (DbReferenceDetail refDetail in detailDsc.ReferenceEntries)
            {
                // First reference code of minor code 0 or 14 in reportible qualifier order
                if (refDetail.SubTypeNum == (int)ERevCatDbMinor.RDMI_DC_SKU || refDetail.SubTypeNum == (int)ERevCatDbMinor.RDMI_DC_OPERATOR)
                {
                    Set(ref itemInfo.pItemReference, refDetail.Descriptor);
                    break;
                }
            }

            mMsg.mItemInfoList.Add(itemInfo);
        }

        /// <summary>
        /// Helper fn to update parent prep time
        /// </summary>
        private void UpdateParentPrepTime(StrKdsItemInfoExW parentItemInfo, ref int parentPrepTime, MiSortedDetail condiment)
        {
            DbMenuItemDetail menuItemDetail = condiment.MenuItem;
            // A missing menu item or zero prep time leaves both the total and the parent row
            // unchanged.
            if (menuItemDetail != null && menuItemDetail.PrepTime != 0)
            {
                parentPrepTime += menuItemDetail.PrepTime;
                Set(ref parentItemInfo.pPrepTime, parentPrepTime);
            }
        }

        /// <summary>
        /// Status change notifications to update the system for a particular device
        /// </summary>
        private void OrderDeviceStatusChange(PrintDefinitions printDefs, DbOrderDevice device, List<SortedDetailBase> sortedList, bool isBackup, EGatewayRC rc)
        {
            // The handler is copied to a local first, so an unsubscribe on another thread cannot
            // null it between the check and the call.
            KdsSuborder.OrderDeviceStatusChangedEvent evt = KdsSuborder.OnOrderDeviceStatusChanged;
            if (evt != null)
            {
                evt(printDefs, device, sortedList, isBackup, rc);
            }
        }

        /// <summary>
        /// Delegate for status change notification events
        /// </summary>
        /// <param name="device">For type KDS</param>
        internal delegate void OrderDeviceStatusChangedEvent(PrintDefinitions printDefs, DbOrderDevice device, List<SortedDetailBase> sortedList, bool isBackup, EGatewayRC rc);

        /// <summary>
        /// Notification for when order device status changes
        /// </summary>
        internal static event OrderDeviceStatusChangedEvent OnOrderDeviceStatusChanged;

        /// <summary>
        /// Holds primary print job if we are the backup KDS
        /// </summary>
        internal PrintJob mBackupPrintJob { get; set; }

        // per message properties
        private KdsSendSuborderMsg mMsg = new KdsSendSuborderMsg();

        // cache some of the arguments to FormatAndSendOrder
        private DbOrderDevice mOrderDevice;
        /// <summary>
        /// This is the device that status is reported for and whose KDS service receives the
        /// message.
        /// </summary>
        private DbOrderDevice mRedirectOrderDevice;
        private DbKdsOrderDevice mKdsOrderDevice;
        private int mDeviceIndex;
        protected List<SortedDetailBase> mSortedList;
        private EPTK_CheckState mCheckState;
        private DbOrderDevice.DomType mDomType;
        private List<RvcOrderType> mOrderTypeList;
        private RvcOrderType mOrderType;

        // arbitrary numbering of autoSubTotalDiscount id
        private int mAutoSubTotalDiscountCount = 0;
    }
}
