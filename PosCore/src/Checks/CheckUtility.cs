/*
 * Builds extensibility-data detail items, attaches them to a guest check, and manages the
 * workstation's authentication and session keys. SaveDetailWithCheck is the main path for card
 * payments: it adds a credit voucher detail, hangs the serialized payable under it, and then sorts
 * the check. AddExtensibilityDataDetail does the serialization, naming and optional encryption
 * setup for each item. GetAuthenticationAndEncryptionKeys fills the shared PosAuthenticationState
 * with the key id, and through GetNewSessionKeys with the plain and gateway-encrypted session keys
 * that encrypted details later copy.
 */
using Elmetor.LES.EGateway;
using static Elmetor.LES.EGateway.EGatewayDefs;
using Elmetor.Ops.PosCoreText;
using Elmetor.Payment;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.Common.Classes;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.State;
using Elmetor.PosCore.Text;
using SimphonyUtilities.Common;
using SimphonyUtilities.Security;
using System;
using System.Collections;
using System.Globalization;
using System.Text;

namespace Elmetor.PosCore.Checks
{
	public static class CheckUtility
	{
		/// <summary>
		/// Read once when the class is first used, defaulting to false. When set, it forces every
		/// credit voucher detail written by SaveDetailWithCheck to have an empty display name.
		/// </summary>
		private static bool ForceSuppressDisplayName = RegistryUtils.GetPosClientBoolValue(RegistryKeyConstants.FORCE_SUPPRESS_DISPLAY_NAME, false);

		/// <summary>
		/// Returns null when data is null. If serialization fails, the error text is returned in
		/// errorMessage, but the detail is still added with no string data.
		/// </summary>
		public static CheckDetailItem AddExtensibilityDataDetail(PosAuthenticationState posAuthenticationState, GuestCheck check, CheckDetailItem parent, object data, string appName, string dataName, decimal version, bool encrypt, DataEncryptorDelegate encryptWithSessionKey, out string errorMessage)
		{
			PayableBase payableBase = null;
			object resultData = null;
			bool flag = false;
			errorMessage = null;
			// ResultData is detached while the payable is serialized and restored afterwards, so
			// it never ends up in the stored XML.
			if (data is PayableBase)
			{
				payableBase = (data as PayableBase);
				resultData = payableBase.ResultData;
				payableBase.ResultData = null;
				flag = payableBase.ReprocessRequired;
			}
			if (flag && parent != null)
			{
				parent.Reprocess = true;
			}
			if (data != null)
			{
				ExtensibilityDataInfo extensibilityDataInfo = new ExtensibilityDataInfo();
				// Suffix for the data name. Successful XML serialization overwrites it with
				// XmlSerializer, even for ProviderToken apps, while string and byte[] data keep
				// the value set here.
				string arg = ":Unknown";
				if (appName == "ProviderToken")
				{
					arg = ":ProviderToken";
					extensibilityDataInfo.DisplayName = "TokenInfo1";
				}
				else if (appName == "ProviderToken2")
				{
					arg = ":ProviderToken";
					extensibilityDataInfo.DisplayName = "TokenInfo2";
				}
				if (data is string)
				{
					extensibilityDataInfo.StringData = (data as string);
				}
				else if (data is byte[])
				{
					extensibilityDataInfo.BinaryData = (data as byte[]);
				}
				else
				{
					try
					{
						extensibilityDataInfo.StringData = Serializer.ObjectToXml(data);
						arg = ":XmlSerializer";
					}
					catch (Exception ex)
					{
						string str = "Payment serialization exception: " + ex.Message;
						if (ex.InnerException != null)
						{
							str = str + " \nInnerException: " + ex.InnerException;
						}
						CoreLogging.LogAlways(str);
						StringBuilder stringBuilder = new StringBuilder(errorMessage);
						stringBuilder.AppendLine(EPosCoreResultIds.GENERAL_ERROR.ToString());
						stringBuilder.AppendLine(ex.ToString());
						stringBuilder.AppendLine(EPosCoreResultIds.SEE_EVENT_LOGS.ToString());
						errorMessage = stringBuilder.ToString();
					}
				}
				// Example: dataName Payment, a serialized object and labels A and B give
				// Payment:XmlSerializer:A:B.
				StringBuilder stringBuilder2 = new StringBuilder();
				stringBuilder2.Append(dataName);
				stringBuilder2.Append(arg);
				if (payableBase != null)
				{
					payableBase.ResultData = resultData;
					if (payableBase.DataLabels != null)
					{
						foreach (string dataLabel in payableBase.DataLabels)
						{
							stringBuilder2.Append(":");
							stringBuilder2.Append(dataLabel);
						}
					}
				}
				extensibilityDataInfo.ExtensibilityAppName = appName;
				extensibilityDataInfo.ExtensibilityDataName = stringBuilder2.ToString();
				// Assembly-qualified type name, then the version formatted with two decimal
				// places.
				extensibilityDataInfo.ExtensibilityDataType = data.GetType().AssemblyQualifiedName + ":" + version.ToString("F02");
				extensibilityDataInfo.Encrypt = encrypt;
				// The key id and encrypted session key come from the authentication state that
				// GetNewSessionKeys fills; the encryptor delegate comes from the caller.
				if (extensibilityDataInfo.Encrypt)
				{
					extensibilityDataInfo.WsKeyId = posAuthenticationState.WorkstationAuthKeyID;
					extensibilityDataInfo.SessionKey = posAuthenticationState.EncryptedSessionKey;
					extensibilityDataInfo.Encryptor = encryptWithSessionKey;
				}
				DbExtensibilityDataDetail dbExtensibilityDataDetail = new DbExtensibilityDataDetail(extensibilityDataInfo);
				dbExtensibilityDataDetail.Reprocess = flag;
				// With seat filtering active, the new detail is tied to the check's current seat.
				if (check.FilteringActive)
				{
					dbExtensibilityDataDetail.Seat = check.Seat;
				}
				return check.AddNewExtensibilityData(parent, dbExtensibilityDataDetail);
			}
			return null;
		}

