namespace Elmetor.PosCore.Extensibility.DataStore
{
    /// <summary>
    /// None of these Values are used in Extensibility add-ons or custom reports.
    /// </summary>
    /// 
    public enum ExtensionApplicationContentOptionBits
	{
		/// <summary>
		/// These are numbers from 1 to 3, not masks, even though the type is named OptionBits.
		/// </summary>
		DoNotLoadDLL				= 1,
		/// <summary>
		/// When this option is not set, primary entry DLL content loads only when the first Macro
		/// runs.
		/// </summary>
		MainSIMContent				= 2,	//This is content data that should be loaded at the time the Extensibility Application is first loaded (otherwise primary entry DLL content is delayed until the first Macro is executed)
		WriteDLLIntoHandlersDirectory	= 3,
	};
}
