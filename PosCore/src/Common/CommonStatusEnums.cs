/*
 * Holds status and device enums: quoting result codes with SUCCESS at zero, output device numbers
 * where several names share one value, event notification states, and hold-and-fire states.
 */
namespace Elmetor.PosCore.Common
{
	public enum DTOQuotingResultCode
	{
		SUCCESS = 0,
		FAILURE,
		QUOTING_RULE_INVALID_ORDERMETHOD,
		QUOTING_RULE_NOT_FOUND,
		QUOTING_TIME_OUTSIDE_RULE,
		QUOTE_OVERRIDE_NOT_AUTHENTICATED,
		QUOTE_OVERRIDE_CANCELLED,
		QUOTE_TIME_ENTRY_CANCELLED,
		QUOTE_TIME_ENTRY_AUTH_FAILURE
	}

	public enum EDevice
	{
		PL_NONE = -1,
		PL_DISPLAY = 0,
		PL_CUST_RCPT = 1,
		/// <summary>
		/// Shares value 1 with PL_CUST_RCPT, so a switch cannot list both as cases, and
		/// Enum.ToString may give either name.
		/// </summary>
		PL_EXTENSIBILITY_CUST_DISP_AND_DISPLAY = 1,
		PL_EXTENSIBILITY_DISPLAY = 2,
		PL_JOURNAL = 3,
		PL_GST_CHK = 4,
		PL_EXTENSIBILITY_CUST_RCPT = 5,
		PL_RED_COLOR = 8,
		/// <summary>
		/// The remote order devices run from 9 through 40 by auto-increment, so PL_RMT_ORDR_n
		/// equals n + 8; for example, PL_RMT_ORDR_10 is 18.
		/// </summary>
		PL_RMT_ORDR_1 = 9,
		PL_RMT_ORDR_2,
		PL_RMT_ORDR_3,
		PL_RMT_ORDR_4,
		PL_RMT_ORDR_5,
		PL_RMT_ORDR_6,
		PL_RMT_ORDR_7,
		PL_RMT_ORDR_8,
		PL_RMT_ORDR_9,
		PL_RMT_ORDR_10,
		PL_RMT_ORDR_11,
		PL_RMT_ORDR_12,
		PL_RMT_ORDR_13,
		PL_RMT_ORDR_14,
		PL_RMT_ORDR_15,
		PL_RMT_ORDR_16,
		PL_RMT_ORDR_17,
		PL_RMT_ORDR_18,
		PL_RMT_ORDR_19,
		PL_RMT_ORDR_20,
		PL_RMT_ORDR_21,
		PL_RMT_ORDR_22,
		PL_RMT_ORDR_23,
		PL_RMT_ORDR_24,
		PL_RMT_ORDR_25,
		PL_RMT_ORDR_26,
		PL_RMT_ORDR_27,
		PL_RMT_ORDR_28,
		PL_RMT_ORDR_29,
		PL_RMT_ORDR_30,
		PL_RMT_ORDR_31,
		PL_RMT_ORDR_32,
		// Other names the callers use for the same values.
		None = PL_NONE,
		PL_ORDER_DEV_1 = PL_RMT_ORDR_1,
		KDS_01 = PL_RMT_ORDR_1,
		ORD_1 = PL_RMT_ORDR_1,
		OrderDevice1 = PL_RMT_ORDR_1,
		OrderDevice10 = PL_RMT_ORDR_10,
		OrderDevice32 = PL_RMT_ORDR_32
	}

	public enum EventNotifyStatus
	{
		Unknown = 0,
		Notified,
		NotNotified
	}

	public enum HOLD_N_FIRE_STATUS
	{
		FireRequested = 0,
		HoldRequested,
		ItemHasFired,
		TemporaryHoldRequested,
		ReFire
	}
}
