using System;
using System.Text;

namespace Elmetor.PosCore.Common
{
	/// <summary>
	/// LineBuilder
	/// 
	/// The ability to position a line item on a printed line 
	/// (left justified, right justified, centered, or anywhere in between).
	/// 
	/// This object has the properties of a StringBuilder object.
	/// Once initialized, it tracks all the output on a line.
	/// </summary>
	[System.Diagnostics.DebuggerDisplay("LineBuilder={m_line.ToString()} LeadingWhitespaceChar = {m_line.Length - m_line.ToString().TrimStart().Length}")]
	public class LineBuilder 
	{
		// Table 17.1: how far the name should be from the left
		public const int NAME_START_COL = 4;

		protected StringBuilder m_line;
		protected bool m_doubleWideImpactPrinting;
		public LineBuilder(int size)
		{
			m_maxColumn = size;
			// Capacity starts at size with a hard ceiling of size + 20; appending past that
			// ceiling throws, which the single-character Add guards against.
			m_line = new StringBuilder(size, size + 20);
			this.Clear();
		}
		
		public int GetMaxColumn()
		{
			return m_maxColumn;
		}

		internal void SetMaxColumn(int maxSize)
		{
			m_maxColumn = maxSize;
		}


		public string Get()
		{
			return m_line.ToString();
		}

		public void Clear()
		{
			m_line.Length = 0;
			AlignmentIndex = 0;
		}

		public int Length
		{
			get { return m_line.Length; }
		}

		/// <summary>
		/// Returns the number of columns required for the passed string
		/// to be printed
		/// 
		/// This includes adjustments for non-printing formatting characters
		/// and double wide chars
		/// </summary>
		/// <param name="s"></param>
		/// <returns></returns>
		public virtual int GetPrintLength(string s)
		{
			return StringUtils.GetPrintLength(s);
		}
		public virtual int GetCurrentPrintLength(ref bool alignmentIssue)
		{
			alignmentIssue = false;
			return StringUtils.GetPrintLength(m_line);
		}

		/// <summary>
		/// Always add three extra spaces at the beginning of the line
		/// </summary>
		public virtual void PadToStartColumn(int indentLevel)
		{
			Pad(3 + indentLevel * m_indentSpaces);
		}

		public void Add(string value)
		{
			if (StringUtils.IsEmpty(value)) { return; }
			int numVowelsInThai = StringUtils.GetNumberOfThaiVowels(value);
			try
			{
				// Thai vowel marks take no column, so they are removed from the count. For
				// example, a 10-character value with 2 vowels needs only 8 columns.
				if ((value.Length - numVowelsInThai + this.m_line.Length) <= m_maxColumn)
					this.m_line.Append(value);
				else
				{
					//continuation text does not fit on one line, truncate it to fit
					int colsAvailable = m_maxColumn - this.m_line.Length;
					if (colsAvailable > 0)
						this.m_line.Append(value.Substring(0, colsAvailable));
					else
						return; //do nothing, no room
				}
			}
			catch
			{ }

		}

