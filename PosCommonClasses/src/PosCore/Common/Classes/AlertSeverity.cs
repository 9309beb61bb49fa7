/*
 * Ranks alert severity, rising from Low (0) through High to Critical (2).
 */
namespace Elmetor.PosCore.Common.Classes 
{
	public enum AlertSeverity
	{
		Low,
		High,
		Critical,
	}
}
