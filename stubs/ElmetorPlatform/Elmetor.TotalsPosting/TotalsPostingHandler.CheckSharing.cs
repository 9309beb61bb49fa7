// Stand-in for the local totals posting engine's check-sharing reads: finding and reading the checks it holds (for peer workstations and pickups).
using System;
using System.Collections.Generic;
using System.IO;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.LES.EGateway;

namespace Elmetor.TotalsPosting
{
    public partial class TotalsPostingHandler
    {
        /// <summary>
        /// Answers a peer's find-check request: the held checks that match its parameters (guid, number, revenue center,
        /// table when given; open or closed as asked), with their data when asked for, and the CAPS round guids.
        /// </summary>
        public EGatewayDefs.EGatewayRC HandleFindP2PMessage(NetDatagram dgIn, out NetDatagram dgOut, EGatewayAppParams appParams,
            GetLastKnownCapsRoundGuidDelegate getLastKnownRoundGuid)
        {
            var req = new CGwFindCheckP2PReq();
            req.Deserialize(new MemoryStream(dgIn.mData, dgIn.mOffset, dgIn.mLength));
            CGwReadCheckTotalsReq p = req.mParams ?? new CGwReadCheckTotalsReq();
            bool online;
            getLastKnownRoundGuid(null, out online);
            var found = new List<CGwFindCheckInfo>();
            lock (mLock)
            {
                foreach (StoredCheck held in mChecks.Values)
                {
                    CGwCheckTotal t = held.Check.total;
                    bool open = t.CheckCloseTime == DateTime.MinValue;
                    if (open != p.mIsCheckOpen) continue;
                    if (!string.IsNullOrEmpty(p.mCheckGuid) && !t.Guid.Equals(ConvertUtils.StringToCGwDruid(p.mCheckGuid))) continue;
                    if (p.mCheckNumber != 0 && t.CheckNumber != p.mCheckNumber) continue;
                    if (p.mRevCtrDbId != 0 && t.RevCtrDbId != p.mRevCtrDbId) continue;
                    if (p.mDiningTableDbId != 0 && t.DiningTableID != p.mDiningTableDbId) continue;
                    var check = new CGwCheck { total = t, details = req.mNeedCheckData ? held.Check.details : null,
                        rvcDbId = held.Check.rvcDbId, workstationDbId = held.Check.workstationDbId };
                    bool ignored;
                    found.Add(new CGwFindCheckInfo
                    {
                        mReadChkRsp = new CGwReadCheckP2PRsp { mCheckInfo = new CGwReadCheckRsp { mChecks = new[] { check }, mReturnCode = CGwErrorCode.EGW_RC_OK },
                            mReturnCode = CGwErrorCode.EGW_RC_OK },
                        mCheckOpenOnWs = open,
                        mLastKnownCapsRoundGuid = getLastKnownRoundGuid(t.RoundGuid, out ignored),
                        mLastRoundGuidSentToCaps = t.RoundGuid == null ? null : t.RoundGuid.ToString()
                    });
                }
            }
            var rsp = new CGwFindCheckP2PRsp { mChecksFound = found.ToArray(), mWsIsOnlineToCaps = online };
            var ms = new MemoryStream();
            rsp.Serialize(ms);
            dgOut = new NetDatagram(dgIn.mMsgType, dgIn.mMsgVersion, dgIn.mServiceClass, ms.ToArray(), 0, (int)ms.Length, 0, dgIn.mSeqNumber);
            return EGatewayDefs.EGatewayRC.EGATEWAY_RET_OK;
        }

        /// <summary>The held check of the guid, open or closed as asked (the other state too when asked to reread); none found is no error.</summary>
        public CGwReadCheckRsp HandleReadCheckMessage(CGwReadCheckReq req)
        {
            var checks = new List<CGwCheck>();
            lock (mLock)
            {
                StoredCheck held;
                if (req.mGuid != null && mChecks.TryGetValue(req.mGuid, out held))
                {
                    bool open = held.Check.total.CheckCloseTime == DateTime.MinValue;
                    if (open == req.mbIsOpenCheck || req.mbNegateOpenFlagAndRereadIfChkNotFound)
                    {
                        checks.Add(held.Check);
                    }
                }
            }
            return new CGwReadCheckRsp { mChecks = checks.ToArray(), mReturnCode = CGwErrorCode.EGW_RC_OK };
        }
    }
}
