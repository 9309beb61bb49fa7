/*
 * Wraps the outcome of a POS core operation as a ResultBase carrying an EPosCoreResultIds code,
 * optional format arguments and a result type. Static properties build plain success, cancel, fail
 * and no-message results, while the mapping methods turn gateway transport codes and application
 * error codes into results, falling back to FAILED for anything unlisted. ConvertAppErrorResult
 * joins the two maps by replacing a transport-level APP_OTHER_FAILURE with the finer code carried
 * in the response. Format turns Id and Data into text through the static TransText table shared by
 * all instances, and the IsCommuncationError overloads pick out network-type failures.
 */
using System;
using Elmetor.Ops;
using Elmetor.Ops.PosCoreText;
using Elmetor.PosCore.Text;
using Elmetor.LES.EGateway;
using static Elmetor.LES.EGateway.EGatewayDefs;
using Elmetor.EGatewayHandlerCommon;

namespace Elmetor.PosCore.Common
{
    public class PosCoreResult : ResultBase
    {
        /// <summary>
        /// Public field; it stays at the enum default for results made by the four static
        /// properties, because the ResultType constructor never sets it.
        /// </summary>
        public EPosCoreResultIds Id;

        /// <summary>
        /// Each get builds a new instance, so a caller that changes Data or Id on one result does
        /// not affect any other.
        /// </summary>
        public static PosCoreResult Success
        {
            get { return new PosCoreResult(ResultType.Success); }
        }

        public static PosCoreResult Cancelled
        {
            get { return new PosCoreResult(ResultType.Cancelled); }
        }

        public static PosCoreResult Failed
        {
            get { return new PosCoreResult(ResultType.Failed); }
        }

        public static PosCoreResult NoMessage
        {
            get { return new PosCoreResult(ResultType.NoMessage); }
        }

        private PosCoreResult(ResultType type)
        {
            ResultType = type;
        }

        /// <summary>
        /// Sets no ResultType, so it stays at whatever the base class starts it as; only the
        /// single-argument constructor below marks the result Failed.
        /// </summary>
        public PosCoreResult(EPosCoreResultIds id, object data)
        {
            Id = id;
            Data = data;
        }

        /// <summary>
        /// Every result made from a mapped error code comes through here, so each is a failure with
        /// that Id and null Data.
        /// </summary>
        public PosCoreResult(EPosCoreResultIds id)
        {
            ResultType = ResultType.Failed;
            Id = id;
        }        
        
        public override Enum IdEnum
        {
            get { return Id; }
        }
        
        public object Data { get; set; }

        /// <summary>
        /// Static, so one text table serves every result; until it is set, Format falls back to the
        /// bare enum name.
        /// </summary>
        public static Elmetor.PosCore.Common.Classes.TranslatedText TransText { get; set; }
        
