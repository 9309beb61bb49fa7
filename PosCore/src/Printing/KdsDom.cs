/*
 * Sends check and order updates from the POS to the KDS controller. Each static entry point builds
 * a fresh KdsDom through GetKdsDom, so no state is kept between calls. The instance builds one
 * message and passes it to SendMessageToKdsController. Most paths first test
 * IsDomActiveForThisCheck. SendMessageToKdsController serializes the message into a NetDatagram
 * once per target service ID and queues it through KdsMessaging.QueueAsyncMessage. The targets are
 * either the KDS order devices of the workstation's revenue center or, for theme activation, the
 * primary and backup controllers configured for that revenue center.
 */
using System.Collections.Generic;
using System.IO;
using Elmetor.Common.PosLib;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.LES.EGateway;
using Elmetor.LES.KDS;
using Elmetor.Ops;
using Elmetor.POS.CTR;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;
using static Elmetor.PosCore.DataStore.DbRecords.DbKey;
using Elmetor.PosCore.ExtensionMethods;
using Elmetor.Portability;
using SimphonyUtilities.Tracking.ApplicationProfiler;

namespace Elmetor.PosCore.Printing
{
	/// <summary>
	/// A thin layer over KdsMessaging. The mCheck, mPrintInfo, mDS and mDefs used below are not
	/// declared here and come from the base class.
	/// </summary>
	internal class KdsDom : KdsMessaging
	{
		////***********************************************************************

		public KdsDom(PrintDefinitions printDefs, IPrintInfo printInfo) : base(printDefs, printInfo) { }

		////***********************************************************************

		internal static void CheckOpened(IPrintInfo printInfo)
		{
			using (new ApplicationProfilerEvent("KdsDom", "CheckOpened"))
				GetKdsDom(printInfo).UpdateCheckState(EPTK_CheckState.EPTK_CHECKSTATE_OPEN);
		}

		////***********************************************************************

		internal static void CheckClosed(IPrintInfo printInfo)
		{
			using (new ApplicationProfilerEvent("KdsDom", "CheckClosed"))
				GetKdsDom(printInfo).UpdateCheckState(EPTK_CheckState.EPTK_CHECKSTATE_CLOSED);
		}

		////***********************************************************************

		internal static void CheckCancelled(IPrintInfo printInfo)
		{
			using (new ApplicationProfilerEvent("KdsDom", "CheckCancelled"))
			{
				// The KDS DOM state is reset before the instance-level cancel runs. It is
				// therefore cleared even when IsDomActiveForThisCheck later turns the cancel into
				// a no-op.
				printInfo.KdsDomState.Reset();
				GetKdsDom(printInfo).CheckCancelled();
			}
		}

		////***********************************************************************

		internal static void UpdateOrderStatus(IPrintInfo printInfo)
		{
			// Order status is always sent as OPEN here. Only CheckCancelled sends a CANCELLED
			// order status.
			using (new ApplicationProfilerEvent("KdsDom", "UpdateOrderStatus"))
				GetKdsDom(printInfo).UpdateOrderStatus(EPTK_CheckState.EPTK_CHECKSTATE_OPEN);
		}

		////***********************************************************************

		internal static void UpdateCheckImage(IPrintInfo printInfo)
		{
			// Calls SendCheckUpdate directly. Unlike CheckOpened and CheckClosed, this image
			// update is not gated by IsDomActiveForThisCheck.
			using (new ApplicationProfilerEvent("KdsDom", "UpdateCheckImage"))
				GetKdsDom(printInfo).SendCheckUpdate(EPTK_CheckState.EPTK_CHECKSTATE_UPDATED_IMAGE);
		}

		////***********************************************************************

		internal static void CheckServiced(IPrintInfo printInfo)
		{
			using (new ApplicationProfilerEvent("KdsDom", "CheckServiced"))
				GetKdsDom(printInfo).SendCheckServicedRequest();
		}

		////***********************************************************************

		internal static void CheckOrdering(IPrintInfo printInfo)
		{
			using (new ApplicationProfilerEvent("KdsDom", "CheckOrdering"))
				GetKdsDom(printInfo).SendCheckOrderingRequest();
		}

		////***********************************************************************

