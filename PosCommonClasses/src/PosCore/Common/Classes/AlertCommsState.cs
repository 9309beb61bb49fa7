/*
 * Names an alert's notification state: not sent, pending or sent.
 */
namespace Elmetor.PosCore.Common.Classes 
{
	public enum AlertCommsState
	{
		NotSent,
		Pending,
		Sent
	}
}
