namespace Elmetor.PosCore.Extensibility.DataStore
{
    /// <summary>
    /// Summary description for ApplicationTextAppKey.
    /// </summary>
    public enum ApplicationTextAppKey
    {
    	/// <summary>
    	/// Values start at 1, so a stored 0 matches neither key.
    	/// </summary>
    	OPS					= 1,
		PosCore 			= 2,
	};
}