		/// <summary>
		/// Returns false only when the gateway key-id lookup fails or fetching session keys throws.
		/// A zero key id, or encryption being disabled on the service, still returns true and
		/// leaves encryption off.
		/// </summary>
		public static bool GetAuthenticationAndEncryptionKeys(PosAuthenticationState State, bool bReauthenticate, EGatewayRC rc)
		{
			long num = 0L;
			rc = ServiceAuthenticator.GetClientAuthenticationKeyID(State.DatastoreURL, State.ServiceID, 0L, out num);
			if (rc != EGatewayRC.GATEWAY_OK)
			{
				CoreLogging.LogAlways(string.Format("Authentication: couldn't get OPS/TS keyId - url {0} serviceID {1}", State.DatastoreURL, State.ServiceID));
				return false;
			}
			State.WorkstationAuthKeyID = num;
			CoreLogging.LogAlways(string.Format("DoAuthentication(): {0}Authentication Result: {1}. AuthTokenID: {2}", bReauthenticate ? "Re" : "", rc, num));
			if (State.WorkstationAuthKeyID == 0L)
			{
				CoreLogging.LogAlways("Encryption disabled - no auth key");
				return true;
			}
			if (!ServiceAuthenticator.EncryptionEnabled(State.DatastoreURL, State.ServiceID, 0L))
			{
				CoreLogging.LogAlways("Encryption disabled - no session key !!");
				return true;
			}
			try
			{
				GetNewSessionKeys(State);
			}
			catch (Exception ex)
			{
				CoreLogging.LogAlways(string.Format("Authentication: couldn't get Session Keys - url {0} serviceID {1} Exception {2}", State.DatastoreURL, State.ServiceID, ex.Message));
				return false;
			}
			return true;
		}

		public static void GetNewSessionKeys(PosAuthenticationState state)
		{
			// Both keys are cleared before generation, so any failure below leaves no stale
			// session key in the state.
			if (state == null || string.IsNullOrEmpty(state.DatastoreURL))
			{
				return;
			}
			state.PlainSessionKey = null;
			state.EncryptedSessionKey = null;
			EncryptionTypes encryptionTypes = default(EncryptionTypes);
			byte[] sessionKey = null;
			ESECRc num = SecurityApi.SecGenerateEncryptionKey(out encryptionTypes, out sessionKey);
			if (num != ESECRc.SUCCESS)
			{
				CoreLogging.LogAlways("Error generating encryption : " + num.ToString());
				return;
			}
			state.PlainSessionKey = sessionKey;
			state.KeyUsed = false;
			// The plain key is sent through the gateway to be encrypted with the client
			// authentication key. If that fails, the plain key is dropped too, so both stay null
			// and encryption is off.
			EGatewayRC eGatewayRC = ServiceAuthenticator.EncryptDataWithClientAuthenticationKey(state.DatastoreURL, state.ServiceID, state.RemoteServiceID, state.PlainSessionKey, out sessionKey);
			if (eGatewayRC == EGatewayRC.GATEWAY_OK)
			{
				state.EncryptedSessionKey = sessionKey;
				return;
			}
			CoreLogging.LogAlways("Encryption disabled : " + eGatewayRC.ToString());
			state.PlainSessionKey = null;
		}

