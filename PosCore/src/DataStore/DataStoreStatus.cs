namespace Elmetor.PosCore.DataStore
{
	/// <summary>
	/// Outcome codes for data store calls; Success is zero, the default.
	/// </summary>
	public enum DataStoreStatus
	{
		Success,
		ObjectNotFound,
		Exception,
		PartNotFound
	}
}
