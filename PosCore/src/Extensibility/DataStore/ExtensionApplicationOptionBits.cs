namespace Elmetor.PosCore.Extensibility.DataStore
{
    /// <summary>
    /// None of these Values are used in Extensibility add-ons or custom reports.
    /// </summary>
    /// 
    public enum ExtensionApplicationOptionBits
	{
		/// <summary>
		/// These are numbers from 1 to 5, not masks, even though the type is named OptionBits.
		/// </summary>
		DisableApplication			= 1,
		AllowServiceOnApplicationServer = 2,
		AllowReloadOfScriptsWithDlls	= 3,
		AllowRemoteDebuggingOutput	= 4,
		PostToRnA					= 5,
	};
}
