// Stand-in for the workstation's local totals posting engine: checks, sales and queued posting requests held in memory.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.LES.EGateway;
using SimphonyUtilities.Settings;

namespace Elmetor.TotalsPosting
{
    public partial class TotalsPostingHandler
    {
        /// <summary>A request kept for the posting service, with its state and when it was queued.</summary>
        private class QueuedRequest
        {
            public long MsgType;
            public Guid RequestGuid;
            public ManagedRequestsUtils.RequestState State;
            public DateTime Queued;
            public byte[] Data;
        }

        /// <summary>A check as last written, with the time of the write.</summary>
        private class StoredCheck
        {
            public CGwCheck Check;
            public DateTime LastWrite;
        }

        private readonly object mLock = new object();
        private readonly Dictionary<CGwDruid, StoredCheck> mChecks = new Dictionary<CGwDruid, StoredCheck>();
        private readonly List<QueuedRequest> mQueue = new List<QueuedRequest>();
        private readonly List<CGwSale> mSales = new List<CGwSale>();
        private readonly DatabaseSettings mDbSettings;
        private readonly bool mIsWorkstation;

        public TotalsPostingHandler(bool isWorkstation, DatabaseSettings dbSettings)
        {
            mIsWorkstation = isWorkstation;
            mIsEnterpriseServiceHost = !isWorkstation;
            mDbSettings = dbSettings;
        }

        /// <summary>Checks are held in the regular format already: none to convert, none fail.</summary>
        public void ConvertChecksToregularFormat(Action<string> updateDialogDelegate, List<long> errorChecks)
        {
        }

        /// <summary>The in-memory store has no older check-sharing layout to upgrade.</summary>
        public void UpgradeCheckSharing()
        {
        }

        /// <summary>Queues the request for the posting service and acknowledges it with an empty reply.</summary>
        public EGatewayDefs.EGatewayRC HandleMessage(NetDatagram dgIn, out NetDatagram dgOut, EGatewayAppParams appParams, DatabaseSettings dbSettings,
            object connection, Guid requestGuid, ManagedRequestsUtils.RequestState requestState)
        {
            byte[] data = new byte[dgIn.mLength];
            Array.Copy(dgIn.mData, dgIn.mOffset, data, 0, dgIn.mLength);
            Queue(dgIn.mMsgType, requestGuid, requestState, data);
            dgOut = new NetDatagram(dgIn.mMsgType, dgIn.mMsgVersion, dgIn.mServiceClass, null, 0, 0, 0, dgIn.mSeqNumber);
            dgOut.mData = null;
            return EGatewayDefs.EGatewayRC.EGATEWAY_RET_OK;
        }

        /// <summary>Creates the check of the request (refused when its guid is held already) and replies with its number and group.</summary>
        public EGatewayDefs.EGatewayRC HandleCreateCheckMessage(TotalsPostingArgs args, out NetDatagram dgOut, int groupNumber)
        {
            var req = new CGwCreateCheckReq();
            NetDatagram dgIn = args.mDatagramIn;
            req.Deserialize(new MemoryStream(dgIn.mData, dgIn.mOffset, dgIn.mLength));
            var rsp = new CGwCreateCheckRsp { CheckNumber = req.CheckNumber, GroupNum = groupNumber, TableOpenTime = DateTime.UtcNow };
            lock (mLock)
            {
                if (req.Guid != null && mChecks.ContainsKey(req.Guid))
                {
                    rsp.ReturnCode = CGwErrorCode.CGWERR_CHECK_ALREADY_OPEN;
                }
                else
                {
                    var total = new CGwCheckTotal { Guid = req.Guid, CheckNumber = req.CheckNumber, RevCtrDbId = req.RevCtrDbId, EmployeeID = req.EmployeeDbId,
                        CheckOpenTime = req.CheckOpen, GroupNum = groupNumber, TeamID = req.TeamID, AlternateID = req.AlternateID,
                        OrderTypeID = (int)req.OrderTypeDbId, DiningTableID = req.DiningTableDbId, WorkstationID = (int)req.WorkstationDbId,
                        OrderMethodObjNum = req.OrderMethodObjNum, KdsOrderId = req.KdsOrderID, TableOpenTime = rsp.TableOpenTime };
                    if (req.Guid != null)
                    {
                        mChecks[req.Guid] = new StoredCheck { Check = new CGwCheck { total = total, rvcDbId = req.RevCtrDbId, workstationDbId = (int)req.WorkstationDbId }, LastWrite = DateTime.UtcNow };
                    }
                    rsp.ReturnCode = CGwErrorCode.CGWERR_SUCCESS;
                }
            }
            var ms = new MemoryStream();
            rsp.Serialize(ms);
            dgOut = new NetDatagram(dgIn.mMsgType, dgIn.mMsgVersion, dgIn.mServiceClass, ms.ToArray(), 0, (int)ms.Length, 0, dgIn.mSeqNumber);
            return EGatewayDefs.EGatewayRC.EGATEWAY_RET_OK;
        }

