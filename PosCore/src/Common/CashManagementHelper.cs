/*
 * Builds receptacle detail requests for the cash management service, sends them through the
 * posting interface, and trims the reply down to receptacles that the local data store knows.
 * GetReceptacleDetailsList is the usual entry: it builds the request with
 * GetReceptacleSessionRequest, then GetActiveReceptacleList sends it and filters the reply. After
 * a send, the service-offline and database-offline return codes become their own PosCoreResult
 * values. The out list stays null when the send fails or the reply holds no receptacles.
 */
namespace Elmetor.PosCore.Common
{
    using System;
    using System.Collections.Generic;
    using System.Linq;

    using Elmetor.CashManagement;
    using Elmetor.EGatewayHandlerCommon;
    using Elmetor.LES.EGateway;
    using Elmetor.Ops.PosCoreText;
    using Elmetor.PosCore.DataStore;
    using Elmetor.PosCore.DataStore.DbRecords;
    using static Elmetor.PosCore.DataStore.DbRecords.DbKey;
    using Elmetor.PosCore.Transaction;

    /// <summary>Helpers for reading receptacle data from the cash management service.</summary>
    internal static class CashManagementHelper
    {
        internal static PosCoreResult GetReceptacleDetailsList(DataStoreClient DS, PostingInterface m_PostingInterface, TransactionState TransactionState,
            CMReceptacleType receptacleType, bool serverBankAllowedOffline, CMReceptacleState receptacleState, EmployeeSession emplSession,
            bool getCashBalance, out IList<CGwReceptacleDetail> list, long workstationId)
        {
            // Passes 0 as the receptacle id and false for getWorkstation, so this request never
            // asks for workstation data.
            CGwICMGetReceptacleDetailReq req = GetReceptacleSessionRequest(DS, TransactionState, receptacleType, receptacleState, emplSession, getCashBalance, workstationId, 0, false);
            return GetActiveReceptacleList(m_PostingInterface, DS, TransactionState.GetRvcIdSafe(), req, serverBankAllowedOffline, out list);
        }

        internal static PosCoreResult GetActiveReceptacleList(PostingInterface m_PostingInterface, DataStoreClient DS, RevCtrID RevCtrID,
            CGwICMGetReceptacleDetailReq req, bool serverBankAllowedOffline, out IList<CGwReceptacleDetail> list)
        {
            // The out list is assigned first so that it is set even on the early failure return.
            list = null;
            CMReceptacleType receptacleType = (CMReceptacleType)req.mReceptacleType;
            CGwICMReceptacleDetailListResp resp = new CGwICMReceptacleDetailListResp();

            // The response's own mReturnCode is passed by ref, so the service's return code is
            // written into the response object.
            PosCoreResult result = ReadFromLocalOrCmServiceDatabase(m_PostingInterface, receptacleType, serverBankAllowedOffline,
                EMsgTypes.CMGetReceptacleDetailList, req, resp, ref resp.mReturnCode);
            if (result.IsFailed)
                return result;

            // Filtering runs only after a successful send, against the revenue center id supplied
            // by the caller.
            list = FilterListByKnownReceptacles(DS, RevCtrID, resp);
            return result;
        }

        internal static CGwICMGetReceptacleDetailReq GetReceptacleSessionRequest(DataStoreClient DS, TransactionState TransactionState,
            CMReceptacleType receptacleType, CMReceptacleState receptacleState, EmployeeSession emplSession, bool getCashBalance,
            long filteredWorkstationId, long receptacleId, bool getWorkstation)
        {
            CGwICMGetReceptacleDetailReq req = new CGwICMGetReceptacleDetailReq();
            req.mReceptacleType = (byte)receptacleType;
            req.mReceptacleState = (byte)receptacleState;
            // The property hierarchy id comes from the workstation definition and the revenue
            // center hierarchy id from the revenue center parameters.
            req.mPropHierStrucId = (long)TransactionState.UwsDef.HierStrucID;
            req.mRvcHierStrucId = (long)TransactionState.RvcParm.HierStrucID;
            // This is true by default and is cleared only for Open, which uses mOpenReceptacles
            // instead.
            req.mSpecificState = true;
            req.mReceptacleId = receptacleId;

            if (getCashBalance)
            {
                // If no cash item is found, this is the id of a default-constructed CmItemID.
                req.mCmItemId = (long)GetCashCmClassId(DS, TransactionState);
                req.mReturnBalance = true;
            }

            // Each receptacle type sets its own filter: Till sets the employee and workstation,
            // ServerBank sets the operator, BankDeposit requests the deposit class, and any other
            // type adds nothing. Without an employee session, the employee or operator id is 0.
            if (receptacleType == CMReceptacleType.Till)
            {
                req.mAssignedEmployeeId = emplSession != null ? emplSession.EmployeeId.Value : 0;
                req.mAssignedWorkstationId = filteredWorkstationId;
            }
            else if (receptacleType == CMReceptacleType.ServerBank)
            {
                req.mAssignedOperatorId = emplSession != null ? emplSession.OperatorId.Value : 0;
            }
            else if (receptacleType == CMReceptacleType.BankDeposit)
            {
                req.mReturnBankDepositClass = true;
            }

            if (receptacleState == CMReceptacleState.Open)
            {
                req.mOpenReceptacles = true;
                req.mSpecificState = false;
            }

            if (receptacleState == CMReceptacleState.Closed)
            {
                // Closed requests are stamped with the current UTC time.
                req.mClosedDate = DateTime.UtcNow;
            }

            req.mReturnWorkstation = getWorkstation;
            return req;
        }

