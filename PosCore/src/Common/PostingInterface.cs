using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.LES.EGateway;
using Elmetor.LES.EGateway.EGatewayClient;
using Elmetor.LES.MWS.SystemServices.Jobs;
using Elmetor.LES.MWS.Utils;
using Elmetor.PosCore.Common.Classes;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.Posting;
using SimphonyUtilities;
using SimphonyUtilities.Settings;
using ApplicationProfilerEvent = SimphonyUtilities.Tracking.ApplicationProfiler.ApplicationProfilerEvent;

namespace Elmetor.PosCore.Common
{
	/// <summary>
	/// Instances are not usable until Init has been called, because the sending, polling and helper
	/// methods dereference mPostingHandler or mClient, which are set only there.
	/// </summary>
	public class PostingInterface
	{
		public PostingInterface() { }

		/// <summary>
		/// Timeout in seconds for the datagrams this class builds. It is not used by the two
		/// notification polls, which call the NetDatagram constructor without a timeout. It also
		/// replaces a zero passed to the timeout overload of SendEGatewayRequest.
		/// </summary>
		private const int POSTING_TIMEOUT_SEC = 60;

	        /// <summary>
	        /// Invoked at the end of GetUpdateStatusBitsNotifications, while the instance lock is
	        /// still held, and only when at least one notification type was collected. If it is
	        /// null, the collected types are logged nowhere but the detail log.
	        /// </summary>
	        public PostingInterface.NotificationCallbackHandler NotificationCallback;

                /// <summary>
                /// Client for every remote call that does not pick its own: SendMessage,
                /// SendToCheckAndPosting, the create-check number request, both notification polls
                /// and the default URL in SendEGatewayRequestToService.
                /// </summary>
                private EGatewayClientWS mClient;
                /// <summary>
                /// Optional resolver from a service id to a client. GetClient returns null while it
                /// is unset, which is always the case after the short Init overload.
                /// </summary>
                private GetClientDelegate mClientDelegate;
                private DatabaseSettings mPostingDbSettings;
		/// <summary>
		/// Local posting handler built in Init and exposed as Handler. All local reads and writes
		/// go through it, including the UpdateStatusFuncs helpers further down.
		/// </summary>
		private Elmetor.TotalsPosting.TotalsPostingHandler mPostingHandler;
		private Elmetor.PosCore.DataStore.DataStoreClient mDataStoreClient;
		/// <summary>
		/// Set to the same client as mClient in Init and exposed as RemoteEGatewayClient.
		/// </summary>
		private EGatewayClientWS mRemoteClient;
                /// <summary>
                /// Workstation id stamped into shift requests, notification requests and copied
                /// checks, and passed to local check number generation.
                /// </summary>
                private int mWorkstationID;
                /// <summary>
                /// Sent as the client id of the credentials built in SendEGatewayRequestToService.
                /// </summary>
                private int mServiceID; // This is used for Remote Report Retrieval

		/// <summary>
		/// Resolves a client for a service id. GetClient narrows its long argument to int before
		/// building the key.
		/// </summary>
		public delegate EGatewayClientWS GetClientDelegate(Elmetor.PosCore.DataStore.DbRecords.DbKey.ServiceID serviceID);

		/// <summary>
		/// Receives the collected notification types and, for menu item availability updates, the
		/// processed requests themselves.
		/// </summary>
		public delegate void NotificationCallbackHandler(WorkstationNotificationInfo nInfo);

		private void RemoveRequestFromLocalDb(Guid requestGuid)
		{
		}


		/// <summary>
		/// Convenience form with no client delegate, no progress callback and an empty error check
		/// list, so GetClient returns null afterwards.
		/// </summary>
		public void Init(EGatewayClientWS client, DatabaseSettings postingDbSettings, Elmetor.PosCore.DataStore.DataStoreClient dataStoreClient, int workstationID, int serviceID)
		{
		    Init(client, null, postingDbSettings, dataStoreClient, workstationID, serviceID, null, new List<long>());
		}

	        /// <summary>
	        /// Order matters here. mPostingDbSettings must be stored before the handler is built
	        /// from it, and the handler's check conversion and sharing upgrade run before the
	        /// workstation and service ids are stored, so an exception from either step leaves
	        /// those ids at 0. updateDialogDelegate and errorChecks are only forwarded to the
	        /// conversion step.
	        /// </summary>
	        public void Init(EGatewayClientWS client, GetClientDelegate clientDelegate, DatabaseSettings postingDbSettings, Elmetor.PosCore.DataStore.DataStoreClient dataStoreClient, int workstationID, int serviceID, Action<string> updateDialogDelegate, List<long> errorChecks)
		{
			mClient = client;
			mClientDelegate = clientDelegate;

			mPostingDbSettings = postingDbSettings;
			mDataStoreClient = dataStoreClient;
			mPostingHandler = new Elmetor.TotalsPosting.TotalsPostingHandler(true, mPostingDbSettings);
			mPostingHandler.ConvertChecksToregularFormat(updateDialogDelegate, errorChecks);
			mPostingHandler.UpgradeCheckSharing();
			mWorkstationID = workstationID;
			mServiceID = serviceID;
			mRemoteClient = client;
		}

		/// <summary>
		/// Hard-wired to true, so every workstation-only branch applies.
		/// IsReadCheckMessageFromRemote depends only on the message type, and DoQueueMessageThread
		/// gives every non-journal message a fresh request guid.
		/// </summary>
		public bool IAmWorkstation
		{
			get
			{
				return true;
			}
		}

		public DatabaseSettings PostingDbSettings
		{
			get { return mPostingDbSettings; }
		}

		public Elmetor.PosCore.DataStore.DataStoreClient DataStoreClient
		{
			get { return mDataStoreClient; }
		}

		public EGatewayClientWS RemoteEGatewayClient
		{
			get { return mRemoteClient; }
		}

		/// <summary>
		/// Narrows serviceID to int in an unchecked cast before calling the delegate, so values
		/// above int.MaxValue wrap around. Returns null when no delegate was supplied to Init.
		/// </summary>
		public EGatewayClientWS GetClient(long serviceID)
		{
			if (mClientDelegate != null)
			{
				return mClientDelegate(new Elmetor.PosCore.DataStore.DbRecords.DbKey.ServiceID((int)serviceID));
			}
			return null;
		}

		/// <summary>
		/// Hands an already-built datagram straight to the local handler as an eLocalPending
		/// request with an empty request guid, timing the call with a profiler event.
		/// SendEGatewayRequestLocal reaches the handler through here.
		/// </summary>
		public EGatewayDefs.EGatewayRC ProxyMessageToLocalTotalsPostingHandler(NetDatagram dgIn, out NetDatagram dgOut, EGatewayAppParams appParams)
		{
			using (new ApplicationProfilerEvent("PostingInterface", "ProxyMessageToLocalTotalsPostingHandler"))
			{
				return mPostingHandler.HandleMessage(dgIn, out dgOut, appParams, mPostingDbSettings, null, Guid.Empty, EGatewayHandlerCommon.ManagedRequestsUtils.RequestState.eLocalPending);
			}
		}

		/// <summary>
		/// Lists the message types that carry a request guid and are written locally before any
		/// remote send. RunSendMessage uses this test twice: to choose SerializeCheckLaborMessage
		/// and to route to SendCheckMessage. Each type listed here has a matching case in
		/// SerializeCheckLaborMessage, and a new type needs one too, or serialization throws.
		/// </summary>
		private static bool IsCheckOrLaborMessage(EMsgTypes msgType)
		{
			switch (msgType)
			{
				case EMsgTypes.eMsgType_CreateCheck_Req:
				case EMsgTypes.eMsgType_WriteCheckPostSaleItems_Req:
				case EMsgTypes.eMsgType_CancelOpenOnSystem_Req:
                case EMsgTypes.eMsgType_Transfer_Req:
                case EMsgTypes.eMsgType_CreateCheckP2P_Req:
                case EMsgTypes.eMsgType_TipDeclared_Req:
                case EMsgTypes.eMsgType_LogPickupLoan_Req:
                case EMsgTypes.eMsgType_LogNoSale_Req:
                case EMsgTypes.eMsgType_LogTransactionCancel_Req:
                case EMsgTypes.eMsgType_UpdateCheckHeader_Req:
                case EMsgTypes.eMsgType_TrainingSale_Req:
					return true;

				default:
					break;
			}
			return false;
		}


        /// <summary>
        /// Finds the check's druid in the four request types that carry one, reaching through the
        /// nested write request for a post-sale write. Any other type, a null request, or an
        /// exception while walking the members yields null. SendCheckMessage then skips its
        /// pending-queue count and treats the queue as empty.
        /// </summary>
        private static CGwDruid GetCheckDruidFromMessage(SerializeableBase req)
        {
            try
            {
                if (req == null)
                {
                    return null;
                }
                if (req is Elmetor.TotalsPosting.CGwCreateCheckReq)
                {
                    return (req as Elmetor.TotalsPosting.CGwCreateCheckReq).Guid;
                }
                if (req is Elmetor.TotalsPosting.CGwWriteCheckPostSaleReq)
                {
                    return (req as Elmetor.TotalsPosting.CGwWriteCheckPostSaleReq).mWriteCheckReq.mCheck.total.Guid;
                }
                if (req is Elmetor.TotalsPosting.CGwTransactionCancel)
                {
                    return (req as Elmetor.TotalsPosting.CGwTransactionCancel).mGuid;
                }
                if (req is Elmetor.TotalsPosting.CGwXfer)
                {
                    return (req as Elmetor.TotalsPosting.CGwXfer).mGuid;
                }
            }
            catch (Exception)
            {
            }
            return null;
        }


		/// <summary>
		/// Serializes req into ms and returns the guid that identifies it as a managed request. For
		/// types with a request guid field, an empty guid is replaced before serializing, so the
		/// written bytes and the returned value agree and a caller-supplied guid is kept. Types
		/// without such a field get a fresh guid that is not written into the stream. Each case
		/// casts req to the type that matches msgType, so a mismatch throws InvalidCastException,
		/// and an unlisted type throws ArgumentOutOfRangeException.
		/// </summary>
		private static Guid SerializeCheckLaborMessage(EMsgTypes msgType, MemoryStream ms, SerializeableBase req)
		{
			CStartAndEndLogger timeLogger = new CStartAndEndLogger("SerializeCheckLaborMessage " + msgType.ToString(), EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_TOTALS_POSTING);
			// Tick count taken before serializing, so AppendTiming in the post-sale case can
			// measure the serialize step against it.
			uint current_time = (uint)Environment.TickCount;
			switch (msgType)
			{
				case EMsgTypes.eMsgType_CreateCheck_Req:
					{
						Elmetor.TotalsPosting.CGwCreateCheckReq CreateChkReq = (Elmetor.TotalsPosting.CGwCreateCheckReq)req;
						if (CreateChkReq.RequestGuid == Guid.Empty)
							CreateChkReq.RequestGuid = Guid.NewGuid();
						CreateChkReq.Serialize(ms);
						return CreateChkReq.RequestGuid;
					}
				case EMsgTypes.eMsgType_WriteCheckPostSaleItems_Req:
					{
						Elmetor.TotalsPosting.CGwWriteCheckPostSaleReq chkReq = (Elmetor.TotalsPosting.CGwWriteCheckPostSaleReq)req;
						if (chkReq.mRequestGuid == Guid.Empty)
							chkReq.mRequestGuid = Guid.NewGuid();
						chkReq.Serialize(ms);
						timeLogger.AppendTiming(ref current_time, "Serialize");
						timeLogger.End();
						return chkReq.mRequestGuid;
					}
				case EMsgTypes.eMsgType_CreateCheckP2P_Req:
					{
						// A create-check P2P message is serialized as a post-sale write request,
						// so callers must pass that type for this message.
						Elmetor.TotalsPosting.CGwWriteCheckPostSaleReq chkReq = (Elmetor.TotalsPosting.CGwWriteCheckPostSaleReq)req;
						if (chkReq.mRequestGuid == Guid.Empty)
							chkReq.mRequestGuid = Guid.NewGuid();
						chkReq.Serialize(ms);
						return chkReq.mRequestGuid;

					}
				case EMsgTypes.eMsgType_GetCheckSummary_Req:
					{
						Elmetor.TotalsPosting.CGwGetCheckSummaryReq getChkSummaryReq = (Elmetor.TotalsPosting.CGwGetCheckSummaryReq)req;
						if (getChkSummaryReq.mRequestGuid == Guid.Empty)
							getChkSummaryReq.mRequestGuid = Guid.NewGuid();
						getChkSummaryReq.Serialize(ms);
						return getChkSummaryReq.mRequestGuid;

					}
				// Read, remove, set-open and get-open requests have no request guid field, so the
				// guid returned for them is new on every call and appears nowhere in the message.
				case EMsgTypes.eMsgType_ReadCheck_Req:
					((Elmetor.TotalsPosting.CGwReadCheckReq)req).Serialize(ms);
					return Guid.NewGuid();

				case EMsgTypes.eMsgType_RemoveCheck_Req:
					((Elmetor.TotalsPosting.CGwRemoveCheckReq)req).Serialize(ms);
					return Guid.NewGuid();

                case EMsgTypes.eMsgType_LogTransactionCancel_Req:
                {
                    Elmetor.TotalsPosting.CGwLogTransactionCancelReq trxReq = (Elmetor.TotalsPosting.CGwLogTransactionCancelReq)req;
                    if (trxReq.mRequestGuid == Guid.Empty)
                        trxReq.mRequestGuid = Guid.NewGuid();
                    trxReq.Serialize(ms);
                    return trxReq.mRequestGuid;
                }
                case EMsgTypes.eMsgType_LogPickupLoan_Req:
                {
                    Elmetor.TotalsPosting.CGwLogPickupLoanReq pkLoanReq = (Elmetor.TotalsPosting.CGwLogPickupLoanReq)req;
                    if (pkLoanReq.mRequestGuid == Guid.Empty)
                        pkLoanReq.mRequestGuid = Guid.NewGuid();
                    pkLoanReq.Serialize(ms);
                    return pkLoanReq.mRequestGuid;
                }
                case EMsgTypes.eMsgType_LogNoSale_Req:
                {
                    Elmetor.TotalsPosting.CGwLogNoSaleReq noSaleReq = (Elmetor.TotalsPosting.CGwLogNoSaleReq)req;
                    if (noSaleReq.mRequestGuid == Guid.Empty)
                        noSaleReq.mRequestGuid = Guid.NewGuid();
                    noSaleReq.Serialize(ms);
                    return noSaleReq.mRequestGuid;
                }
                case EMsgTypes.eMsgType_Transfer_Req:
                {
                    Elmetor.TotalsPosting.CGwXfer xferReq = (Elmetor.TotalsPosting.CGwXfer)req;
                    if (xferReq.mRequestGuid == Guid.Empty)
                        xferReq.mRequestGuid = Guid.NewGuid();
                    xferReq.Serialize(ms);
                    return xferReq.mRequestGuid;
                }
                case EMsgTypes.eMsgType_TipDeclared_Req:
                {
                    Elmetor.TotalsPosting.CGwTipDeclared trxReq = (Elmetor.TotalsPosting.CGwTipDeclared)req;
                    if (trxReq.mRequestGuid == Guid.Empty)
                        trxReq.mRequestGuid = Guid.NewGuid();
                    trxReq.Serialize(ms);
                    return trxReq.mRequestGuid;
                }
                case EMsgTypes.eMsgType_SetOpenOnSystem_Req:
                    ((Elmetor.TotalsPosting.CGwSetOpenOnSystemReq)req).Serialize(ms);
                    return Guid.NewGuid();

                case EMsgTypes.eMsgType_CancelOpenOnSystem_Req:
                    {
                        Elmetor.TotalsPosting.CGwCancelOpenOnSystemReq revCtrReq = (Elmetor.TotalsPosting.CGwCancelOpenOnSystemReq)req;
                        if (revCtrReq.mRequestGuid == Guid.Empty)
                            revCtrReq.mRequestGuid = Guid.NewGuid();
                        revCtrReq.Serialize(ms);
                        return revCtrReq.mRequestGuid;
                    }
                case EMsgTypes.eMsgType_GetOpenOnSystem_Req:
                    ((Elmetor.TotalsPosting.CGwGetOpenOnSystemWorkstation)req).Serialize(ms);
                    return Guid.NewGuid();

                case EMsgTypes.eMsgType_UpdateCheckHeader_Req:
                {
                    Elmetor.TotalsPosting.CGwUpdateCheckHeaderReq updateSignInCheck = (Elmetor.TotalsPosting.CGwUpdateCheckHeaderReq)req;
                    if (updateSignInCheck.mRequestGuid == Guid.Empty)
                        updateSignInCheck.mRequestGuid = Guid.NewGuid();
                    updateSignInCheck.Serialize(ms);
                    return updateSignInCheck.mRequestGuid;
                }
                case EMsgTypes.eMsgType_TrainingSale_Req:
                {
                    Elmetor.TotalsPosting.CGwTrainingSale trainingSaleReq = (Elmetor.TotalsPosting.CGwTrainingSale)req;
                    if (trainingSaleReq.mRequestGuid == Guid.Empty)
                        trainingSaleReq.mRequestGuid = Guid.NewGuid();
                    trainingSaleReq.Serialize(ms);
                    return trainingSaleReq.mRequestGuid;
                }
				default:
					throw new ArgumentOutOfRangeException(msgType.ToString());
			}
		}


		/// <summary>
		/// Determines if a message is a check read message that should be handled by reading the check locally
		/// rather than reading the check at the remote CAPS on a workstation. The purpose of this override is to support
		/// reporting of shared checks at the Enterprise reporting server. There is no reason to read the check at the back 
		/// office posting server in this case.
		/// </summary>
		/// <param name="msgType">EGateway message to check</param>
		/// <returns>True if the check read message is one submitted by a workstation and opted to be local to the EGateway 
		/// call because there is no-point in calling the EGateway when the check read can be done locally. False otherwise.</returns>
		private bool IsReadCheckMessageFromRemote(EMsgTypes msgType)
		{
			// Because IAmWorkstation always returns true, the result is true exactly for the four
			// check and screen table read types listed below, and false for everything else.
			bool bIsCheckMessageFromRemote = false;
			if (IAmWorkstation)
			{
				switch (msgType)
				{
					case EMsgTypes.eMsgType_ReadCheckByNumber_Req:
					case EMsgTypes.eMsgType_ReadCheckByTable_Req:
					case EMsgTypes.eMsgType_OpenScreentable_Req:
					case EMsgTypes.eMsgType_ReadScreenTable_Req:
						bIsCheckMessageFromRemote = true;
						break;
					default:
						{
							break;
						}
				}
			}
			return bIsCheckMessageFromRemote;
		}

