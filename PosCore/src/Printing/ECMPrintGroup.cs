/*
 * Lays out a table of text columns, where a header line and the data lines share column widths.
 * The widths are computed once per Print and then written cell by cell into a shared LineBuilder.
 * Each width is the widest explicit width or, failing that, the longest value. Spare or missing
 * line width is then spread over the columns sized Max. Every data line must have at least as many
 * columns as the header.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Elmetor.PosCore.Common;
using static Elmetor.PosCore.Extensibility.Printing.PosPrinterData;

namespace Elmetor.PosCore.Printing
{
	internal class ECMPrintGroup
	{
		private List<ECMPrintLine> m_PrintLines = new List<ECMPrintLine>();
		private ECMPrintLine m_Header = new ECMPrintLine();
		private LineBuilder m_LineBuilder;
		private PrintJobDataLineAttribute m_PrintAttrib;

		internal ECMPrintGroup(LineBuilder builder, PrintJobDataLineAttribute printAttribs)
		{
			m_LineBuilder = builder;
			m_PrintAttrib = printAttribs;
		}

		internal ECMPrintLine Header
		{
			get { return m_Header; }
			set { m_Header = value; }
		}

		internal List<ECMPrintLine> PrintLines
		{
			get
			{
				return m_PrintLines;
			}
		}

		internal void Print(Action<LineBuilder, PrintJobDataLineAttribute> addLine)
		{
			CalculateWidths();

			PrintHeader(addLine);
			PrintAllLines(addLine);
		}

		/// <summary>
		/// Returns -1 when there are no data lines or the index is out of range. If no line or
		/// header sets a positive width for the column, the longest value length across them is
		/// used instead.
		/// </summary>
		internal int GetMaxColumnWidth(int index)
		{
			if (!PrintLines.Any())
			{
				return -1;
			}

			if (index < Header.Columns.Count && index >= 0)
			{
				var maxColWidth = Math.Max(PrintLines.Max(l => l.Columns[index].ColumnWidth), Header.Columns[index].ColumnWidth);
				var maxValueWidth = 0;
				if (maxColWidth <= 0)
				{
					maxValueWidth = Math.Max(PrintLines.Max(l => l.Columns[index].Value.Length), Header.Columns[index].Value.Length);
				}
				return Math.Max(maxColWidth, maxValueWidth);
			}
			return -1;
		}

		private void PrintAllLines(Action<LineBuilder, PrintJobDataLineAttribute> addLine)
		{
			foreach (var line in PrintLines)
			{
				PrintLine(line, addLine);
			}
		}

		private void PrintHeader(Action<LineBuilder, PrintJobDataLineAttribute> addLine)
		{
			PrintLine(Header, addLine);
		}

		private void CalculateWidths()
		{
			for (int i = 0; i < Header.Columns.Count; i++)
			{
				// With no data lines, the header keeps its own positive width or falls back to its
				// text length, and its sizing becomes None. Otherwise the larger Sizing value
				// among the lines and the header wins.
				Header.Columns[i].ColumnWidth = PrintLines.Any() ? GetMaxColumnWidth(i) : (Header.Columns[i].ColumnWidth > 0 ? Header.Columns[i].ColumnWidth : Header.Columns[i].Value.Length);
				Header.Columns[i].Sizing = GetColumnSizing(i);
			}

			var maxCols = Header.Columns.Where(c => c.Sizing == Sizing.Max).ToList();
			var maxColsCount = maxCols.Count;
			// When the columns overflow the line, the overflow is taken from the max-sized columns.
			var unusedWidth = CalculatedUnsuedWith();
			var distributedWidth = 0;
			if (maxColsCount > 0)
			{
				// Example: a builder maximum of 40 with widths 10, 8 and 12 leaves 40-30-1 = 9, so
				// each of two Max columns grows by floor(4.5) = 4. On overflow, -7 over two
				// columns floors to -4 each, and no width goes below 0.
				distributedWidth = (int)Math.Floor((double)unusedWidth / maxColsCount);
			}

			foreach (ECMPrintColumn col in maxCols)
			{
				col.ColumnWidth = Math.Max(0, col.ColumnWidth + distributedWidth);
			}

			UpdateLineWidths();
		}

		private int CalculatedUnsuedWith()
		{
			var unused = m_LineBuilder.GetMaxColumn();
			foreach (var c in Header.Columns)
			{
				unused -= c.ColumnWidth;
			}
			return unused - 1;
		}

		private Sizing GetColumnSizing(int i)
		{
			if (!PrintLines.Any())
			{
				return Sizing.None;
			}

			var maxColumnSizing = PrintLines.Max(l => l.Columns[i].Sizing);
			if(maxColumnSizing > Header.Columns[i].Sizing)
			{
				return maxColumnSizing;
			}
			return Header.Columns[i].Sizing;
		}
	
		private void UpdateLineWidths()
		{
			PrintLines.ForEach(l=>
			{
				// Copies the final header widths to every line so that all rows line up.
				Enumerable.Range(0, Header.Columns.Count).ToList().ForEach(i => l.Columns[i].ColumnWidth = Header.Columns[i].ColumnWidth);
			});
		}

		private void PrintLine(ECMPrintLine line, Action<LineBuilder, PrintJobDataLineAttribute> addLine)
		{
			int start = 1;
			// The shared builder is cleared before and after each line so that no text carries
			// over.
			m_LineBuilder.Clear();
			foreach (var col in line.Columns)
			{
				int pad = 0;
				// Each cell runs from start to start plus its width, beginning at column 1. The
				// text is first cut to that width, taking the column's double-wide flag into
				// account. An alignment not listed adds nothing but still advances start.
				var str = Elmetor.PosCore.Common.StringUtils.GetPrintSubstring(col.Value, 0, col.ColumnWidth, col.IsDoubleWide, out pad);
				switch (col.Align)
				{
					case TextAlignment.Left:
						m_LineBuilder.Add(str, start, start + col.ColumnWidth);
						break;
					case TextAlignment.Right:
						m_LineBuilder.AddRight(str, start, start + col.ColumnWidth);
						break;
					case TextAlignment.Center:
						m_LineBuilder.AddCenter(str, start, start + col.ColumnWidth);
						break;
				}
				start += col.ColumnWidth;
			}

			addLine(m_LineBuilder, m_PrintAttrib);
			m_LineBuilder.Clear();
		}
	}
}
