/*
 * Numbers the kinds of check detail records from 1 to 22, each member named with the Dtl prefix
 * and Type suffix.
 */
namespace Elmetor.PosCore.Extensibility.DataStore
{
    /// <summary>
    /// Description of TypeType.
    /// </summary>
    /// 
	public enum DetailType
	{
		DtlMiType				                    = 1,
		DtlDscType				                    = 2,
		DtlSvcType				                    = 3,
		DtlTmedType				                    = 4,
		DtlRefType				                    = 5,
		DtlCca1Type				                    = 6,
		DtlCca2Type				                    = 7,
		DtlCca3Type				                    = 8,
		DtlTrk1Type				                    = 9,
		DtlTtlsType				                    = 10,
		DtlChkInfoType			                    = 11,
		DtlTeamInfoType			                    = 12,
		DtlGuestInfoType		                    = 13,
		DtlDepositType			                    = 14,
		DtlMiErrorCorrectType	                    = 15,
		DtlSvcErrorCorrectType	                    = 16,
		/// <summary>
		/// Value 17 is skipped between DtlSvcErrorCorrectType at 16 and DtlSvcAuthType at 18, so a
		/// detail type of 17 matches no member.
		/// </summary>
		DtlSvcAuthType			                    = 18,
		DtlSecureDataType		                    = 19,
		DtlDscAllocType			                    = 20,
		DtlDscTriggerType		                    = 21,
	    DtlExtensibilityDataType                    = 22
    }
}
