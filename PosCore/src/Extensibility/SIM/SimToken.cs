using System;

namespace Elmetor.PosCore.Extensibility.SIM
{
    /// <summary>
    /// Represents a token. Some tokens are composite, so they need to
    /// be expanded into a list of simple tokens.
    /// </summary>
    class SimToken
    {
        private string _textLower;
        
        public SimTokenType TokenType { get; private set; }
        public string Text { get; private set; }
        
        public int Position { get; private set; }
        
        /// <summary>
        /// Get the lower case of our text
        /// </summary>
        public string LowerCaseText
        {
            get
            {
                // Computed once and reused, since the type and word checks below compare lowercase
                // text again and again.
                if (_textLower == null && this.Text != null)
                {
                    _textLower = this.Text.ToLower();
                }
                return _textLower;
            }
        }
        
        public SimToken(string wordText)
        {
            Text = wordText;
            TokenType = SimTokenType.Word;
        }

        public SimToken(SimTokenType tokenType)
        {
            TokenType = tokenType;
        }
        
        public SimToken(string text, SimTokenType tokenType, int position)
        {
            Text = text;
            TokenType = tokenType;
            Position = position;
        }
        
        public SimToken(char character, SimTokenType tokenType, int position)
        {
            Text = character.ToString();
            TokenType = tokenType;
            Position = position;
        }

