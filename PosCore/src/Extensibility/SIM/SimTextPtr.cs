using System;
using System.Text;

namespace Elmetor.PosCore.Extensibility.SIM
{
    /// <summary>
    /// A forward-only cursor over the script text that produces tokens and tracks where the current
    /// line starts for token positions.
    /// </summary>
    class SimTextPtr
    {
        private string m_Text;
        private int m_Index;
        private int m_LineStartIndex = 0;
        
        public SimTextPtr(string text)
        {
            m_Text = text;
            m_Index = 0;
        }

        /// <summary>
        /// Determines if we're at the end of the file.
        /// </summary>
        public bool AtEOF
        {
            get { return m_Index >= m_Text.Length; }
        }

        /// <summary>
        /// Determines if we're at the end of the current line.
        /// </summary>
        public bool AtEOL
        {
            get {
                // Ctrl-Z (0x1A) counts as an end of line, matching its use as an end-of-file
                // marker.
                return AtEOF || Current == '\n' || Current == '\r' || Current == '\u001a'; }
        }
        
        /// <summary>
        /// Gets the character at the current position. If AtEOF is true, you should not use this method.
        /// </summary>
        public char Current
        {
            get { return m_Text[m_Index]; }
        }

        /// <summary>
        /// Gets the character near the current position. If AtEOF is true, you should not use this method.
        /// </summary>
        public char AfterCurrent
        {
            get
            {
                if (m_Index + 1 < m_Text.Length)
                    return m_Text[m_Index + 1];
                else
                    return '\0';
            }
        }
        
        /// <summary>
        /// Skips whitespace (space and tab) from the current position to the next non-whitespace character.
        /// </summary>
        public void SkipWs()
        {
            while (!AtEOF && (Current == ' ' || Current == '\t'))
            {
                Next();
            }
        }

        /// <summary>
        /// Returns the current character, and advances the position by one character.
        /// While this method keeps track of the position, it does not do boundary checking (to support debug state queries)
        /// Use AtEOF before using this method.
        /// </summary>
        /// <returns>The current character.</returns>
        public char Next()
        {
            return m_Text[m_Index++];
        }

        public override string ToString()
        {
            if (AtEOF)
                return "EOF";
            else
                return Current.ToString();
        }