		/// <summary>
		/// Types that RunSendMessage always answers from the local handler, even online. This test
		/// runs before the null check on the offline info, so these types succeed with a null info
		/// argument.
		/// </summary>
		private bool IsAlwaysLocalMessage(EMsgTypes msgType)
		{
			//USE_REMOTE_CHECK_ACCESS should not apply to these messages. The check provider will do these reads/writes locally and then send the message to the check owner if needed
			switch (msgType)
			{
				case EMsgTypes.eMsgType_SetOpenOnSystem_Req:
				case EMsgTypes.eMsgType_GetCheckSummary_Req:
				case EMsgTypes.eMsgType_ReadCheck_Req:
				case EMsgTypes.eMsgType_RemoveCheck_Req:
				case EMsgTypes.eMsgType_GetOpenOnSystem_Req:
				case EMsgTypes.eMsgType_WriteJournalLogEntry_Req:
				case EMsgTypes.eMsgType_LogDonate_Req:
					return true;
				default:
					break;
			}
			return false;
		}

		/// <summary>
		/// Turns the first check of a remote read response into an offline create-check write that
		/// is not a first write, stamps it with currentWksID, and writes it through
		/// WriteCheckPostSale without appending. readResp.mChecks must hold at least one entry.
		/// info is not used. The result is that of the local write only.
		/// </summary>
		public PosCoreResult CopyCheckToLocalDatabase(Elmetor.TotalsPosting.CGwReadCheckRsp readResp, int currentWksID, IAppOfflineInfo info)
		{
			var writeChkReq = new Elmetor.TotalsPosting.CGwWriteCheckPostSaleReq();
			writeChkReq.mSaleReq = null;
			writeChkReq.mWriteCheckReq = new Elmetor.TotalsPosting.CGwWriteCheckReq();
			writeChkReq.mWriteCheckReq.mCheck = readResp.mChecks[0];
			writeChkReq.mWriteCheckReq.mOffline = true;
			writeChkReq.mWriteCheckReq.mCreateCheck = true;
			writeChkReq.mWriteCheckReq.mFirstWrite = false;
			writeChkReq.mWriteCheckReq.mCheck.workstationDbId = currentWksID;

			return WriteCheckPostSale(writeChkReq, false);
		}

		/// <summary>
		/// Forwards to the overload below with no write options.
		/// </summary>
		public PosCoreResult CopyCheckToLocalDatabase(Elmetor.TotalsPosting.CGwReadCheckP2PRsp readResp, int currentWksID, IAppOfflineInfo info)
		{
			return CopyCheckToLocalDatabase(readResp, currentWksID, info, null);
		}

	    /// <summary>
	    /// P2P form of the copy. It carries the posting queue data and length from the response
	    /// into a save request, and sets both the check's workstation id and its total's last
	    /// workstation id to currentWksID. It then saves through SaveP2PCheck with the given
	    /// options, which may be null. The response must contain at least one check.
	    /// </summary>
	    public PosCoreResult CopyCheckToLocalDatabase(Elmetor.TotalsPosting.CGwReadCheckP2PRsp readResp, int currentWksID, IAppOfflineInfo info, Elmetor.TotalsPosting.TPWriteCheckOptions wco)
		{
		        var writeChkReq = new Elmetor.TotalsPosting.CGwSaveCheckP2PReq();
		        writeChkReq.mPostingQueueData = readResp.mPostingQueueData;
		        writeChkReq.mPostingQueueLength = readResp.mPostingQueueLength;

		        writeChkReq.mWriteCheckReq = new Elmetor.TotalsPosting.CGwWriteCheckReq();
		        writeChkReq.mWriteCheckReq.mCheck = readResp.mCheckInfo.mChecks[0];
		        writeChkReq.mWriteCheckReq.mOffline = true;
		        writeChkReq.mWriteCheckReq.mCreateCheck = true;
		        writeChkReq.mWriteCheckReq.mFirstWrite = false;
		        writeChkReq.mWriteCheckReq.mCheck.workstationDbId = currentWksID;
		        writeChkReq.mWriteCheckReq.mCheck.total.LastWorkstationID = currentWksID;

		        return SaveP2PCheck(writeChkReq, wco);
		}




		// THIS METHOD WILL NOT CALL EGATEWAY, IT WILL CREATE THE CHECK INSTANCE LOCALLY INSTEAD
		private EGatewayDefs.EGatewayRC ReadOfflineCheck(EMsgTypes msgType, SerializeableBase req, SerializeableBase resp, out bool bRespWasDeserialized)
		{
			// Only the check read types from IsReadCheckMessageFromRemote may be served this way.
			// Any other type throws a translated read error naming the type, and RunSendMessage's
			// catch turns that into an exception result.
			if (!IsReadCheckMessageFromRemote(msgType))
			{
				throw new Exception(String.Format(Elmetor.PosCore.Text.PosCoreTransText.Text.GetString(Elmetor.Ops.PosCoreText.EErrorsIds.CAPPOSTING_READ_ERROR), msgType.ToString()));
			}

			// The local handler both answers the read and fills resp, so an offline read returns
			// whatever the local database last stored for that check.
			return SendPostingMessageToLocal(msgType, req, resp, out bRespWasDeserialized);
		}

		/// <summary>
		/// Public entry point. The routing lives in RunSendMessage; this wrapper only adds a
		/// profiler event around it.
		/// </summary>
		public PosCoreResult SendMessage(EMsgTypes msgType, SerializeableBase req, SerializeableBase resp, IAppOfflineInfo info, out bool respWasDeserialized)
		{
			using (new ApplicationProfilerEvent("PostingInterface", "SendMessage"))
		   {
                return RunSendMessage(msgType, req, resp, info, out respWasDeserialized);   
		    }
		}

		/// <summary>
		/// Routes one request. After validation it serializes the request once into dgIn, then
		/// takes the first path that matches. Always-local types go straight to the local handler.
		/// Check and labor types go to SendCheckMessage with the guid produced during
		/// serialization. Remote check reads try the remote side and cache the result locally.
		/// Everything else goes remote only. Any exception inside the try, including a
		/// serialization error, is logged and becomes an EGATEWAY_RET_ERR_EXCEPTION result.
		/// </summary>
		private PosCoreResult RunSendMessage(EMsgTypes msgType, SerializeableBase req, SerializeableBase resp, IAppOfflineInfo info, out bool respWasDeserialized)
		{
			respWasDeserialized = false;
			// A zero or negative message type, or a null request or response, is rejected before
			// anything is serialized or sent.
			if (msgType <= 0 || req == null || resp == null)
			{
				return new PosCoreResult(Ops.PosCoreText.EPosCoreResultIds.PosCoreResult_InvalidArguments);
			}

			// P2P read and save requests have their own paths. This throw happens before the try
			// block, so it reaches the caller instead of becoming a result.
			if (msgType == EMsgTypes.eMsgType_ReadCheckP2P_Req || msgType == EMsgTypes.eMsgType_SaveCheckP2P_Req)
			{
				throw new Exception(String.Format(Elmetor.PosCore.Text.PosCoreTransText.Text.GetString(Elmetor.Ops.PosCoreText.EErrorsIds.EGATEWAY_MSGTYPE_INVALID), msgType.ToString()));
			}

		    NetDatagram dgIn = null;
			try
			{
			    Guid requestGuid = Guid.Empty;
				using (MemoryStream ms = new MemoryStream())
				{
					// Check and labor types go through SerializeCheckLaborMessage so their request
					// guid is set in the bytes. Other types are serialized as they are and leave
					// requestGuid empty.
					if (IsCheckOrLaborMessage(msgType))
					{
						requestGuid = SerializeCheckLaborMessage(msgType, ms, req);
					}
					else
					{
						req.Serialize(ms);
					}

					// GetBuffer returns the whole backing array, so the payload length comes from
					// the stream position and not the array size. For example, 37 bytes written
					// into a 256-byte buffer give a 37-byte payload.
					dgIn = new NetDatagram((int)msgType, req.sVersion, EGatewayDefs.EServiceClass.eServiceClass_Data, ms.GetBuffer(), 0, (int)ms.Position, POSTING_TIMEOUT_SEC); 
				}
				CoreLogging.LogDetailFlow("Calling SendSyncRequest msgType=" + msgType.ToString() + " " + req.GetType());

				// Always-local types do not use dgIn; SendPostingMessageToLocal serializes the
				// request again itself.
				if (IsAlwaysLocalMessage(msgType))
				{
					return PosCoreResult.ErcToResult(SendPostingMessageToLocal(msgType, req, resp, out respWasDeserialized));
				}

				// Every path below may need the offline info to handle a failure, so a null info
				// is reported as invalid arguments.
				if (info == null)
				{
					return new PosCoreResult(Ops.PosCoreText.EPosCoreResultIds.PosCoreResult_InvalidArguments);
				}

			    if (IsCheckOrLaborMessage(msgType))
				{
					return SendCheckMessage(dgIn, req, resp, info, requestGuid, out respWasDeserialized);
				}

				if (IsReadCheckMessageFromRemote(msgType))
				{
					// This is to support shared checks. (E.g. if checks are stale-marked at a remote workstation and need to be read from the back office posting server)
					EGatewayDefs.EGatewayRC remoteCallRc = EGatewayDefs.EGatewayRC.EGATEWAY_RET_OK;

					// When the workstation is offline, the check is read from the local database
					// only. With IAmWorkstation always true, the offline flag alone decides this.
					if (info.IsOffline || !IAmWorkstation)
					{
						remoteCallRc = ReadOfflineCheck(msgType, req, resp, out respWasDeserialized);
						return PosCoreResult.ErcToResult(remoteCallRc);
					}

					PosCoreResult requestResult;
					bool bRespDeserialized;
					// On a remote failure the offline info decides the answer. If it supplies
					// none, the failed remote result is returned.
					SendEGatewayRequest(mClient, dgIn, resp, out requestResult, out bRespDeserialized);
					if (requestResult.IsFailed)
					{
						PosCoreResult answer;
						// The first argument, true, marks this as a check read for the offline
						// info. The response is offered only if it was deserialized; otherwise
						// null is passed.
						if (info.ReturnAfterRemoteFailure(true, msgType, requestResult, bRespDeserialized ? resp : null, out answer))
						{
							return answer;
						}
						return requestResult;
					}

					// if we are able to read from remote, save to local db, we wont need to resend the remote read request if we go offline
					if (resp is Elmetor.TotalsPosting.CGwReadCheckRsp)
					{
						// The local copy's result replaces the remote result, so a failed local
						// write makes the call fail even though resp already holds the remote
						// check.
						requestResult = CopyCheckToLocalDatabase(resp as Elmetor.TotalsPosting.CGwReadCheckRsp, mWorkstationID, info);
						return requestResult;
					}
					else if (resp is Elmetor.TotalsPosting.CGwReadCheckP2PRsp)
					{
						requestResult = CopyCheckToLocalDatabase(resp as Elmetor.TotalsPosting.CGwReadCheckP2PRsp, mWorkstationID, info);
						return requestResult;
					}

					// Reached only when the response is neither read response type. remoteCallRc
					// is still OK at this point, so the call reports success.
					return PosCoreResult.ErcToResult(remoteCallRc);
				}
				else
				{
					PosCoreResult requestResult;
					// Plain remote path. A failure may be replaced by an offline answer, with
					// false marking a non-read message. Without such an answer, the remote result
					// is returned unchanged, and so is any success.
					SendEGatewayRequest(mClient, dgIn, resp, out requestResult, out respWasDeserialized);
					if (requestResult.IsFailed)
					{
						PosCoreResult offlineAnswer;
						if (info.ReturnAfterRemoteFailure(false, msgType, requestResult, respWasDeserialized ? resp : null, out offlineAnswer))
						{
							return offlineAnswer;
						}
					}
					return requestResult;
				}
			}
			catch (Exception e)
			{
				// Only the message, the stack and the first inner exception's message are logged;
				// deeper inner exceptions are not.
				CoreLogging.LogAlways(e.Message + ". Stack: " + e.StackTrace);
				if (e.InnerException != null)
				{
					CoreLogging.LogAlways(e.InnerException.Message);
				}
				return PosCoreResult.ErcToResult(EGatewayDefs.EGatewayRC.EGATEWAY_RET_ERR_EXCEPTION);
			}
		}

		/// <summary>
		/// Default-timeout overload.
		/// </summary>
		public void SendEGatewayRequest(EGatewayClientWS client, Int32 msgType, SerializeableBase req, SerializeableBase resp, out PosCoreResult requestResult, out bool respDeserialized)
		{
			SendEGatewayRequest(client, msgType, req, resp, out requestResult, out respDeserialized, POSTING_TIMEOUT_SEC);
		}

		/// <summary>
		/// Serializes req into a datagram with the given timeout, where zero means
		/// POSTING_TIMEOUT_SEC, and sends it through the given client. A serialization exception is
		/// reported as EGATEWAY_RET_ERR_PARSING, and nothing is sent.
		/// </summary>
		public void SendEGatewayRequest(EGatewayClientWS client, Int32 msgType, SerializeableBase req, SerializeableBase resp, out PosCoreResult requestResult, out bool respDeserialized, int timeoutSec)
		{
			if (timeoutSec == 0)
			{
				timeoutSec = POSTING_TIMEOUT_SEC;
			}

		    NetDatagram dgIn = null;
			try
			{
				using (MemoryStream ms = new MemoryStream())
				{
					req.Serialize(ms);
					dgIn = new NetDatagram(msgType, req.sVersion, EGatewayDefs.EServiceClass.eServiceClass_Data, ms.GetBuffer(), 0, (int)ms.Position, timeoutSec);
				}
			}
			catch (Exception)
			{		
				respDeserialized = false;
				requestResult = PosCoreResult.ErcToResult(EGatewayDefs.EGatewayRC.EGATEWAY_RET_ERR_PARSING);
				return;
			}

			SendEGatewayRequest(client, dgIn, resp, out requestResult, out respDeserialized);
		}

		/// <summary>
		/// Same as the default-timeout overload, but the built datagram is handed back through
		/// dgIn. dgIn is null when serialization failed, and the value the caller passed in is
		/// discarded.
		/// </summary>
		public void SendEGatewayRequest(EGatewayClientWS client, Int32 msgType, SerializeableBase req, SerializeableBase resp, out PosCoreResult requestResult, out bool respDeserialized, ref NetDatagram dgIn)
		{
			dgIn = null;
			try
			{
				using (MemoryStream ms = new MemoryStream())
				{
					req.Serialize(ms);
					dgIn = new NetDatagram(msgType, req.sVersion, EGatewayDefs.EServiceClass.eServiceClass_Data, ms.GetBuffer(), 0, (int)ms.Position, POSTING_TIMEOUT_SEC);
				}
			}
			catch (Exception)
			{		
				respDeserialized = false;
				requestResult = PosCoreResult.ErcToResult(EGatewayDefs.EGatewayRC.EGATEWAY_RET_ERR_PARSING);
				return;
			}
			SendEGatewayRequest(client, dgIn, resp, out requestResult, out respDeserialized);
		}

		/// <summary>
		/// Sends through mClient with the default timeout. respDeserialized is cleared first, so it
		/// is false on the parsing failure path as well.
		/// </summary>
		public void SendEGatewayRequest(Int32 msgType, SerializeableBase req, SerializeableBase resp, out PosCoreResult requestResult, out bool respDeserialized)
		{
			respDeserialized = false;
		    NetDatagram dgIn = null;
			try
			{
				using (MemoryStream ms = new MemoryStream())
				{
					req.Serialize(ms);
					dgIn = new NetDatagram(msgType, req.sVersion, EGatewayDefs.EServiceClass.eServiceClass_Data, ms.GetBuffer(), 0, (int)ms.Position, POSTING_TIMEOUT_SEC);
				}
			}
			catch (Exception)
			{
				requestResult = PosCoreResult.ErcToResult(EGatewayDefs.EGatewayRC.EGATEWAY_RET_ERR_PARSING);
				return;
			}

			SendEGatewayRequest(mClient, dgIn, resp, out requestResult, out respDeserialized);
		}

		/// <summary>
		/// Runs a request through the local handler only and returns the transport-level result,
		/// without reporting whether resp was filled.
		/// </summary>
		internal PosCoreResult SendLocally(EMsgTypes msgType, SerializeableBase req, SerializeableBase resp)
		{
			bool respDeserialized;
			PosCoreResult requestResult;

			SendEGatewayRequestLocal(msgType, req, resp, out requestResult, out respDeserialized);
			return requestResult;
		}

		/// <summary>
		/// After a successful local call, returnCode decides the result. Callers pass a field of
		/// resp by ref, for example rs.mReturnCode in SyncShiftInfo, so the value read here is the
		/// one the local reply deserialized into that response.
		/// </summary>
		internal PosCoreResult SendLocally(EMsgTypes msgType, SerializeableBase req, SerializeableBase resp, ref CGwErrorCode returnCode)
		{
			bool respDeserialized;
			PosCoreResult requestResult;

			SendEGatewayRequestLocal(msgType, req, resp, out requestResult, out respDeserialized);

			if (requestResult.IsSuccess)
				requestResult = PosCoreResult.GwErrorToResult(returnCode);
			return requestResult;
		}

