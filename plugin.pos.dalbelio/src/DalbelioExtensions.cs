/*
 * Converts CalculatedTicketStatus to its integer as a string and back; ToStatus throws on
 * non-numeric text.
 */
using Plugins.DalbelioVC ;
using System ;

namespace Plugins
{
	public static class DalbelioExtensions
	{
		public static string ToNumberString(this CalculatedTicketStatus p)
			=> Convert.ToString((Int32) p) ;
		public static CalculatedTicketStatus ToStatus(this string s)
			=> (CalculatedTicketStatus) Convert.ToInt32(s) ;
	}
}
