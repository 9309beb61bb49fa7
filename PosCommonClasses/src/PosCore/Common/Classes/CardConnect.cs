namespace Elmetor.PosCore.Common.Classes
{
	/// <summary>
	/// The members start at 1, so a default (0) value names no member.
	/// </summary>
	public enum CcsAuthType
	{
		/// <summary>
		/// represents the AUTH_TYPE_ELECTRONIC
		/// </summary>
		Electronic = 1,
		/// <summary>
		/// Manual is 2.
		/// </summary>
		Manual     = 2,
	}
	/// <summary>
	/// The members start at 1, so 0 names no format.
	/// </summary>
	public enum CcsCardInfoFormat
	{
		/// <summary>
		/// TrackND - Represents the Track2 data as returned from the MSR. The track can also contain the guests 
		/// name based on if the Interface is configured to ask for it or not. The Track can also contain the manually entered 
		/// expiration date based on if the interface is configured to ask for it or not.
		/// </summary
		///<code> EncryptedCardNumber = TrackND </code> as represented by JPOS.MSR
		ABATrack2Info = 1,
		///<summary>
		/// TrackNDS - Represents the Track2 data as returned from the MSR. The track can also contain the guests 
		/// name based on if the Interface is configured to ask for it or not. The Track can also contain the manually entered 
		/// expiration date based on if the interface is configured to ask for it or not. The track will also contain the Guest Name 
		/// based on if the Interface if configured to ask for the guest information or not.
		/// </summary
		///<code> EncryptedCardNumber = TrackNDS </code> as represented by JPOS.MSR
		ABATrack2InfoAndGuest = 2,
		///<summary>
		///Represents the manually entered card number. 
		/// </summary>
		ManuallyEnteredInfo = 3,
		
	}
}