		/// <summary>
		/// Serializes req and passes it to ProxyMessageToLocalTotalsPostingHandler with no app
		/// params. CheckResult then fills resp, so an error-type reply from the local handler is
		/// converted the same way as a remote one. A serialization failure yields
		/// EGATEWAY_RET_ERR_PARSING.
		/// </summary>
		public void SendEGatewayRequestLocal(EMsgTypes msgType, SerializeableBase req, SerializeableBase resp, out PosCoreResult requestResult, out bool respDeserialized)
		{
			using (new ApplicationProfilerEvent("PostingInterface", "SendEGatewayRequestLocal"))
		{
			respDeserialized = false;
		    NetDatagram dgIn = null;
		    NetDatagram dgOut = null;
			try
			{
				using (MemoryStream ms = new MemoryStream())
				{
					req.Serialize(ms);
					dgIn = new NetDatagram((int)msgType, req.sVersion, EGatewayDefs.EServiceClass.eServiceClass_Data, ms.GetBuffer(), 0, (int)ms.Position, POSTING_TIMEOUT_SEC);
				}
			}
			catch (Exception)
			{		
				requestResult = PosCoreResult.ErcToResult(EGatewayDefs.EGatewayRC.EGATEWAY_RET_ERR_PARSING);
				return;
			}

			EGatewayDefs.EGatewayRC rc = ProxyMessageToLocalTotalsPostingHandler(dgIn, out dgOut, null);
				requestResult = PosCoreResult.ErcToResult(rc);
			CheckResult(resp,ref requestResult,ref respDeserialized,dgOut,rc);
		}
		}

		/// <summary>
		/// Write-locally-then-send path for check and labor messages. When online, a create-check
		/// request that needs a revenue center check number first asks the remote side for one, and
		/// a new check on a single-group table is refused if the table already has an open group.
		/// The request is then written through the local handler in the eRemotePending state, and a
		/// local failure is returned at once. A further remote send happens only under performance
		/// testing. If no remote call succeeded, the managed request row moves to eLocalPending
		/// when offline or eLocalSentRemotePending when online. The caller always gets the local
		/// result.
		/// </summary>
		private PosCoreResult SendCheckMessage(NetDatagram dgIn, SerializeableBase req, SerializeableBase resp, IAppOfflineInfo appOfflInfo, Guid requestGuid, out bool respWasDeserialized)
		{
			CoreLogging.LogDetailFlow("PostingInterface.SendCheckMessage: msgType = " + ((EMsgTypes)dgIn.mMsgType).ToString());
			bool respDeserialized;
			bool succeeded = false;
            PosCoreResult LocalCallRc = PosCoreResult.NoMessage;
			PosCoreResult remoteCallRc = PosCoreResult.NoMessage;
			NetDatagram dgReq = dgIn;

			// Scratch response of resp's type that receives the remote replies, so the caller's
			// resp is reserved for the local handler's answer.
			SerializeableBase localResp = resp.CreateMemberNonStatic();
			// Group number from a successful remote create-check reply, passed on to the local
			// create-check handler. It stays 0 otherwise.
			Int32 groupNumber = 0;
			
			if (!appOfflInfo.IsOffline)
			{
				if (dgIn.mMsgType == (int)EMsgTypes.eMsgType_CreateCheck_Req)
				{
					Elmetor.TotalsPosting.CGwCreateCheckReq createCheckReq = (Elmetor.TotalsPosting.CGwCreateCheckReq)req;
					// A check number of 0 with revenue center numbering means the number has to
					// come from the remote side.
					if (createCheckReq.CheckNumber == 0 && createCheckReq.UseRvcCheckNumbers == true)
					{
						NetDatagram dgOut = SendEGatewayRequest(mClient,dgIn,localResp,out remoteCallRc, out respDeserialized);
						CoreLogging.LogDetailFlow(String.Format("PostingInterface.SendCheckMessage: msgType = {0}, remoteCallRc = {1} ", ((EMsgTypes)dgIn.mMsgType).ToString(), remoteCallRc.ToString()));
						if (remoteCallRc.IsSuccess)
						{
							succeeded = true;
							var createCheckRsp = (Elmetor.TotalsPosting.CGwCreateCheckRsp)localResp;
							// A reply datagram is also deserialized into the caller's resp, which
							// the local write further down may fill again.
							if (dgOut != null)
							{
								DeserializeResponseFromDgOut(dgOut,resp);
							}
							// A transport success whose reply carries a non-success return code
							// still counts as a failed remote step.
							if (createCheckRsp.ReturnCode != CGwErrorCode.GW_SUCCESS)
							{
								succeeded = false;
							}
							else if (createCheckReq.CheckNumber == 0 && createCheckRsp.CheckNumber != 0)
							{
								// The number assigned remotely is copied into the request so the
								// local write uses it, and number validation is turned back on for
								// it.
								createCheckReq.CheckNumber = createCheckRsp.CheckNumber;
								createCheckReq.SkipCheckNumberValidation = false;
							}
							groupNumber = createCheckRsp.GroupNum;
						}
	
					    // On remote failure, the offline info may end the call with its own
					    // answer. Otherwise the check is created locally as an offline check.
					    if (!succeeded)
					    {
					        PosCoreResult answer;
	                        if (appOfflInfo.ReturnAfterRemoteFailure(true, (EMsgTypes)dgIn.mMsgType, remoteCallRc, respDeserialized ? localResp : null, out answer))
	                        {
	                            respWasDeserialized = respDeserialized;
	                            return answer;
	                        }
	                    }
					}
				    else if (createCheckReq.CheckNumber == 0 && createCheckReq.DiningTableDbId != 0 && !createCheckReq.AllowMultipleGroups)
				    {
						// The local count of open groups for this revenue center and table, with
						// employee id 0, decides the refusal. Any count above 0 returns
						// OnlyOneGroupAllowed before anything is written.
						int openGroupCount;
						PosCoreResult localResult=PostTotals.GetOpenCheckCount(appOfflInfo, this, new DataStore.DbRecords.DbKey.EmployeeID(0), new DataStore.DbRecords.DbKey.RevCtrID(createCheckReq.RevCtrDbId), new DataStore.DbRecords.DbKey.DiningTableID(createCheckReq.DiningTableDbId), out openGroupCount);
						if (localResult.IsSuccess && openGroupCount > 0)
						{
							respWasDeserialized = true;
							return new PosCoreResult(Ops.PosCoreText.EPosCoreResultIds.PosCoreResult_OnlyOneGroupAllowed);
						}
					}
				}
			}
			
			// From here on, respWasDeserialized reflects only the local write.
			respWasDeserialized = false;
			
			// A create-check request is re-serialized with revenue center numbering off and with
			// the offline flag set exactly when the remote step did not succeed, so the local
			// handler either keeps the remote number or assigns one itself. This changes the
			// caller's request object.
			if (dgIn.mMsgType == (int)EMsgTypes.eMsgType_CreateCheck_Req)
			{
				var tempReq = (Elmetor.TotalsPosting.CGwCreateCheckReq)req;
				tempReq.UseRvcCheckNumbers = false;
				tempReq.mOffline = !succeeded;
				using (MemoryStream ms = new MemoryStream())
				{
					tempReq.Serialize(ms);
					dgReq = new NetDatagram(dgIn.mMsgType, dgIn.mMsgVersion, EGatewayDefs.EServiceClass.eServiceClass_Data, ms.GetBuffer(), 0, (int)ms.Position, POSTING_TIMEOUT_SEC);
				}
			}
			
			// dgReq is either the re-serialized create-check datagram or the original one. It is
			// reset to dgIn right after the local write so later steps start from the caller's
			// datagram.
			LocalCallRc = SendCheckMessageLocal(dgReq, requestGuid, EGatewayHandlerCommon.ManagedRequestsUtils.RequestState.eRemotePending, resp, out respWasDeserialized, groupNumber);
			dgReq = dgIn;
			if (LocalCallRc.IsFailed)
			{
				CoreLogging.LogDetailFlow(String.Format("PostingInterface.SendCheckMessage: msgType = {0}, localCallRc = {1} ", ((EMsgTypes)dgIn.mMsgType).ToString(), LocalCallRc.ToString()));
				return LocalCallRc;
			}

		    // For create-check, the number the local write returned is put into the request with
		    // validation skipped and serialized again, so the optional remote send below carries
		    // the locally assigned number.
		    if (dgIn.mMsgType == (int)EMsgTypes.eMsgType_CreateCheck_Req && resp != null)
		    {
					var  orgReq = (Elmetor.TotalsPosting.CGwCreateCheckReq)req;
					var  result = (Elmetor.TotalsPosting.CGwCreateCheckRsp)resp;
					orgReq.CheckNumber = result.CheckNumber;
					orgReq.SkipCheckNumberValidation = true;
					using (MemoryStream ms = new MemoryStream())
					{
						orgReq.Serialize(ms);
						dgReq = new NetDatagram(dgIn.mMsgType, dgIn.mMsgVersion, EGatewayDefs.EServiceClass.eServiceClass_Data, ms.GetBuffer(), 0, (int)ms.Position, POSTING_TIMEOUT_SEC);
					}
			}

			// The second remote send runs only in performance-testing mode, when no earlier remote
			// step succeeded and the workstation is online. In normal operation, a request that
			// was not sent remotely only gets the state update below.
			if (PerformanceSettings.IsPerformanceTesting() && !succeeded && !appOfflInfo.IsOffline)
			{
                int queueCount = 0;
                // For non-create messages, a check that still has pending managed requests in the
                // local database is not sent. A null druid leaves the count at 0, so the send goes
                // ahead.
                if (dgIn.mMsgType != (int)EMsgTypes.eMsgType_CreateCheck_Req)
                {
                    CGwDruid druid = GetCheckDruidFromMessage(req);
                    if (null != druid)
                    {
                        queueCount = EGatewayHandlerCommon.ManagedRequestsUtils.GetPendingQueueCount(mPostingDbSettings, druid);
                    }                    
                }
                // for shared checks - we should not submit up to CAPS if there are requests pending (applicable to transCancel / xfer)
                if (queueCount == 0)
                {
                    SendEGatewayRequest(mClient, dgReq, localResp, out remoteCallRc, out respDeserialized);
                    CoreLogging.LogDetailFlow(String.Format("PostingInterface.SendCheckMessage: msgType = {0}, remoteCallRc = {1} ", ((EMsgTypes)dgIn.mMsgType).ToString(), remoteCallRc.ToString()));
                }
			}

			// requestGuid names the row the local handler wrote in the eRemotePending state. When
			// the remote create-check call succeeded, that row keeps the state the local write
			// gave it.
			if (!(remoteCallRc.IsSuccess))
			{
				EGatewayHandlerCommon.ManagedRequestsUtils.UpdateRequestState(mPostingDbSettings, requestGuid, ((appOfflInfo.IsOffline) ? EGatewayHandlerCommon.ManagedRequestsUtils.RequestState.eLocalPending : EGatewayHandlerCommon.ManagedRequestsUtils.RequestState.eLocalSentRemotePending));
			}

			return LocalCallRc;
		}

		/// <summary>
		/// Thread pool entry used by QueueMessage. It hands the work to ThreadTracker.RunThreadPool
		/// under the name PostingInterface.QueueMessage.
		/// </summary>
		public void QueueMessageThread(object args)
		{
		    ThreadTracker.RunThreadPool("PostingInterface.QueueMessage", () => RunQueueMessageThread(args));
		}

		/// <summary>
		/// Catches anything DoQueueMessageThread throws, so a failure on a pool thread is only
		/// logged, with the message alone.
		/// </summary>
		private void RunQueueMessageThread(object args)
		{
		    try
		    {
		        DoQueueMessageThread(args);
		    }
		    catch (Exception e)
		    {
		        CoreLogging.LogAlways(string.Format("PostingInterface.QueueMessageThread() exception {0}", e.Message));
		    }
		}

		/// <summary>
		/// Expects args as an array holding the message type and a request. The request is either a
		/// SerializeableBase or an IHaveObjectInstanceMember wrapping one. It serializes the
		/// request and inserts it as a managed request row under a guid: the journal entry's own
		/// guid for journal log messages, otherwise a new one. A request that resolves to null
		/// fails inside the try and is only logged. A request element that is IDisposable is
		/// disposed in every case once the insert has been attempted, so the caller must not reuse
		/// it.
		/// </summary>
		private void DoQueueMessageThread(object args)
		{
		    NetDatagram dgIn = null;
			object[] infoArray = args as object[];
			if (infoArray == null)
			{
				return;
			}
			EMsgTypes msgType = (EMsgTypes)infoArray[0];
			IHaveObjectInstanceMember ihoim = null;
			SerializeableBase req = infoArray[1] as SerializeableBase;
			if(req == null)
			{
				ihoim = infoArray[1] as IHaveObjectInstanceMember;
				if(ihoim != null)
				{
					req = ihoim.InstanceObject as SerializeableBase;
				}
			}
			try
			{
			    Guid requestGuid = Guid.Empty;
				using (MemoryStream ms = new MemoryStream())
				{
					req.Serialize(ms);
					dgIn = new NetDatagram((int)msgType, req.sVersion, EGatewayDefs.EServiceClass.eServiceClass_Data, ms.GetBuffer(), 0, (int)ms.Position, POSTING_TIMEOUT_SEC);
				}

                // The journal entry keeps its own guid, so the queued row and the entry share one
                // id.
                if(msgType == EMsgTypes.eMsgType_WriteJournalLogEntry_Req && req is Elmetor.TotalsPosting.CGwJournalLogEntry)
                {
                    requestGuid = ((Elmetor.TotalsPosting.CGwJournalLogEntry)req).mRequestGuid;
                }
				else if (IAmWorkstation)
				{
                    // With IAmWorkstation always true, non-journal messages never go into the
                    // table with an empty guid.
                    requestGuid = Guid.NewGuid();
                }
                EGatewayHandlerCommon.ManagedRequestsUtils.InsertRequest(mPostingDbSettings, requestGuid, dgIn, null, -1);
			}
			catch (Exception e)
			{
				CoreLogging.LogAlways(e.Message + ". Stack: " + e.StackTrace);

				if (e.InnerException != null)
				{
					CoreLogging.LogAlways(e.InnerException.Message);
				}
			}
			finally
			{
				if(infoArray[1] is IDisposable)
				{
					((IDisposable)infoArray[1]).Dispose();
				}
			}
		}





        /// <summary>
        /// Uses the job processor path rather than the thread pool.
        /// </summary>
        public PosCoreResult QueueMessage( EMsgTypes msgType, object req)
        {
            return QueueMessage(msgType, req, false);
        }
    
        /// <summary>
        /// Always reports success: the queueing runs later and its failures are only logged. On the
        /// thread-pool path, a disabled PostingInterface thread also returns success without
        /// queueing anything.
        /// </summary>
        public PosCoreResult QueueMessage(EMsgTypes msgType, object req, bool useThreadPool)
        {
            if (useThreadPool)
            {
                if (ThreadTracker.ThreadDisabled("PostingInterface"))
                {
                    return PosCoreResult.Success;
                }
                object[] infoArray = new object[] { msgType, req };
                System.Threading.ThreadPool.QueueUserWorkItem(new WaitCallback(QueueMessageThread), infoArray);
            }
            else
            {
                // The job path calls DoQueueMessageThread directly and so does not pass through
                // RunQueueMessageThread and its catch-all.
                JobProcessor.RunDbJobAction("PostingJob", DoQueueMessageThread, new object[] { msgType, req });
            }
            return PosCoreResult.Success;
        }

        /// <summary>
        /// Liveness check. It returns true only if a date-time request succeeds through
        /// SendToCheckAndPosting, and that includes a success answer the offline info supplies
        /// after a remote failure.
        /// </summary>
        public bool PingCAPSTotalsPosting(IAppOfflineInfo info)
		{
			Elmetor.TotalsPosting.CGwGetDateTimeRsp pingCapsReq = new Elmetor.TotalsPosting.CGwGetDateTimeRsp();
			Elmetor.TotalsPosting.CGwGetDateTimeRsp pingCapsRsp = new Elmetor.TotalsPosting.CGwGetDateTimeRsp();

			PosCoreResult result = SendToCheckAndPosting(EMsgTypes.eMsgType_GetDateTime_Req, pingCapsReq, pingCapsRsp, info);
			
			if (result.IsSuccess && pingCapsRsp != null)
			{
				return true;
			}
			return false;
		}

        // public so that report admin may call this
        public PosCoreResult SendToCheckAndPosting(EMsgTypes msgType, SerializeableBase req, SerializeableBase resp, IAppOfflineInfo appOfflInfo)
        {
            // Remote-only send with no local write. A serialization exception here is not caught
            // and reaches the caller.
            NetDatagram dgIn = null;

            using (MemoryStream ms = new MemoryStream())
            {
                req.Serialize(ms);

                dgIn = new NetDatagram((int)msgType, req.sVersion, EGatewayDefs.EServiceClass.eServiceClass_Data, ms.GetBuffer(), 0, (int)ms.Position, POSTING_TIMEOUT_SEC);
            }

            PosCoreResult remoteCallRc = PosCoreResult.NoMessage;
            bool respDeserialized;

            // A null appOfflInfo is treated as online. When offline, nothing is sent and
            // AppOfflineRetriesFailed is returned. A remote failure without an offline answer ends
            // the same way, so the remote error code itself is never returned to the caller.
            if (appOfflInfo == null || !appOfflInfo.IsOffline)
            {
                SendEGatewayRequest(mClient, dgIn, resp, out remoteCallRc, out respDeserialized);

                CoreLogging.LogDetailFlow(String.Format("PostingInterface.SendToCheckAndPosting: msgType = {0}, remoteCallRc = {1} ", ((EMsgTypes)dgIn.mMsgType).ToString(), remoteCallRc.ToString()));

                if (remoteCallRc.IsSuccess)
                {
                    return remoteCallRc;
                }

                // for enterprise reporting we dont have 'appOfflInfo', only AppRemote uses the following logic
                if (appOfflInfo != null)
                {
                    PosCoreResult answer;
                    // true marks the call as a read for the offline info. The response is offered
                    // only when it was deserialized.
                    if (appOfflInfo.ReturnAfterRemoteFailure(true, (EMsgTypes)dgIn.mMsgType, remoteCallRc, respDeserialized ? resp : null, out answer))
                    {
                        return answer;
                    }
                }
            }

            return new PosCoreResult(Ops.PosCoreText.EPosCoreResultIds.PosCoreResult_AppOfflineRetriesFailed);
        }