        /// <summary>
        /// Gets the next token from the text stream.
        /// </summary>
        /// <returns>The next token.</returns>
        public SimToken GetNextToken()
        {
            SimToken token;
            
            SkipWs();

            // Positions are 1-based columns within the current line.
            int pos = m_Index - m_LineStartIndex + 1;
             
            if (AtEOF)
            {
                return new SimToken(null, SimTokenType.EndOfFile, pos);
            }

            bool dontAdvance = false;
            
            char current = m_Text[m_Index];
            char next = '\0';
            if (m_Index < m_Text.Length - 1)
                next = m_Text[m_Index + 1];

            token = null;

            // A leading @ or % is kept only when a letter follows; otherwise it becomes a
            // single-character token further down.
            if (char.IsLetter(current) || current == '_' ||
                ((current == '@' || current == '%') && char.IsLetter(next)))
            {
                StringBuilder word = new StringBuilder();
                word.Append(current);
                m_Index++;

                while (!AtEOF && (char.IsLetterOrDigit(Current) || Current == '_'))
                {
                    word.Append(Next());
                }
                token = new SimToken(word.ToString(), SimTokenType.Word, pos);
                dontAdvance = true;
            }
            else if (current == '\r' && next == '\n')
            {
                token = new SimToken(current, SimTokenType.EndOfLine, pos);
                m_Index += 2;
                dontAdvance = true;
                m_LineStartIndex = m_Index;
            }
            else if (current == '/' && next == '/')
            {
                token = new SimToken(current, SimTokenType.EndOfLine, pos);
                SkipToEndOfLine();
                dontAdvance = true;
                m_LineStartIndex = m_Index;
            }
            else if (char.IsDigit(current) || (current == '.' && char.IsDigit(next)))
            {
                StringBuilder number = new StringBuilder();
                SimTokenType type = SimTokenType.Integer;

                while (!AtEOF && char.IsDigit(Current))
                {
                    number.Append(Next());
                }

                if (!AtEOF && Current == '.')
                {
                    type = SimTokenType.Real;
                    number.Append(Next());
                    while (!AtEOF && char.IsDigit(Current))
                    {
                        number.Append(Next());
                    }
                }
                
                token = new SimToken(number.ToString(), type, pos);
                dontAdvance = true;
            }
            else if (current == '&' && IsHexDigit(next))
            {
                // The int argument sets only the builder's capacity and the ampersand is not
                // appended, so "&1F" yields Integer text "1F".
                StringBuilder hex = new StringBuilder((int)Next());
                while (!AtEOL && IsHexDigit(Current))
                {
                    hex.Append(Next());
                }
                token = new SimToken(hex.ToString(), SimTokenType.Integer, pos);
                dontAdvance = true;
            }
            else if (current == '$' && char.IsDigit(next))
            {
                // money
                StringBuilder money = new StringBuilder();
                // The dollar sign is kept in the token text, so "$125" yields "$125" as a
                // MonetaryFormat token.
                money.Append(current);
                Next();
                while (!AtEOL && char.IsDigit(Current))
                {
                    money.Append(Next());
                }
                token = new SimToken(money.ToString(), SimTokenType.MonetaryFormat, pos);
                dontAdvance = true;
            }
            else if (current == '"')
            {
                // string in quotes
                StringBuilder word = new StringBuilder();
                Next();
                while (true)
                {
                    // A quoted string must close on the same line; a line break or other control
                    // character first gives an Invalid token.
                    if (AtEOF)
                    {
                        token = new SimToken(current, SimTokenType.Invalid, pos);
                        break;
                    }
                    else if (Current == '"')
                    {
                        token = new SimToken(word.ToString(), SimTokenType.String, pos);
                        Next();
                        break;
                    }
                    else if (char.IsControl(Current))
                    {
                        token = new SimToken(current, SimTokenType.Invalid, pos);
                        Next();
                        break;
                    }
                    else
                    {
                        word.Append(Next());
                    }
                }
                dontAdvance = true;
            }
            else if (current == '@' && next == '"')
            {
                // verbatim string in quotes, escape char is only for embedded double quotes
                StringBuilder word = new StringBuilder();
                Next();
                Next();
                while (true)
                {
                    // A verbatim string may span lines and ends only at a closing quote; reaching
                    // the end of the text gives an Invalid token.
                    if (AtEOF)
                    {
                        token = new SimToken(current, SimTokenType.Invalid, pos);
                        break;
                    }
                    else if (Current == '\\' && AfterCurrent == '"')
                    {
                        Next(); // skip current character, next will skip after current character
                        word.Append(Next());    // append the double quote character (effectively appending it without the escape char)
                    }
                    else if (Current == '"')
                    {
                        token = new SimToken(word.ToString(), SimTokenType.String, pos);
                        Next();
                        break;
                    }
                    else
                    {
                        word.Append(Next());
                    }
                }
                dontAdvance = true;
            }
            else if (current == '{')
            {
                // format in braces
                StringBuilder word = new StringBuilder();
                Next();
                while (true)
                {
                    if (AtEOF)
                    {
                        token = new SimToken(current, SimTokenType.Invalid, pos);
                        break;
                    }
                    else if (Current == '}')
                    {
                        token = new SimToken(word.ToString(), SimTokenType.Format, pos);
                        Next();
                        break;
                    }
                    else if (char.IsControl(Current))
                    {
                        token = new SimToken(current, SimTokenType.Invalid, pos);
                        Next();
                        break;
                    }
                    else
                    {
                        word.Append(Next());
                    }
                }
                dontAdvance = true;
            }
            else if (current == '<' && next == '>')
            {
                // not equals
                token = new SimToken("<>", SimTokenType.NotEquals, pos);
                m_Index += 2;
                dontAdvance = true;
            }
            else if (current == '<' && next == '=')
            {
                // less than or equals
                token = new SimToken("<=", SimTokenType.LessThanOrEqual, pos);
                m_Index += 2;
                dontAdvance = true;
            }
            else if (current == '>' && next == '=')
            {
                // greater than or equals
                token = new SimToken(">=", SimTokenType.GreaterThanOrEqual, pos);
                m_Index += 2;
                dontAdvance = true;
            }
            else if (current == '&' && next == '&')
            {
                // string concatenation
                token = new SimToken("&&", SimTokenType.StringConcatenation, pos);
                m_Index += 2;
                dontAdvance = true;
            }
            else if (current == '\r')
            {
                token = new SimToken(current, SimTokenType.EndOfLine, pos);
                m_LineStartIndex = m_Index;
            }
            else if (current == '\n')
            {
                token = new SimToken(current, SimTokenType.EndOfLine, pos);
                m_LineStartIndex = m_Index;
            }
            else if (current == '=')
            {
                token = new SimToken(current, SimTokenType.Equals, pos);
            }
            else if (current == ',')
            {
                token = new SimToken(current, SimTokenType.Comma, pos);
            }
            else if (current == '[')
            {
                token = new SimToken(current, SimTokenType.LeftBracket, pos);
            }
            else if (current == ']')
            {
                token = new SimToken(current, SimTokenType.RightBracket, pos);
            }
            else if (current == ':')
            {
                token = new SimToken(current, SimTokenType.Colon, pos);
            }
            else if (current == '(')
            {
                token = new SimToken(current, SimTokenType.LeftParenthesis, pos);
            }
            else if (current == ')')
            {
                token = new SimToken(current, SimTokenType.RightParenthesis, pos);
            }
            else if (current == '.')
            {
                token = new SimToken(current, SimTokenType.Period, pos);
            }
            else if (current == '<')
            {
                token = new SimToken(current, SimTokenType.LessThan, pos);
            }
            else if (current == '>')
            {
                token = new SimToken(current, SimTokenType.GreatThan, pos);
            }
            else if (current == '\0' || current == '\u001a')
            {
                // EOF
                token = new SimToken(current, SimTokenType.EndOfFile, pos);
            }
            else if (current == '@')
            {
                token = new SimToken(current, SimTokenType.At, pos);
            }
            else if (current == '+')
            {
                token = new SimToken(current, SimTokenType.Plus, pos);
            }
            else if (current == '*')
            {
                token = new SimToken(current, SimTokenType.Asterisk, pos);
            }
            else if (current == '/')
            {
                token = new SimToken(current, SimTokenType.ForwardSlash, pos);
            }
            else if (current == '%')
            {
                token = new SimToken(current, SimTokenType.Percent, pos);
            }
            else if (current == '-')
            {
                token = new SimToken(current, SimTokenType.Minus, pos);
            }
            else if (current == '}')
            {
                token = new SimToken(current, SimTokenType.RightBrace, pos);
            }
            else if (current == '!')
            {
                token = new SimToken(current, SimTokenType.Bang, pos);
            }
            else if (current == ';')
            {
                token = new SimToken(current, SimTokenType.Semicolon, pos);
            }
            else if (current == '#')
            {
                token = new SimToken(current, SimTokenType.Pound, pos);
            }
            else if (current == '&')
            {
                token = new SimToken(current, SimTokenType.Ampersand, pos);
            }
            else if (current == '|')
            {
                token = new SimToken(current, SimTokenType.FlatColon, pos);
            }
            else if (current == '$')
            {
                token = new SimToken(current, SimTokenType.Dollar, pos);
            }
            else if (current == '\\')
            {
                token = new SimToken(current, SimTokenType.Backslash, pos);
            }

            // Any other character becomes a one-character Invalid token, and Next has already
            // moved past it.
            if (token == null)
            {
                // unknown token
                token = new SimToken(Next(), SimTokenType.Invalid, pos);
            }

            if (!dontAdvance)
            {
                // Single-character tokens advance here by their text length, which is 1 for all of
                // them.
                m_Index += token.Text.Length;
            }
            
            return token;
        }

