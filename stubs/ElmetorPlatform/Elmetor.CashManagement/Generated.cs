// Stand-in for the vendor's Elmetor.CashManagement types: gateway messages and codes as plain data (members as PosCore reads and writes them).
using System;
using System.Collections;
using System.Collections.Generic;
using EGatewayDB.Services;
using Elmetor.EGateway;
using Elmetor.EGateway.Constants;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.Interop;
using Elmetor.LES.EGateway;
using Elmetor.LES.Extensibility;
using Elmetor.LES.KDS;
using Elmetor.LES.MWS.Utils;
using Elmetor.Payment;
using Elmetor.Printing;
using Elmetor.TableManagement;
using Elmetor.TotalsPosting;
using SimManagedBridge;

namespace Elmetor.CashManagement
{
    public partial class CGwICMNoSaleDetail : SerializeableBase
    {
        public string mActivityInfo;
        public int mCashClassId;
        public int mCmReceptacleId;
        public long mHierStrucId;
        public int mReasonId;
        public string mReasonName;
        public string mReceptacleGuid;
        public byte mReceptacleType;
        public byte mTransactionType;
    }

    public partial class CGwICMTransactionDetail : SerializeableBase
    {
        public string mReceptacleGuid;
        public byte mTransactionType;
        public string mAccountName;
        public string mActivityInfo;
        public decimal mAmount;
        public int mCashClassId;
        public int mCmReceptacleId;
        public long mHierStrucId;
        public int mPosTransactionID;
        public int mReasonId;
        public string mReasonName;
        public int mReceptacleSessionNumber;
        public byte mReceptacleType;
        public string mVendorName;
    }

    public partial class CGwNoSale : SerializeableBase
    {
        public int mEmpShiftNum;
        public int mCashierShiftNum;
        public int mUwsID;
        public bool mIsOffline;
        public DateTime mTransTime;
        public int mRvcDbId;
        public long mTransEmplDbId;
        public int mSprdDbId;
        public long mReasonID;
        public string mReasonName;
        public short mDrawerNum;
        public int mCashierDbId;
        public int mEventDefObjNum;
        public int mEventAreaObjNum;
        public long mEventTypeId;
        public long mEventSubTypeId;
    }

    public partial class CGwReceptacleDetail : SerializeableBase
    {
        public int mSessionID;
        public int mFailedCount;
        public int mReceptacleID;
        public string mReference;
        public int mSourceReceptacleID;
    }

    public partial class CGwTillData : SerializeableBase
    {
        public string mTillGuid;
        public string mServerBankName;
        public bool mAffectsCashPull;
        public long mCmItemDbId;
        public long mCashCmItemDbId;
        public global::Elmetor.TotalsPosting.CGwJournalLogEntry mLog;
    }

    public partial class CGwTillSession : SerializeableBase
    {
        public short DrawerNum;
        public int TillSessionId;
    }

    /// <summary>Till sessions of this host's cash management: the drawer each open session uses.</summary>
    public static partial class CashManagementPosting
    {
        private static readonly Dictionary<int, short> sTillSessionDrawers = new Dictionary<int, short>();

        /// <summary>Records the drawer a till session was opened on.</summary>
        public static void SetTillSessionDrawer(int tillSessionId, short drawerNum)
        {
            lock (sTillSessionDrawers) { sTillSessionDrawers[tillSessionId] = drawerNum; }
        }

        /// <summary>The drawer of the till session; 0 (no drawer) for a session this host does not know.</summary>
        public static short GetTillSessionDrawer(int tillSessionId)
        {
            short drawer;
            lock (sTillSessionDrawers) { return sTillSessionDrawers.TryGetValue(tillSessionId, out drawer) ? drawer : (short)0; }
        }
    }

    public static class CheckList
    {
        /// <summary>The sort directions of a check list, as the list-sort directions they stand for.</summary>
        public static class SortDirectionOptions
        {
            public const System.ComponentModel.ListSortDirection Ascending = System.ComponentModel.ListSortDirection.Ascending;
            public const System.ComponentModel.ListSortDirection Descending = System.ComponentModel.ListSortDirection.Descending;
        }
    }

    public enum JournalEventTypes
    {
        JNL_NOMINAL = 1,
    }

}