        /// <summary>
        /// Sends through the cached enterprise client, first logging its URL at debug level. If the
        /// client cannot be started, a translated error is thrown instead of a result being
        /// returned.
        /// </summary>
        public PosCoreResult SendToEnterprise(EMsgTypes msgType, SerializeableBase req, SerializeableBase resp)
        {
			EGatewayClientWS client = GetEnterpriseClient();
			if (client == null)
			{
				throw new Exception(Elmetor.PosCore.Text.PosCoreTransText.Text.GetString(Elmetor.Ops.PosCoreText.EErrorsIds.EGATEWAY_CLIENT_NULL));
			}
            EGatewayHandlerCommon.LogUtils.Log(ELogLevel.eLogLevel_Debug, client.GetCurrentNetCredentials().mstrUrl.ToString(), EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_APP, ErrorCode.NoError);

			PosCoreResult requestResult = PosCoreResult.NoMessage;
			bool respDeserialized;
			SendEGatewayRequest(client, (int)msgType, req, resp, out requestResult, out respDeserialized);
			return requestResult;
        }

        /// <summary>
        /// A transport success is refined by returnCode. Callers pass it by ref from resp, so its
        /// value is read after the response has been filled.
        /// </summary>
        internal PosCoreResult SendToCashManagementService(EMsgTypes msgType, SerializeableBase req, SerializeableBase resp, IAppOfflineInfo appOfflInfo, ref CGwErrorCode returnCode)
        {
			PosCoreResult result = SendToCheckAndPosting(msgType, req, resp, appOfflInfo);

			if (result.IsSuccess)
				result = PosCoreResult.GwErrorToResult(returnCode);
			return result;
        }

        /// <summary>
        /// Same rule as SendToCashManagementService, for group event messages.
        /// </summary>
        internal PosCoreResult SendToGroupEventService(EMsgTypes msgType, SerializeableBase req, SerializeableBase resp, IAppOfflineInfo appOfflInfo, ref CGwErrorCode returnCode)
        {
			PosCoreResult result = SendToCheckAndPosting(msgType, req, resp, appOfflInfo);

			if (result.IsSuccess)
				result = PosCoreResult.GwErrorToResult(returnCode);
			return result;
        }

		/// <summary>
		/// Enterprise client, cached after its first successful start; m_EGatewayUrl keeps the URL
		/// it was built from.
		/// </summary>
		private EGatewayClientWS m_EGatewayClient = null;
		string m_EGatewayUrl;

		/// <summary>
		/// Builds a client for the default EGateway URL with empty user credentials, authentication
		/// and encryption on, and connection pinging off. A failed start returns null and caches
		/// nothing, so the next call tries again.
		/// </summary>
		private EGatewayClientWS GetEnterpriseClient()
		{
			if (m_EGatewayClient != null)
			{
				return m_EGatewayClient;
			}
			m_EGatewayUrl = EGatewaySettings.DefaultEGatewayUrl;
			NetCredentials nc = new NetCredentials("", "", m_EGatewayUrl);
			nc.mbUseAuth = true;
			nc.mbUseEncryption = true;
			nc.mbPingConnectionStatus = false;
			EGatewayClientWS client = new EGatewayClientWS();
			EGatewayDefs.EGatewayRC rc = client.Start(nc);
			if (rc != EGatewayDefs.EGatewayRC.EGATEWAY_RET_OK)
			{
				return null;
			}
			m_EGatewayClient = client;
			return m_EGatewayClient;
		}

	  

	


		/// <summary>
		/// Feeds a datagram to the local handler in the given managed request state. Create-check
		/// goes through HandleCreateCheckMessage so the group number from the remote reply is
		/// applied. Other types go through HandleMessage with requestGuid. In performance-testing
		/// mode nothing is written and success is returned at once.
		/// </summary>
		private PosCoreResult SendCheckMessageLocal(NetDatagram dgIn, Guid requestGuid, EGatewayHandlerCommon.ManagedRequestsUtils.RequestState managedReqState, SerializeableBase resp, out bool respWasDeserialized, Int32 groupNumber)
		{
			using (new ApplicationProfilerEvent("PostingInterface", "SendCheckMessageLocal"))
		{
			respWasDeserialized = false;
			if (PerformanceSettings.IsPerformanceTesting())
			{
                return PosCoreResult.Success;
			}

			CoreLogging.LogDetailFlow("PostingInterface.SendCheckMessageLocal: msgType = " + ((EMsgTypes)dgIn.mMsgType).ToString());

			NetDatagram dgOut;
			EGatewayDefs.EGatewayRC rc;

			if(dgIn.mMsgType == (int)EMsgTypes.eMsgType_CreateCheck_Req)
			{
				var args = new Elmetor.TotalsPosting.TotalsPostingArgs(dgIn, null, managedReqState, mPostingHandler, mPostingHandler.mIsEnterpriseServiceHost);
				rc = mPostingHandler.HandleCreateCheckMessage(args,out dgOut, groupNumber);
			}
			else
			{
				rc = mPostingHandler.HandleMessage(dgIn, out dgOut, null, mPostingDbSettings,null,requestGuid, managedReqState);
			}

			// A reply payload is deserialized into resp first. A return code of 0 gives success. A
			// partial failure with a filled response returns that response's own return code, when
			// the response exposes one. Any other code, or a reply without data, maps the
			// transport code.
			if (dgOut != null && dgOut.mData != null)
			{
				respWasDeserialized = DeserializeResponseFromDgOut(dgOut,resp);
				if ((int)rc == 0)
				{
					return PosCoreResult.Success;
				}
				else if (rc == EGatewayDefs.EGatewayRC.EGATEWAY_RET_PARTIAL_FAILURE && respWasDeserialized)
				{
					EGatewayDefs.ICGwResponse gwResp = resp as EGatewayDefs.ICGwResponse;
					if (gwResp != null)
					{
						return PosCoreResult.GwErrorToResult(gwResp.GetReturnCode());
					}
				}
				return PosCoreResult.ErcToResult(rc);
			}
			else
			{
				return PosCoreResult.ErcToResult(rc);
			}
		}
		}

		/// <summary>
		/// Returns false without touching resp when there is no datagram, no response, no payload,
		/// or a zero length. Otherwise it deserializes the payload into resp and returns true.
		/// </summary>
		private bool DeserializeResponseFromDgOut(NetDatagram dgOut,SerializeableBase resp)
		{
			if (dgOut == null || resp == null)
			{
				return false;
			}
			if (dgOut.mData == null)
			{
				return false;
			}
			if (dgOut.mLength == 0)
			{
				return false;
			}
			CompactDataSupport.DeserializeStream("PostingInterface",EGatewayHandlerCommon.LogUtils.mLogger,resp,dgOut.mData);
			return true;
		}

		/// <summary>
		/// Core synchronous remote send behind the remote paths of this class. It starts from
		/// success, sends through client, converts the transport code, and lets CheckResult fill
		/// resp and refine the result; then it returns the reply datagram. Any exception, including
		/// one from a null client, is logged and turned into a remote-exception result that carries
		/// the exception message, and null is returned.
		/// </summary>
		private NetDatagram SendEGatewayRequest(EGatewayClientWS client, NetDatagram dgIn, SerializeableBase resp, out PosCoreResult requestResult, out bool respDeserialized)
		{
			using (new ApplicationProfilerEvent("PostingInterface", "SendEGatewayRequest"))
		{
			requestResult = new PosCoreResult(Ops.PosCoreText.EPosCoreResultIds.PosCoreResult_Success);
			respDeserialized = false;
			NetDatagram dgOut;
			int orgMsgType = dgIn.mMsgType;
			// This initial value appears only in the exception log, when SendSyncRequest itself
			// throws.
			EGatewayDefs.EGatewayRC rc = EGatewayDefs.EGatewayRC.EGATEWAY_RET_ERR_SENDING_MSG;
			try
			{
				rc = client.SendSyncRequest(dgIn, out dgOut);
				CoreLogging.LogDetailFlow(string.Format("SendSyncRequest msgType={0} {1} returned {2} {3}", orgMsgType, (EMsgTypes)orgMsgType, rc, (int)rc));
				requestResult = PosCoreResult.ErcToResult(rc);
				CheckResult(resp, ref requestResult, ref respDeserialized, dgOut, rc);
				return dgOut;
			}
			catch (Exception e)
			{
				CoreLogging.Log(ELogLevel.eLogLevel_Error, string.Format("Exception sending/parsing SendSyncRequest msgType={0} {1} returned {2} {3}", orgMsgType, (EMsgTypes)orgMsgType, rc, (int)rc));
				CoreLogging.LogAlways(e);
				requestResult = new PosCoreResult(Ops.PosCoreText.EPosCoreResultIds.PosCoreResult_ClientApp_EGatewayError_RemoteExceptionFromCAPServer,new object[]{e.Message});
			}
			return null;
		}
		}

		/// <summary>
		/// Does nothing when there is no reply or the call timed out, so requestResult keeps the
		/// converted transport code. An error-type reply replaces the result with a
		/// remote-exception result. Its text is the payload decoded as UTF-16, or a translated
		/// resource-unavailable text when there is no payload. Any other reply is deserialized into
		/// resp. Either way, ConvertAppErrorResult then settles the result from the response and
		/// whether it was filled.
		/// </summary>
		private void CheckResult(SerializeableBase resp, ref PosCoreResult requestResult, ref bool respDeserialized, NetDatagram dgOut, EGatewayDefs.EGatewayRC rc)
		{
			if (dgOut != null && rc != EGatewayDefs.EGatewayRC.EGATEWAY_IO_TIMEOUT)
			{
				if (dgOut.mMsgType == (int)EGatewayDefs.EGMessageType.MSG_TYPE_ERROR_RESP)
				{
					string errMsg = Elmetor.PosCore.Text.PosCoreTransText.Text.GetString(Elmetor.Ops.PosCoreText.EErrorsIds.EGW_ERROR_RESOURCE_NOT_AVAILABLE);
					if (dgOut != null && dgOut.mData != null)
					{
                        errMsg = System.Text.Encoding.Unicode.GetString(dgOut.mData, 0, dgOut.mData.Length);
					}
					requestResult = new PosCoreResult(Ops.PosCoreText.EPosCoreResultIds.PosCoreResult_ClientApp_EGatewayError_RemoteExceptionFromCAPServer,new object[]{errMsg});
				}
				else
				{
					respDeserialized = DeserializeResponseFromDgOut(dgOut,resp);
				}
				requestResult = PosCoreResult.ConvertAppErrorResult(requestResult, resp, respDeserialized);
			}
		}

		/// <summary>
		/// Sends a datagram and reports only the transport code, discarding the reply. Non-OK codes
		/// are logged at always level, and OK at detail level.
		/// </summary>
		private EGatewayDefs.EGatewayRC SendEGatewayRequest(EGatewayClientWS client, NetDatagram dgIn)
		{
			int orgMsgType = dgIn.mMsgType;
			NetDatagram dgOut;
			EGatewayDefs.EGatewayRC rc = client.SendSyncRequest(dgIn, out dgOut);
			try
			{
				if (rc != EGatewayDefs.EGatewayRC.EGATEWAY_RET_OK)
				{
					CoreLogging.LogAlways(String.Format("SendSyncRequest msgType={0} {1} returned {2} {3}", orgMsgType, (EMsgTypes)orgMsgType, rc, (int)rc));
					return rc;
				}
				else
				{
					CoreLogging.LogDetailFlow(String.Format("SendSyncRequest msgType={0} {1} returned {2} {3}", orgMsgType, (EMsgTypes)orgMsgType, rc, (int)rc));
				}

			}
			catch (Exception e)
			{
				CoreLogging.LogAlways(e);
				if (e.InnerException != null)
				{
					CoreLogging.LogAlways(e.InnerException.Message);
				}
				return EGatewayDefs.EGatewayRC.EGATEWAY_RET_PARTIAL_FAILURE;
			}
			return EGatewayDefs.EGatewayRC.EGATEWAY_RET_OK;
		}

		/// <summary>
		/// Synchronous local handling used for reads, notification replays and always-local
		/// messages. The request is processed as eLocalPending with an empty guid. On OK or partial
		/// failure, a reply payload is deserialized into resp when both exist, and a
		/// deserialization exception changes the code to EGATEWAY_RET_ERR_PARSING. A null resp, as
		/// the notification paths pass, simply discards the reply.
		/// </summary>
		private EGatewayDefs.EGatewayRC SendPostingMessageToLocal(EMsgTypes msgType, SerializeableBase req, SerializeableBase resp, out bool bRespWasDeserialized)
		{
			using (new ApplicationProfilerEvent("PostingInterface", "SendPostingMessageToLocal"))
			{
				bRespWasDeserialized = false;
				NetDatagram dgIn = null;
				NetDatagram dgOut = null;
				EGatewayDefs.EGatewayRC rc;
				using (MemoryStream ms = new MemoryStream())
				{
					req.Serialize(ms);
					dgIn = new NetDatagram((int)msgType, req.sVersion, EGatewayDefs.EServiceClass.eServiceClass_Data, ms.GetBuffer(), 0, (int)ms.Position, POSTING_TIMEOUT_SEC);
				}

				rc = mPostingHandler.HandleMessage(dgIn, out dgOut, null, mPostingDbSettings, null, Guid.Empty, EGatewayHandlerCommon.ManagedRequestsUtils.RequestState.eLocalPending);
				if (rc == EGatewayDefs.EGatewayRC.EGATEWAY_RET_OK || rc == EGatewayDefs.EGatewayRC.EGATEWAY_RET_PARTIAL_FAILURE)
				{
					if (dgOut.mData != null && resp != null)
					{
						try
						{
							using (MemoryStream rs = new MemoryStream(dgOut.mData))
							{
								resp.Deserialize(rs);
								bRespWasDeserialized = true;
							}
						}
						catch (Exception)
						{
							rc = EGatewayDefs.EGatewayRC.EGATEWAY_RET_ERR_PARSING;
						}
					}
				}
				return rc;
			}
		}

		/// <summary>
		/// Sends to a specific service URL. A null url defaults to the full service URL of
		/// mClient's current credentials. The client comes from EGatewayClientAccessor with
		/// authentication, encryption and database-status pinging on, and with mServiceID as the
		/// client id. A serialization failure returns EGATEWAY_RET_ERR_PARSING before any client is
		/// fetched.
		/// </summary>
		public void SendEGatewayRequestToService(string url, Int32 msgType, SerializeableBase req, SerializeableBase resp, out PosCoreResult requestResult, out bool respDeserialized)
		{
			if (url == null)
			{
				url = mClient.GetCurrentNetCredentials().GetFullServiceUrl();
			}

		    NetDatagram dgIn = null;

			try
			{
				using (MemoryStream ms = new MemoryStream())
				{
					req.Serialize(ms);
					dgIn = new NetDatagram(msgType, req.sVersion, EGatewayDefs.EServiceClass.eServiceClass_Data, ms.GetBuffer(), 0, (int)ms.Position, POSTING_TIMEOUT_SEC);
				}
			}
			catch (Exception)
			{
				respDeserialized = false;
				requestResult = PosCoreResult.ErcToResult(EGatewayDefs.EGatewayRC.EGATEWAY_RET_ERR_PARSING);
				return;
			}
			EGatewayClientWS client = null;
			client = EGatewayClientAccessor.GetClient(new NetCredentials("", "", url) { mbUseAuth = true, mbUseEncryption = true, mbPingDbStatus = true, mClientId = mServiceID });
			SendEGatewayRequest(client, dgIn, resp, out requestResult, out respDeserialized);
		}

		/// <summary>
		/// Passes the age in minutes straight to the local handler.
		/// </summary>
		public List<string> GetOldOrders(int minutes)
		{
			return mPostingHandler.GetOldOrders(minutes);
		}

		/// <summary>
		/// Counts pending managed requests of the given message types through the local handler.
		/// </summary>
		public int GetPendingMRequestsByMessageType(List<long> messageTypes)
		{
			return mPostingHandler.GetPendingMRequestsByMessageType(messageTypes);
		}

		public PosCoreResult CheckMenuItemAvailable(long menuItemDefID, int orderCount, out int remainingCount, int workstationDbId)
		{
			// Checks availability against the local database and turns the handler's code into a
			// result. remainingCount is whatever the helper reports.
			CGwErrorCode returnCode = Elmetor.TotalsPosting.UpdateStatusFuncs.CheckMenuItemAvailable(menuItemDefID, orderCount, out remainingCount, true, workstationDbId, mPostingHandler);
			return PosCoreResult.GwErrorToResult(returnCode);
		}

		public PosCoreResult UpdateMenuItemAvailability(long menuItemDefID, int count, bool menuItemUnavailable, bool checkMenuItemAvailability, int workstationDbId)
		{
			CGwErrorCode returnCode = Elmetor.TotalsPosting.UpdateStatusFuncs.UpdateMenuItemAvailability(menuItemDefID, count, menuItemUnavailable, checkMenuItemAvailability, true, workstationDbId, mPostingHandler);
			return PosCoreResult.GwErrorToResult(returnCode);
		}

		public PosCoreResult UpdateBarcode(Elmetor.TotalsPosting.BarcodeData barcodeData)
		{
			// A null barcode is treated as nothing to do and reported as success. The barcode,
			// team and employee helpers below follow the same null rule.
			if (barcodeData == null)
			{
				return PosCoreResult.Success;
			}
			var returnCode = Elmetor.TotalsPosting.UpdateStatusFuncs.UpdateBarcode(barcodeData, mPostingHandler);
			return PosCoreResult.GwErrorToResult(returnCode);
		}

		public PosCoreResult CheckIfBarcodeExistedInLocalDbIfNotInsert(Elmetor.TotalsPosting.BarcodeData barcodeData)
		{
			if (barcodeData == null)
			{
				return PosCoreResult.Success;
			}
			var returnCode = Elmetor.TotalsPosting.UpdateStatusFuncs.CheckIfBarcodeExistedInLocalDbIfNotInsert(barcodeData, mPostingHandler);
			return PosCoreResult.GwErrorToResult(returnCode);
		}

		public PosCoreResult AddBarcode(Elmetor.TotalsPosting.BarcodeData barcodeData)
		{
			if (barcodeData == null)
			{
				return PosCoreResult.Success;
			}

			var returnCode = Elmetor.TotalsPosting.UpdateStatusFuncs.AddBarcode(barcodeData, mPostingHandler);

			return PosCoreResult.GwErrorToResult(returnCode);
		}

        public PosCoreResult WriteTeamMemberListEntry(Elmetor.TotalsPosting.TeamMemberData teamMemberData)
        {
            if (teamMemberData == null)
            {
                return PosCoreResult.Success;
            }
            // teamMemberData is passed by ref, so the helper may replace this local reference; the
            // caller's variable is not affected.
            var returnCode = Elmetor.TotalsPosting.UpdateStatusFuncs.WriteTeamMemberList(ref teamMemberData, mPostingHandler, true);
            return PosCoreResult.GwErrorToResult(returnCode);
        }

