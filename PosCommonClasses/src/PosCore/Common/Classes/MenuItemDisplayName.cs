/*
 * Selects which of three item names to show; None is 0.
 */
namespace Elmetor.PosCore.Common.Classes
{
	public enum MenuItemDisplayName
	{
		None = 0,
		FirstName = 1,
		SecondName = 2,
		ThirdName = 3
	}
}