        /// <summary>
        /// Picks one of three forms: with no TransText the enum name as fixed text, with no Data
        /// the translated text for Id, otherwise the translated text used as a format with Data as
        /// its arguments. Data must then be an object[]; any other type makes the cast throw
        /// InvalidCastException.
        /// </summary>
        public override ITranslatableString Format()
        {
            if ( TransText == null )
            {
                return new FixedString(Id.ToString());
            }

            if ( Data == null )
            {
                return new TransTextString(Id, TransText);
            }
            else
            {
                return new TranslatableFormatter(new TransTextString(Id, TransText), (object[])Data);
            }
        }
        /// <summary>
        /// Maps each known gateway return code one to one onto a result: GWRC_SUCCESS gives
        /// Success, each listed failure a Failed result with the matching Id, and any unlisted code
        /// FAILED. For example GWRC_NET_DOWN gives Id NET_DOWN, which IsCommuncationError then
        /// reports as true.
        /// </summary>
        public static PosCoreResult ErcToResult(EGatewayRC rc)
        {
            switch (rc)
            {
                case EGatewayRC.GWRC_SUCCESS: return PosCoreResult.Success;
                case EGatewayRC.GWRC_INVALID_CONNECTION_HANDLE: return new PosCoreResult(EPosCoreResultIds.INVALID_CONNECTION_HANDLE);
                case EGatewayRC.GWRC_CONNECT_TIMED_OUT: return new PosCoreResult(EPosCoreResultIds.CONNECT_TIMED_OUT);
                case EGatewayRC.GWRC_CONNECT_FAILED: return new PosCoreResult(EPosCoreResultIds.CONNECT_FAILED);
                case EGatewayRC.GWRC_CONNECT_REFUSED: return new PosCoreResult(EPosCoreResultIds.CONNECT_REFUSED);
                case EGatewayRC.GWRC_UNREACHABLE_HOST: return new PosCoreResult(EPosCoreResultIds.UNREACHABLE_HOST);
                case EGatewayRC.GWRC_NET_DOWN: return new PosCoreResult(EPosCoreResultIds.NET_DOWN);
                case EGatewayRC.GWRC_NET_RESET: return new PosCoreResult(EPosCoreResultIds.NET_RESET);
                // Id names differ from code names in a few rows, as here where GWRC_DISCONNECTED
                // becomes REMOTE_DISCONNECTED, and below where GWRC_MSG_CLIENT_OFFLINE becomes
                // GWERR_CLIENT_OFFLINE.
                case EGatewayRC.GWRC_DISCONNECTED: return new PosCoreResult(EPosCoreResultIds.REMOTE_DISCONNECTED);
                case EGatewayRC.GWRC_WRITE_FAILED: return new PosCoreResult(EPosCoreResultIds.WRITE_FAILED);
                case EGatewayRC.GWRC_READ_TIMED_OUT: return new PosCoreResult(EPosCoreResultIds.READ_TIMED_OUT);
                case EGatewayRC.GWRC_READ_FAILED: return new PosCoreResult(EPosCoreResultIds.READ_FAILED);
                case EGatewayRC.GWRC_DELIMITER_INVALID: return new PosCoreResult(EPosCoreResultIds.GWERR_DELIMITER_INVALID);
                case EGatewayRC.GWRC_EXCESSIVE_MSG_SIZE: return new PosCoreResult(EPosCoreResultIds.GWERR_EXCESSIVE_MSG_SIZE);
                case EGatewayRC.GWRC_MSG_TOKENS_INVALID: return new PosCoreResult(EPosCoreResultIds.GWERR_MSG_TOKENS_INVALID);
                case EGatewayRC.GWRC_MSG_TOO_FEW_PARAMS: return new PosCoreResult(EPosCoreResultIds.GWERR_MSG_TOO_FEW_PARAMS);
                case EGatewayRC.GWRC_MSG_TOO_MANY_PARAMS: return new PosCoreResult(EPosCoreResultIds.GWERR_MSG_TOO_MANY_PARAMS);
                case EGatewayRC.GWRC_MSG_NOT_NUMERIC: return new PosCoreResult(EPosCoreResultIds.GWERR_MSG_NOT_NUMERIC);
                case EGatewayRC.GWRC_MSG_NOT_ALPHABETIC: return new PosCoreResult(EPosCoreResultIds.GWERR_MSG_NOT_ALPHABETIC);
                case EGatewayRC.GWRC_MSG_LENGTH_INVALID: return new PosCoreResult(EPosCoreResultIds.GWERR_MSG_LENGTH_INVALID);
                case EGatewayRC.GWRC_MSG_NO_REF_NO: return new PosCoreResult(EPosCoreResultIds.GWERR_MSG_NO_REF_NO);
                case EGatewayRC.GWRC_MSG_NO_OP_NO: return new PosCoreResult(EPosCoreResultIds.GWERR_MSG_NO_OP_NO);
                case EGatewayRC.GWRC_MSG_NOT_ALLOWED: return new PosCoreResult(EPosCoreResultIds.GWERR_MSG_NOT_ALLOWED);
                case EGatewayRC.GWRC_MSG_CANCELLED: return new PosCoreResult(EPosCoreResultIds.GWERR_MSG_CANCELLED);
                case EGatewayRC.GWRC_MSG_SRVC_TOTAL_UNMATCH: return new PosCoreResult(EPosCoreResultIds.GWERR_MSG_SRVC_TOTAL_UNMATCH);
                case EGatewayRC.GWRC_MSG_OTHER_FAILURE: return new PosCoreResult(EPosCoreResultIds.GWERR_MSG_OTHER_FAILURE);
                // APP_OTHER_FAILURE is the one Id that ConvertAppErrorResult later expands using
                // the response body.
                case EGatewayRC.GWRC_APP_OTHER_FAILURE: return new PosCoreResult(EPosCoreResultIds.APP_OTHER_FAILURE);
                case EGatewayRC.GWRC_MSG_IN_PROGRESS: return new PosCoreResult(EPosCoreResultIds.GWERR_MSG_IN_PROGRESS);
                case EGatewayRC.GWRC_MSG_TRANSLATE_FAILURE: return new PosCoreResult(EPosCoreResultIds.GWERR_MSG_TRANSLATE_FAILURE);
                case EGatewayRC.GWRC_MSG_CLIENT_OFFLINE: return new PosCoreResult(EPosCoreResultIds.GWERR_CLIENT_OFFLINE);
                default: return new PosCoreResult(EPosCoreResultIds.FAILED);
            }
        }