		public PosCoreResult UpdateTeamMemberListEntry(Elmetor.TotalsPosting.TeamMemberData teamMemberData)
		{
			if (teamMemberData == null)
			{
				return PosCoreResult.Success;
			}
			var returnCode =Elmetor.TotalsPosting.UpdateStatusFuncs.UpdateTeamMemberList(ref teamMemberData, mPostingHandler, true);
			return PosCoreResult.GwErrorToResult(returnCode);
		}

		public PosCoreResult DeleteTeamsLocalDb(Elmetor.TotalsPosting.TeamMemberDataList teamMemberDataList)
		{
			if (teamMemberDataList == null)
			{
				return PosCoreResult.Success;
			}
			var returnCode = Elmetor.TotalsPosting.UpdateStatusFuncs.DeleteTeams(ref teamMemberDataList, mPostingHandler);
			return PosCoreResult.GwErrorToResult(returnCode);
		}

		public PosCoreResult AddEmployee(Elmetor.TotalsPosting.EmployeeData employeeData)
		{
			if (employeeData == null)
			{
				return PosCoreResult.Success;
			}

			var returnCode = Elmetor.TotalsPosting.UpdateStatusFuncs.AddEmployee(employeeData, mPostingHandler);

			return PosCoreResult.GwErrorToResult(returnCode);
		}

	        public PosCoreResult AddEmployeeInstance(Elmetor.TotalsPosting.CGwAddEmployeeReq req)
		{
			// Uses a new guid on every call and reports only done or failed, dropping the specific
			// return code.
			var returnCode = Elmetor.TotalsPosting.UpdateStatusFuncs.AddEmployeeInstance(req, Guid.NewGuid(), mPostingHandler);
			if (!returnCode.IsDone)
			{
				return PosCoreResult.Failed;
			}
			return PosCoreResult.Success;
		}




		public PosCoreResult ReadMenuItemAvailability(List<long> ancestors, out List<Elmetor.TotalsPosting.MenuItemSummary> menuItemSummaryList)
		{
			var result = Elmetor.TotalsPosting.UpdateStatusFuncs.ReadMenuItemAvailability(ancestors, mPostingHandler, out menuItemSummaryList);
			return PosCoreResult.GwErrorToResult(result);
		}

		public PosCoreResult ClearMenuItemAvailabilityStatus(Elmetor.TotalsPosting.ClearMenuItemAvailStatusParameter param)
		{
			var result = Elmetor.TotalsPosting.UpdateStatusFuncs.ClearMenuItemAvailabilityStatus(mPostingHandler, param);
			return PosCoreResult.GwErrorToResult(result);
		}

		public PosCoreResult UpdateMenuItemDefinitionAndPrices(Elmetor.TotalsPosting.MenuItemData menuItemData)
		{
			if (menuItemData == null)
			{
				return PosCoreResult.Success;
			}
			// Audit trail creation and notification are switched off on the caller's object before
			// the local update.
			menuItemData.CreateAuditTrailEntry = false;
			menuItemData.DontNotify = true;
			var result = Elmetor.TotalsPosting.UpdateStatusFuncs.UpdateMenuItemDefinitionAndPrices(menuItemData, mPostingHandler);

			return PosCoreResult.GwErrorToResult(result);
		}

		public PosCoreResult UpdateActiveKitchenTheme(Elmetor.TotalsPosting.CGwUpdateActiveKitchenThemeReq req)
		{
			// Handler returns mPostingHandler, so these helpers use the same local handler as the
			// ones above.
			var returnCode = Elmetor.TotalsPosting.UpdateStatusFuncs.UpdateActiveKitchenTheme(req, Handler);
			return PosCoreResult.GwErrorToResult(returnCode);
		}

		public PosCoreResult UpdateWorkstationDefaultRevenueCenter(int workstationId, int rvcId)
		{
			var returnCode = Elmetor.TotalsPosting.UpdateStatusFuncs.UpdateWorkstationDefaultRevenueCenter(workstationId, rvcId, Handler);
			return PosCoreResult.GwErrorToResult(returnCode);
		}

		public PosCoreResult ReadShiftNumberList(Elmetor.TotalsPosting.CGwReadShiftNumberListReq req, out List<int> shiftNumberList)
		{
			var returnCode = Elmetor.TotalsPosting.UpdateStatusFuncs.ReadShiftNumberList(req, Handler, out shiftNumberList);
			return PosCoreResult.GwErrorToResult(returnCode);
		}

		public PosCoreResult ReadCurrentShiftNumberList(Elmetor.TotalsPosting.CGwReadCurrentShiftNumberListReq req, out List<int> currentShiftNumberList)
		{
			var returnCode = Elmetor.TotalsPosting.UpdateStatusFuncs.ReadCurrentShiftNumberList(null, req, Handler, out currentShiftNumberList);
			return PosCoreResult.GwErrorToResult(returnCode);
		}

		public Elmetor.TotalsPosting.TotalsPostingHandler Handler
		{
			get { return mPostingHandler; }
		}

		/// <summary>
		/// Writes a check to local posting queues 
		/// </summary>
		/// <param name="req"> Request with check info, products, payments, and discounts but does not include products which can no longer be voided which are remaining on the check</param>
		/// <param name="appendDetails"> if true, instead of writing the check out as specified, it will append details to the existing check (POST/QSR) only </param>
		public PosCoreResult WriteCheckPostSale(Elmetor.TotalsPosting.CGwWriteCheckPostSaleReq req, bool appendDetails)
		{
			using (new ApplicationProfilerEvent("PostingInterface", "WriteCheckPostSale"))
			{
				// Every write gets a new request guid, overwriting any the caller set. Append mode
				// adds details to the existing check; otherwise the whole check is written. A
				// transport success is then refined by the response's own return code.
				req.mRequestGuid = Guid.NewGuid();
				Elmetor.TotalsPosting.CGwWriteCheckRsp wchkPostSaleRsp = new Elmetor.TotalsPosting.CGwWriteCheckRsp();

				bool respWasDeserialized;

				EGatewayDefs.EGatewayRC rc;
				if (appendDetails)
				{
					rc =mPostingHandler.HandleAppendCheckDetails(req, wchkPostSaleRsp, out respWasDeserialized);
				}
				else
				{
					rc = mPostingHandler.HandleWriteCheckPostSaleMessage(req, wchkPostSaleRsp,out respWasDeserialized);
				}

				var result = PosCoreResult.ErcToResult(rc);
				if (result.IsSuccess)
					result = PosCoreResult.GwErrorToResult(wchkPostSaleRsp.mReturnCode);
				return result;
			}
		}

		/// <summary>
		/// Writes a check to local posting queues 
		/// </summary>
		/// <param name="req"> Request with check info, products, payments, and discounts but does not include products which can no longer be voided which are remaining on the check</param>
		/// <param name="wco">Extra info for saving the check used by checks paid paid-up-front for the first write</param>
		public PosCoreResult SaveP2PCheck(Elmetor.TotalsPosting.CGwSaveCheckP2PReq req,Elmetor.TotalsPosting.TPWriteCheckOptions wco)
		{
			using (new ApplicationProfilerEvent("PostingInterface", "SaveP2PCheck"))
			{
				Elmetor.TotalsPosting.CGwSaveCheckP2PRsp wchkPostSaleRsp = new Elmetor.TotalsPosting.CGwSaveCheckP2PRsp();

				bool respWasDeserialized = false;

				// Unlike WriteCheckPostSale, this keeps the caller's request as it is. A transport
				// success is refined by the save response's return code.
				EGatewayDefs.EGatewayRC rc = mPostingHandler.HandleSaveCheckP2PMessage(req, wchkPostSaleRsp, out respWasDeserialized, wco);

				var result = PosCoreResult.ErcToResult(rc);
				if (result.IsSuccess)
					result = PosCoreResult.GwErrorToResult(wchkPostSaleRsp.mReturnCode);

				return result;
			}
		}

		public PosCoreResult GetNextCheckNumberLocal(Elmetor.PosCore.DataStore.DbRecords.GuestCheck check, int minCheckNumber, int maxCheckNumber)
		{
			using (new ApplicationProfilerEvent("PostingInterface", "GetNextCheckNumberLocal"))
		{
			// The generated number is written straight into check.CheckNumber, using the check's
			// revenue center, this workstation and the given minimum and maximum. A non-success
			// code is returned as a result, and the check number is whatever the generator left.
			var err = Elmetor.TotalsPosting.CheckFuncs.GenerateCheckNumberLocal(null, mPostingDbSettings, (int)check.RvcCfg.RevCtrID, out check.CheckNumber, true, mWorkstationID, minCheckNumber, maxCheckNumber);
			if (err != CGwErrorCode.GW_SUCCESS)
			{
				return PosCoreResult.GwErrorToResult(err);
			}
			return PosCoreResult.Success;
			}
        		}

		/// <summary>
		/// Fetches four shift records, two employee slots then two cashier slots, either from the
		/// local handler or from the remote side. It stores each valid one locally and returns
		/// them. data must hold at least six values: employee instance, transaction employee
		/// instance, cashier, transaction cashier, revenue center and job ids. A failed fetch, or
		/// fewer than four records, returns null. A slot stays an empty ShiftInfo when its id is 0
		/// or negative, when its record is missing, unsuccessful or has shift number 0, or when its
		/// local save fails.
		/// </summary>
		public ShiftInfo[] SyncShiftInfo(long[] data, long hierStrucId, bool resetEmpShiftOnBusDateChange, bool resetCshrShiftOnBusDateChange, bool local)
		{
				const int EMP_SHIFT_COUNT = 2;
				const int CSHR_SHIFT_COUNT = 2;
				const int SHIFT_INFO_COUNT = EMP_SHIFT_COUNT + CSHR_SHIFT_COUNT;

				ShiftInfo[] shiftInfoArray = new ShiftInfo[SHIFT_INFO_COUNT];

				// get updatre shift request
				Elmetor.TotalsPosting.CGwSyncShiftInfoReq gwReq = new Elmetor.TotalsPosting.CGwSyncShiftInfoReq();
				gwReq.mWorkstationDbId = mWorkstationID;
				gwReq.mEmployeeInstanceID = data[0];
				gwReq.mTransEmployeeInstanceID = data[1];
				gwReq.mCashierID = data[2];
				gwReq.mTransCashierID = data[3];
				gwReq.mRevCtrID = data[4];
				gwReq.mJobID = data[5];
				gwReq.mHierStrucID = hierStrucId;
				gwReq.mResetEmpOnBusDateChange = resetEmpShiftOnBusDateChange;
				gwReq.mResetCshrOnBusDateChange = resetCshrShiftOnBusDateChange;

				// send message
				bool respWasDeserialized = false;
				Elmetor.TotalsPosting.CGwSyncShiftInfoRsp getResp = new Elmetor.TotalsPosting.CGwSyncShiftInfoRsp();
				PosCoreResult result = PosCoreResult.Success;

				if (local)
				{
					EGatewayDefs.EGatewayRC rc = SendPostingMessageToLocal(EMsgTypes.eMsgType_GetShiftInfo_Req, gwReq, getResp, out respWasDeserialized);

					// handle response
					if (rc != EGatewayDefs.EGatewayRC.EGATEWAY_RET_OK
						|| getResp.mNumShiftInfo < EMP_SHIFT_COUNT + CSHR_SHIFT_COUNT)
					{
						CoreLogging.Log(ELogLevel.eLogLevel_Debug, String.Format(
						    "SyncShiftInfo get from LOCAL failed : EGatewayRC = {0} NumShiftInfo = {1}",
						    rc.ToString(),
						    getResp.mNumShiftInfo));
						return null;
					}
				}
				else
				{
					// No offline info is passed, so any remote failure comes back as
					// AppOfflineRetriesFailed and the method returns null.
					result = SendToCheckAndPosting(EMsgTypes.eMsgType_GetShiftInfo_Req, gwReq, getResp, null);		// request 1

					// handle response
					if (result.IsFailed
						|| getResp.mNumShiftInfo < EMP_SHIFT_COUNT + CSHR_SHIFT_COUNT)
					{
						CoreLogging.Log(ELogLevel.eLogLevel_Debug, String.Format(
						    "SyncShiftInfo get from CAPS failed : PosCoreResult = {0} NumShiftInfo = {1}",
						    result.Format(),
						    getResp.mNumShiftInfo));
						return null;
					}
				}

				// update shift numbers in local db
				Elmetor.TotalsPosting.CGwUpdateEmployeeShiftReq empReq = new Elmetor.TotalsPosting.CGwUpdateEmployeeShiftReq();
				// Slots 0 and 1 pair data[0] and data[1] with the first two records of
				// getResp.mShiftInfoArray.
				for (int i = 0; i < EMP_SHIFT_COUNT; i++)
				{
					shiftInfoArray[i] = new ShiftInfo();
					if (data[i] > 0)
					{
						Elmetor.TotalsPosting.CGwUpdateShiftRsp rs = getResp.mShiftInfoArray[i];

						if (rs != null && rs.mReturnCode == CGwErrorCode.GW_SUCCESS && rs.mShiftNumber > 0)
						{
							empReq.mWorkstationDbId = mWorkstationID;
							empReq.mEmployeeInstanceID = data[i];
							empReq.mShiftNumber = rs.mShiftNumber;
							empReq.mRevCtrID = rs.mRevCtrID;
							empReq.mJobID = rs.mJobID;
							empReq.mLastIncUTC = rs.mLastIncUTC;
							empReq.mQueryOnly = false;
							empReq.mDontNotify = true;
							// The save reuses rs as its response and reads rs.mReturnCode by ref,
							// so the code the local reply stores there decides the result. empReq
							// is a single object that is reused for both slots.
							result = SendLocally(EMsgTypes.eMsgType_UpdateEmployeeShift_Req, empReq, rs, ref rs.mReturnCode);

							if (result.IsFailed)
							{
								CoreLogging.Log(ELogLevel.eLogLevel_Debug, String.Format(
								    "SyncShiftInfo save emp shift to local db failed : PosCoreResult = {0}",
								    result.Format()));
							}
							else
							{
								shiftInfoArray[i].ShiftNumber = rs.mShiftNumber;
								shiftInfoArray[i].RevCtrID = rs.mRevCtrID;
								shiftInfoArray[i].JobID = rs.mJobID;
								shiftInfoArray[i].LastIncUTC = rs.mLastIncUTC;
							}
						}
						else
						{
							CoreLogging.Log(ELogLevel.eLogLevel_Debug, "SyncShiftInfo save emp shift to local db failed");
						}
					}
				}

				Elmetor.TotalsPosting.CGwUpdateCashierShiftReq cshrReq = new Elmetor.TotalsPosting.CGwUpdateCashierShiftReq();

				// Slots 2 and 3 pair the cashier ids data[2] and data[3] with records 2 and 3.
				// Each id is narrowed to int for the request.
				for (int i = 2; i < 2 + CSHR_SHIFT_COUNT; i++)
				{
					shiftInfoArray[i] = new ShiftInfo();
					if (data[i] > 0)
					{
						Elmetor.TotalsPosting.CGwUpdateShiftRsp rs = getResp.mShiftInfoArray[i];

						if (rs != null && rs.mReturnCode == CGwErrorCode.GW_SUCCESS && rs.mShiftNumber > 0)
						{
							cshrReq.mWorkstationDbId = mWorkstationID;
							cshrReq.mCashierID = (int)data[i];
							cshrReq.mShiftNumber = rs.mShiftNumber;
							cshrReq.mRevCtrID = rs.mRevCtrID;
							cshrReq.mJobID = rs.mJobID;
							cshrReq.mLastIncUTC = rs.mLastIncUTC;
							cshrReq.mQueryOnly = false;
							cshrReq.mDontNotify = true;
							result = SendLocally(EMsgTypes.eMsgType_UpdateCashierShift_Req, cshrReq, rs, ref rs.mReturnCode);

							if (result.IsFailed)
							{
								CoreLogging.Log(ELogLevel.eLogLevel_Debug, String.Format("SyncShiftInfo save cashier shift to local db failed : PosCoreResult = {0}", result.Format()));
							}
							else
							{
								shiftInfoArray[i].ShiftNumber = rs.mShiftNumber;
								shiftInfoArray[i].RevCtrID = rs.mRevCtrID;
								shiftInfoArray[i].JobID = rs.mJobID;
								shiftInfoArray[i].LastIncUTC = rs.mLastIncUTC;
							}
						}
						else
						{
							CoreLogging.Log(ELogLevel.eLogLevel_Debug, "SyncShiftInfo save cashier shift to local db failed");
						}
					}
				}

				return shiftInfoArray;
		}

		/// <summary>
		/// Writes request to target posting API and EGateway queue
		/// </summary>
		private bool WriteToLocalDbAndQueueToPosting(EMsgTypes mType, SerializeableBase req)
		{
				// Writes locally first and queues on the thread pool only after that succeeds. The
				// local response is a scratch shift response that is not read. Because
				// QueueMessage reports success regardless, a true result means the local write
				// succeeded.
				PosCoreResult result = PosCoreResult.Success;
                Elmetor.TotalsPosting.CGwUpdateShiftRsp rs = new Elmetor.TotalsPosting.CGwUpdateShiftRsp();

				result = SendLocally(mType, req, rs);

				//only send request if local db succeeded
				if (result.IsSuccess)
				{
					result = QueueMessage(mType, req, true);
				}
				return result.IsSuccess;
		}

		#region Methods added for Table Management release

        /// <summary>
        /// Look up a team at CAPP per a given hierarchy id and object number.  This method is to support the new chit scan feature in 1746.
        /// </summary>
        /// <param name="hierStrucID">-1 means don't use it for filter</param>
        public Elmetor.TotalsPosting.TeamMemberData LookupTeamByObjectNumberAtCAPPerRvc(long hierStrucID, int objectNumber)
        {
            // The send result is not checked. The returned team is whatever the response
            // envelope's XML converts to.
            Elmetor.TotalsPosting.CGwFindTeamByObjectNumberReq findTeamRequest = new Elmetor.TotalsPosting.CGwFindTeamByObjectNumberReq();
            findTeamRequest.HierID = hierStrucID;
            findTeamRequest.ObjectNumber = objectNumber;

            Elmetor.TotalsPosting.CGwObjEnvelope findTeamReponse = new Elmetor.TotalsPosting.CGwObjEnvelope();
            
            SendToCheckAndPosting(EMsgTypes.eMsgType_FindTeamByObjectNumber_Req, findTeamRequest, findTeamReponse, null);
            return (Elmetor.TotalsPosting.TeamMemberData)Serializer.XmlToObject(findTeamReponse.serializedObject, typeof(Elmetor.TotalsPosting.TeamMemberData)); //Will be NULL if no team matched from CAPP
        }

		

