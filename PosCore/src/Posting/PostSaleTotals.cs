using System;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.Posting;
using Elmetor.TotalsPosting;

namespace Elmetor.CashManagement
{
    /// <summary>Fills the sale part of a post-sale write from the guest check (kept in PosCore, since it reads PosCore's check).</summary>
    public static class PostSaleTotals
    {
        public static void FormatSale(CGwWriteCheckPostSaleReq req, GuestCheck guestCheck, PostSaleWriteCheckParameters parameters)
        {
            if (req.mSaleReq == null)
            {
                req.mSaleReq = new CGwSale();
            }
            req.mSaleReq.mRvcDbId = (int)guestCheck.RevenueCenterID;
            req.mSaleReq.mUwsID = (int)guestCheck.CurrentWorkstationId;
            req.mSaleReq.mTotalsEmplDbId = (long)guestCheck.EmployeeID;
            req.mSaleReq.mOrderTypeDbId = (long)guestCheck.OrderTypeID;
            req.mSaleReq.mTransTime = DateTime.UtcNow;
        }
    }
}