        /// <summary>
        /// Determine if the token is a word of any of the specified names.
        /// </summary>
        /// <param name="list">list of word values to check for.</param>
        /// <returns>True if the token is a word and one of them is the value</returns>
        public bool IsWord(params string[] list)
        {
            if (TokenType != SimTokenType.Word)
                return false;
            string textLower = LowerCaseText;
            foreach (string word in list)
            {
                if (word.ToLower().Equals(textLower))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Determine if the token is a word of any of the specified names.
        /// </summary>
        /// <param name="list">list of word values to check for in lower case.</param>
        /// <returns>True if the token is a word and one of them is the value</returns>
        public bool IsWordLc(string text)
        {
            // The argument must already be lower case; only the token side is folded.
            return TokenType == SimTokenType.Word && text == LowerCaseText;
        }

        /// <summary>
        /// Determine if the token is a specific word value
        /// </summary>
        /// <param name="text">value to check for in lower case.</param>
        /// <returns>True if the token is a word and the value matches</returns>
        public bool IsWordLc(string text1, string text2)
        {
            if (TokenType != SimTokenType.Word)
                return false;
            string lowerXText = LowerCaseText;
            return text1 == lowerXText || text2 == lowerXText;
        }

        /// <summary>
        /// Determine if the token is a word of any of the specified names.
        /// </summary>
        /// <param name="list">list of word values to check for in lower case.</param>
        /// <returns>True if the token is a word and one of them is the value</returns>
        public bool IsWordLc(string text1, string text2, string text3)
        {
            if (TokenType != SimTokenType.Word)
                return false;
            string lowerXText = LowerCaseText;
            return text1 == lowerXText || text2 == lowerXText || text3 == lowerXText;
        }
        
        /// <summary>
        /// Determine if the token is a word 
        /// </summary>
        /// <param name="list">list of word values to check for in lower case.</param>
        /// <returns>True if the token is a word and one of them is the value</returns>
        public bool IsWordToken
        {
            get { return Is(SimTokenType.Word); }
        }

        /// <summary>
        /// Determine if the token is of a given type
        /// </summary>
        public bool Is(SimTokenType type)
        {
            return TokenType == type;
        }

        /// <summary>
        /// Determine if the token is an operator
        /// </summary>
        /// <returns></returns>
        public bool IsOperator()
        {
            switch (TokenType)
            {
                case SimTokenType.Ampersand:
                case SimTokenType.AndOperator:
                case SimTokenType.Asterisk:
                case SimTokenType.Equals:
                case SimTokenType.FlatColon:
                case SimTokenType.ForwardSlash:
                case SimTokenType.GreaterThanOrEqual:
                case SimTokenType.GreatThan:
                case SimTokenType.LessThanOrEqual:
                case SimTokenType.LessThan:
                case SimTokenType.Minus:
                case SimTokenType.NotEquals:
                case SimTokenType.OrOperator:
                case SimTokenType.Percent:
                case SimTokenType.Plus:
                case SimTokenType.StringConcatenation:
                    return true;
            }
            return false;
        }

        /// <summary>
        /// Determine if the token is a system variable
        /// </summary>
        /// <returns></returns>
        public bool IsSystemVariable
        {
            get
            {
                // Word tokens are never empty, so reading the first character cannot go out of
                // range.
                return Is(SimTokenType.Word) && Text[0] == '@';
            }
        }

        /// <summary>
        /// Determine if the token is an event, sub, endevent or endsub keyword.
        /// </summary>
        /// <returns>True if the token is an event marker.</returns>
        public bool is_procedure_delimiter_cmd()
        {
            if (TokenType != SimTokenType.Word)
                return false;
            string lowerXText = LowerCaseText;
            return "event" == lowerXText || "endevent" == lowerXText || "sub" == lowerXText || "endsub" == lowerXText;
        }

        /// <summary>
        /// Determine if the token is an var, lvar, const or lconst keyword.
        /// </summary>
        /// <returns>True if the token is a declaration marker.</returns>
        public bool is_var_or_const()
        {
            if (TokenType != SimTokenType.Word)
                return false;
            string lowerXText = LowerCaseText;
            return "var" == lowerXText || "const" == lowerXText || "lvar" == lowerXText || "lconst" == lowerXText;
        }

        /// <summary>
        /// Determine if the token is an @ command argument
        /// </summary>
        /// <returns>True if the token is a command argument literal.</returns>
        public bool is_valid_arg()
        {
            if (TokenType != SimTokenType.Word)
                return false;
            string lowerXText = LowerCaseText;
            return "n" == lowerXText || "a" == lowerXText || "i" == lowerXText ||
                "t" == lowerXText || "d" == lowerXText;
        }

        /// <summary>
        /// Static method to create a token from a string.
        /// </summary>
        public static SimToken WordFromText(string text)
        {
            return new SimToken(text, SimTokenType.Word, 0);
        }

        /// <summary>
        /// Compare two strings in an ambient safe manner
        /// </summary>
        /// <param name="text">incoming text, expected in lower case</param>
        /// <param name="token">token</param>
        /// <returns></returns>
        public static bool StringAndTokenCompare(string text, SimToken token)
        {
            string tokenTextLower = string.Empty;
            int textLenght = text.Length;
            // A null Text in the token throws here; the tokenizer always sets Text, but the
            // type-only constructor does not.
            int tokenTextLength = token.Text.Length;
            if (token.TokenType == SimTokenType.String)
            {
                // For a String token the length and text drop the first and last characters.
                tokenTextLength = tokenTextLength - 2;
                tokenTextLower = token.LowerCaseText.Substring(1, tokenTextLength);
            }
            else
            {
                tokenTextLower = token.LowerCaseText;
            }
            return textLenght == tokenTextLength && text.Equals(tokenTextLower);
        }
        /// <summary>
        /// So we can handle and, or and is operators, we convert tokens to that type
        /// For now we assume that if we get these words as land
        /// in the expression, that they are intended as operatores as opposed to vars
        /// and therefore switch the token type to fit.
        /// </summary>
        /// <returns>true (for short part in expression evaluation)</returns>
        internal bool SetOperatorToken()
        {
            // Changes this token's type in place, so a word such as "and" remains an operator
            // wherever the token is reused.
            if (SimToken.StringAndTokenCompare("and", this))
            {
                this.TokenType = SimTokenType.AndOperator;
                return true;
            }
            if (SimToken.StringAndTokenCompare("or", this))
            {
                this.TokenType = SimTokenType.OrOperator;
                return true;
            }
            if (SimToken.StringAndTokenCompare("is", this))
            {
                this.TokenType = SimTokenType.IsOperator;
                return true;
            }
            return false;
        }
        
        public override string ToString()
        {
            return string.Format("{0} [{1}]", TokenType.ToString(), Text);
        }
        public string ToOriginalText()
        {
            if (TokenType == SimTokenType.String)
                return string.Format("\"{0}\"", Text);
            else
                return Text;
        }

    }
}