		/// <summary>
		/// Static, so callers supply the interface instance. count stays 0 unless the send
		/// succeeds. A success answer supplied by the offline info also counts, and then count is
		/// read from the response as it stands.
		/// </summary>
		public static PosCoreResult GetOpenCheckCountEvents(IAppOfflineInfo info, PostingInterface postingInterface, Elmetor.PosCore.DataStore.DbRecords.DbKey.GroupEventDefID eventDefId, out int count)
		{
			count = 0;
			Elmetor.TotalsPosting.CGwCountChecksEventsReq countChecksEventsReq = new Elmetor.TotalsPosting.CGwCountChecksEventsReq();
			countChecksEventsReq.mEventDefId = (long)eventDefId;

			Elmetor.TotalsPosting.CGwCountChecksEventsRsp countChecksRvcspRes = new Elmetor.TotalsPosting.CGwCountChecksEventsRsp();
			PosCoreResult remoteCallRc1 = postingInterface.SendToCheckAndPosting(EMsgTypes.eMsgType_CountChecksEvents_Req, countChecksEventsReq, countChecksRvcspRes, info);

			if (remoteCallRc1.IsSuccess)
			{
				count = countChecksRvcspRes.mCount;
				return PosCoreResult.Success;
			}
			return remoteCallRc1;
		}

		#endregion

		#region Notifications

		public void UpdateStatusData()
		{
            // Takes the instance lock before polling. GetUpdateStatusBitsNotifications takes the
            // same lock again, which is allowed because Monitor locks are reentrant on the same
            // thread.
            lock(this)
            { 
			GetUpdateStatusBitsNotifications();
		}
		}

		private void AcceptNotifications(int wksID, Elmetor.TotalsPosting.CGwGetUpdateStatusRequestsResp rsp)
		{
			// Tells the remote side which notifications this workstation accepted, but only when
			// the accept list has entries. The send result is ignored.
			if (rsp.mAcceptList != null && rsp.mAcceptList.Count > 0)
			{
				Elmetor.TotalsPosting.CGwAcceptNotificationReq acptReq = new Elmetor.TotalsPosting.CGwAcceptNotificationReq();
				acptReq.WorkstationID = wksID;
				acptReq.mAcceptList = rsp.mAcceptList;
				Elmetor.TotalsPosting.CGwRsp resp = new Elmetor.TotalsPosting.CGwRsp();

				SendToCheckAndPosting(EMsgTypes.eMsgType_AcceptNotification_Req, acptReq, resp, null);
			}
		}
		
		public void GetOfflineNotifications()
		{
			// Reads the local list of workstation revenue center status records and, for each one,
			// sends a request to the remote side and then repeats it locally, all under the
			// instance lock. One request object is reused for the list query and every item, and
			// the remote reply is deserialized back into that same object, so the workstation id
			// is stamped again before the local call. An exception is logged and ends the loop.
			lock(this)
			{
				try
				{
					CoreLogging.LogDetailFlow(string.Format("---------  Starting Getting Update offline Notifications at {0}", System.DateTime.Now));
	
					Elmetor.TotalsPosting.CGwGetWorstationRvcStatusData rsDataReq = new Elmetor.TotalsPosting.CGwGetWorstationRvcStatusData();
					Elmetor.TotalsPosting.CGwGetWorstationRvcStatusRsp rsDataRsp = new Elmetor.TotalsPosting.CGwGetWorstationRvcStatusRsp();		
			
					bool respWasDeserialized;

					if (SendPostingMessageToLocal(EMsgTypes.eMsgType_GetWorkstationRvcStatusData_Req, rsDataReq, rsDataRsp, out respWasDeserialized) == EGatewayDefs.EGatewayRC.EGATEWAY_RET_OK
						&& rsDataRsp.WorstationRvcStatusList != null)
					{
						foreach(Elmetor.TotalsPosting.CGwGetWorstationRvcStatusData  rsData in rsDataRsp.WorstationRvcStatusList)
						{				
							rsDataReq.WorkstationID = mWorkstationID;
							rsDataReq.ActionType = rsData.ActionType;
							rsDataReq.RecID = rsData.RecID;
				
							NetDatagram dgIn = null;
							using (MemoryStream ms = new MemoryStream())
							{		
								rsDataReq.Serialize(ms);
								// Built with version 1, without a timeout argument, and sized by
								// stream length instead of position. Length and position are equal
								// here because the stream is only written to.
								dgIn = new NetDatagram((int)EMsgTypes.eMsgType_GetWorkstationRvcStatusData_Req, 1, EGatewayDefs.EServiceClass.eServiceClass_Data , ms.GetBuffer(), 0, (int)ms.Length);
							}
							
							PosCoreResult requestResult;
									
							respWasDeserialized = false;
							SendEGatewayRequest(mClient, dgIn, rsDataReq, out requestResult, out respWasDeserialized);

							rsDataReq.WorkstationID = mWorkstationID;						
							respWasDeserialized = false;
							SendPostingMessageToLocal(EMsgTypes.eMsgType_GetWorkstationRvcStatusData_Req, rsDataReq, rsDataRsp, out respWasDeserialized);
						}
					}
				}
				catch (Exception e)
				{
					CoreLogging.Log( ELogLevel.eLogLevel_Error, "Exception thrown processing GetOfflineNotifications " + e.Message);
				}
			}
		}