		internal static void CheckUpdated(IPrintInfo printInfo, EPTK_CheckState checkState)
		{
			// The caller chooses the check state, and the update goes out without the
			// IsDomActiveForThisCheck test.
			using (new ApplicationProfilerEvent("KdsDom", "CheckUpdated"))
				GetKdsDom(printInfo).SendCheckUpdate(checkState);
		}

		////***********************************************************************

		internal static void ReloadConfigFile(IPrintInfo printInfo)
		{
			using (new ApplicationProfilerEvent("KdsDom", "ReloadConfigFile"))
			{
				KdsDom kdsDom = GetKdsDom(printInfo);
				// The DB update request carries only the workstation object number, and no DOM or
				// check-state gating applies.
				KdsDbUpdateMsg msg = new KdsDbUpdateMsg();
				msg.mClientNum = printInfo.GuestChk.WorkstationDef.ObjectNumber;
				kdsDom.SendMessageToKdsController(EMsgTypes.EMSG_KDS_SEND_REMOTE_DB_UPDATE_REQ_MSG, msg);
			}
		}

		////***********************************************************************

		internal static void KdsThemeActivated(IPrintInfo printInfo, long newThemeID)
		{
			using (new ApplicationProfilerEvent("KdsDom", "KdsThemeActivated"))
			{
				KdsDom kdsDom = GetKdsDom(printInfo);
				KdsActivateThemeMsg msg = new KdsActivateThemeMsg();
				msg.mClientNum        = printInfo.GuestChk.WorkstationDef.ObjectNumber;
				msg.mActiveThemeID    = newThemeID;
				// This is the only caller that sets sendToBackControllerToo. The theme change
				// therefore goes to the revenue center's primary and backup controllers rather
				// than to the order-device list.
				kdsDom.SendMessageToKdsController(EMsgTypes.EMSG_KDS_ACTIVE_THEME_MSG, msg, sendToBackControllerToo: true);
			}
		}

		////***********************************************************************

		private static KdsDom GetKdsDom(IPrintInfo printInfo)
		{
			// A new PrintDefinitions is initialised for the workstation's language on every call,
			// so each static entry point works on a fresh KdsDom.
			PrintDefinitions printDef = new PrintDefinitions();
			printInfo.InitPrinterDefinitions(printDef, (int)printInfo.UwsDef.LangID);
			return new KdsDom(printDef, printInfo);
		}

		////***********************************************************************

		private void UpdateCheckState(EPTK_CheckState checkState)
		{
			// When DOM does not apply to the check, the method returns before the logger is
			// created, so nothing is logged.
			if (!IsDomActiveForThisCheck(mPrintInfo))
				return;

			// Brackets the send with start and end log entries in the print-to-EGateway log zone.
			CStartAndEndLogger logger = new CStartAndEndLogger("KdsDom.SendCheckUpdate", EGatewayAppParams.LOG_ZONE_INDEX.PRINT_TO_EGATEWAY_FLOW);
			SendCheckUpdate(checkState);
			logger.End();
		}

		////***********************************************************************

		internal void CheckCancelled()
		{
			if (!IsDomActiveForThisCheck(mPrintInfo))
				return;

			// The three cancel messages are sent only when the revenue center has at least one KDS
			// order device with a non-zero service ID. They go in this order: a CANCELLED check
			// update, a CANCELLED order status, then a CLOSED check update.
			if (GetKdsControllerServiceIdAsList().Count > 0)
			{
				SendCheckUpdate(EPTK_CheckState.EPTK_CHECKSTATE_CANCELLED);
				SendOrderStatusUpdateToKds(EPTK_CheckState.EPTK_CHECKSTATE_CANCELLED);
				SendCheckUpdate(EPTK_CheckState.EPTK_CHECKSTATE_CLOSED);
			}
		}

		////***********************************************************************

		private void UpdateOrderStatus(EPTK_CheckState checkState)
		{
			if (!IsDomActiveForThisCheck(mPrintInfo))
				return;

			SendOrderStatusUpdateToKds(checkState);
		}

		////***********************************************************************

