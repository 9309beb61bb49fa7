/*
 * Asks the posting interface to create a guest check by copying the check's identifiers and
 * revenue center options into a create-check request, then writes the values returned by the
 * receiver back onto the GuestCheck. The call succeeds only when the message was sent and the
 * response's own return code also converts to success.
 */
using Elmetor.DiagnosticUtils;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.LES.EGateway;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.Transaction;
using Elmetor.TotalsPosting;

namespace Elmetor.PosCore.Common
{
    internal class DataStoreRequest
    {
        public PosCoreResult CreateCheck(TransactionState transState, GuestCheck guestCheck, bool allowMultipleGroups, 
            bool emplCanCreateMultipleGroups, IAppOfflineInfo info)
        {
            // Set before sending, so it stays true even when creation fails.
            guestCheck.Simphony2Check = true;
            CGwCreateCheckReq request = new CGwCreateCheckReq();
            request.WorkstationDbId = guestCheck.CurrentWorkstationId;
            request.RevCtrDbId = guestCheck.RevenueCenterID;
            // TransactionEmployee and OrderType must be non-null, as both are dereferenced while
            // the request is filled.
            request.EmployeeDbId = guestCheck.TransactionEmployee.EmployeeID;
            request.DiningTableDbId = guestCheck.DiningTableID;
            request.CheckNumber = guestCheck.CheckNumber;
            request.Guid = ConvertUtils.StringToCGwDruid(guestCheck.Guid);
            request.CheckOpen = guestCheck.CheckOpenTime;
            request.AlternateID = guestCheck.AlternateId;
            request.AllowMultipleGroups = allowMultipleGroups;
            request.CanCreateMultipleGroups = emplCanCreateMultipleGroups;
            request.UseRvcCheckNumbers = transState.RvcParm.General.UseRvcCheckNumbers;
            request.OrderTypeDbId = guestCheck.OrderTypeID;
            request.KdsOrderID = guestCheck.KdsOrderId;
            request.UseFirstAvailableGroup = transState.RvcParm.General._1stAvailGrpNum;
            request.TeamID = guestCheck.TeamObjectNum;
            request.GroupEventDefDtlID = guestCheck.EventDefDtlID;
            request.OrderMethodObjNum = guestCheck.OrderType.OrderMethodObjectNumber;
            EMsgTypes messageType = EMsgTypes.EMT_TP_CREATE_CHECK;
            bool bSuccess;
            CGwCreateCheckRsp rsp = new CGwCreateCheckRsp();
            PosCoreResult res = transState.PostingInterface.SendMessage(messageType, request, rsp, info,out bSuccess);

            if (res.IsSuccess)
            {
                // Transport success alone is not enough; the gateway return code in the response
                // can still turn the result into an error.
                res = PosCoreResult.GwErrorToResult(rsp.ReturnCode);
            }

            if (res.IsSuccess)
            {
                guestCheck.CheckNumber = rsp.CheckNumber;
                guestCheck.GroupNum = rsp.GroupNum;
                guestCheck.RoundGuid = guestCheck.Guid;
                // A zero-tick open time is treated as not supplied, and the check keeps its
                // current table open time.
                if (rsp.TableOpenTime.Ticks != 0)
                {
                    guestCheck.TableOpenTime = rsp.TableOpenTime;
                }
            }
            return res;
        }
    }
}
