namespace Elmetor.PosCore.Extensibility.DataStore
{
	/// <summary>
	/// Enum used to represent the Type for a given MenuLevel
	/// </summary>
	public enum MenuLevelType
	{
		/// <summary>
		/// Custom is 0, the default for an unset field.
		/// </summary>
		Custom		= 0,
		Main		= 1,
		Sub			= 2
	};
}