        /// <summary>
        /// Looks ahead at the rest of the line without moving the cursor.
        /// </summary>
        public string GetCurrentLine()
        {
            int i = m_Index;
            string result = ReadToEndOfLine();
            m_Index = i;
            return result;
        }

        /// <summary>
        /// Reads the text from the current location to the end of
        /// the line.
        /// </summary>
        /// <returns>A string containing the text from the current
        /// location to the end of the line.</returns>
        public string ReadToEndOfLine()
        {
            StringBuilder text = new StringBuilder();
            while (!AtEOF && (Current != '\r' && Current != '\n'))
            {
                text.Append(Next());
            }
            return text.ToString();
        }

        /// <summary>
        /// Reads the given from the current location to the end
        /// of the existing text.
        /// </summary>
        /// <returns>
        /// A <see cref="String"/> that contains all characters from
        /// the current location to the end of file.
        /// </returns>
        public string ReadToEnd()
        {
            return m_Text.Substring(m_Index);
        }

        /// <summary>
        /// Skips the current line and goes
        /// to the next line.
        /// </summary>
        public void SkipToEndOfLine()
        {
            ReadToEndOfLine();
            // Consumes one line break of CR, LF or CR LF so the cursor lands at the start of the
            // next line.
            if (!AtEOF)
            {
                if (Current == '\r')
                    Next();
                if (!AtEOF && Current == '\n')
                    Next();
            }
        }

        /// <summary>
        /// Returns the exact whitespace at the current position without advancing.
        /// This does not check for EOF and does not verify that the next
        /// is a valid token.
        /// </summary>
        /// <returns>A string containing all whitespace directly at the current position.</returns>
        internal string GetInitialWhitespace()
        {
            StringBuilder sb = new StringBuilder();
            int index = m_Index;
            // Unlike SkipWs, this counts every Unicode whitespace character, including line
            // breaks.
            while (index < m_Text.Length && char.IsWhiteSpace(m_Text[index]))
            {
                sb.Append(m_Text[index++]);
            }
            return sb.ToString();
        }
        
        /// <summary>
        /// Determines whether or not the given character is a valid
        /// hexadecimal digit (0-9, a-f including caps).
        /// </summary>
        /// <param name="ch">Character to test.</param>
        /// <returns>True if character is a valid hexadecimal digit.</returns>
        private bool IsHexDigit(char ch)
        {
            if (char.IsDigit(ch))
                return true;
            ch = char.ToLower(ch);
            if (ch >= 'a' && ch <= 'f')
                return true;
            return false;
        }
    }
}
