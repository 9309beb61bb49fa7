/*
 * Status event categories numbered from 1; zero matches no member.
 */
namespace Elmetor.PosCore.Common.Classes 
{
	public enum StatusEventType
	{
		Production = 1,
		ExportReliability_WS = 2,
		ExportReliability_CAPS = 3
	}
}
