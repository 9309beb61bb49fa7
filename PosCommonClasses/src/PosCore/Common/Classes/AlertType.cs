/*
 * Identifies alert kinds; Undefined is 0, the value of an unset field.
 */
namespace Elmetor.PosCore.Common.Classes 
{
	public enum AlertType
	{
		Undefined,
		FailedOrderDevicePrint,
	}
}
