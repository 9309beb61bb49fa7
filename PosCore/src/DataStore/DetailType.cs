using System;

namespace Elmetor.PosCore.DataStore
{
	#region Detail Type
	public enum DetailType
	{
		/// <summary>
		/// The values are explicit and contain gaps, so 6 to 13 and several higher numbers are
		/// undefined.
		/// </summary>
		DtlMiType = 1,
		DtlDscType = 2,
		DtlSvcType = 3,
		DtlTmedType = 4,
		DtlRefType = 5,
		//NOTE:  These two enums were added to support Thai Generic Offline Configuration for ErrorCorrect.
		//	     If will facilitate the usage of the ErrorCorrectAction method for Svc and MI detail.
		//		 If new detail types are added these must be updated to not conflict with existing types.
		//		 See further elaboration to this solution in Configuration.cs
		DtlDepositType = 14,
		/// <summary>
		/// These two must not collide with any other detail type number, as the note above says.
		/// </summary>
		DtlMiErrorCorrectType = 15,
		DtlSvcErrorCorrectType = 16,
		DtlSecureDataType = 19,
		DtlExtensibilityDataType = 22,
	}

	#endregion
}