		private void SendOrderStatusUpdateToKds(EPTK_CheckState checkState)
		{
			KdsSendOrderStatusUpdateMsg msg = new KdsSendOrderStatusUpdateMsg();
			msg.mOrder    = new StrKdsOrderInfoEx2W();
			msg.mOrder.check = new StrKdsCheckInfoEx2W();
			msg.mClientNum = mCheck.WorkstationDef.ObjectNumber;
			// The order ID here comes from the print info, while SendMessageToKdsController stamps
			// the queued envelope with mCheck.KdsOrderId.
			msg.mOrderID   = KdsMessaging.GetKdsOrderId(mPrintInfo);
			FormatCheckInfo(msg.mOrder.check, checkState);
			// Only the check part receives the requested state. The order part is filled by
			// FormatOrderInfo with 0 and null arguments.
			FormatOrderInfo(msg.mOrder, 0, null);
			SendMessageToKdsController(EMsgTypes.EMSG_KDS_UPDATE_ORDER_STATUS_MSG, msg);
		}

		////***********************************************************************

		private void SendCheckServicedRequest()
		{
			if (!IsDomActiveForThisCheck(mPrintInfo))
				return;

			// Carries only the workstation number and the KDS order ID. The ordering request below
			// is built the same way with its own message type.
			KdsSendCheckServicedMsg msg = new KdsSendCheckServicedMsg();
			msg.mClientNum = mCheck.WorkstationDef.ObjectNumber;
			msg.mOrderID   = KdsMessaging.GetKdsOrderId(mPrintInfo);
			SendMessageToKdsController(EMsgTypes.EMSG_KDS_CLIENT_CHECK_SERVICED_REQUEST, msg);
		}

		////***********************************************************************

		private void SendCheckOrderingRequest()
		{
			if (!IsDomActiveForThisCheck(mPrintInfo))
				return;

			KdsSendCheckOrderingMsg msg = new KdsSendCheckOrderingMsg();
			msg.mClientNum = mCheck.WorkstationDef.ObjectNumber;
			msg.mOrderID   = KdsMessaging.GetKdsOrderId(mPrintInfo);
			SendMessageToKdsController(EMsgTypes.EMSG_KDS_CLIENT_CHECK_ORDERING_REQUEST, msg);
		}

		////***********************************************************************

		private void SendCheckUpdate(EPTK_CheckState checkState)
		{
			KdsSendCheckUpdateMsg msg = new KdsSendCheckUpdateMsg();
			msg.mCheckInfo = new StrKdsCheckInfoEx2W();
			msg.mClientNum = mCheck.WorkstationDef.ObjectNumber;

			// The check image is attached only when it has at least one entry. Otherwise
			// chkImageBlock and its length keep their defaults.
			if (mCheck.chkImageBlock != null && mCheck.chkImageBlock.Count > 0)
			{
				msg.chkImageBlock       = mCheck.chkImageBlock.ToArray();
				msg.chkImageBlockLength = mCheck.chkImageBlock.Count;
			}
	
			FormatCheckInfo(msg.mCheckInfo, checkState);
			SendMessageToKdsController(EMsgTypes.EMSG_KDS_SEND_CHECK_UPDATE_MSG, msg);
		}

		////***********************************************************************

		private void SendMessageToKdsController(EMsgTypes msgType, SerializeableBase msg, bool sendToBackControllerToo = false)
		{
			UniqueSet<ServiceID> kdsControllerServiceIDs;

			// Theme activation targets the controller's primary and backup IDs. Every other
			// message targets the KDS order-device IDs of the revenue center.
			if (sendToBackControllerToo)
				kdsControllerServiceIDs = GetKdsPrimaryAndBackupServiceIds();
			else
				kdsControllerServiceIDs = GetKdsControllerServiceIdAsList();

			// With no targets, nothing is queued and no error is raised or logged.
			if (kdsControllerServiceIDs.Count == 0)
				return;

			foreach (ServiceID serviceID in kdsControllerServiceIDs)
			{
				// A separate KdsMessageInfo and datagram are built for each target, so every
				// controller gets its own queued entry. The 0 argument fills OrderDeviceId.
				KdsMessageInfo kdsMessageInfo = new KdsMessageInfo(mCheck.KdsOrderId, 0 /*suborderId*/, msgType);
				kdsMessageInfo.CheckId   = mCheck.CheckNumber;
				kdsMessageInfo.LocalServiceHostId = new ServiceHostID(mPrintInfo.UwsDef.ServiceHostID);
				kdsMessageInfo.DS        = mDS;

				using (MemoryStream ms = new MemoryStream())
				{
					msg.Serialize(ms);
					// GetBuffer can return a buffer longer than the written data, so the datagram
					// is bounded by ms.Length.
					kdsMessageInfo.Message = new NetDatagram((int)msgType, 1, NetDatagram.SERVICE_CLASS_POS_TO_KDS,
					                                         ms.GetBuffer(), 0, (int)ms.Length);
				}

				kdsMessageInfo.ServiceId = mDS.GetKdsServiceId((int)serviceID);
				// A target is queued only when its ID is valid and the data store resolves a
				// non-empty URL for it from this workstation's service host. Any other target is
				// skipped without notice.
				if (serviceID.Valid && !mDS.GetServiceUrl(serviceID, mPrintInfo.UwsDef.ServiceHostID).IsEmpty())
				{
					kdsMessageInfo.ServiceId = serviceID;
					kdsMessageInfo.LocalServiceHostId = new ServiceHostID(mPrintInfo.UwsDef.ServiceHostID);
					kdsMessageInfo.DS = mDS;
	
					KdsMessaging.QueueAsyncMessage(kdsMessageInfo);
				}
			}
		}

