/*
 * Builds write-check-and-post-sale requests, either from a ready check or from a guest check, and
 * sends them through the transaction state's posting interface. The guest-check path goes through
 * Format, which fills a new check with totals, details, a freshly generated id and timing counts,
 * and returns early if formatting fails. Both paths drop a sale request left at default values
 * before sending.
 */
using System;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.LES.EGateway;
using static Elmetor.LES.EGateway.EGatewayDefs;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.DataStore.DbRecords.DataStoreConverter;
using Elmetor.PosCore.Posting;
using Elmetor.PosCore.Text;
using Elmetor.PosCore.Transaction;
using Elmetor.PosCore.Business.Preferences;
using Elmetor.TotalsPosting;

namespace Elmetor.PosCore.Common
{
    class WriteCheck
    {
        ///<summary>
        ///Execute WriteCheck with the default rendering order.
        ///</summary>
        public static PosCoreResult Write(TransactionState transState, CGwCheck check, IAppOfflineInfo info)
        {
            CGwWriteCheckPostSaleReq req = new CGwWriteCheckPostSaleReq();
            req.mWriteCheckReq = new CGwWriteCheckReq();
            req.mWriteCheckReq.mCheck = check;
            CGwWriteCheckRsp rsp = new CGwWriteCheckRsp();

            // Removed the request of a total posting if all parameters are defaulted
            if (req.mSaleReq != null && req.mSaleReq.mTransTime == DateTime.MinValue && req.mSaleReq.mUwsID == 0)
            {
                req.mSaleReq = null;
            }

            // Details are never appended on this path.
            return transState.PostingInterface.WriteCheckPostSale(req, false);
        }

        ///<summary>
        ///Execute WriteCheck based on the property values stored in the passed guestCheck object
        ///</summary>
        public static PosCoreResult Write(TransactionState transState, GuestCheck guestCheck, IAppOfflineInfo info, bool createNew, bool appendDetails)
        {
            PostSaleWriteCheckParameters parameters = new PostSaleWriteCheckParameters();

            parameters.CreateNew = createNew;
            CGwWriteCheckPostSaleReq req = new CGwWriteCheckPostSaleReq();
            req.mWriteCheckReq = new CGwWriteCheckReq();

            // Fills the write request from the guest check; a failed result is returned before
            // anything is sent.
            PosCoreResult result = Format(req.mWriteCheckReq, guestCheck, parameters);
            if (result.IsFailed)
            {
                return result;
            }

            // Removed the request of a total posting if all parameters are defaulted
            if (req.mSaleReq != null && req.mSaleReq.mTransTime == DateTime.MinValue && req.mSaleReq.mUwsID == 0)
            {
                req.mSaleReq = null;
            }

            // appendDetails is passed through unchanged to the posting interface.
            return transState.PostingInterface.WriteCheckPostSale(req, appendDetails);
        }

        public static PosCoreResult Format(CGwWriteCheckReq req, GuestCheck guestCheck, PostSaleWriteCheckParameters parameters)
        {
            // Each call generates a new id, which is sent as the request's new guid.
            Druid guid = Druid.Generate();

            req.mCheck = new CGwCheck();
            req.mCheck.total = new CGwCheckTotal();

            req.mCheck.rvcDbId = (int)guestCheck.RevenueCenterID;
            req.mCheck.workstationDbId = (int)guestCheck.CurrentWorkstationId;
            // Totals are copied into the total object created just above, before the detail copy
            // fills in the rest of the check.
            ConvertCheck.CopyCheckTotals(req.mCheck.total, guestCheck, parameters);

            req.mNewGuid = guid.ConvertToCGwDruid();
            ConvertCheck.CopyCheckDetail(req.mCheck, guestCheck, parameters);
            // A check record is requested when the caller asks for a new check or the guest check
            // reports NeedsRecordInDatabase.
            req.mCreateCheck = parameters.CreateNew || guestCheck.NeedsRecordInDatabase;

            req.mOffline = false;
            // Menu time, queue time and menu item count are written into the total after the
            // totals copy, so these values are the ones sent.
            req.mCheck.total.MenuTime = guestCheck.GetMenuItemDeltaTime();
            req.mCheck.total.QueueTime = guestCheck.GetQueueTime();
            req.mCheck.total.MenuItemCount = guestCheck.GetChangeInMenuItemCount();

            return PosCoreResult.Success;
        }

        private static void SetSaleDefaultValues(CGwWriteCheckPostSaleReq req, long rvcID, long wsID, long empID, long orderTypeID)
        {
            // Only zero fields are filled: with mUwsID 0 and wsID 12 it becomes 12, while an
            // existing 7 is kept; mSaleReq must already be set.
            if (req.mSaleReq.mRvcDbId == 0)
                req.mSaleReq.mRvcDbId = rvcID;
            if (req.mSaleReq.mUwsID == 0)
                req.mSaleReq.mUwsID = wsID;
            if (req.mSaleReq.mTotalsEmplDbId == 0)
                req.mSaleReq.mTotalsEmplDbId = empID;
            if (req.mSaleReq.mOrderTypeDbId == 0)
                req.mSaleReq.mOrderTypeDbId = orderTypeID;
        }
    }
}