        /// <summary>
        /// Writes the check as given and records its sale. A workstation's engine also keeps the request (under its request guid) as a
        /// managed request for the check and posting service, unless the check is a copy of one read from there (offline write).
        /// </summary>
        public EGatewayDefs.EGatewayRC HandleWriteCheckPostSaleMessage(CGwWriteCheckPostSaleReq req, CGwWriteCheckRsp rsp, out bool respWasDeserialized)
        {
            rsp.mReturnCode = WriteCheck(req.mWriteCheckReq, false);
            if (rsp.mReturnCode == CGwErrorCode.CGWERR_SUCCESS && req.mSaleReq != null)
            {
                lock (mLock) { mSales.Add(req.mSaleReq); }
            }
            if (rsp.mReturnCode == CGwErrorCode.CGWERR_SUCCESS && mIsWorkstation && !req.mWriteCheckReq.mOffline)
            {
                var ms = new MemoryStream();
                req.Serialize(ms);
                var dg = new NetDatagram((int)EMsgTypes.eMsgType_WriteCheckPostSaleItems_Req, req.sVersion, EGatewayDefs.EServiceClass.eServiceClass_Data, ms.ToArray(), 0, (int)ms.Length);
                ManagedRequestsUtils.InsertRequest(mDbSettings, req.mRequestGuid, dg, null, (int)ManagedRequestsUtils.RequestState.eLocalPending);
            }
            respWasDeserialized = true;
            return EGatewayDefs.EGatewayRC.EGATEWAY_RET_OK;
        }

        /// <summary>Adds the request's details to the held check (which must exist) and records the sale.</summary>
        public EGatewayDefs.EGatewayRC HandleAppendCheckDetails(CGwWriteCheckPostSaleReq req, CGwWriteCheckRsp rsp, out bool respWasDeserialized)
        {
            respWasDeserialized = true;
            CGwCheck check = req.mWriteCheckReq == null ? null : req.mWriteCheckReq.mCheck;
            lock (mLock)
            {
                StoredCheck held;
                if (check == null || check.total == null || check.total.Guid == null || !mChecks.TryGetValue(check.total.Guid, out held))
                {
                    rsp.mReturnCode = CGwErrorCode.CGWERR_CHECK_NOT_OPEN;
                    return EGatewayDefs.EGatewayRC.EGATEWAY_RET_OK;
                }
                var details = new List<CGwCheckDetail>(held.Check.details ?? new CGwCheckDetail[0]);
                details.AddRange(check.details ?? new CGwCheckDetail[0]);
                held.Check.total = check.total;
                held.Check.details = details.ToArray();
                held.LastWrite = DateTime.UtcNow;
                if (req.mSaleReq != null)
                {
                    mSales.Add(req.mSaleReq);
                }
            }
            rsp.mReturnCode = CGwErrorCode.CGWERR_SUCCESS;
            return EGatewayDefs.EGatewayRC.EGATEWAY_RET_OK;
        }

        /// <summary>Saves a check paid up front and queues the posting requests that came with it.</summary>
        public EGatewayDefs.EGatewayRC HandleSaveCheckP2PMessage(CGwSaveCheckP2PReq req, CGwSaveCheckP2PRsp rsp, out bool respWasDeserialized, TPWriteCheckOptions wco)
        {
            respWasDeserialized = true;
            rsp.mReturnCode = WriteCheck(req.mWriteCheckReq, wco != null && wco.mReturnErrorIfCheckExists);
            if (rsp.mReturnCode == CGwErrorCode.CGWERR_SUCCESS)
            {
                if (req.mPostingQueueData != null)
                {
                    for (int i = 0; i < Math.Min(req.mPostingQueueLength, req.mPostingQueueData.Length); i++)
                    {
                        var ms = new MemoryStream();
                        req.mPostingQueueData[i].Serialize(ms);
                        Queue(0, Guid.NewGuid(), ManagedRequestsUtils.RequestState.eLocalPending, ms.ToArray());
                    }
                }
                if (wco != null && wco.mAddCapsReconciliationRequest)
                {
                    Queue((long)wco.mReconciliationRequestMsgType, wco.mReconciliationRequestGuid, wco.mReconciliationRequestState, null);
                }
            }
            return EGatewayDefs.EGatewayRC.EGATEWAY_RET_OK;
        }

