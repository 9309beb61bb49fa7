namespace Elmetor.PosCore.Extensibility.DataStore
{
    /// <summary>
    /// Summary description for PrivilegeAccess.
    /// </summary>
    public enum PrivilegeAccess
	{
		/// <summary>
		/// Values start at 1, so 0 matches no access right.
		/// </summary>
		View				= 1,
        Edit				= 2,
        Add					= 3,
        Delete				= 4,
        Enable				= 5
    };
}