        internal static bool HasArabicCharacters(string text)
        {
            if (text == null)
            {
                return false;
            }
            else
            {
                System.Text.RegularExpressions.Regex rxArabic = new System.Text.RegularExpressions.Regex("[\u0600-\u06FF]|[\u0750-\u077F]|[\uFB50-\uFC3F]|[\uFE70-\uFEFC]");

                if (rxArabic.IsMatch(text))
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }

		public void Add(string value, int startColumn, int endColumn)
		{
			if (StringUtils.IsEmpty(value)) { return; }
			if (!CheckColumns(startColumn, endColumn)) { return; }
			// The width is inclusive of both ends, so columns 5 to 9 give a width of 5.
			AddLeftJustified(value, startColumn, 1 + endColumn - startColumn);
		}
		internal void Add(char value)
		{
			// paranoia in case of loose columns calculations, do not add to end
			if (m_line.Length >= m_line.Capacity) { return; }
			m_line.Append(value);
		}

		public void AddRight(string value, int startColumn, int endColumn)
		{
			if (value == null) { return; }
			if (!CheckColumns(startColumn, endColumn)) { return; }

			AddRightJustified(value, startColumn, 1 + endColumn - startColumn);
		}

		public void AddRight(string value, int column)
		{
			if (value == null) { return; }
			if (!CheckColumn(column)) { return; }

			AddRightJustified(value, column);
		}

		public void AddCenter(string value, int startColumn, int endColumn)
		{

			if (value == null) { return; }
			if (!CheckColumns(startColumn, endColumn)) { return; }

			int length = GetPrintLength(value);
			int window = endColumn - startColumn + 1;
			if (length > window)
			{
				AddLeftJustified(value, startColumn, window);
			}
			else
			{
				// A leftover odd column goes to the right side. For example, length 3 in window 8
				// starts at startColumn + 2.
				AddLeftJustified(value, startColumn + (window - length) / 2, length);
			}
		}

		public void AddPartialWord(string s, int length, out int numCharsAdded)
		{
			Add(StringUtils.GetPrintSubstring(s, 0, length, m_doubleWideImpactPrinting, out numCharsAdded));
		}

		public void AddWithPreceedingSpace(string s)
		{
			if (m_line.Length > 0 && m_line[m_line.Length - 1] != ' ')
			{
				m_line.Append(' ');
			}
			this.Add(s);
		}

		protected bool CheckColumn(int column)
		{
			if (column < 1) { return false; }
			if (column > m_maxColumn) { return false; }
			return true;
		}

		public bool HasRoomForAppend(int size)
		{
			// This is a strict less-than check, so filling exactly to m_maxColumn counts as having
			// no room.
			if (this.Length+size < m_maxColumn)
				return true;

			return false;
		}

		private bool CheckColumns(int startColumn, int endColumn)
		{
			if (!CheckColumn(endColumn)) { return false; }
			if (!CheckColumn(startColumn)) { return false; }
			if (startColumn > endColumn) { return false; }
			return true;
		}

		public void TrimOrPad(int column)
		{
			bool alignmentIssue = false;
			int currentPrintLength = GetCurrentPrintLength(ref alignmentIssue);
			TrimOrPad(column, currentPrintLength, alignmentIssue);
		}
		protected void TrimOrPad(int column, int currentPrintLength, bool alignmentIssue)
		{
			if (!CheckColumn(column)) { return; }
			AlignmentIndex = 0;

			// The line is trimmed to column - 2 print columns plus one space, so the next text
			// starts at the requested column. Padding then adds nothing, because it uses the print
			// length measured before the trim.
			if (currentPrintLength >= column - 1)
			{
				// Trim
				if (column >= 2)
				{
					int numCharsAdded;
					// Only numCharsAdded is used here; it gives the character count of the text
					// that fits, which becomes the new length.
					StringUtils.GetPrintSubstring(m_line.ToString(), 0, column - 2, m_doubleWideImpactPrinting, out numCharsAdded);
					m_line.Length = numCharsAdded;
					m_line.Append(" ");
				}
				else
				{
					m_line.Length = 0;
				}
			}

			// Pad
			Pad(' ', column, currentPrintLength);

			if (alignmentIssue)
				AlignmentIndex = m_line.Length;
		}

		public void Trim(int column)
		{
			if (column < 2) { return; }
			if (!CheckColumn(column)) { return; }
			bool alignmentIssue = false;
			int currentPrintLength = GetCurrentPrintLength(ref alignmentIssue);
			AlignmentIndex = 0;
			if (currentPrintLength >= column - 1)
			{
				// Trim
				int numCharsAdded;
				StringUtils.GetPrintSubstring(m_line.ToString(), 0, column - 2, m_doubleWideImpactPrinting, out numCharsAdded);
				m_line.Length = numCharsAdded;
				m_line.Append(" ");
			}

		}
		
		public void Pad(int width)
		{
			Pad(' ', width);
		}

		public void Pad(char c, int width)
		{
			if (!CheckColumn(width)) { return; }
			bool alignmentIssue = false;
			// A width of w pads up to print column w, so the next character lands at w + 1.
			Pad(c, 1 + width, GetCurrentPrintLength(ref alignmentIssue));
		}

		protected void Pad(char c, int column, int printLength)
		{
			// Columns are 1-based. For example, to reach column 10 with 4 print columns already
			// used, 5 characters are appended.
			int numChars = column - printLength - 1;
			if (numChars >= 1)
			{
				m_line.Append(c, numChars);
			}
		}



		private void AddRightJustified(string value, int column, int width)
		{
			// The value's last column lands on column + width - 1. For example, with column 5,
			// width 10 and length 3, it starts at 12.
			int posn = column + width - GetPrintLength(value);
			AddRightJustifiedInternal(value, posn, width);
		}

		protected void AddRightJustified(string value, int column)
		{
			int posn = 1 + column - GetPrintLength(value);
			AddRightJustifiedInternal(value, posn, column);
		}

		public bool RoomForRightJustifiedData(string value, int column)
		{
			int printCharacters;
			Boolean alignmentIssue = false;
			int currentPrintLength = GetCurrentPrintLength(ref alignmentIssue);

			int columns = column - currentPrintLength;

			// Leaves one column for the separating space when text is already on the line.
			if(currentPrintLength > 0) //if not first on line, account for space
				--columns;

			printCharacters = GetPrintLength(value);
			return (columns >= printCharacters);
		}


		public void AddLeft(string value, int startColumn, int endColumn)
		{
			if (StringUtils.IsEmpty(value)) { return; }
			if (!CheckColumns(startColumn, endColumn)) { return; }
			// This differs from Add(value, start, end). It starts one column later and the width
			// excludes the end column.
			AddLeftJustified(value, startColumn + 1, endColumn - startColumn);
		}

		public int GetRemainingSpace(int column)
		{
			bool alignmentIssue = false;
			int currentPrintLength = GetCurrentPrintLength(ref alignmentIssue);
			return column - currentPrintLength;
		}
		public bool RoomForCenteredData(string value)
		{
			bool alignmentIssue = false;
			int currentPrintLength = GetCurrentPrintLength(ref alignmentIssue);
			int halfLength = GetPrintLength(value) >> 1;

			//value will be added to the existing column data in the center of the line
			//if we have room to append at the missing middle return true
			return ((currentPrintLength + halfLength + 1) < (m_maxColumn >> 1));
		}


		// This trims or pads the line up to adjustedColumn and appends the value there.
		// If the value does not fit before adjustedColumn, the line is cleared and the value is added from the start.
		protected void AddRightJustifiedInternal(string value, int adjustedColumn, int endColumn)
		{
			// A value longer than the space to its right gives a start below 1, so the line is
			// dropped instead of being overwritten partially.
			if (adjustedColumn >= 1) // we can actually right justify within the right constraints
			{
				TrimOrPad(adjustedColumn);
				m_line.Append(value);
			}
			else
			{
				// clear the line and just add raw right justified data
				this.Clear();
				Add(value);
			}
			return;
		}


		// This adds space up to the last used character, then starts adding characters at 'column', ensuring that
		// we don't accidentally ADD chars to the end of the line by accident.
        // Some values aren't required... let caller pass null
		public void AddLeftJustified(string aString, int startColumn, int width)
		{
			if (aString == null) { return; }

			int currentSpot = StringUtils.GetPrintLength(m_line);
			if (currentSpot > startColumn)
			{
				// This cuts by character index and treats it as a column. If the line holds no
				// more characters than startColumn, nothing is added.
				if (m_line.Length >= startColumn)
					m_line.Length = startColumn;
				else
				{
					return;
				}
					
			}
			else if (currentSpot < startColumn)
			{
				// Format the line so that we are sure to be at "startColumn"
				TrimOrPad(startColumn);
			}
			// Room is counted from startColumn to m_maxColumn, limited to width, and does not
			// depend on what is already on the line.
			int roomForOutput = Math.Min(m_maxColumn - startColumn, width);
			if (this.GetPrintLength(aString) <= roomForOutput)
			{
				m_line.Append(aString);
				return;
			}
			else
			{
				int numCharsAdded;
				string sVal = StringUtils.GetPrintSubstring(aString, 0, roomForOutput, m_doubleWideImpactPrinting, out numCharsAdded);
				m_line.Append(sVal);
			}

		}

		internal int GetNameStartColumn(int indentLevel)
		{
			// This matches the offset used by PadToStartColumn: 3 columns plus the indent. For
			// example, indent level 2 with 2 spaces per level gives 7.
			return 3 + indentLevel * m_indentSpaces;
		}

		#region Members

		private int m_maxColumn;
		internal int IndentSpaceCount { get { return m_indentSpaces; } set { m_indentSpaces = value; } }
		protected int m_indentSpaces = 2;
		public int AlignmentIndex;

		#endregion
	}

	public class LineBuilderDWThermal : LineBuilder
	{
		public LineBuilderDWThermal(int size)
			: base(size)
		{
			// Both subclasses change the indent to 1 space per level; double-wide handling
			// stays off here.
			m_doubleWideImpactPrinting = false;
			m_indentSpaces = 1;
		}
	}

	public class LineBuilderDWImpact : LineBuilder
	{
		public LineBuilderDWImpact(int size)
			: base(size)
		{
			m_doubleWideImpactPrinting = true;
			m_indentSpaces = 1;
		}
	}
}