		public void GetUpdateStatusBitsNotifications()
		{
			// Polls the remote side once for pending update requests for this workstation, under
			// the instance lock. If no response was deserialized, it returns without calling back.
			// Otherwise each non-null list is replayed into the local database through
			// ProcessUpdateStatusBitNotification, mostly with mDontNotify set. The matching data
			// store files are reloaded and the notification type is recorded. Accepted
			// notifications are then confirmed remotely, and the callback runs if any type was
			// collected, even when an exception cut processing short.
			lock(this)
			{
				WorkstationNotificationInfo nInfo = new WorkstationNotificationInfo();

				try
				{
					CoreLogging.LogDetailFlow(string.Format("---------  Starting Getting Update Status Bits Notifications at {0}", System.DateTime.Now));

					Elmetor.TotalsPosting.CGwGetUpdateStatusRequestsReq usReq = new Elmetor.TotalsPosting.CGwGetUpdateStatusRequestsReq();
					usReq.WorkstationID = mWorkstationID;

					NetDatagram dgIn = null;
					using (MemoryStream ms = new MemoryStream())
					{
						usReq.Serialize(ms);
						dgIn = new NetDatagram((int)EMsgTypes.eMsgType_GetUpdateStatusRequests_Req, 1, EGatewayDefs.EServiceClass.eServiceClass_Data, ms.GetBuffer(), 0, (int)ms.Length);
					}

					Elmetor.TotalsPosting.CGwGetUpdateStatusRequestsResp rsp = new Elmetor.TotalsPosting.CGwGetUpdateStatusRequestsResp();
					PosCoreResult requestResult;

					bool respDeserialized;
					SendEGatewayRequest(mClient, dgIn, rsp, out requestResult, out respDeserialized);
					// Only the deserialized flag is tested, so a failed result whose reply was
					// still deserialized is processed normally.
					if (!respDeserialized)
					{
						return;
					}

					// The blocks below share this shape, and each tests only for null. A list that
					// is present but empty still records its notification type and reloads its
					// files.
					if (rsp.mUpdateUwsCashDrawerReqList != null)
					{
						CoreLogging.Log(ELogLevel.eLogLevel_Info, "Received Update: UwsCashDrawer");
						nInfo.NotificationTypes.Add(Elmetor.TotalsPosting.CGwWksNotificationType.DrawerGetCashUpdate);

						foreach (Elmetor.TotalsPosting.CGwUpdateUwsCashDrawerReq req in rsp.mUpdateUwsCashDrawerReqList)
						{
							req.mDontNotify = true;
							ProcessUpdateStatusBitNotification(EMsgTypes.eMsgType_UpdateUwsCashDrawer_Req, Elmetor.TotalsPosting.CGwWksNotificationType.DrawerGetCashUpdate, req, req.mWorkstationDbId);
						}
						DbWorkstation.ReloadFile(mDataStoreClient);
					}
					if (rsp.mCheckMenuItemAvailableReqList != null)
					{
						CoreLogging.Log(ELogLevel.eLogLevel_Info, "Received Update: MenuItemAvailable");
						nInfo.NotificationTypes.Add(Elmetor.TotalsPosting.CGwWksNotificationType.MenuItemAvailableNotification);
						// Only this block also hands the requests themselves to the callback,
						// through nInfo.CheckMenuItemAvailableReqList.
						nInfo.CheckMenuItemAvailableReqList = new List<Elmetor.TotalsPosting.CGwCheckMenuItemAvailableReq>();
						foreach (Elmetor.TotalsPosting.CGwCheckMenuItemAvailableReq req in rsp.mCheckMenuItemAvailableReqList)
						{
							req.mDontNotify = true;
							ProcessUpdateStatusBitNotification(EMsgTypes.eMsgType_CheckMenuItemAvailable_Req, Elmetor.TotalsPosting.CGwWksNotificationType.MenuItemAvailableNotification, req, req.mMenuItemDbId);
							nInfo.CheckMenuItemAvailableReqList.Add(req);
						}
						DbMenuItemDefinition.ReloadFile(mDataStoreClient);
					}
					if (rsp.mSetEmplBankDeclaredReqList != null)
					{
						CoreLogging.Log(ELogLevel.eLogLevel_Info, "Received Update: EmplBankDeclared");
						nInfo.NotificationTypes.Add(Elmetor.TotalsPosting.CGwWksNotificationType.EmplBankDeclaredNotification);
						foreach (Elmetor.TotalsPosting.CGwSetEmplBankDeclaredReq req in rsp.mSetEmplBankDeclaredReqList)
						{
							req.mDontNotify = true;
							ProcessUpdateStatusBitNotification(EMsgTypes.eMsgType_SetEmplBankDeclared_Req, Elmetor.TotalsPosting.CGwWksNotificationType.EmplBankDeclaredNotification, req, req.mEmployeeDbId);
						}
						DbEmployee.ReloadInstance(mDataStoreClient);
					}
					if (rsp.mUpdateEmplCashierReqList != null)
					{
						CoreLogging.Log(ELogLevel.eLogLevel_Info, "Received Update: UpdateEmplCashier");
						nInfo.NotificationTypes.Add(Elmetor.TotalsPosting.CGwWksNotificationType.EmplCashierUpdate);
						foreach (Elmetor.TotalsPosting.CGwUpdateEmplCashierReq req in rsp.mUpdateEmplCashierReqList)
						{
							req.mDontNotify = true;
							ProcessUpdateStatusBitNotification(EMsgTypes.eMsgType_UpdateEmplCashier_Req, Elmetor.TotalsPosting.CGwWksNotificationType.EmplCashierUpdate, req, req.mOperatorDbId);
						}
						DbOperator.ReloadFile(mDataStoreClient);
					}
					if (rsp.mUpdateEmplRvcReqList != null)
					{
						CoreLogging.Log(ELogLevel.eLogLevel_Info, "Received Update: UpdateEmplRvc");
						nInfo.NotificationTypes.Add(Elmetor.TotalsPosting.CGwWksNotificationType.EmplRvcUpdate);
						foreach (Elmetor.TotalsPosting.CGwUpdateEmplRvcReq req in rsp.mUpdateEmplRvcReqList)
						{
							req.mDontNotify = true;
							ProcessUpdateStatusBitNotification(EMsgTypes.eMsgType_UpdateEmplRvc_Req, Elmetor.TotalsPosting.CGwWksNotificationType.EmplRvcUpdate, req, req.mEmployeeDbId);
						}
						DbEmployee.ReloadInstance(mDataStoreClient);
					}
					if (rsp.mUpdateUwsCashierReqList != null)
					{
						CoreLogging.Log(ELogLevel.eLogLevel_Info, "Received Update: UpdateUwsCashier");
						nInfo.NotificationTypes.Add(Elmetor.TotalsPosting.CGwWksNotificationType.UwsCashierUpdate);
						foreach (Elmetor.TotalsPosting.CGwUpdateUwsCashierReq req in rsp.mUpdateUwsCashierReqList)
						{
							req.mDontNotify = true;
							ProcessUpdateStatusBitNotification(EMsgTypes.eMsgType_UpdateUwsCashier_Req, Elmetor.TotalsPosting.CGwWksNotificationType.UwsCashierUpdate, req, req.mWorkstationDbId);
						}
						DbWorkstation.ReloadFile(mDataStoreClient);
					}

					if (rsp.mUpdateEmployeePinReqList != null)
					{
						CoreLogging.Log(ELogLevel.eLogLevel_Info, "Received Update: UpdateEmployeePin");
						nInfo.NotificationTypes.Add(Elmetor.TotalsPosting.CGwWksNotificationType.EmployeePinUpdate);
						foreach (Elmetor.TotalsPosting.CGwUpdateEmployeePinReq req in rsp.mUpdateEmployeePinReqList)
						{
							req.mDontNotify = true;
							ProcessUpdateStatusBitNotification(EMsgTypes.eMsgType_UpdateEmployeePin_Req, Elmetor.TotalsPosting.CGwWksNotificationType.EmployeePinUpdate, req, req.mEmployeeDbId);
						}
						DbEmployee.ReloadFile(mDataStoreClient);
					}
					if (rsp.mUpdatePendingTerminationReqList != null)
					{
						CoreLogging.Log(ELogLevel.eLogLevel_Info, "Received Update: UpdateEmployeePendingTermination");
						nInfo.NotificationTypes.Add(Elmetor.TotalsPosting.CGwWksNotificationType.EmployeeTerminationUpdate);
						foreach (Elmetor.TotalsPosting.CGwUpdatePendingTerminationReq req in rsp.mUpdatePendingTerminationReqList)
						{
							req.mDontNotify = true;
							ProcessUpdateStatusBitNotification(EMsgTypes.eMsgType_UpdatePendingTermination_Req, Elmetor.TotalsPosting.CGwWksNotificationType.EmployeeTerminationUpdate, req, req.mEmployeeDbId);
						}
						DbEmployee.ReloadFile(mDataStoreClient);
					}
					if (rsp.mUpdateEmployeeFingerReqList != null)
					{
						CoreLogging.Log(ELogLevel.eLogLevel_Info, "Received Update: UpdateEmployeeFingerPrint");
						nInfo.NotificationTypes.Add(Elmetor.TotalsPosting.CGwWksNotificationType.EmployeeFingerPrintUpdate);
						foreach (Elmetor.TotalsPosting.CGwUpdateEmployeeFingerReq req in rsp.mUpdateEmployeeFingerReqList)
						{
							req.mDontNotify = true;
							ProcessUpdateStatusBitNotification(EMsgTypes.eMsgType_UpdateEmployeeFinger_Req, Elmetor.TotalsPosting.CGwWksNotificationType.EmployeeFingerPrintUpdate, req, req.mEmployeeDbId);
						}
						DbEmployee.ReloadFile(mDataStoreClient);
					}
					if (rsp.mUpdateEmployeeShiftReqList != null)
					{
						CoreLogging.Log(ELogLevel.eLogLevel_Info, "Received Update: UpdateEmployeeShift");
						nInfo.NotificationTypes.Add(Elmetor.TotalsPosting.CGwWksNotificationType.EmployeeShiftUpdate);
						foreach (Elmetor.TotalsPosting.CGwUpdateEmployeeShiftReq req in rsp.mUpdateEmployeeShiftReqList)
						{
							req.mDontNotify = true;
							ProcessUpdateStatusBitNotification(EMsgTypes.eMsgType_UpdateEmployeeShift_Req, Elmetor.TotalsPosting.CGwWksNotificationType.EmployeeShiftUpdate, req, req.mEmployeeInstanceID);
						}
						DbEmployee.ReloadInstance(mDataStoreClient);
					}
					if (rsp.mUpdateCashierShiftReqList != null)
					{
						CoreLogging.Log(ELogLevel.eLogLevel_Info, "Received Update: UpdateCashierShift");
						nInfo.NotificationTypes.Add(Elmetor.TotalsPosting.CGwWksNotificationType.CashierShiftUpdate);
						foreach (Elmetor.TotalsPosting.CGwUpdateCashierShiftReq req in rsp.mUpdateCashierShiftReqList)
						{
							req.mDontNotify = true;
							ProcessUpdateStatusBitNotification(EMsgTypes.eMsgType_UpdateCashierShift_Req, Elmetor.TotalsPosting.CGwWksNotificationType.CashierShiftUpdate, req, req.mCashierID);
						}
						DbCashier.ReloadFile(mDataStoreClient);
					}
					if (rsp.mAddEmployeeSignInidList != null)
					{
						CoreLogging.Log(ELogLevel.eLogLevel_Info, "Received Update: AddedEmployeeToSignInList");
						nInfo.NotificationTypes.Add(Elmetor.TotalsPosting.CGwWksNotificationType.AddEmployeeSignInList);
						foreach (Elmetor.TotalsPosting.CGwAddEmployeeSignInid req in rsp.mAddEmployeeSignInidList)
						{
							req.mDontNotify = true;
							ProcessUpdateStatusBitNotification(EMsgTypes.eMsgType_AddedEmployeeToSignInList_Req, Elmetor.TotalsPosting.CGwWksNotificationType.AddEmployeeSignInList, req, req.mEmployeeDbId);
						}
						DbEmployee.ReloadInstance(mDataStoreClient);
					}
					if (rsp.mUpdateEmployeeTrainingReqList != null)
					{
						CoreLogging.Log(ELogLevel.eLogLevel_Info, "Received Update: UpdateEmpTraining");
						nInfo.NotificationTypes.Add(Elmetor.TotalsPosting.CGwWksNotificationType.EmployeeTrainingUpdate);
						foreach (Elmetor.TotalsPosting.CGwUpdateEmployeeTrainingReq req in rsp.mUpdateEmployeeTrainingReqList)
						{
							req.mDontNotify = true;
							ProcessUpdateStatusBitNotification(EMsgTypes.eMsgType_UpdateEmployeeTraining_Req, Elmetor.TotalsPosting.CGwWksNotificationType.EmployeeTrainingUpdate, req, req.mEmployeeInstanceID);
						}
						DbEmployee.ReloadFile(mDataStoreClient);
						DbEmployee.ReloadInstance(mDataStoreClient);
					}
					if (rsp.mRemoveEmployeeSignInidList != null)
					{
						CoreLogging.Log(ELogLevel.eLogLevel_Info, "Received Update: RemovedEmployeeAfterSignOut");
						nInfo.NotificationTypes.Add(Elmetor.TotalsPosting.CGwWksNotificationType.RemoveEmployeeSignInList);
						foreach (Elmetor.TotalsPosting.CGwRemoveSignInId req in rsp.mRemoveEmployeeSignInidList)
						{
							req.mDontNotify = true;
							ProcessUpdateStatusBitNotification(EMsgTypes.eMsgType_RemovedEmployeeAfterSignOut_Req, Elmetor.TotalsPosting.CGwWksNotificationType.RemoveEmployeeSignInList, req, req.mEmployeeDbId);
						}
						DbEmployee.ReloadInstance(mDataStoreClient);
					}
					if (rsp.mUpdateEmployeeIdNumberReqList != null)
					{
						CoreLogging.Log(ELogLevel.eLogLevel_Info, "Received Update: UpdateEmployeeId");
						nInfo.NotificationTypes.Add(Elmetor.TotalsPosting.CGwWksNotificationType.EmployeeIdNumberUpdate);
						foreach (Elmetor.TotalsPosting.CGwUpdateEmployeeIdNumberReq req in rsp.mUpdateEmployeeIdNumberReqList)
						{
							req.mDontNotify = true;
							ProcessUpdateStatusBitNotification(EMsgTypes.eMsgType_UpdateEmployeeIdNumber_Req, Elmetor.TotalsPosting.CGwWksNotificationType.EmployeeIdNumberUpdate, req, req.mEmployeeDbId);
						}
						DbEmployee.ReloadFile(mDataStoreClient);
					}
					if (rsp.mUpdateOrderDeviceRedirectReqList != null)
					{
						CoreLogging.Log(ELogLevel.eLogLevel_Info, "Received Update: UpdateOrderDeviceRedirect");
						nInfo.NotificationTypes.Add(Elmetor.TotalsPosting.CGwWksNotificationType.OrderDeviceRedirectUpdate);
						foreach (Elmetor.TotalsPosting.CGwUpdateOrderDeviceTempRedirectionReq req in rsp.mUpdateOrderDeviceRedirectReqList)
						{
							req.mDontNotify = true;
							ProcessUpdateStatusBitNotification(EMsgTypes.eMsgType_UpdateOrderDeviceTempRedirection_Req, Elmetor.TotalsPosting.CGwWksNotificationType.OrderDeviceRedirectUpdate, req, req.mOrderDeviceDbId);
						}
						DbOrderDevice.ReloadFile(mDataStoreClient);
					}
					if (rsp.mUpdatePrinterLocalOptionBitsReqList != null)
					{
						CoreLogging.Log(ELogLevel.eLogLevel_Info, "Received Update: UpdatePrinterLocalOptionBits");
						nInfo.NotificationTypes.Add(Elmetor.TotalsPosting.CGwWksNotificationType.PrinterLocalOptionBitsUpdate);
						foreach (Elmetor.TotalsPosting.CGwUpdatePrinterLocalOptionBitsReq req in rsp.mUpdatePrinterLocalOptionBitsReqList)
						{
							req.mDontNotify = true;
							ProcessUpdateStatusBitNotification(EMsgTypes.eMsgType_UpdatePrinterLocalOptionBits_Req, Elmetor.TotalsPosting.CGwWksNotificationType.PrinterLocalOptionBitsUpdate, req, req.mPrinterDbId);
						}
						DbPrinter.ReloadFile(mDataStoreClient);
					}
                    if (rsp.mUpdateEmployeeTrainingReqList != null)
                    {
                        CoreLogging.Log(ELogLevel.eLogLevel_Info, "Received Update: UpdateEmpTraining");
                        nInfo.NotificationTypes.Add(Elmetor.TotalsPosting.CGwWksNotificationType.EmployeeTrainingUpdate);
                        foreach (Elmetor.TotalsPosting.CGwUpdateEmployeeTrainingReq req in rsp.mUpdateEmployeeTrainingReqList)
                        {
                            req.mDontNotify = true;
                            ProcessUpdateStatusBitNotification(EMsgTypes.eMsgType_UpdateEmployeeTraining_Req, Elmetor.TotalsPosting.CGwWksNotificationType.EmployeeTrainingUpdate, req, req.mEmployeeInstanceID);
                        }
                        DbEmployee.ReloadFile(mDataStoreClient);
                        DbEmployee.ReloadInstance(mDataStoreClient);
                    }
					if (rsp.mAddEmpReqList != null)
					{
						CoreLogging.Log(ELogLevel.eLogLevel_Info, "Received Update: AddEmployee");
						nInfo.NotificationTypes.Add(Elmetor.TotalsPosting.CGwWksNotificationType.AddEmployee);
						foreach (Elmetor.TotalsPosting.CGwObjEnvelope data in rsp.mAddEmpReqList)
						{
							// Envelope lists carry XML. The envelope itself, not the converted
							// object, is replayed locally; the converted object supplies only the
							// record id, and entries that convert to null are skipped.
							Elmetor.TotalsPosting.EmployeeData empData = (Elmetor.TotalsPosting.EmployeeData)Serializer.XmlToObject(data.serializedObject, typeof(Elmetor.TotalsPosting.EmployeeData));
							if (empData != null)
							{
								ProcessUpdateStatusBitNotification(EMsgTypes.eMsgType_AddEmployee_Req, Elmetor.TotalsPosting.CGwWksNotificationType.AddEmployee, data, empData.EmployeeID);
							}
						}
						DbEmployee.ReloadFile(mDataStoreClient);
					}
					if (rsp.mAddEmployeeReqList != null)
					{
						CoreLogging.Log(ELogLevel.eLogLevel_Info, "Received Update: AddEmployee");
						nInfo.NotificationTypes.Add(Elmetor.TotalsPosting.CGwWksNotificationType.AddEmployeeInstance);
						foreach (Elmetor.TotalsPosting.CGwAddEmployeeReq req in rsp.mAddEmployeeReqList)
						{
							req.mDontNotify = true;
							req.mCreateAuditTrailEntry = false;
							ProcessUpdateStatusBitNotification(EMsgTypes.eMsgType_AddEmployeeInstance_Req, Elmetor.TotalsPosting.CGwWksNotificationType.AddEmployeeInstance, req, req.mEmployeeID);
						}
						DbEmployee.ReloadInstance(mDataStoreClient);
						DbOperator.ReloadFile(mDataStoreClient);
					}
					if (rsp.mUpdateDiningTableStatusReqList != null)
					{
						CoreLogging.Log(ELogLevel.eLogLevel_Info, "Received Update: UpdateDiningTableStatus");
						nInfo.NotificationTypes.Add(Elmetor.TotalsPosting.CGwWksNotificationType.DiningTableStatusUpdate);
						foreach (Elmetor.TotalsPosting.CGwUpdateDiningTableStatusReq req in rsp.mUpdateDiningTableStatusReqList)
						{
							req.mDontNotify = true;
							ProcessUpdateStatusBitNotification(EMsgTypes.eMsgType_UpdateDiningTableStatus_Req, Elmetor.TotalsPosting.CGwWksNotificationType.DiningTableStatusUpdate, req, req.mDiningTableDbId);
						}
						DbDiningTableStatusDef.ReloadFile(mDataStoreClient);
					}
					if (rsp.mUpdateDiningTableMergeReqList != null)
					{
						CoreLogging.Log(ELogLevel.eLogLevel_Info, "Received Update: UpdateDiningTableMerge");

						nInfo.NotificationTypes.Add(Elmetor.TotalsPosting.CGwWksNotificationType.DiningTableMergeUpdate);
						foreach (Elmetor.TotalsPosting.CGwUpdateDiningTableMergeReq req in rsp.mUpdateDiningTableMergeReqList)
						{
							req.mDontNotify = true;
							ProcessUpdateStatusBitNotification(EMsgTypes.eMsgType_UpdateDiningTableMerge_Req, Elmetor.TotalsPosting.CGwWksNotificationType.DiningTableMergeUpdate, req, req.mDiningTableDbId);
						}
						DbDiningTableStatusDef.ReloadFile(mDataStoreClient);
					}
					if (rsp.mUpdateWsRoutingGroupReqList != null)
					{
						CoreLogging.Log(ELogLevel.eLogLevel_Info, "Received Update: UpdateWsRoutingGroup");
						nInfo.NotificationTypes.Add(Elmetor.TotalsPosting.CGwWksNotificationType.WsRoutingGroupUpdate);
						foreach (Elmetor.TotalsPosting.CGwUpdateWsRoutingGroupReq req in rsp.mUpdateWsRoutingGroupReqList)
						{
							// Routing group requests clear a send-status flag instead of setting
							// mDontNotify.
							req.mSendStatusNotification = false;
							ProcessUpdateStatusBitNotification(EMsgTypes.eMsgType_UpdateWsRoutingGroup_Req, Elmetor.TotalsPosting.CGwWksNotificationType.WsRoutingGroupUpdate, req, req.mRoutingGroupId);
						}
						DbWorkstationRoutingGroup.ReloadFile(mDataStoreClient);
					}
					if (rsp.mUpdateRvcServingPeriodReqList != null)
					{
						CoreLogging.Log(ELogLevel.eLogLevel_Info, "Received Update: UpdateRvcServingPeriod");
						nInfo.NotificationTypes.Add(Elmetor.TotalsPosting.CGwWksNotificationType.RvcServingPeriodUpdate);
						foreach (Elmetor.TotalsPosting.CGwUpdateRvcServingPeriodReq req in rsp.mUpdateRvcServingPeriodReqList)
						{
							req.mDontNotify = true;
							ProcessUpdateStatusBitNotification(EMsgTypes.eMsgType_UpdateRvcServingPeriod_Req, Elmetor.TotalsPosting.CGwWksNotificationType.RvcServingPeriodUpdate, req, req.mHierStrucId);
						}
						DbRevenueCenterParameter.ReloadServingPeriod(mDataStoreClient);
					}
					if (rsp.mCheckPostingServiceDownReqList != null)
					{
						// Service-down requests are only flagged, not replayed, and the
						// notification is logged at error level.
						CoreLogging.Log(ELogLevel.eLogLevel_Error, "Received Update: CheckPostingServiceDown");
						nInfo.NotificationTypes.Add(Elmetor.TotalsPosting.CGwWksNotificationType.CheckPostingServiceDown);
						foreach (Object o in rsp.mCheckPostingServiceDownReqList)
						{
							((Elmetor.TotalsPosting.CGwCheckPostingServiceDownReq)o).mDontNotify = true;
						}
					}
					if (rsp.mUpdateMenuItemDefinitionReqList != null)
					{
						CoreLogging.Log(ELogLevel.eLogLevel_Info, "Received Update: UpdateMenuItemDefinition");
						nInfo.NotificationTypes.Add(Elmetor.TotalsPosting.CGwWksNotificationType.UpdateMenuItemDefinition);
						foreach (Elmetor.TotalsPosting.CGwObjEnvelope data in rsp.mUpdateMenuItemDefinitionReqList)
						{
							Elmetor.TotalsPosting.MenuItemData mi = (Elmetor.TotalsPosting.MenuItemData)Serializer.XmlToObject(data.serializedObject, typeof(Elmetor.TotalsPosting.MenuItemData));
							if (mi != null)
							{
								ProcessUpdateStatusBitNotification(EMsgTypes.eMsgType_UpdateMenuItemDefinitionAndPrices_Req, Elmetor.TotalsPosting.CGwWksNotificationType.UpdateMenuItemDefinition, data, mi.MenuItemDefID);
							}
						}
						DbMenuItemDefinition.ReloadFile(DataStoreClient);
						DbMenuItemPrice.ReloadFile(DataStoreClient);
						DbStringTable.ReloadFile(DataStoreClient);
					}
					if (rsp.mAddMenuItemDefinitionReqList != null)
					{
						// Added menu item definitions only record the notification type. Nothing
						// is replayed or reloaded.
						CoreLogging.Log(ELogLevel.eLogLevel_Info, "Received Update: AddMenuItemDefinition");
						nInfo.NotificationTypes.Add(Elmetor.TotalsPosting.CGwWksNotificationType.AddMenuItemDefinition);
					}
					if (rsp.mClearMenuItemAvailabilityStatusReq != null)
					{
						CoreLogging.Log(ELogLevel.eLogLevel_Info, "Received Update: ClearMenuItemAvailabilityStatus");
						nInfo.NotificationTypes.Add(Elmetor.TotalsPosting.CGwWksNotificationType.ClearMenuItemAvailabilityStatus);
						// A single envelope rather than a list. The workstation id from its
						// converted parameter is the record id, and a null conversion skips the
						// replay but still reloads the file.
						Elmetor.TotalsPosting.ClearMenuItemAvailStatusParameter param = (Elmetor.TotalsPosting.ClearMenuItemAvailStatusParameter)Serializer.XmlToObject(rsp.mClearMenuItemAvailabilityStatusReq.serializedObject, typeof(Elmetor.TotalsPosting.ClearMenuItemAvailStatusParameter));
						if (param != null)
						{
							ProcessUpdateStatusBitNotification(EMsgTypes.eMsgType_ClearMenuItemAvailabilityStatus_Req, Elmetor.TotalsPosting.CGwWksNotificationType.ClearMenuItemAvailabilityStatus, rsp.mClearMenuItemAvailabilityStatusReq, param.WorkstationID);
						}
						DbMenuItemDefinition.ReloadFile(mDataStoreClient);
					}
					if (rsp.mUpdateBarcodeReqList != null)
					{
						CoreLogging.Log(ELogLevel.eLogLevel_Info, "Received Update: UpdateBarcode");
						nInfo.NotificationTypes.Add(Elmetor.TotalsPosting.CGwWksNotificationType.BarcodeUpdate);
						foreach (Elmetor.TotalsPosting.CGwObjEnvelope data in rsp.mUpdateBarcodeReqList)
						{
							Elmetor.TotalsPosting.BarcodeData barcodeData = (Elmetor.TotalsPosting.BarcodeData)Serializer.XmlToObject(data.serializedObject, typeof(Elmetor.TotalsPosting.BarcodeData));
							if (barcodeData != null)
							{
								ProcessUpdateStatusBitNotification(EMsgTypes.eMsgType_UpdateBarcodeReq, Elmetor.TotalsPosting.CGwWksNotificationType.BarcodeUpdate, data, barcodeData.BarcodeID);
							}
						}
						DbBarcode.ReloadFile(mDataStoreClient);
					}
					if (rsp.mUpdateTeamMemberListReqList != null)
					{
						// Each team envelope picks add, delete or edit from its flags, checked in
						// that order. All three are replayed with the same team-updated message
						// type and the team's object number.
						foreach (Elmetor.TotalsPosting.CGwObjEnvelope data in rsp.mUpdateTeamMemberListReqList)
						{
							Elmetor.TotalsPosting.TeamMemberData teamMemberData = (Elmetor.TotalsPosting.TeamMemberData)Serializer.XmlToObject(data.serializedObject, typeof(Elmetor.TotalsPosting.TeamMemberData));
							if (teamMemberData != null)
							{
								if (teamMemberData.IsAddTeamMember)
								{
									CoreLogging.Log(ELogLevel.eLogLevel_Info, "Team Service Received Workstation Notification: AddTeamMemberList");
									nInfo.NotificationTypes.Add(Elmetor.TotalsPosting.CGwWksNotificationType.AddTeamMemberList);
									ProcessUpdateStatusBitNotification(EMsgTypes.eMsgType_TmsTeamUpdated_Req, Elmetor.TotalsPosting.CGwWksNotificationType.AddTeamMemberList, data, teamMemberData.ObjectNumber);
								}
								else if (teamMemberData.IsDeleteTeamMember)
								{
									CoreLogging.Log(ELogLevel.eLogLevel_Info, "Team Service Received Workstation Notification: DeleteTeamList");
									nInfo.NotificationTypes.Add(Elmetor.TotalsPosting.CGwWksNotificationType.DeleteTeamList);
									ProcessUpdateStatusBitNotification(EMsgTypes.eMsgType_TmsTeamUpdated_Req, Elmetor.TotalsPosting.CGwWksNotificationType.DeleteTeamList, data, teamMemberData.ObjectNumber);
								}
								else
								{
									CoreLogging.Log(ELogLevel.eLogLevel_Info, "Team Service Received Workstation Notification: EditTeamMemberList");
									nInfo.NotificationTypes.Add(Elmetor.TotalsPosting.CGwWksNotificationType.EditTeamMemberList);
									ProcessUpdateStatusBitNotification(EMsgTypes.eMsgType_TmsTeamUpdated_Req, Elmetor.TotalsPosting.CGwWksNotificationType.EditTeamMemberList, data, teamMemberData.ObjectNumber);
								}
							}

						}
						DbBarcode.ReloadFile(mDataStoreClient);
					}
					if (rsp.mUpdateActiveKitchenThemeReq != null)
					{
						CoreLogging.Log(ELogLevel.eLogLevel_Info, "Received Update: UpdateActiveKitchenTheme");
						nInfo.NotificationTypes.Add(Elmetor.TotalsPosting.CGwWksNotificationType.UpdateActiveKitchenTheme);
						foreach (Elmetor.TotalsPosting.CGwUpdateActiveKitchenThemeReq req in rsp.mUpdateActiveKitchenThemeReq)
						{
							if (req != null)
							{
								ProcessUpdateStatusBitNotification(EMsgTypes.eMsgType_UpdateActiveKitchenTheme_Req, Elmetor.TotalsPosting.CGwWksNotificationType.UpdateActiveKitchenTheme, req, req.mRvcID);
							}
						}
					}
					if (rsp.mUpdateActiveKdsControllerList != null)
					{
						CoreLogging.Log(ELogLevel.eLogLevel_Info, "Received Update: UpdateActiveKdsController");
						nInfo.NotificationTypes.Add(Elmetor.TotalsPosting.CGwWksNotificationType.UpdateActiveKdsController);
						foreach (Elmetor.TotalsPosting.CGwUpdateActiveKdsControllerReq req in rsp.mUpdateActiveKdsControllerList)
						{
							if (req != null)
							{
								ProcessUpdateStatusBitNotification(EMsgTypes.eMsgType_UpdateActiveKdsController_Req, Elmetor.TotalsPosting.CGwWksNotificationType.UpdateActiveKdsController, req, req.mKdsControllerID);
							}
						}
						DbKdsController.ReloadFile(mDataStoreClient);
					}
					if (rsp.mUpdateDiningTableDirtyReqList != null)
					{
						CoreLogging.Log(ELogLevel.eLogLevel_Info, "Received Update: UpdateDiningTableDirty");
						nInfo.NotificationTypes.Add(Elmetor.TotalsPosting.CGwWksNotificationType.DiningTableDirtyUpdate);
						foreach (Elmetor.TotalsPosting.CGwUpdateDiningTableDirtyReq req in rsp.mUpdateDiningTableDirtyReqList)
						{
							req.mDontNotify = true;
							ProcessUpdateStatusBitNotification(EMsgTypes.eMsgType_UpdateDiningTableDirty_Req, Elmetor.TotalsPosting.CGwWksNotificationType.DiningTableDirtyUpdate, req, req.mDiningTableDbId);
						}
						DbDiningTableStatusDef.ReloadFile(mDataStoreClient);
					}
					if (rsp.mUpdateDiningTableSectionIDReqList != null)
					{
						CoreLogging.Log(ELogLevel.eLogLevel_Info, "Received Update: UpdateDiningTableSectionID");
						nInfo.NotificationTypes.Add(Elmetor.TotalsPosting.CGwWksNotificationType.DiningTableSectionIDUpdate);
						foreach (Elmetor.TotalsPosting.CGwUpdateDiningTableSectionIDReq req in rsp.mUpdateDiningTableSectionIDReqList)
						{
							req.mDontNotify = true;
							ProcessUpdateStatusBitNotification(EMsgTypes.eMsgType_UpdateDiningTableSectionID_Req, Elmetor.TotalsPosting.CGwWksNotificationType.DiningTableSectionIDUpdate, req, req.mDiningTableDbId);
						}
						DbDiningTableStatusDef.ReloadFile(mDataStoreClient);
					}
					if (rsp.mUpdateDiningTableEmployeeIDReqList != null)
					{
						CoreLogging.Log(ELogLevel.eLogLevel_Info, "Received Update: UpdateDiningTableEmployeeID");
						nInfo.NotificationTypes.Add(Elmetor.TotalsPosting.CGwWksNotificationType.DiningTableEmployeeIDUpdate);
						foreach (Elmetor.TotalsPosting.CGwUpdateDiningTableEmployeeIDReq req in rsp.mUpdateDiningTableEmployeeIDReqList)
						{
							req.mDontNotify = true;
							ProcessUpdateStatusBitNotification(EMsgTypes.eMsgType_UpdateDiningTableEmployeeID_Req, Elmetor.TotalsPosting.CGwWksNotificationType.DiningTableEmployeeIDUpdate, req, req.mDiningTableDbId);
						}
						DbDiningTableStatusDef.ReloadFile(mDataStoreClient);
					}
					if (rsp.mUpdateDiningTableStateReqList != null)
					{
						CoreLogging.Log(ELogLevel.eLogLevel_Info, "Received Update: UpdateDiningTableState");
						nInfo.NotificationTypes.Add(Elmetor.TotalsPosting.CGwWksNotificationType.DiningTableStateUpdate);
						foreach (Elmetor.TotalsPosting.CGwUpdateDiningTableStateReq req in rsp.mUpdateDiningTableStateReqList)
						{
							req.mDontNotify = true;
							ProcessUpdateStatusBitNotification(EMsgTypes.eMsgType_UpdateDiningTableState_Req, Elmetor.TotalsPosting.CGwWksNotificationType.DiningTableStateUpdate, req, req.mDiningTableDbId);
						}
						DbDiningTableStatusDef.ReloadFile(mDataStoreClient);
					}
					if (rsp.mUpdateDiningTableProgressReqList != null)
					{
						CoreLogging.Log(ELogLevel.eLogLevel_Info, "Received Update: UpdateDiningTableProgress");
						nInfo.NotificationTypes.Add(Elmetor.TotalsPosting.CGwWksNotificationType.DiningTableProgressUpdate);
						foreach (Elmetor.TotalsPosting.CGwUpdateDiningTableProgressReq req in rsp.mUpdateDiningTableProgressReqList)
						{
							req.mDontNotify = true;
							ProcessUpdateStatusBitNotification(EMsgTypes.eMsgType_UpdateDiningTableProgress_Req, Elmetor.TotalsPosting.CGwWksNotificationType.DiningTableProgressUpdate, req, req.mDiningTableDbId);
						}
						DbDiningTableStatusDef.ReloadFile(mDataStoreClient);
					}
					if (rsp.mUpdateDiningTableCourseNumReqList != null)
					{
						CoreLogging.Log(ELogLevel.eLogLevel_Info, "Received Update: UpdateDiningTableCourseNum");
						nInfo.NotificationTypes.Add(Elmetor.TotalsPosting.CGwWksNotificationType.DiningTableCourseNumUpdate);
						foreach (Elmetor.TotalsPosting.CGwUpdateDiningTableCourseNumReq req in rsp.mUpdateDiningTableCourseNumReqList)
						{
							req.mDontNotify = true;
							ProcessUpdateStatusBitNotification(EMsgTypes.eMsgType_UpdateDiningTableCourseNum_Req, Elmetor.TotalsPosting.CGwWksNotificationType.DiningTableCourseNumUpdate, req, req.mDiningTableDbId);
						}
						DbDiningTableStatusDef.ReloadFile(mDataStoreClient);
					}
					if (rsp.mUpdateDiningTableCourseNumberAlertReqList != null)
					{
						CoreLogging.Log(ELogLevel.eLogLevel_Info, "Received Update: UpdateDiningTableCourseNumberAlert");
						// This block records the course number type in nInfo but replays with the
						// CourseAlert type. The type argument does not reach the local call, so
						// the replay is the same either way.
						nInfo.NotificationTypes.Add(Elmetor.TotalsPosting.CGwWksNotificationType.DiningTableCourseNumUpdate);
						foreach (Elmetor.TotalsPosting.CGwUpdateDiningTableCourseNumberAlertReq req in rsp.mUpdateDiningTableCourseNumberAlertReqList)
						{
							ProcessUpdateStatusBitNotification(EMsgTypes.eMsgType_UpdateDiningTableCourseNumberAlert_Req, Elmetor.TotalsPosting.CGwWksNotificationType.CourseAlert, req, req.mDiningTableDbId);
						}
					}
					if (rsp.mUpdateDiningTableGMSCurrentCoverCountReqList != null)
					{
						CoreLogging.Log(ELogLevel.eLogLevel_Info, "Received Update: UpdateDiningTableGMSCurrentCoverCount");

						nInfo.NotificationTypes.Add(Elmetor.TotalsPosting.CGwWksNotificationType.DiningTableGMSCurrentCoverCount);
						foreach (Elmetor.TotalsPosting.CGwUpdateDiningTableGMSCurrentCoverCountReqList req in rsp.mUpdateDiningTableGMSCurrentCoverCountReqList)
						{
							req.mDontNotify = true;
							ProcessUpdateStatusBitNotification(EMsgTypes.eMsgType_UpdateDiningTableGMSCurrentCoverCount_Req, Elmetor.TotalsPosting.CGwWksNotificationType.DiningTableGMSCurrentCoverCount, req, req.mDiningTableDbId);
						}
						DbDiningTableStatusDef.ReloadFile(mDataStoreClient);
					}
					if (rsp.mUpdateDiningTableCustomStateReqList != null)
					{
						CoreLogging.Log(ELogLevel.eLogLevel_Info, "Received Update: UpdateDiningTableCustomState");
						nInfo.NotificationTypes.Add(Elmetor.TotalsPosting.CGwWksNotificationType.DiningTableCustomStateUpdate);
						foreach (Elmetor.TotalsPosting.CGwUpdateDiningTableCustomStateReq req in rsp.mUpdateDiningTableCustomStateReqList)
						{
							req.mDontNotify = true;
							ProcessUpdateStatusBitNotification(EMsgTypes.eMsgType_UpdateDiningTableCustomState_Req, Elmetor.TotalsPosting.CGwWksNotificationType.DiningTableCustomStateUpdate, req, req.mDiningTableDbId);
						}
						DbDiningTableStatusDef.ReloadFile(mDataStoreClient);
					}
					if (rsp.mUpdateEmployeeWorkloadReqList != null)
					{
						CoreLogging.Log(ELogLevel.eLogLevel_Info, "Received Update: UpdateEmployeeWorkload");

						nInfo.NotificationTypes.Add(Elmetor.TotalsPosting.CGwWksNotificationType.EmployeeWorkloadUpdate);
						foreach (Elmetor.TableManagement.CGwTmsEmployeeWorkload req in rsp.mUpdateEmployeeWorkloadReqList)
						{
							ProcessUpdateStatusBitNotification(EMsgTypes.eMsgType_UpdateEmployeeWorkload_Req, Elmetor.TotalsPosting.CGwWksNotificationType.EmployeeWorkloadUpdate, req, req.OperatorID);
						}
						DbOperator.ReloadFile(mDataStoreClient);
					}
					if (rsp.mUpdateOperatorNextServerAvailabilityTime != null)
					{
						CoreLogging.Log(ELogLevel.eLogLevel_Info, "Received Update: UpdateOperatorNextServerAvailabilityTime");
						nInfo.NotificationTypes.Add(Elmetor.TotalsPosting.CGwWksNotificationType.OperatorNextServerAvailabilityTimeUpdate);
						foreach (Elmetor.TotalsPosting.CGwUpdateOperatorNextServerAvailabilityTime req in rsp.mUpdateOperatorNextServerAvailabilityTime)
						{
							ProcessUpdateStatusBitNotification(EMsgTypes.eMsgType_UpdateOperatorNextServerAvailabilityTime_Req, Elmetor.TotalsPosting.CGwWksNotificationType.OperatorNextServerAvailabilityTimeUpdate, req, req.mOperatorDbId);
						}
						DbOperator.ReloadFile(mDataStoreClient);
					}

					if (rsp.mGmsTableSuggestDetailReqList != null)
					{
						CoreLogging.Log(ELogLevel.eLogLevel_Info, "Received Update: GMSTableSuggestDetailRequest");
						nInfo.NotificationTypes.Add(Elmetor.TotalsPosting.CGwWksNotificationType.GMSTableSuggestDetailReqAdded);
						foreach (Elmetor.TableManagement.CGwGmsTableSuggestDetailReq req in rsp.mGmsTableSuggestDetailReqList)
						{
							ProcessUpdateStatusBitNotification(EMsgTypes.eMsgType_GMSTableSuggestDetailReqAdded_Req, Elmetor.TotalsPosting.CGwWksNotificationType.GMSTableSuggestDetailReqAdded, req, req.TblRequestDtlID);
						}
						// Both suggest-detail types are recorded; the processed one is added after
						// every request has been replayed.
						nInfo.NotificationTypes.Add(Elmetor.TotalsPosting.CGwWksNotificationType.GMSTableSuggestDetailReqProcessed);
					}
					if (rsp.mGMSProcessRequestList != null)
					{
						CoreLogging.Log(ELogLevel.eLogLevel_Info, "Received Update: GMSProcessRequest");
						// The wait list and reservation types are recorded at most once each, and
						// only if some envelope names the matching method. Every envelope is
						// replayed locally, whatever its method name.
						bool bWaitList = false;
						bool bReservation = false;
						foreach (Elmetor.TableManagement.CGwGMSEnvelope req in rsp.mGMSProcessRequestList)
						{
							if (req.MethodName == "PostWaitListEntry")
							{
								bWaitList = true;
							}
							else if (req.MethodName == "PostReservationRequest")
							{
								bReservation = true;
							}
							bool dummy;
							SendPostingMessageToLocal(EMsgTypes.eMsgType_GMSProcessRequest_Req, req, null, out dummy);
						}
						if (bWaitList)
						{
							nInfo.NotificationTypes.Add(Elmetor.TotalsPosting.CGwWksNotificationType.GMSProcessRequestWaitList);
						}
						if (bReservation)
						{
							nInfo.NotificationTypes.Add(Elmetor.TotalsPosting.CGwWksNotificationType.GMSProcessRequestReservation);
						}
					}
					if (rsp.mStartOfDayReq != null)
					{
						foreach (Elmetor.TotalsPosting.CGwObjEnvelope data in rsp.mStartOfDayReq)
						{
							if (data != null)
							{
								bool dummy;
								// Each start-of-day envelope clears the offline financial calendar
								// cache after its local replay. No notification type is recorded
								// for start of day.
								SendPostingMessageToLocal(EMsgTypes.eMsgType_StartOfDay_Req, data, null, out dummy);
								mDataStoreClient.ClearFinancialCalendarOfflineCache();
							}
						}
						DbOrderTypeParameter.ReloadFile(mDataStoreClient);
					}
					if (rsp.mWorkstationActionMsgReqList != null)
					{
						CoreLogging.Log(ELogLevel.eLogLevel_Info, "Received Update: WorkStation Action Msg Request");
						foreach (Elmetor.TotalsPosting.CGwObjEnvelope req in rsp.mWorkstationActionMsgReqList)
						{
							WorkstationAction wksMessageAction = (WorkstationAction)Serializer.XmlToObject(req.serializedObject, typeof(WorkstationAction));
							// Only actions other than None are replayed and recorded, with record
							// id 0.
							if (wksMessageAction.RequestedAction != WorkstationActionType.None)
							{
								CoreLogging.Log(ELogLevel.eLogLevel_Info, "Received Workstation Action message: WorkstationMessageAction");
								nInfo.NotificationTypes.Add(Elmetor.TotalsPosting.CGwWksNotificationType.WorkstationMessageAction);
								ProcessUpdateStatusBitNotification(EMsgTypes.eMsgType_WorkstationMessageAction_Req, Elmetor.TotalsPosting.CGwWksNotificationType.WorkstationMessageAction, req, 0);
							}
						}

					}

					if (rsp.mUpdateEmployeeAvailibilityList != null)
					{
						CoreLogging.Log(ELogLevel.eLogLevel_Info, "Received Update: UpdateEmployeeAvailability");
						nInfo.NotificationTypes.Add(Elmetor.TotalsPosting.CGwWksNotificationType.UpdateEmployeeAvailability);
						foreach (Elmetor.TotalsPosting.CGwObjEnvelope data in rsp.mUpdateEmployeeAvailibilityList)
						{
							Elmetor.TotalsPosting.DeliveryEmpAvailabilityData deliveryAvailability = (Elmetor.TotalsPosting.DeliveryEmpAvailabilityData)Serializer.XmlToObject(data.serializedObject, typeof(Elmetor.TotalsPosting.DeliveryEmpAvailabilityData));
							if (deliveryAvailability != null)
							{
								ProcessUpdateStatusBitNotification(EMsgTypes.eMsgType_UpdateEmployeeAvailability, Elmetor.TotalsPosting.CGwWksNotificationType.UpdateEmployeeAvailability, data, deliveryAvailability.EmployeeDbId);
							}
						}
						DbEmployee.ReloadFile(mDataStoreClient);
					}
					if (rsp.mUpdatePreparationQuote != null)
					 {
						 CoreLogging.Log(ELogLevel.eLogLevel_Info, "Received Update: UpdatePreparationQuote");
						 nInfo.NotificationTypes.Add(Elmetor.TotalsPosting.CGwWksNotificationType.UpdatePreparationQuote);
						 foreach (Elmetor.TotalsPosting.CGwUpdatePreparationQuoteReq req in rsp.mUpdatePreparationQuote)
						{
							ProcessUpdateStatusBitNotification(EMsgTypes.eMsgType_UpdatePreparationQuote_Req, Elmetor.TotalsPosting.CGwWksNotificationType.UpdatePreparationQuote, req, req.mOrdTypeParamID);
						}
						DbOrderTypeParameter.ReloadFile(mDataStoreClient);	
					}	
					
					// Acceptance is sent only after all lists have been replayed, so an earlier
					// exception skips it.
					AcceptNotifications(mWorkstationID, rsp);
				}
				catch (Exception e)
				{
					CoreLogging.Log(ELogLevel.eLogLevel_Error, "Exception thrown processing UpdateStatusBitsNotifications " + e.Message);
				}

				//If notifications were received then call the callback
				if (NotificationCallback != null && nInfo.NotificationTypes.Count > 0)
				{
					// Each collected type is logged at error level before the single callback
					// call.
					foreach (Elmetor.TotalsPosting.CGwWksNotificationType type in nInfo.NotificationTypes)
					{
						CoreLogging.Log(ELogLevel.eLogLevel_Error, string.Format("Notification {0} is being sent out", type.ToString()));
					}
					NotificationCallback(nInfo);
				}
			}
		}

		/// <summary>
		/// nType and recID are accepted but do not reach the local call; only msgType and req do.
		/// </summary>
		private void ProcessUpdateStatusBitNotification(EMsgTypes msgType, Elmetor.TotalsPosting.CGwWksNotificationType nType, SerializeableBase req, long recID)
		{
			ProcessNotificationLocally(msgType, nType, req);  // Modifies DB only
		}

		/// <summary>
		/// Replays a notification request through the local handler with no response object and
		/// returns only the transport code.
		/// </summary>
		public EGatewayDefs.EGatewayRC ProcessNotificationLocally(EMsgTypes msgType, Elmetor.TotalsPosting.CGwWksNotificationType nType, SerializeableBase req)
		{
			bool respDeserialized;
			return SendPostingMessageToLocal(msgType, req, null, out respDeserialized); // Modifies DB only
		}

		#endregion
	}
}