        /// <summary>
        /// Picks the cash item in this order: first, the first item in the revenue center whose
        /// currency object number matches the base currency; otherwise, the item numbered by the
        /// receptacle balancing item setting; otherwise, a default CmItemID.
        /// </summary>
        internal static CmItemID GetCashCmClassId(DataStoreClient DS, TransactionState TransactionState)
        {
            DbCmItem cmItem = DS.ReadAllCmItems((int)TransactionState.GetRvcIdSafe())
                .Where(i => i.CurrencyObjNum == TransactionState.CurrencyParm.BaseCurrency.ObjectNumber)
                .FirstOrDefault();

            if (cmItem == null)
            {
                cmItem = DS.ReadCmItemByNum((int)TransactionState.GetRvcIdSafe(), TransactionState.RvcParm.CmParameter.ReceptacleBalancingItemObjNum);
            }

            if (cmItem != null)
                return cmItem.CmItemID;

            return new CmItemID();
        }

        internal static PosCoreResult ReadFromLocalOrCmServiceDatabase(PostingInterface m_PostingInterface, CMReceptacleType receptacleType,
            bool serverBankAllowedOffline, EMsgTypes msgType, SerializeableBase req, SerializeableBase resp, ref CGwErrorCode returnCode)
        {
            return SendToCashManagementService(m_PostingInterface, msgType, req, resp, ref returnCode);
        }

        internal static PosCoreResult SendToCashManagementService(PostingInterface m_PostingInterface, EMsgTypes msgType,
            SerializeableBase req, SerializeableBase resp, ref CGwErrorCode returnCode)
        {
            // The fourth argument is passed as null.
            PosCoreResult result = m_PostingInterface.SendToCashManagementService(msgType, req, resp, null, ref returnCode);

            // These checks run after the send and replace whatever result it returned. Only one of
            // the two codes can match, because returnCode holds a single value.
            if (returnCode == CGwErrorCode.CMServiceOffline)
            {
                result = new PosCoreResult(EPosCoreResultIds.CashManagementServiceOffline);
            }

            if (returnCode == CGwErrorCode.CMDatabaseOffline)
            {
                result = new PosCoreResult(EPosCoreResultIds.CashManagementDatabaseOffline);
            }

            return result;
        }

        /// <summary>
        /// Returns null when the response is null or reports no receptacles. Otherwise it copies
        /// the list and drops each entry with a nonzero id that the data store cannot read for the
        /// revenue center. Entries with id 0 are always kept.
        /// </summary>
        internal static IList<CGwReceptacleDetail> FilterListByKnownReceptacles(DataStoreClient DS, RevCtrID RevCtrID, CGwICMReceptacleDetailListResp resp)
        {
            IList<CGwReceptacleDetail> list = null;

            if (resp != null && resp.mReceptacleCount > 0)
            {
                list = resp.mReceptacleList.ToList();
                for (int i = 0; i < list.Count; i++)
                {
                    if (list[i].mReceptacleID != 0 &&
                        DS.ReadCmReceptacleByID((int)RevCtrID, new CmReceptacleID(list[i].mReceptacleID)) == null)
                    {
                        // The step back makes the loop re-check slot i, which now holds the next
                        // element. Example: ids [5,7,9] with 7 unknown; at i=1, 7 is removed, the
                        // list becomes [5,9], i goes to 0 and then back to 1, so 9 is still
                        // checked.
                        list.RemoveAt(i);
                        i--;
                    }
                }
            }

            return list;
        }
    }
}