        /// <summary>
        /// Refines a generic application failure: only when rc has an Id, that Id is
        /// APP_OTHER_FAILURE and the response was deserialized does it read the response's own
        /// return code and map it through GwErrorToResult. In every other case the same rc object
        /// comes back.
        /// </summary>
        public static PosCoreResult ConvertAppErrorResult(PosCoreResult rc, SerializeableBase resp, bool bRespWasDeserialized)
        {
            if (rc.HasId == true && bRespWasDeserialized == true && rc.Id == EPosCoreResultIds.APP_OTHER_FAILURE)
            {
                ICGwResponse icgwresp = resp as ICGwResponse;
                // The as cast yields null for a null resp or one of another type, so this guard
                // keeps the original result instead of throwing.
                if (icgwresp == null) return rc;
                return PosCoreResult.GwErrorToResult(icgwresp.GetReturnCode());
            }
            return rc;
        }
        /// <summary>
        /// Must stay in step with IsCommuncationError(EGatewayRC). Both overloads include
        /// INVALID_CONNECTION_HANDLE. Cancelled and not-allowed
        /// messages also count as communication errors here.
        /// </summary>
        public static bool IsCommuncationError(PosCoreResult pcr)
        {
            // Checked first so that a success result, whose Id is left at the enum default, is
            // never matched against the list.
            if (pcr.IsSuccess)
                return false;
            // These thirteen Ids are exactly what ErcToResult produces for the thirteen codes in
            // the raw overload, so for any non-success gateway code
            // IsCommuncationError(ErcToResult(rc)) equals IsCommuncationError(rc); add or remove
            // cases in both places together.
            switch (pcr.Id)
            {
                case EPosCoreResultIds.INVALID_CONNECTION_HANDLE:
                case EPosCoreResultIds.CONNECT_TIMED_OUT:
                case EPosCoreResultIds.CONNECT_FAILED:
                case EPosCoreResultIds.CONNECT_REFUSED:
                case EPosCoreResultIds.UNREACHABLE_HOST:
                case EPosCoreResultIds.NET_DOWN:
                case EPosCoreResultIds.NET_RESET:
                case EPosCoreResultIds.REMOTE_DISCONNECTED:
                case EPosCoreResultIds.WRITE_FAILED:
                case EPosCoreResultIds.READ_TIMED_OUT:
                case EPosCoreResultIds.READ_FAILED:
                case EPosCoreResultIds.GWERR_MSG_CANCELLED:
                case EPosCoreResultIds.GWERR_MSG_NOT_ALLOWED:
                    return true;
            }

            // Any other Id returns false, including GWERR_CLIENT_OFFLINE, RECORD_NOT_FOUND and the
            // FAILED fallback.
            return false;
        }

