using System;

namespace Elmetor.PosCore.Extensibility.DataStore
{
	/// <summary>
	/// Summary description for DataStoreStatus.
	/// </summary>
	public enum DataStoreStatus
	{
		/// <summary>
		/// No explicit values, so these are 0 to 3 in declaration order. Success is 0 and is also
		/// the default of an unset status.
		/// </summary>
		Success,            //The call was successful
		/// <summary>
		/// The call completed, so ObjectNotFound is an empty result rather than a failure.
		/// </summary>
		ObjectNotFound,     //The call completed successfully but no objects encountered because no objects where found matching the input
		Exception,          //The call failed due to an exception.
        /// <summary>
        /// This value is only described for calls with PriceSensitive set to true.
        /// </summary>
        PartNotFound        //The call completed successfully because no part was found when a non-existent part number was passed, with PriceSensitive = true
	}
}