		////***********************************************************************

		// Get the ServiceID of all the KDS devices that belong to 
		// the same Revenue center as the POS.
		private UniqueSet<ServiceID> GetKdsControllerServiceIdAsList()
		{
			UniqueSet<ServiceID> kdsSvcIdList = new UniqueSet<ServiceID>();
			List<DbOrderDevice> orderDevices = mDefs.DS.ReadOrderDeviceList((int)mDefs.RvcConfig.RevCtrID);
			foreach (DbOrderDevice orderDevice in orderDevices)
			{
				if (orderDevice.IsKds())
				{
					ServiceID serviceID = mDS.GetKdsServiceId(orderDevice.PrimaryID);
					// A mapped service ID of 0 is treated as absent and left out of the set.
					if (serviceID.Value != 0)
						kdsSvcIdList.Add(serviceID);
				}
			}
			return kdsSvcIdList;
		}

		////***********************************************************************

		private UniqueSet<ServiceID> GetKdsPrimaryAndBackupServiceIds()
		{
			UniqueSet<ServiceID> serviceIds = new UniqueSet<ServiceID>();

			// The KDS revenue-center record is read by hierarchy ID, so the revenue-center number
			// is converted first.
			HierStrucID rvcID = new HierStrucID(mDefs.DS.RevCtrID_To_HierStrucID((int)mDefs.RvcConfig.RevCtrID));
			DbKdsRevenueCenter kdsRevenueCenter = mDefs.DS.ReadKdsRevenueCenterByRvcHierID(rvcID);
			// A missing revenue-center record or controller yields an empty set, and
			// SendMessageToKdsController then sends nothing.
			if (kdsRevenueCenter != null)
			{
				DbKdsController kdsController = mDS.ReadKdsControllerByID(kdsRevenueCenter.KdsControllerID);
				if (kdsController != null)
				{
					// Primary and backup are each added only when valid, so the set holds zero,
					// one or two IDs.
					if (kdsController.ServiceID.Valid)
						serviceIds.Add(kdsController.ServiceID);

					if (kdsController.BackupServiceID.Valid)
						serviceIds.Add(kdsController.BackupServiceID);
				}
			}
			return serviceIds;
		}

		////***********************************************************************

		private bool IsDomActiveForThisCheck(IPrintInfo printInfo)
		{
			// DOM is off in any of these cases: a waste check, EnableDom cleared for the revenue
			// center, or a check flagged TF_CLSD_CHK_EDIT, TF_REOPENED_CHECK or DoNotPostTtl.
			if (printInfo.GuestChk.IsWasteActive)
				return false;
			if (!printInfo.RvcParm.General.EnableDom)
				return false;

			if (printInfo.GuestChk.TF_CLSD_CHK_EDIT
			 || printInfo.GuestChk.TF_REOPENED_CHECK
			 || printInfo.GuestChk.DoNotPostTtl)
				return false;

			return true;
		}

		////***********************************************************************
		////***********************************************************************
	}
    ////***********************************************************************
    ////***********************************************************************
}
