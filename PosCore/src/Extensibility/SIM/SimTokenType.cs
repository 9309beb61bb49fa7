/*
 * Lists the token kinds, from punctuation and operators to literals, words, comments and line or
 * file ends. No values are set, so each kind's number is its position in the list.
 */
using System;

namespace Elmetor.PosCore.Extensibility.SIM
{
    /// <summary>
    /// This enum defines the different possible values of the type of a token.
    /// </summary>
    internal enum SimTokenType
    {
        /// <summary>
        /// Being first, Invalid is 0 and is therefore the default(SimTokenType) value of any
        /// uninitialised field.
        /// </summary>
        Invalid,
        Ampersand,
        AndOperator, //and
        Asterisk,
        At,
        Bang,
        Colon,
        Comma,
        Comment,
        EndOfFile,
        EndOfLine, 
        Equals,
        FlatColon,
        Format,
        ForwardSlash,
        GreaterThanOrEqual,
        GreatThan,
        Integer,
        LeftBracket,
        LeftParenthesis,
        LessThanOrEqual,
        LessThan,
        Minus,
        MonetaryFormat,  
        NotEquals,
        OrOperator, //or
        Percent,
        Period,
        Plus,
        Pound,
        Real,
        RightBrace,
        RightBracket,
        RightParenthesis,
        Semicolon,
        String,
        Word,
        Dollar,
        Backslash,
        StringConcatenation,
        IsOperator //is
    }
}
