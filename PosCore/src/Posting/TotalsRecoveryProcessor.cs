/*
 * Rebuilds the local reservation table from the enterprise. ResyncTotals runs
 * ResyncOpenReservations, which does any work only when the local GMS_TBL_REQUEST_DETAIL table has
 * no rows. It then reads the revenue centers through the DataStoreClient and, for each one, asks
 * the enterprise for its open reservations over eGateway. Each returned list is written, with its
 * preference rows, into the local database inside one transaction. A request travels as an
 * envelope whose Base64 package is stamped by SendGMSProcessRequest, serialized and sent
 * synchronously by SendEGatewayRequest, and decoded by CheckResult. The database settings, clients
 * and workstation ID are set only by the constructors, because their setters are private.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.IO;
using EMC.Data.Sql;
using Elmetor.LES.EGateway;
using Elmetor.LES.EGateway.EGatewayClient;
using static Elmetor.LES.EGateway.EGatewayDefs;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.DataStore;
using Elmetor.PosCore.DataStore.DbRecords;
using Elmetor.PosCore.Text;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.TableManagement;
using Elmetor.TableManagement.Common;
using SimphonyUtilities.Settings;

namespace Elmetor.PosCore.Posting
{
    public class TotalsRecoveryProcessor
    {
        /// <summary>
        /// Passed as the timeout argument of every NetDatagram built in SendEGatewayRequest.
        /// </summary>
        const int GMS_EGW_REQUEST_TIMEOUT_SEC = 20;

        public DatabaseSettings DbSettings { get; private set; }
        public DataStoreClient DsClient { get; private set; }
        public EGatewayClientWS EGatewayClient { get; private set; }
        /// <summary>
        /// Stamped on each outgoing envelope. It stays 0 unless the four-argument constructor is
        /// used.
        /// </summary>
        public int WorkstationID { get; private set; }

        public TotalsRecoveryProcessor(DatabaseSettings localDbSettings, DataStoreClient localDsClient, EGatewayClientWS resyncSourceEGatewayClient)
        {
            DbSettings = localDbSettings;
            DsClient = localDsClient;
            EGatewayClient = resyncSourceEGatewayClient;
            WorkstationID = 0;
        }

        /// <summary>
        /// Chains to the three-argument constructor, which sets WorkstationID to 0, and then
        /// overwrites it with the given value.
        /// </summary>
        public TotalsRecoveryProcessor(DatabaseSettings localDbSettings, DataStoreClient localDsClient, EGatewayClientWS resyncSourceEGatewayClient, int workstationID)
            : this(localDbSettings, localDsClient, resyncSourceEGatewayClient)
        {
            WorkstationID = workstationID;
        }

        /// <summary>
        /// Every exception from the resync is caught and logged here, so a failed recovery never
        /// reaches the caller. The local data is left as far as the last commit got.
        /// </summary>
        public void ResyncTotals()
        {
            try
            {
                ResyncOpenReservations();
            }
            catch (Exception ex)
            {
                LogUtils.LogException("Totals Recovery failed", EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_POSCORE, ex);
            }
        }

        #region Open Reservations Resync

        // Note: Reservation details are resynced only when the local request detail table is empty.
        private void ResyncOpenReservations()
        {
            // Any existing row skips the whole resync, so this path does not insert reservations
            // on top of a populated table.
            if (IsTableRequestDetailEmpty())
            {
                List<DbRvcConfiguration> revenueCenters = GetGMSRevenueCenters();
                // A null or empty configuration list ends the resync quietly, without contacting
                // the enterprise.
                if (revenueCenters != null && revenueCenters.Count > 0)
                {
                    ResyncOpenReservationsFromEnterprise(revenueCenters);
                }
            }
        }

        private bool IsTableRequestDetailEmpty()
        {
            // Counts the rows of the local request detail table using the database settings given
            // to the constructor.
            int numRecords = DatabaseConnection.FindRowCount("from GMS_TBL_REQUEST_DETAIL", DbSettings);
            return (numRecords == 0);
        }

        private List<DbRvcConfiguration> GetGMSRevenueCenters()
        {
            return DsClient.ReadRvcConfigurations();
        }

        private void ResyncOpenReservationsFromEnterprise(List<DbRvcConfiguration> revenueCenters)
        {
            // The URL is taken from the eGateway client's current credentials, so the log shows
            // which enterprise endpoint is the source.
            LogUtils.LogAlways("TotalsRecovery - Starting resync open reservations from " + EGatewayClient.GetCurrentNetCredentials().GetUrl(), EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_POSCORE); 

            foreach (DbRvcConfiguration revCenter in revenueCenters)
            {
                // A null list means either the request or its result code failed. That center is
                // skipped with no log, and the loop moves on to the next one.
                ArrayList reservationList = GetOpenReservationsFromEnterprise((int)revCenter.RevCtrID);
                if (reservationList != null)
                {
                    LogUtils.LogAlways("TotalsRecovery - Recreating " + reservationList.Count + " open reservations in RvcID " + revCenter.RevCtrID, EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_POSCORE);
                    // Each center's list is written in its own connection and transaction. For
                    // example, with three centers, if the second write returns E_DB_OPEN, the
                    // first center's rows stay, the third is never requested, and the completion
                    // message is not logged.
                    CGwErrorCode recreateResult = RecreateOpenReservationsInLocalDB(DbSettings, reservationList);
                    if (recreateResult != CGwErrorCode.E_SUCCESS)
                    {
                        LogUtils.LogAlways("TotalsRecovery - Write open reservations to local database " + DbSettings + " failed with ErrorCode=" + recreateResult, EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_POSCORE);
                        return;
                    }
                }
            }

            LogUtils.LogAlways("TotalsRecovery - Completed resync open reservations data", EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_POSCORE);
        }

        private ArrayList GetOpenReservationsFromEnterprise(int revenueCenterID)
        {
            ArrayList reservationList = null;
            // The request window runs from the current local time to 363 days later. Both ends are
            // taken from the same DateTime.Now value.
            DateTime now = DateTime.Now;

            CGwGMSEnvelope req = new CGwGMSEnvelope();
            req.WorkstationID = WorkstationID;
            req.MethodName = "GetReservations";
            req.VersionID = 1;
            BinaryWriter writer = new BinaryWriter(new MemoryStream());
            // The package holds the revenue center ID, the start time and the end time, written in
            // that order to one memory stream. Its bytes are then Base64-encoded into Package.
            GMSSerialize.Serialize(ref writer, revenueCenterID);
            GMSSerialize.Serialize(ref writer, now);
            GMSSerialize.Serialize(ref writer, now.AddDays(363));
            byte[] data = ((MemoryStream)writer.BaseStream).ToArray();
            req.Package = Convert.ToBase64String(data);

            CGwGMSEnvelope resp = null;
            EGatewayRC rc = SendGMSProcessRequest(EGatewayClient, ref req, ref resp);
            // The package is decoded only when both the transport code and the GMS result code are
            // OK. Any other outcome returns the initial null.
            if (rc == EGatewayRC.EGW_RC_OK && resp != null)
            {
                if (resp.ResultCode == GMS_RESULT_CODE.GMS_RES_CODE_OK)
                {
                    BinaryReader reader = GMSSerialize.GetPackageBinaryReader(resp.Package);
                    // Fills reservationList with TblRequestDtl items read from the Base64 package
                    // of the response.
                    GMSSerialize.Deserialize<TblRequestDtl>(ref reader, ref reservationList);
                }
            }

            return reservationList;
        }

        private SerializeableBase ConvertMeToSBase(SerializeableBase type)
        {
            return type;
        }

        /// <summary>
        /// Returns E_SUCCESS, E_DB_OPEN when the connection cannot be created, or E_SQL_INSERT when
        /// any insert returns -1 or an exception is thrown. A null list opens and closes the
        /// connection and returns E_SUCCESS.
        /// </summary>
        private CGwErrorCode RecreateOpenReservationsInLocalDB(DatabaseSettings dbSettings, ArrayList reservations)
        {
            CGwErrorCode retCode = CGwErrorCode.E_SUCCESS;

            DatabaseConnection dbConnection = null;
            try
            {
                // Any exception while creating the connection returns E_DB_OPEN at once. Nothing
                // is written in that case, and the finally block below is not reached.
                dbConnection = new DatabaseConnection(dbSettings);
                if (dbConnection == null) throw new Exception();
            }
            catch
            {
                retCode = CGwErrorCode.E_DB_OPEN;
                return retCode;
            }

            try
            {
                if (reservations != null)
                {
                    // All reservation and preference inserts for this list share one transaction,
                    // which is committed once after the loop.
                    using (IDbTransaction transaction = dbConnection.Connection.BeginTransaction())
                    {
                        foreach (TblRequestDtl reservation in reservations)
                        {
                            // Null entries and reservations without a record GUID are skipped
                            // silently and produce no error code.
                            if (reservation != null && reservation.HasRecordGuid())
                            {
                                // Each column takes the value of the reservation property with the
                                // matching or related name. CheckGuid and RecordGuid are written
                                // from their string forms.
                                SqlInsert insert = new SqlInsert("GMS_TBL_REQUEST_DETAIL", dbConnection, transaction);
                                insert.AddZ("CreationDate", reservation.CreationDate);
                                insert.Add("ReservationCovCnt", (object)reservation.ReservationCovCnt);
                                insert.AddZ("ReservationDate", reservation.ReservationDate);
                                insert.AddZ("CancelDate", reservation.CancelDate);
                                insert.Add("GuestName", (object)reservation.GuestName);
                                insert.Add("CoverCnt", (object)reservation.CoverCnt);
                                insert.Add("RevCtrID", (object)reservation.RevCtrID);
                                insert.Add("AbandonTime", (object)reservation.AbandonTime);
                                insert.AddZ("GreetedDate", reservation.GreetedDate);
                                insert.Add("RequestMethod", (object)reservation.RequestMethod);
                                insert.AddZ("NoShowDate", reservation.NoShowDate);
                                insert.Add("PhoneNumber", (object)reservation.PhoneNumber);
                                insert.Add("PagerNumber", (object)reservation.PagerNumber);
                                insert.Add("IsVip", (object)reservation.IsVip);
                                insert.Add("IsPendingApproval", (object)reservation.IsPendingApproval);
                                insert.AddZ("TextDetail", reservation.TextDetail);
                                insert.AddZ("ReferralNotes", reservation.ReferralNotes);
                                insert.AddZ("ConfirmationNumber", reservation.ConfirmationNumber);
                                insert.AddZ("WaitQuote", (int)reservation.WaitQuote);
                                insert.Add("EstimatedWait", (object)reservation.EstimatedWait);
                                insert.Add("CheckGuid", (object)reservation.CheckGuidString);
                                insert.Add("SeatedTime", (object)reservation.SeatedTime);
                                insert.Add("SuggestPosition", (object)reservation.SuggestPosition);
                                insert.AddZ("CRMRecordID", reservation.CRMRecordID);
                                insert.AddZ("DiningTableID", reservation.DiningTableID);
                                insert.Add("UserTblSuggest", (object)reservation.UserTblSuggest);
                                insert.AddZ("CRMAccountNumber", reservation.CRMAccountNumber);
                                insert.Add("GMSReasonDescID", (object)reservation.GMSReason);
                                insert.AddZ("LastModifiedDate", reservation.LastModifiedDate);
                                insert.AddZ("LastEmployeeID", reservation.LastEmployeeID);
                                insert.AddZ("ApprovedBy", reservation.ApprovedBy);
                                insert.AddZ("ApprovedDate", reservation.ApprovedDate);
                                insert.AddZ("CancelEmployeeID", reservation.CancelEmployeeID);
                                insert.AddZ("AbandonEmployeeID", reservation.AbandonEmployeeID);
                                insert.AddZ("NoShowEmployeeID", reservation.NoShowEmployeeID);
                                insert.AddZ("GreetedEmployeeID", reservation.GreetedEmployeeID);
                                insert.AddZ("SeatedEmployeeID", reservation.SeatedEmployeeID);
                                insert.AddZ("ActualTurnTime", (int)reservation.ActualTurnTime);
                                insert.AddZ("SectionID", reservation.SectionID);
                                insert.AddZ("EmailAddress", reservation.EmailAddress);
                                insert.AddZ("EmployeeID", reservation.EmployeeID);
                                insert.Add("PageTime", (object)reservation.PageTime);
                                insert.Add("CheckID", (object)reservation.CheckId);
                                insert.Add("RequestMethodRef", (object)reservation.RequestMethodRef);
                                insert.AddZ("LockTime", reservation.LockTime);
                                insert.Add("RecordGuid", (object)reservation.RecordGuidString);
                                insert.Add("CardEntryType", (object)reservation.CardEntryType);
                                insert.Add("PageEmployeeID", (object)reservation.PageEmployeeID);
                                insert.AddZ("LastSuggestedDiningTableID", reservation.LastSuggestedDiningTableID);
                                // RunDispose runs the insert and returns the new row index, or -1
                                // on failure. The value is cast to int and stored on the
                                // reservation before it is checked, so a failed insert leaves
                                // TblRequestDtlID as -1.
                                long reqDtlIdx = insert.RunDispose();
                                reservation.TblRequestDtlID = (int)reqDtlIdx;
                                if (reqDtlIdx == -1)
                                {
                                    // The error code is recorded, but the loop continues with the
                                    // remaining reservations. No preferences are written for this
                                    // one.
                                    retCode = CGwErrorCode.E_SQL_INSERT;
                                }
                                else if (reservation.AssignPreferences != null)
                                {
                                    // Preference rows refer to the parent through the
                                    // TblRequestDtlID just stored, so they can only be inserted
                                    // after the parent row. They also carry the reservation's
                                    // RvcHierStrucID.
                                    foreach (TblRequestPreference prefAssign in reservation.AssignPreferences)
                                    {
                                        SqlInsert prefInsert = new SqlInsert("GMS_TBL_PREF_REQUEST", dbConnection, transaction);
                                        prefInsert.Add("HierStrucID", (object)reservation.RvcHierStrucID);
                                        prefInsert.Add("TblRequestDtlID", (object)reservation.TblRequestDtlID);
                                        prefInsert.Add("PreferenceAttrObjNum", (object)prefAssign.PreferenceAttrObjNum);
                                        prefInsert.Add("PreferenceAttrID", (object)prefAssign.PreferenceAttrDefID);
                                        long prefIdx = prefInsert.RunDispose();
                                        if (prefIdx == -1)
                                        {
                                            retCode = CGwErrorCode.E_SQL_INSERT;
                                            // The first failed preference insert stops the
                                            // remaining preferences of this reservation only. The
                                            // outer loop continues with the next reservation.
                                            break;
                                        }
                                    }
                                }
                            }
                        } // foreach (TblRequestDtl reservation in reservations)
                        // Commit is reached whenever the loop finishes, even if retCode already
                        // holds E_SQL_INSERT. An exception skips the commit, and the transaction
                        // is disposed uncommitted by the using block.
                        transaction.Commit();
                    }
                } // if (reservations != null)
            }
            catch (Exception ex)
            {
                LogUtils.LogException("RecreateReservationRequest", ex);
                retCode = CGwErrorCode.E_SQL_INSERT;
            }
            finally
            {
                // Runs on every path after the connection was created, including after an
                // exception.
                dbConnection.Close();
            }

            return retCode;
        }

        #endregion

        #region RequestProcessingHelpers

        /// <summary>
        /// Call SendSyncRequest to send an E_GW_MSG_GMS_PROCESS_REQUEST message to Enterprise.
        /// </summary>
        /// <param name="egwClient">A reference to the open eGateway client.</param>
        /// <param name="req">Request structure</param>
        /// <param name="resp">Response structure returned from SendSyncRequest</param>
        /// <returns>EGatewayRC return code from SendSyncRequest.</returns>
        private EGatewayRC SendGMSProcessRequest(EGatewayClientWS egwClient, ref CGwGMSEnvelope req, ref CGwGMSEnvelope resp)
        {
            // Replaces any incoming resp with a fresh envelope, so the caller always receives a
            // non-null object to be filled by deserialization.
            resp = new CGwGMSEnvelope();
            req.VersionID = 1;
            req.WorkstationID = WorkstationID;
            EGatewayRC rc = SendEGatewayRequest(egwClient,
                                                EMsgTypes.E_GW_MSG_GMS_PROCESS_REQUEST,
                                                ref req,
                                                ref resp);
            return rc;
        }

        /// <summary>
        /// Call SendSyncRequest to send a request message to Enterprise.
        /// </summary>
        /// <param name="egwClient">A reference to the open eGateway client.</param>
        /// <param name="msgType">Request message type to send.</param>
        /// <param name="req">Request structure</param>
        /// <param name="resp">Response structure (returned by SendSyncRequest)</param>
        /// <returns>EGatewayRC return code from SendSyncRequest.</returns>
        private EGatewayRC SendEGatewayRequest(EGatewayClientWS egwClient, EMsgTypes msgType, ref CGwGMSEnvelope req, ref CGwGMSEnvelope resp)
        {
            EGatewayRC rc = EGatewayRC.EGW_RC_ERROR;
            NetDatagram dgIn = null, dgOut = null;
            bool respDeserialized = false;

            // Serialize the request
            using (MemoryStream stream = new MemoryStream())
            {
                req.Serialize(stream);
                // GetBuffer can return an array longer than the data written, so the stream
                // Position after serializing gives the true length sent.
                dgIn = new NetDatagram((int)msgType, req.sVersion, EServiceClass.NORMAL, stream.GetBuffer(), 0, (int)stream.Position, GMS_EGW_REQUEST_TIMEOUT_SEC);
            }

            try
            {
                // Starts as a failure result and is replaced from the return code and then by
                // CheckResult. It is not returned from this method, which reports only rc.
                PosCoreResult requestResult = new PosCoreResult(Elmetor.Ops.PosCoreText.EPosCoreResultIds.POS_CORE_RET_CODE_FAIL);

                // Send a synchronous request to Enterprise and block till a response is received
                rc = egwClient.SendSyncRequest(dgIn, out dgOut);

                LogUtils.LogDetailFlow(String.Format("TotalsRecovery.SendEGatewayRequest: msgType = {0}, remoteCallRc = {1} ", ((EMsgTypes)dgIn.mMsgType).ToString(), rc.ToString()), EGatewayAppParams.LOG_ZONE_INDEX.LOG_ZONE_POSCORE);
                requestResult = PosCoreResult.ErcToResult(rc);

                CheckResult(resp, ref requestResult, ref respDeserialized, dgOut, rc);
            }
            catch (Exception ex)
            {
                // rc keeps the value SendSyncRequest returned if the exception came later, for
                // example during deserialization. Otherwise it is still EGW_RC_ERROR, so callers
                // see only this return code.
                string msg = String.Format("Exception sending/parsing SendSyncRequest msgType={0} {1} returned {2} {3}", msgType, msgType, rc, (int)rc);
                LogUtils.LogException(msg, ex);
            }
            return rc;
        }

        /// <summary>
        /// A common method to check the resp. If not all the serializable info is transferred from the incoming dgOut
        /// </summary>
        /// <param name="resp">The outgoing message structure that must be filled in by GMS service</param>
        /// <param name="requestResult">Result to be returned from this method to the caller of the GMS client interface.</param>
        /// <param name="respDeserialized">Set to indicate whether or not resp has been deserialized from a valid dgOut</param>
        /// <param name="dgOut">The incoming eGateway datagram, which may contain valid data, or a text message.</param>
        /// <param name="rc">Returned from a call to SendSyncRequest</param>
        private void CheckResult(SerializeableBase resp, ref PosCoreResult requestResult, ref bool respDeserialized, NetDatagram dgOut, EGatewayRC rc)
        {
            // Does nothing when no datagram came back or the code reports a message encoding
            // error. In those cases resp stays empty and respDeserialized stays false.
            if (dgOut != null && rc != EGatewayRC.EGW_RC_MESSAGE_ENCODING)
            {
                // An application-error datagram carries message text instead of a serialized
                // response. It is decoded as UTF-16, and the default text is used when there is no
                // data.
                if (dgOut.mMsgType == (int)EMsgTypes.E_GW_MSG_APP_ERROR)
                {
                    string response = "No error message text";
                    if (dgOut != null && dgOut.mData != null)
                    {
                        response = new System.Text.UnicodeEncoding().GetString(dgOut.mData, 0, dgOut.mData.Length);
                    }
                    requestResult = new PosCoreResult(Elmetor.Ops.PosCoreText.EPosCoreResultIds.REQUEST_GMS_RET_CODE_TO_TEXT, response);
                }
                else
                {
                    respDeserialized = DeserializeResponseFromDgOut(dgOut, resp);
                }
                // Combines the result so far with resp and the deserialized flag to produce the
                // final result, on both the error-text branch and the response branch.
                requestResult = PosCoreResult.ConvertAppErrorResult(requestResult, resp, respDeserialized);
            }
        }

        /// <summary>
        /// Deserialize the incoming serialized response (opaque) data into
        /// <code>dgOut</code> into resp.
        /// </summary>
        /// <param name="dgOut">The incoming eGateway datagram</param>
        /// <param name="resp">The outgoing message structure that must be filled in by GMS service</param>
        /// <returns>true if successful, false if not</returns>
        private bool DeserializeResponseFromDgOut(NetDatagram dgOut, SerializeableBase resp)
        {
            // Returns false, and leaves resp as it was, when the datagram or target is null, the
            // data is null, or the length is zero.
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
            // Fills resp from the full data array, labelled with "TotalsRecovery" for logging.
            // Exceptions thrown here propagate to the catch block in SendEGatewayRequest.
            CompactDataSupport.DeserializeStream(
                "TotalsRecovery", LogUtils.mLogger, resp, dgOut.mData);
            return true;
        }

        #endregion

    }
}
