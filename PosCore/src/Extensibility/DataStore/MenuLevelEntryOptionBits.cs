namespace Elmetor.PosCore.Extensibility.DataStore
{
    /// <summary>
    /// None of these Values are used in Extensibility add-ons or custom reports.
    /// </summary>
    /// 
    public enum MenuLevelEntryOptionBits
	{
		/// <summary>
		/// Single-bit flags, so 3 means both Default and Anonymous.
		/// </summary>
		Default					= 0x00000001,
		Anonymous				= 0x00000002
	};
}
