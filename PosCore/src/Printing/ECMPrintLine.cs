/*
 * One row of printed columns; ECMPrintGroup overwrites the row's column widths with the header's
 * before the row is written.
 */
using System.Collections.Generic;
using System.Linq;

namespace Elmetor.PosCore.Printing
{
	internal class ECMPrintLine
	{
		private List<ECMPrintColumn> m_Columns = new List<ECMPrintColumn>();
		internal ECMPrintLine()
		{ }

		internal List<ECMPrintColumn> Columns
		{
			get { return m_Columns; }
		}

		internal bool IsEmpty
		{
			get
			{
				// Returns true when there are no columns.
				return !m_Columns.Any();
			}
		}
	}
}