        /// <summary>Summaries of the held open checks that match the request's revenue center, check number and employee (0 matches any).</summary>
        public EGatewayDefs.EGatewayRC HandleGetP2PCheckSummary(CGwGetCheckSummaryReq req, out CGwGetCheckSummaryRsp rsp)
        {
            var list = new List<CGwCheckSummary>();
            lock (mLock)
            {
                foreach (StoredCheck held in mChecks.Values)
                {
                    CGwCheckTotal t = held.Check.total;
                    if (t.CheckCloseTime != DateTime.MinValue && !req.mIncludeNonCompleted) continue;
                    if (req.mRevCtrDbId != 0 && t.RevCtrDbId != req.mRevCtrDbId) continue;
                    if (req.mCheckNumber != 0 && t.CheckNumber != req.mCheckNumber) continue;
                    if (req.mEmployeeDbId != 0 && t.EmployeeID != req.mEmployeeDbId) continue;
                    list.Add(new CGwCheckSummary { mGuid = t.Guid, mCheckNumber = t.CheckNumber, mRevCtrDbId = t.RevCtrDbId, mWorkstationDbId = t.WorkstationID,
                        mCheckVersion = t.version, mEmployeeDbId = t.EmployeeID, mAmountDueTotal = t.Due, mPaymentTotal = t.Payment, mCheckTime = t.CheckOpenTime,
                        mCheckCloseTime = t.CheckCloseTime, mCovers = t.Covers, mGroup = t.GroupNum, mTeamID = t.TeamID, mOrderTypeDbId = t.OrderTypeID,
                        mRoundGuid = t.RoundGuid, mRoundNumber = t.RoundNumber, mCheckId = t.AlternateID, mServiceTotalTime = t.ServiceTotalTime });
                }
            }
            rsp = new CGwGetCheckSummaryRsp { mSummaries = list.ToArray(), mCheckCount = list.Count, mReturnCode = CGwErrorCode.CGWERR_SUCCESS, mWorkstationDbId = (int)req.mRequestingWsDbId };
            return EGatewayDefs.EGatewayRC.EGATEWAY_RET_OK;
        }

        /// <summary>Queues the add-table request for the posting service.</summary>
        public EGatewayDefs.EGatewayRC HandleAddTableToCheck(CGwAddTableToCheckReq req, out CGwAddTableToCheckRsp rsp)
        {
            var ms = new MemoryStream();
            req.Serialize(ms);
            Queue((long)EMsgTypes.MsgAddTableToCheckReq, Guid.NewGuid(), ManagedRequestsUtils.RequestState.eLocalPending, ms.ToArray());
            rsp = new CGwAddTableToCheckRsp { ReturnCode = CGwErrorCode.CGWERR_SUCCESS };
            return EGatewayDefs.EGatewayRC.EGATEWAY_RET_OK;
        }

        /// <summary>Guids of the held open checks not written for the given number of minutes.</summary>
        public List<string> GetOldOrders(int minutes)
        {
            DateTime limit = DateTime.UtcNow.AddMinutes(-minutes);
            lock (mLock)
            {
                return mChecks.Values.Where(c => c.Check.total.CheckCloseTime == DateTime.MinValue && c.LastWrite < limit)
                    .Select(c => c.Check.total.Guid.ToString()).ToList();
            }
        }

        /// <summary>How many queued requests of the given message types are still pending.</summary>
        public int GetPendingMRequestsByMessageType(List<long> messageTypes)
        {
            lock (mLock)
            {
                return mQueue.Count(q => q.State != ManagedRequestsUtils.RequestState.eCompleted && messageTypes.Contains(q.MsgType));
            }
        }

        private void Queue(long msgType, Guid requestGuid, ManagedRequestsUtils.RequestState state, byte[] data)
        {
            lock (mLock)
            {
                mQueue.Add(new QueuedRequest { MsgType = msgType, RequestGuid = requestGuid, State = state, Queued = DateTime.UtcNow, Data = data });
            }
        }

        private CGwErrorCode WriteCheck(CGwWriteCheckReq req, bool errorIfExists)
        {
            if (req == null || req.mCheck == null || req.mCheck.total == null)
            {
                return CGwErrorCode.CGWERR_CHECK_BAD;
            }
            CGwDruid guid = req.mCheck.total.Guid ?? req.mNewGuid;
            if (guid == null)
            {
                return CGwErrorCode.CGWERR_CHECK_BAD;
            }
            lock (mLock)
            {
                if (errorIfExists && mChecks.ContainsKey(guid))
                {
                    return CGwErrorCode.CGWERR_CHECK_ALREADY_OPEN;
                }
                req.mCheck.total.Guid = guid;
                mChecks[guid] = new StoredCheck { Check = req.mCheck, LastWrite = DateTime.UtcNow };
            }
            return CGwErrorCode.CGWERR_SUCCESS;
        }
    }
}