		/// <summary>
		/// Writes a credit payment to the check as up to three details: a PaymentVoucherData
		/// detail, the serialized payable under it, and an unencrypted copy when
		/// AddUnencryptedDetail allows it. Non-card payables or a null data store only set an error
		/// message; NoCheckDetail skips everything.
		/// </summary>
		public static void SaveDetailWithCheck(DataStoreClient dataStore, DataEncryptorDelegate encryptWithSessionKey, PayableBase payableBase, GuestCheck check, out string errorMessage, PosAuthenticationState posAuthenticationState, SortedCheckDetail sortedCheckDetail, DbRevenueCenterParameter dbRevenueCenterParameter, int baseCurrencyDp, bool mConsolidation, int currentLangId, NumberFormatInfo numberInfo, bool includeInBatch)
		{
			PayableCCDebit payableCCDebit = payableBase as PayableCCDebit;
			errorMessage = null;
			if (payableCCDebit == null || dataStore == null)
			{
				errorMessage = EPosCoreResultIds.CORE_SAVE_TRANSACTION_ERROR.ToString();
			}
			else
			{
				if (payableCCDebit.NoCheckDetail)
				{
					return;
				}
				// The voucher is built before the CVV, PIN block and address verification are
				// blanked, and the payable is serialized only after that blanking.
				PaymentVoucherData paymentVoucherData = new PaymentVoucherData(payableCCDebit);
				string dataName = "";
				if (payableCCDebit.DataLabels.Length != 0)
				{
					dataName = payableCCDebit.DataLabels[0];
				}
				payableCCDebit.CVVNumber = string.Empty;
				payableCCDebit.PinBlock = string.Empty;
				payableCCDebit.AddressVerification = string.Empty;
				string errorMessage2;
				// PaymentVoucherData is not a PayableBase, so this detail's data name is dataName
				// followed by XmlSerializer (or Unknown if serialization failed), with no labels.
				CheckDetailItem checkDetailItem = AddExtensibilityDataDetail(posAuthenticationState, check, null, paymentVoucherData, "Credit Authorization:" + paymentVoucherData.ToString(), dataName, (decimal)paymentVoucherData.Version, false, encryptWithSessionKey, out errorMessage2);
				DbExtensibilityDataDetail dbExtensibilityDataDetail = checkDetailItem as DbExtensibilityDataDetail;
				string @string = PosCoreTransText.Text.GetString(ECheckPromptsIds.CREDIT_TENDERED, currentLangId);
				dbExtensibilityDataDetail.DisplayName = paymentVoucherData.MaskedCardNumber + "\r\n" + paymentVoucherData.TenderMediaName + ":" + paymentVoucherData.AuthCode + "\r\n" + @string;
				if (ForceSuppressDisplayName)
				{
					payableCCDebit.SuppressDisplayName = true;
				}
				if (payableCCDebit.SuppressDisplayName)
				{
					dbExtensibilityDataDetail.DisplayName = string.Empty;
				}
				dbExtensibilityDataDetail.Name = new DbStringEntry(dbExtensibilityDataDetail.DisplayName);
				dbExtensibilityDataDetail.Total = paymentVoucherData.AuthAmount;
				dbExtensibilityDataDetail.PrintOptionBits = (payableCCDebit.SuppressDisplayName ? "0" : "01");
				// Capture and Complete mark the voucher as used for payment; a Void command with a
				// Void action marks the authorization as reversed.
				if (payableCCDebit.PayCommand == PayableCCDebit.ECommand.Capture || payableCCDebit.PayCommand == PayableCCDebit.ECommand.Complete)
				{
					dbExtensibilityDataDetail.VoucherUsedForPayment = true;
				}
				else if (payableCCDebit.PayCommand == PayableCCDebit.ECommand.Void && payableCCDebit.PaymentAction == PaymentActionType.Void)
				{
					dbExtensibilityDataDetail.AuthReversed = true;
				}
				string errorMessage3;
				dbExtensibilityDataDetail = (AddExtensibilityDataDetail(posAuthenticationState, check, checkDetailItem, payableBase, "Payment:" + payableBase.PaymentModule, "Payment", payableBase.Version, payableBase.EncryptData, encryptWithSessionKey, out errorMessage3) as DbExtensibilityDataDetail);
				dbExtensibilityDataDetail.IncludeInBatch = includeInBatch;
				// After the payable is stored, its sensitive data is secured and EncryptData is
				// switched off, so the copy added below is serialized unencrypted.
				SecureSensitiveData(payableCCDebit);
				payableBase.EncryptData = false;
				string empty = string.Empty;
				// Because EncryptData is now false, the copy is added unless the voucher's data
				// name contains Refund.
				if (AddUnencryptedDetail(payableBase, checkDetailItem))
				{
					AddExtensibilityDataDetail(posAuthenticationState, check, checkDetailItem, payableBase, "Payment:" + payableBase.PaymentModule, dataName, payableBase.Version, payableBase.EncryptData, encryptWithSessionKey, out empty);
				}
				sortedCheckDetail.SortCheckDetail(check, dbRevenueCenterParameter, dataStore, baseCurrencyDp, mConsolidation, numberInfo);
				// Equivalent to CaOutstanding = includeInBatch || CaOutstanding, so an outstanding
				// flag is never cleared here.
				if (!includeInBatch && !check.CaOutstanding)
				{
					check.CaOutstanding = false;
				}
				else
				{
					check.CaOutstanding = true;
				}
				// Messages are joined in this order: payable detail, unencrypted copy, voucher
				// detail.
				StringBuilder stringBuilder = new StringBuilder(errorMessage);
				stringBuilder.Append(errorMessage3);
				stringBuilder.Append(empty);
				stringBuilder.Append(errorMessage2);
				errorMessage = stringBuilder.ToString();
			}
		}