        /// <summary>
        /// Maps the application error code carried in a gateway response: CGWERR_SUCCESS gives
        /// Success, each listed code a Failed result with its matching Id, and any other code
        /// FAILED, so a CGwErrorCode value with no case here loses its detail.
        /// </summary>
        public static PosCoreResult GwErrorToResult(CGwErrorCode errorCode)
        {
            switch (errorCode)
            {
                case CGwErrorCode.CGWERR_SUCCESS: return PosCoreResult.Success;
                // Unlike its neighbours this code maps to RECORD_NOT_FOUND, not to a GWERR_ Id.
                case CGwErrorCode.CGWERR_NO_RECORDS_FOUND: return new PosCoreResult(EPosCoreResultIds.RECORD_NOT_FOUND);
                case CGwErrorCode.CGWERR_RECS_UPDATED: return new PosCoreResult(EPosCoreResultIds.GWERR_RECS_UPDATED);
                case CGwErrorCode.CGWERR_NOTHING_ADDED: return new PosCoreResult(EPosCoreResultIds.GWERR_NOTHING_ADDED);
                case CGwErrorCode.CGWERR_NOT_UPDATED: return new PosCoreResult(EPosCoreResultIds.GWERR_NOT_UPDATED);
                case CGwErrorCode.CGWERR_CHECK_BAD: return new PosCoreResult(EPosCoreResultIds.GWERR_CHECK_BAD);
                case CGwErrorCode.CGWERR_EMP_ALREADY_SIGNEDIN: return new PosCoreResult(EPosCoreResultIds.GWERR_EMP_ALREADY_SIGNEDIN);
                case CGwErrorCode.CGWERR_CLKLVL_ERROR: return new PosCoreResult(EPosCoreResultIds.GWERR_CLKLVL_ERROR);
                case CGwErrorCode.CGWERR_CUSTOMER_LINK_ERROR: return new PosCoreResult(EPosCoreResultIds.GWERR_CUSTOMER_LINK_ERROR);
                case CGwErrorCode.CGWERR_CUSTOMER_UNLINK_ERROR: return new PosCoreResult(EPosCoreResultIds.GWERR_CUSTOMER_UNLINK_ERROR);
                case CGwErrorCode.CGWERR_CALC_CRC24_ERROR: return new PosCoreResult(EPosCoreResultIds.GWERR_CALC_CRC24_ERROR);
                case CGwErrorCode.CGWERR_FETCH_CWREV_FAIL: return new PosCoreResult(EPosCoreResultIds.GWERR_FETCH_CWREV_FAIL);
                case CGwErrorCode.CGWERR_CHECK_NOT_OPEN: return new PosCoreResult(EPosCoreResultIds.GWERR_CHECK_NOT_OPEN);
                case CGwErrorCode.CGWERR_CHECK_ALREADY_OPEN: return new PosCoreResult(EPosCoreResultIds.GWERR_CHECK_ALREADY_OPEN);
                case CGwErrorCode.CGWERR_CUSTOMER_NOT_LINKED: return new PosCoreResult(EPosCoreResultIds.GWERR_CUSTOMER_NOT_LINKED);
                case CGwErrorCode.CGWERR_INVALID_EMPLOYEE_ID: return new PosCoreResult(EPosCoreResultIds.GWERR_INVALID_EMPLOYEE_ID);
                case CGwErrorCode.CGWERR_EMP_NOT_SIGNEDIN: return new PosCoreResult(EPosCoreResultIds.GWERR_EMP_NOT_SIGNEDIN);
                case CGwErrorCode.CGWERR_CHECK_OPEN_ERROR: return new PosCoreResult(EPosCoreResultIds.GWERR_CHECK_OPEN_ERROR);
                case CGwErrorCode.CGWERR_CHECK_CLOSE_ERROR: return new PosCoreResult(EPosCoreResultIds.GWERR_CHECK_CLOSE_ERROR);
                case CGwErrorCode.CGWERR_REDUCE_ERROR: return new PosCoreResult(EPosCoreResultIds.GWERR_REDUCE_ERROR);
                case CGwErrorCode.CGWERR_INVALID_NUMBER: return new PosCoreResult(EPosCoreResultIds.GWERR_INVALID_NUMBER);
                case CGwErrorCode.CGWERR_INVALID_PARAMETER: return new PosCoreResult(EPosCoreResultIds.GWERR_INVALID_PARAMETER);
                case CGwErrorCode.CGWERR_NO_ANSWER_SCRIPT: return new PosCoreResult(EPosCoreResultIds.GWERR_NO_ANSWER_SCRIPT);
                case CGwErrorCode.CGWERR_NO_TABLE: return new PosCoreResult(EPosCoreResultIds.GWERR_NO_TABLE);
                case CGwErrorCode.CGWERR_NO_PAGER: return new PosCoreResult(EPosCoreResultIds.GWERR_NO_PAGER);
                case CGwErrorCode.CGWERR_EMPLOYEEID_IN_USE: return new PosCoreResult(EPosCoreResultIds.GWERR_EMPLOYEEID_IN_USE);
                case CGwErrorCode.CGWERR_EMP_ALLOWED_ONE_POS: return new PosCoreResult(EPosCoreResultIds.GWERR_EMP_ALLOWED_ONE_POS);
                case CGwErrorCode.CGWERR_INVALID_METHOD: return new PosCoreResult(EPosCoreResultIds.GWERR_INVALID_METHOD);
                case CGwErrorCode.CGWERR_PRICE_OVER_LIMIT: return new PosCoreResult(EPosCoreResultIds.GWERR_PRICE_OVER_LIMIT);
                case CGwErrorCode.CGWERR_QTY_OVER_LIMIT: return new PosCoreResult(EPosCoreResultIds.GWERR_QTY_OVER_LIMIT);
                case CGwErrorCode.CGWERR_SVR_STAND_OVER_LIMIT: return new PosCoreResult(EPosCoreResultIds.GWERR_SVR_STAND_OVER_LIMIT);
                case CGwErrorCode.CGWERR_SVR_ACC_DT_ERR: return new PosCoreResult(EPosCoreResultIds.GWERR_SVR_ACC_DT_ERR);
                case CGwErrorCode.CGWERR_POST_CHECK_ERR: return new PosCoreResult(EPosCoreResultIds.GWERR_POST_CHECK_ERR);
                case CGwErrorCode.CGWERR_OTHER_CHKS_OPEN: return new PosCoreResult(EPosCoreResultIds.GWERR_OTHER_CHKS_OPEN);
                case CGwErrorCode.CGWERR_NO_NESTED_CHECKS: return new PosCoreResult(EPosCoreResultIds.GWERR_NO_NESTED_CHECKS);
                case CGwErrorCode.CGWERR_PTD_COMBO_NOT_ALLOWED_1: return new PosCoreResult(EPosCoreResultIds.GWERR_PTD_COMBO_NOT_ALLOWED_1);
                case CGwErrorCode.CGWERR_VOD_DIS_COMBO_NOT_ALLOWED_2: return new PosCoreResult(EPosCoreResultIds.GWERR_VOD_DIS_COMBO_NOT_ALLOWED_2);
                case CGwErrorCode.CGWERR_NO_MODE_MEMORY: return new PosCoreResult(EPosCoreResultIds.GWERR_NO_MODE_MEMORY);
                case CGwErrorCode.CGWERR_DATABASE_LOCKED: return new PosCoreResult(EPosCoreResultIds.GWERR_DATABASE_LOCKED);
                case CGwErrorCode.CGWERR_EMPLOYEE_NOT_FOUND: return new PosCoreResult(EPosCoreResultIds.GWERR_EMPLOYEE_NOT_FOUND);
                case CGwErrorCode.CGWERR_SEAT_TAKEN: return new PosCoreResult(EPosCoreResultIds.GWERR_SEAT_TAKEN);
                case CGwErrorCode.CGWERR_ACCESS_DENIED: return new PosCoreResult(EPosCoreResultIds.GWERR_ACCESS_DENIED);
                case CGwErrorCode.CGWERR_OPER_NOT_LOGGED_ON: return new PosCoreResult(EPosCoreResultIds.GWERR_OPER_NOT_LOGGED_ON);
                case CGwErrorCode.CGWERR_OPER_ALREADY_LOGGED_ON: return new PosCoreResult(EPosCoreResultIds.GWERR_OPER_ALREADY_LOGGED_ON);
                case CGwErrorCode.CGWERR_MAX_CUST_PTD_DISC: return new PosCoreResult(EPosCoreResultIds.GWERR_MAX_CUST_PTD_DISC);
                case CGwErrorCode.CGWERR_LINK_ERROR: return new PosCoreResult(EPosCoreResultIds.GWERR_LINK_ERROR);
                case CGwErrorCode.CGWERR_UNLINK_ERROR: return new PosCoreResult(EPosCoreResultIds.GWERR_UNLINK_ERROR);
                case CGwErrorCode.CGWERR_KDS_HANDLER_ERROR: return new PosCoreResult(EPosCoreResultIds.GWERR_KDS_HANDLER_ERROR);
                case CGwErrorCode.CGWERR_KDS_NOT_RESPONDING: return new PosCoreResult(EPosCoreResultIds.GWERR_KDS_NOT_RESPONDING);
                case CGwErrorCode.CGWERR_HANDLER_OFFLINE: return new PosCoreResult(EPosCoreResultIds.GWERR_HANDLER_OFFLINE);
                case CGwErrorCode.CGWERR_CONN_HNDL_FAIL: return new PosCoreResult(EPosCoreResultIds.GWERR_CONN_HNDL_FAIL);
                case CGwErrorCode.CGWERR_INVALID_TENDER_MEDIA: return new PosCoreResult(EPosCoreResultIds.GWERR_INVALID_TENDER_MEDIA);
                case CGwErrorCode.CGWERR_EMPLOYEEID_REQUIRED: return new PosCoreResult(EPosCoreResultIds.GWERR_EMPLOYEEID_REQUIRED);
                case CGwErrorCode.CGWERR_TOO_MANY_SEATS: return new PosCoreResult(EPosCoreResultIds.GWERR_TOO_MANY_SEATS);
                case CGwErrorCode.CGWERR_CREDIT_NOT_FULLY_AUTHORIZED: return new PosCoreResult(EPosCoreResultIds.GWERR_CREDIT_NOT_FULLY_AUTHORIZED);
                case CGwErrorCode.CGWERR_DCC_UNAVAILABLE: return new PosCoreResult(EPosCoreResultIds.GWERR_DCC_UNAVAILABLE);
                case CGwErrorCode.CGWERR_DCC_RATE_EXPIRED: return new PosCoreResult(EPosCoreResultIds.GWERR_DCC_RATE_EXPIRED);
                case CGwErrorCode.CGWERR_DCC_EXCEEDED_LRA: return new PosCoreResult(EPosCoreResultIds.GWERR_DCC_EXCEEDED_LRA);
                case CGwErrorCode.CGWERR_CREDIT_NOT_RECVD: return new PosCoreResult(EPosCoreResultIds.GWERR_CREDIT_NOT_RECVD);
                case CGwErrorCode.CGWERR_PAYMENT_DECLINED: return new PosCoreResult(EPosCoreResultIds.GWERR_PAYMENT_DECLINED);
                default: return new PosCoreResult(EPosCoreResultIds.FAILED);
            }
        }
        /// <summary>
        /// Raw-code counterpart of IsCommuncationError(PosCoreResult).
        /// GWRC_INVALID_CONNECTION_HANDLE is listed here, so it returns true for that code.
        /// </summary>
        public static bool IsCommuncationError(EGatewayRC rc)
        {
            // Works on the raw code before any conversion, so no success check is needed:
            // GWRC_SUCCESS is simply not listed and falls through to false.
            switch(rc)
            {
                case EGatewayRC.GWRC_INVALID_CONNECTION_HANDLE:
                case EGatewayRC.GWRC_CONNECT_TIMED_OUT:
                case EGatewayRC.GWRC_CONNECT_FAILED:
                case EGatewayRC.GWRC_CONNECT_REFUSED:
                case EGatewayRC.GWRC_UNREACHABLE_HOST:
                case EGatewayRC.GWRC_NET_DOWN:
                case EGatewayRC.GWRC_NET_RESET:
                case EGatewayRC.GWRC_DISCONNECTED:
                case EGatewayRC.GWRC_WRITE_FAILED:
                case EGatewayRC.GWRC_READ_TIMED_OUT:
                case EGatewayRC.GWRC_READ_FAILED:
                case EGatewayRC.GWRC_MSG_CANCELLED:
                case EGatewayRC.GWRC_MSG_NOT_ALLOWED:
                    return true;
            }
            return false;
        }
        /// <summary>
        /// For results from the static properties, Id prints as the enum default, since only the
        /// Id-taking constructors set it.
        /// </summary>
        public override string ToString()
        {
            return string.Format("ResultType = {0}, Id = {1}", ResultType.ToString(), Id.ToString());
        }
    }
}
