namespace Elmetor.PosCore.Extensibility.DataStore
{
    /// <summary>
    /// Summary description for PrivilegeType.
    /// </summary>
    public enum PrivilegeType
	{
		/// <summary>
		/// Values start at 1, so 0 matches no privilege type.
		/// </summary>
		OperationPrivilege	= 1,
        ObjectAccessPrivilege	= 2
	}
}
