/*
 * Sends a LaserPrintRequest over the EGateway and turns the reply into a LaserPrintResponse. The
 * request is XML-serialized into the string field of a CGwObjEnvelope. That envelope is serialized
 * into a NetDatagram of the laser-print service class and sent synchronously through a client the
 * Client property opens lazily. The reply datagram is read back into an envelope whose XML string
 * becomes the response. Error text from every stage is appended to ErrorString and prepended to
 * the response's ErrorMsg.
 */
using System;
using System.IO;
using System.Xml;
using System.Xml.Serialization;
using Elmetor.LES.EGateway;
using Elmetor.LES.EGateway.EGatewayClient;
using Elmetor.PosCore.Text;
using Elmetor.TotalsPosting;
using Elmetor.Ops;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Printing
{
    public class LaserPrinterCommunications
    {
        private string _gatewayURL;

        /// <summary>
        /// Null until Client is first read, and set back to null by CloseConnection.
        /// </summary>
        Elmetor.LES.EGateway.EGatewayClient.EGatewayClientWS _client;
        /// <summary>
        /// Created on the first request as a UTF8Encoding, which writes no byte-order mark.
        /// </summary>
        System.Text.Encoding _encoding;

        /// <summary>
        /// No member of this class clears it, so on a reused instance ErrorMsg also carries text
        /// from earlier requests.
        /// </summary>
        public System.Text.StringBuilder ErrorString;

        private ErrorContainer errorContainer;

        //////*************************************************************************

        public LaserPrinterCommunications(int clientInactivityTimeout, string GatewayUri)
        {
            errorContainer = new ErrorContainer("LaserPrinterCommunications");
            ErrorString = new System.Text.StringBuilder();
            _gatewayURL = GatewayUri;
        }

        //////*************************************************************************

        /// <summary>
        /// Check EGateway connection
        /// </summary>
        /// <returns></returns>
        public bool IsConnected()
        { 
            // False until Client has been read at least once, because the client is created
            // lazily.
            return this._client != null && this._client.Connected ; 
        } 

        //////*************************************************************************

        /// <summary>
        /// Run laser print request and return response.
        /// </summary>
        /// <param name="lpRequest"></param>
        /// <returns></returns>
        public LaserPrintResponse RunLaserPrintRequest(LaserPrintRequest lpRequest)
        {
            // The return code is discarded. Callers that need it use the overload that takes
            // msgType and rc.
            EGatewayDefs.EGatewayRC lpRc = 0;
            return RunLaserPrintRequest(lpRequest, EMsgTypes.EMSG_LASER_PRINT_REQ, ref lpRc);
        }

        //////*************************************************************************

        /// <summary>
        /// Run laser print request and return response.
        /// </summary>
        /// <param name="lpRequest"></param>
        /// <returns></returns>
        public LaserPrintResponse RunLaserPrintRequest(LaserPrintRequest lpRequest, EMsgTypes msgType, ref EGatewayDefs.EGatewayRC rc)
        {
            // The caller gets these defaults when the reply has no body or anything fails. strGuid
            // always echoes the request.
            LaserPrintResponse lpResponse = new LaserPrintResponse();
            lpResponse.SessionStatus = 0;
            lpResponse.PromptUser = false;
            lpResponse.strGuid = lpRequest.strGuid;

            if (_encoding == null) { _encoding = new System.Text.UTF8Encoding(); }
            try
            {
                CGwObjEnvelope lpGatewayRequest = new CGwObjEnvelope();
                errorContainer.LogAlways("LaserPrint Requesting print " + lpRequest.strHostName + ", " + lpRequest.strPrinterName);
                using (MemoryStream ms = new MemoryStream())
                {
                    XmlSerializer _lpSerializer = new XmlSerializer(typeof(LaserPrintRequest));
                    XmlTextWriter xmlTextWriter = new XmlTextWriter(ms, _encoding);
                    _lpSerializer.Serialize(xmlTextWriter, lpRequest);
                    // The bytes are taken from the writer's underlying MemoryStream and decoded to
                    // a UTF-8 string, because the envelope carries the XML as text.
                    byte[] _lpRequestArray = ((MemoryStream)xmlTextWriter.BaseStream).ToArray();
                    lpGatewayRequest.serializedObject = System.Text.Encoding.UTF8.GetString(_lpRequestArray, 0, _lpRequestArray.Length);
                }
                errorContainer.LogAlways("LaserPrint Searilized " + lpGatewayRequest.serializedObject.Length);
                using (MemoryStream ms = new MemoryStream())
                {
                    lpGatewayRequest.Serialize(ms);
                    // GetBuffer can return more than the written data, so the datagram length is
                    // bounded by ms.Length.
                    NetDatagram dgIn = new NetDatagram((int)msgType, 1, NetDatagram.SERVICE_CLASS_LASER_PRINT, ms.GetBuffer(), 0, (int)ms.Length);
                    CGwObjEnvelope gwResponse = new CGwObjEnvelope();
                    // SendMessage fills gwResponse only when every reply check passes and the
                    // reply has a body.
                    rc = SendMessage(dgIn, gwResponse);

                    errorContainer.LogAlways("LaserPrint Send Message " + dgIn.mLength + ", " + dgIn.mMsgType);

                    if (rc == EGatewayDefs.EGatewayRC.EGME_OK)
                    {
                        errorContainer.LogAlways("RunLaserPrintRequest: Success ");
                        // A null result means the reply envelope had no XML, so the defaults above
                        // are kept. Otherwise the server's response replaces them wholesale.
                        LaserPrintResponse processed = ProcessResponse(gwResponse);
                        if (processed != null)
                        {
                            lpResponse = processed;
                        }
                    }
                    else
                    {
                        ErrorString.Append(String.Format(" Data Size [{0}]", ms.Length));
                        errorContainer.LogAlways("Error " + ErrorString);
                    }
                    // RC is overwritten with the transport code, replacing any RC the server set.
                    // If an exception occurs before this line, RC stays 0 even when rc is already
                    // set; for example, ProcessResponse can throw after an OK send.
                    lpResponse.RC = (int)rc;
                }
            }
            catch (Exception ex)
            {
                // Exceptions from SendSyncRequest, ProcessResponse or serialization end here and
                // are not rethrown. The caller sees them only in ErrorMsg.
                ErrorString.Append(ex.Message);
                errorContainer.LogAlways(ErrorString.ToString() + Environment.NewLine + ex.StackTrace); ;
            }
            finally
            {
                // ErrorMsg is filled on every path, including success, with whatever ErrorString
                // holds, followed by any error text from the gateway response.
                lpResponse.ErrorMsg = ErrorString.ToString() + lpResponse.ErrorMsg;
            }
            return lpResponse;
        }

        //////*************************************************************************

        private LaserPrintResponse ProcessResponse(CGwObjEnvelope resp)
        {
            // A null envelope raises an exception with a localized text, which
            // RunLaserPrintRequest catches.
            if (resp == null)
                throw new Exception(PosCoreTransText.Text.GetString(Elmetor.Ops.PosCoreText.EErrorsIds.NOT_SUPPORTED_AMOUNT));

            // A null or empty XML string returns null, leaving the caller's defaults in place.
            if (resp.serializedObject != null && resp.serializedObject.Length > 0)
            {
                try
                {
                    LaserPrintResponse lpResponse;
                    XmlSerializer _lpResponseSerializer = new XmlSerializer(typeof(LaserPrintResponse));

                    using (MemoryStream ms = new MemoryStream(System.Text.Encoding.UTF8.GetBytes(resp.serializedObject)))
                    {
                        lpResponse = (LaserPrintResponse)_lpResponseSerializer.Deserialize(ms);
                    }

                    return lpResponse;
                }
                catch (Exception ex)
                {
                    // The text is recorded before rethrowing, so it reaches ErrorMsg through
                    // RunLaserPrintRequest's finally block.
                    ErrorString.Append("Client de-serialization error " + ex.Message);
                    throw;
                }
            }
            return null;
        }

        //////*************************************************************************

        public Elmetor.LES.EGateway.EGatewayClient.EGatewayClientWS Client 
        {
            get
            {
                // The connection is opened on first access. After CloseConnection clears the
                // field, the next read opens a new client.
                if (_client == null)
                {
                    OpenConnection();
                }
                return _client; 
            }
        }

        //////*************************************************************************

        private void OpenConnection()
        {
            // Only the gateway URL given to the constructor is supplied; the two empty strings
            // leave the other credential fields blank.
            NetCredentials creds = new NetCredentials("", "", _gatewayURL);

            // Overriding the default sent by App-config.
            // Laserprint export process does not sent mZone. Hence default means 0 which corresponds to default zone( Single P cluster).
            creds.mbUseAuth = false;
            creds.mbPingConnectionStatus = false;
            creds.mbUseEncryption = false;

            _client = EGatewayClientAccessor.GetClient(creds);
        }

        //////*************************************************************************

        private void CloseConnection()
        {
            if (_client != null)
                _client = null;
        }

        //////*************************************************************************

        private EGatewayDefs.EGatewayRC SendMessage(NetDatagram dgIn, SerializeableBase resp)
        {
            NetDatagram dgOut;
            EGatewayDefs.EGatewayRC rc;
            // The send runs outside the try. An exception here therefore propagates to
            // RunLaserPrintRequest's catch instead of being mapped to a return code.
            rc = Client.SendSyncRequest(dgIn, out dgOut);
            try
            {
                EMsgTypes eMsgType = (EMsgTypes)dgIn.mMsgType;

                // The checks run in a fixed order: transport code, missing reply, the reply's own
                // code, then the body. The first failure appends a line to ErrorString and returns
                // its code.
                if (rc != EGatewayDefs.EGatewayRC.EGME_OK)
                {
                    ErrorString.Append(String.Format("SendSyncRequest msgType={0} {1} returned {2} {3}", eMsgType, eMsgType, rc, (int)rc));
                    return rc;
                }

                if (dgOut == null)
                {
                    ErrorString.Append(String.Format("SendSyncRequest msgType={0} {1} dgOut is null", eMsgType, eMsgType));
                    // A missing reply is reported as EGME_ASYNC_NO_CONNECTION, even though the
                    // transport returned OK.
                    return EGatewayDefs.EGatewayRC.EGME_ASYNC_NO_CONNECTION;
                }

                if (dgOut.mRC != EGatewayDefs.EGatewayRC.EGME_OK)
                {
                    ErrorString.Append(String.Format("SendSyncRequest msgType={0} {1} dgOut.mRC {2} {3}", eMsgType, eMsgType, dgOut.mRC, (int)dgOut.mRC));
                    return dgOut.mRC;
                }

                // An empty reply body leaves resp untouched, so ProcessResponse later returns
                // null.
                if (dgOut.mLength > 0)
                {
                    using (MemoryStream ms = new MemoryStream(dgOut.mData, 0, dgOut.mLength))
                    {
                        resp.Deserialize(ms);
                    }
                }
            }
            catch (Exception ex)
            {
                ErrorString.Append(ex.Message + ". Stack: " + ex.StackTrace);
                if (ex.InnerException != null)
                {
                    ErrorString.Append("\nInnerException: " + ex.InnerException.Message);
                }
                // Any deserialization exception is also reported as EGME_ASYNC_NO_CONNECTION,
                // after its message, stack trace and inner message are appended to ErrorString.
                return EGatewayDefs.EGatewayRC.EGME_ASYNC_NO_CONNECTION;
            }
            return EGatewayDefs.EGatewayRC.EGME_OK;
        }


        //////*************************************************************************
        //////*************************************************************************
    }
    //////*************************************************************************
    //////*************************************************************************
}
