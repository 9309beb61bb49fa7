/*
 * Three cash accounting choices, with None at zero as the default.
 */
namespace Elmetor.PosCore.DataStore
{
	public enum CMAccountingMethod
	{
		None,
		Till,
		ServerBank
	}
}