		private static void SecureSensitiveData(ElectronicCardPaymentBase ecpb)
		{
			if (ecpb != null)
			{
				ecpb.SecureSensitiveData();
			}
		}

		/// <summary>
		/// Builds a detail that is not added to the check. Its display text is the configuration
		/// name, room number and guest name on separate lines, and its total is the payable's
		/// amount. A PaTTLangID entry in paymentCommandData overrides the language and must be a
		/// boxed int.
		/// </summary>
		public static DbExtensibilityDataDetail GetPayablePmsExtensiblityDetail(PayableBase pb, int currentLangId, Hashtable paymentCommandData)
		{
			PayablePms payablePms = pb as PayablePms;
			DbExtensibilityDataDetail dbExtensibilityDataDetail = new DbExtensibilityDataDetail(new ExtensibilityDataInfo());
			StringBuilder stringBuilder = new StringBuilder();
			stringBuilder.AppendLine(payablePms.ConfigurationName);
			int num = currentLangId;
			if (paymentCommandData != null && paymentCommandData["PaTTLangID"] != null)
			{
				num = (int)paymentCommandData["PaTTLangID"];
			}
			stringBuilder.AppendLine(PosCoreTransText.Text.GetString(EPrintingIds.ROOM_NUMBER, num) + " " + payablePms.RoomNumber);
			stringBuilder.AppendLine(PosCoreTransText.Text.GetString(EPrintingIds.POSTING_GUEST_NAME, num) + " " + payablePms.GuestName);
			dbExtensibilityDataDetail.DisplayName = stringBuilder.ToString();
			if (!string.IsNullOrEmpty(dbExtensibilityDataDetail.DisplayName))
			{
				dbExtensibilityDataDetail.Name = new DbStringEntry(dbExtensibilityDataDetail.DisplayName);
			}
			dbExtensibilityDataDetail.Total = payablePms.Amount;
			return dbExtensibilityDataDetail;
		}

		private static bool AddUnencryptedDetail(PayableBase payableBase, CheckDetailItem parent)
		{
			DbExtensibilityDataDetail dbExtensibilityDataDetail = parent as DbExtensibilityDataDetail;
			// True unless the parent is an extensibility detail whose name contains Refund while
			// the payable is not encrypting.
			return dbExtensibilityDataDetail == null || string.IsNullOrEmpty(dbExtensibilityDataDetail.ExtensibilityDataName) || payableBase.EncryptData || !dbExtensibilityDataDetail.ExtensibilityDataName.Contains(CreditDetailTypes.Refund.ToString());
		}
	}
}
