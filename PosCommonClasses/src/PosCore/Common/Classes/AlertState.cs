/*
 * Marks an alert as untouched (Default, 0) or acknowledged by someone.
 */
namespace Elmetor.PosCore.Common.Classes 
{
	public enum AlertState
	{
		Default,
		Acknowledged
	}
}
