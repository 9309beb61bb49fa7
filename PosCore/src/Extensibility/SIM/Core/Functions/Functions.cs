/*
 * Implements the built-in functions of the SIM script interpreter, one class per function, each
 * derived from SimCoreFunction and working through the execution context EC it inherits from
 * SimBaseEnvironment. Each Execute takes a list of argument values in call order. It checks their
 * types, throws SimTokenException or SimLineException carrying EC when a check fails, and returns
 * a value_type result. Three properties describe each function: NumberOfArguments (FormatStr
 * reports -1 and binds however many values it gets), AllowedOutsideEvent, and
 * WillProcessArguments. ArraySize and VarSize set WillProcessArguments to true; they read their
 * variable name straight from EC.Token and then require the current token to be the closing
 * parenthesis.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using Elmetor.PosCore.Extensibility.SIM.Core.SystemVariables;
using Elmetor.PosCore.Extensibility.DataStore;
using Elmetor.Ops;
using Elmetor.PosCore.Text;
using Elmetor.Ops.ResourceManager;


namespace Elmetor.PosCore.Extensibility.SIM.Core.Functions
{
    #region SimCoreFunction
    /// <summary>
    /// Base for every built-in function; the defaults are one argument, not callable outside an
    /// event, and arguments evaluated before Execute runs, so a subclass overrides only what
    /// differs.
    /// </summary>
    abstract class SimCoreFunction : SimBaseEnvironment
    {
        /// <summary>
        /// Some implementations convert the passed value objects in place through
        /// EC.convert_value_to_*, and Str returns its argument object itself, so the argument
        /// values can be changed after a call.
        /// </summary>
        public abstract value_type Execute(List<value_type> arguments);

        #region NumberOfArguments
        /// <summary>
        /// Expected argument count; FormatStr returns -1 and indexes the list by its actual Count
        /// instead.
        /// </summary>
        public virtual int NumberOfArguments
        {
            get { return 1; }
        }
        #endregion


        #region AllowedOutsideEvent
        /// <summary>
        /// Every function class in this file overrides this to return true.
        /// </summary>
        public virtual bool AllowedOutsideEvent
        {
            get { return false; }
        }
        #endregion

        #region WillProcessArguments
        /// <summary>
        /// Some functions have special handling for arguments, so should not have arguments preprocessed for them.
        /// </summary>
        public virtual bool WillProcessArguments
        {
            // Overrides that return true read the argument from EC.Token themselves and finish on
            // the closing parenthesis, as ArraySize and VarSize do.
            get { return false; }
        }
        #endregion
    }
    #endregion

    #region ArraySize
    /// <summary>
    /// Returns the declared element count of an array variable named in the call, taken from its
    /// definition and not from its contents; for example, an array declared with 10 elements gives
    /// 10.
    /// </summary>
    class ArraySize : SimCoreFunction
    {
        #region AllowedOutsideEvent
        public override bool AllowedOutsideEvent
        {
            get
            {
                return true;
            }
        }
        #endregion

        #region WillProcessArguments
        public override bool WillProcessArguments
        {
            get { return true; }
        }
        #endregion

        #region Execute
        // Note here that the tokens are processed by this function itself

        public override value_type Execute(List<value_type> arguments)
        {
            variable_definition_type v;

            SimToken varNameToken;
            value_type retval = new value_type();

            // Save off the variable name token for line number processing, in case an exception occurs
            varNameToken = EC.Token;

            // Resolves the token as a variable definition rather than evaluating it, because only
            // the declaration's size is needed.
            v = EC.FindVariable(EC.Token); // Do this trasnslation here since we are processing this variable and not dealing with it as a string

            // A scalar variable is rejected, and the error is reported at the saved name token.
            if (v.IsArrayVar == false)
            {
                // throw token exception
                throw new SimTokenException(SimTokenExceptionType.ExpectedArrayVariable, EC, varNameToken);
            }

            retval.Int = v.elements_in_array;
            // Moves past the variable name so that the current token must be the right
            // parenthesis; anything else fails verification.
            EC.NextToken();

            // end of argument list
            EC.VerifyCurrentTokenType(SimTokenType.RightParenthesis, PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.FUNCTION_PARENTHESES));

            return retval;
        }
        #endregion
    }
    #endregion

    #region Str
    /// <summary>
    /// Converts its single argument to a string in place and hands back that same object instead of
    /// allocating a new value.
    /// </summary>
    class Str : SimCoreFunction
    {
        #region AllowedOutsideEvent
        public override bool AllowedOutsideEvent
        {
            get { return true; }
        }
        #endregion
        #region NumberOfArguments
        public override int NumberOfArguments
        {
            get { return 1; }
        }
        #endregion

        #region Execute
        public override value_type Execute(List<value_type> arguments)
        {
            value_type retVal = arguments[0]; // we always copy elsewhere in return 
            EC.convert_value_to_string(retVal);
            return retVal;
        }
        #endregion
    }
    #endregion

    #region FormatStr
    /// <summary>
    /// The first argument is a .NET composite format string and the rest fill {0}, {1} and so on;
    /// for example, FORMATSTR("{0}-{1}", 3, "x") gives "3-x" if 3 converts to "3".
    /// </summary>
    class FormatStr : SimCoreFunction
    {
        #region AllowedOutsideEvent
        public override bool AllowedOutsideEvent
        {
            get { return true; }
        }
        #endregion

        #region NumberOfArguments
        public override int NumberOfArguments
        {
            get { return -1; }
        }
        #endregion

        #region Execute
        public override value_type Execute(List<value_type> arguments)
        {
            // One slot shorter than the list, because arguments[0] is the format and not a bound
            // value.
            var boundArgs = new String[arguments.Count - 1];

            // Every argument, including the format itself, is converted to a string in place
            // before binding.
            for (var i = 0; i < arguments.Count; i++)
            {
                EC.convert_value_to_string(arguments[i]);  // we always copy elsewhere in return 

                // Shifts the index down by one so that argument 1 binds to {0}.
                if (i > 0)
                {
                    boundArgs[i - 1] = arguments[i].Str;
                }
            }

            // String.Format throws FormatException if the format names a placeholder beyond the
            // number of bound values.
            return new value_type(String.Format(arguments[0].Str, boundArgs));
        }
        #endregion
    }
    #endregion

    #region Abs
    /// <summary>
    /// Absolute value that keeps the numeric type: integer stays integer and monetary stays
    /// decimal.
    /// </summary>
    class Abs : SimCoreFunction
    {
        #region AllowedOutsideEvent
        public override bool AllowedOutsideEvent
        {
            get { return true; }
        }
        #endregion
        #region NumberOfArguments
        public override int NumberOfArguments
        {
            get { return 1; }
        }
        #endregion

        #region Execute
        public override value_type Execute(List<value_type> arguments)
        {
            value_type retVal = new value_type();
            // Assert - argument is numeric
            if (arguments[0].type == value_definition_type.EXP_INTEGER)
            {
                retVal.Int = Math.Abs(arguments[0].Int);
            }
            else if (arguments[0].type == value_definition_type.EXP_MONETARY)
            {
                retVal.Dec = Math.Abs(arguments[0].Dec);
            }
            else
            {
                // Strings and every other non-numeric type are rejected rather than converted.
                throw new SimTokenException(SimTokenExceptionType.ExpectedNumeric, EC);
            }
            return retVal;
        }
        #endregion
    }
    #endregion

    #region Asc
    /// <summary>
    /// Returns the UTF-16 code of the first character; for example, "A" gives 65.
    /// </summary>
    class Asc : SimCoreFunction
    {
        #region AllowedOutsideEvent
        public override bool AllowedOutsideEvent
        {
            get { return true; }
        }
        #endregion
        #region NumberOfArguments
        public override int NumberOfArguments
        {
            get { return 1; }
        }
        #endregion
        #region Execute
        public override value_type Execute(List<value_type> arguments)
        {
            value_type retVal = new value_type();
            // Assert - argument is of type string
            if (arguments[0].type != value_definition_type.EXP_STRING)
            {
                throw new SimTokenException(SimTokenExceptionType.ExpectedString, EC);
            }


            // An empty string gives -1 instead of failing on index 0.
            if (arguments[0].Str.Length == 0)
                retVal.Int = -1;
            else
            {
                char y = arguments[0].Str[0];
                retVal.Int = (int)y;
            }
            return retVal;
        }
        #endregion
    }
    #endregion

    #region Bit
    /// <summary>
    /// Returns 0 or 1 for a 1-based bit position in a hex string, counted from the most significant
    /// bit of the first digit; for "A5", positions 1 to 4 give 1,0,1,0 and positions 5 to 8 give
    /// 0,1,0,1.
    /// </summary>
    class Bit : SimCoreFunction
    {
        #region AllowedOutsideEvent
        public override bool AllowedOutsideEvent
        {
            get { return true; }
        }
        #endregion

        #region NumberOfArguments
        public override int NumberOfArguments
        {
            get { return 2; }
        }
        #endregion

        #region Execute
        public override value_type Execute(List<value_type> arguments)
        {
            // Assert - argument is of type string
            if (arguments[0].type != value_definition_type.EXP_STRING)
            {
                throw new SimTokenException(SimTokenExceptionType.ExpectedString, EC);
            }

            // Every character must be a decimal digit or a letter a-f/A-F before any bit is read.
            for (int i = 0; i < arguments[0].Str.Length; i++)
            {
                Char c = arguments[0].Str[i];
                if ((Char.IsDigit(c) == false)
                        && ((c < 'a') || (c > 'f'))
                        && ((c < 'A') || (c > 'F')))
                {
                    throw new SimLineException(SimLineExceptionType.NonHexData, EC);
                }
            }

            EC.convert_value_to_integer(arguments[1]);
            // Positions below 1 are rejected because the helper converts the position to a
            // zero-based index by subtracting one.
            if (arguments[1].Int < 1)
            {
                throw new SimTokenException(SimTokenExceptionType.StartPositionInvalid, EC);
            }
            int bitPosition = arguments[1].Int;

            return new value_type(GetBitPositionInHexString(arguments[0].Str, bitPosition));
        }

        /// <summary>
        /// Expands each hex digit into four entries of bitValues, most significant first, and picks
        /// one by its 1-based position.
        /// </summary>
        private int GetBitPositionInHexString(string text, int bitPosition)
        {
            BitArray bits = new BitArray(text.Length * 4);
            int[] bitValues = new int[bits.Length];

            int index = 0;
            for (int k = 0; k < text.Length; ++k)
            {
                // Digits '0'-'9' give 0-9, and 'A'-'F' give 17-22, which drops to 10-15 after
                // subtracting 7; lowercase 'a' gives 49-7=42 (0b101010), whose low four bits 1010
                // match 'A', and only those bits are tested below.
                int hexDigitValue = text[k] - (int)'0';
                if (hexDigitValue >= 0x0a) hexDigitValue -= 0x07;

                // The mask walks 8, 4, 2, 1, so each digit's bits are stored left to right.
                int bitMask = 0x08; // 0b1000
                for (int i = 0; i < 4; ++i)
                {
                    bitValues[index++] = ((hexDigitValue & bitMask) != 0) ? 1 : 0;
                    bitMask >>= 1;
                }
            }

            // For "A5" at position 6, this reads bitValues[5], the second bit of 5 (0101), which
            // is 1.
            return bitValues[bitPosition - 1];
        }
        #endregion
    }
    #endregion

    #region Chr
    class Chr : SimCoreFunction
    {
        #region AllowedOutsideEvent
        public override bool AllowedOutsideEvent
        {
            get { return true; }
        }
        #endregion

        #region NumberOfArguments
        public override int NumberOfArguments
        {
            get { return 1; }
        }
        #endregion

        #region Execute
        public override value_type Execute(List<value_type> arguments)
        {
            // Allows for truncation
            EC.convert_value_to_integer(arguments[0]);
            // The integer is cast to a single UTF-16 char and returned as a one-character string;
            // for example, 65 gives "A".
            return new value_type(((char)arguments[0].Int).ToString());
        }
        #endregion
    }
    #endregion

    #region Env
    /// <summary>
    /// Reads a process environment variable whose name is given as a string.
    /// </summary>
    class Env : SimCoreFunction
    {
        #region AllowedOutsideEvent
        public override bool AllowedOutsideEvent
        {
            get { return true; }
        }
        #endregion
        #region NumberOfArguments
        public override int NumberOfArguments
        {
            get { return 1; }
        }
        #endregion
        #region Execute
        public override value_type Execute(List<value_type> arguments)
        {
            value_type retVal;
            if (arguments[0].type != value_definition_type.EXP_STRING)
            {
                throw new SimTokenException(SimTokenExceptionType.ExpectedString, EC);
            }

            // GetEnvironmentVariable returns null for an undefined name, and that null is what the
            // value is built from.
            retVal = new value_type(Environment.GetEnvironmentVariable(arguments[0].Str));
            return retVal;
        }
        #endregion
    }
    #endregion

    #region GetHex
    // A hex string is expected to have 8 digits or less and fit in an Int32
    class GetHex : SimCoreFunction
    {
        #region AllowedOutsideEvent
        public override bool AllowedOutsideEvent
        {
            get { return true; }
        }
        #endregion

        #region NumberOfArguments
        public override int NumberOfArguments
        {
            get { return 1; }
        }
        #endregion
        #region Execute
        /// <summary>
        /// Parses with NumberStyles.HexNumber after validation; for example, "FF" gives 255,
        /// "FFFFFFFF" gives -1 as a two's-complement Int32, more than eight significant digits
        /// overflow, and an empty string fails to parse.
        /// </summary>
        public override value_type Execute(List<value_type> arguments)
        {
            // Assert - argument is of type string
            if (arguments[0].type != value_definition_type.EXP_STRING)
            {
                throw new SimTokenException(SimTokenExceptionType.ExpectedString, EC);
            }
            for (int i = 0; i < arguments[0].Str.Length; i++)
            {
                Char c = arguments[0].Str[i];
                if ((Char.IsDigit(c) == false)
                        && ((c < 'a') || (c > 'f'))
                        && ((c < 'A') || (c > 'F')))
                {
                    throw new SimLineException(SimLineExceptionType.NonHexData, EC);
                }
            }
            // Use native number types
            // int32 max value = 7fffffff so int is used for the result

            return (new value_type(int.Parse(arguments[0].Str, System.Globalization.NumberStyles.HexNumber)));
        }
        #endregion
    }
    #endregion

    #region Instr
    class Instr : SimCoreFunction
    {
        #region AllowedOutsideEvent
        public override bool AllowedOutsideEvent
        {
            get { return true; }
        }
        #endregion

        #region NumberOfArguments
        public override int NumberOfArguments
        {
            get { return 3; }
        }
        #endregion

        #region Execute
        /// <summary>
        /// Returns the 1-based position of the first character of the third argument within the
        /// second, searching from the 1-based start in the first; for example, INSTR(2, "banana",
        /// "an") searches for 'a' from index 1, finds index 1 and gives 2.
        /// </summary>
        public override value_type Execute(List<value_type> arguments)
        {
            int index;
            int start_pos = 0;

            // Assert - first argument is of type integer
            EC.convert_value_to_integer(arguments[0]);

            // Assert - second argument is of type string
            if (arguments[1].type != value_definition_type.EXP_STRING)
            {
                throw new SimTokenException(SimTokenExceptionType.ExpectedString, EC);
            }

            // Assert - third argument is of type string
            if (arguments[2].type != value_definition_type.EXP_STRING)
            {
                throw new SimTokenException(SimTokenExceptionType.ExpectedString, EC);
            }

            // Handle start position 
            start_pos = arguments[0].Int;
            // A start of zero or below is treated as position 1; larger starts become zero-based.
            if (start_pos <= 0)
            {
                start_pos = 0;
            }
            else
            {
                start_pos--;
            }

            string sourceString = arguments[1].Str;
            // Only the first character of the search string is matched, not the whole string.
            if (arguments[2].Str.Length >= 1)
            {
                char charToMatch = arguments[2].Str[0];
                index = sourceString.IndexOf(charToMatch, start_pos);
            }
            else
            {
                // An empty search string leaves index 0, so the result is 1.
                index = 0;
            }

            // IndexOf returns -1 when nothing is found, which becomes 0; a hit at index k becomes
            // k+1.
            return new value_type(index + 1);
        }
        #endregion
    }
    #endregion

    #region Len
    /// <summary>
    /// Length in characters of a string, or of the text EC.format_value produces for any other
    /// type.
    /// </summary>
    class Len : SimCoreFunction
    {
        #region AllowedOutsideEvent
        public override bool AllowedOutsideEvent
        {
            get { return true; }
        }
        #endregion


        #region NumberOfArguments
        public override int NumberOfArguments
        {
            get { return 1; }
        }
        #endregion

        #region Execute
        public override value_type Execute(List<value_type> arguments)
        {
            int length;

            if (arguments[0].type == value_definition_type.EXP_STRING)
            {
                length = arguments[0].Str.Length;
            }
            else
            {
                // Non-string values are measured by their formatted text, so the result follows
                // that formatting rather than the stored number.
                length = EC.format_value(arguments[0], null, false).Length;
            }

            return new value_type(length);
        }
        #endregion
    }
    #endregion

    #region Mid
    /// <summary>
    /// 1-based substring; for example, MID("abcdef", 2, 3) becomes start 1, count 3 and gives
    /// "bcd".
    /// </summary>
    class Mid : SimCoreFunction
    {
        #region AllowedOutsideEvent
        public override bool AllowedOutsideEvent
        {
            get { return true; }
        }
        #endregion

        #region NumberOfArguments
        public override int NumberOfArguments
        {
            get { return 3; }
        }
        #endregion
        #region Execute
        public override value_type Execute(List<value_type> arguments)
        {
            // Assert - first argument is of type string
            if (arguments[0].type != value_definition_type.EXP_STRING)
            {
                throw new SimTokenException(SimTokenExceptionType.ExpectedString, EC);
            }

            string input;
            input = arguments[0].Str;
            int start_pos, count;

            // Assert - second argument is of type integer
            EC.convert_value_to_integer(arguments[1]);
            start_pos = arguments[1].Int;

            // Assert - third arugment is of type integer
            EC.convert_value_to_integer(arguments[2]);
            count = arguments[2].Int;

            // An empty input returns "" before the start position is checked, so even a start of 0
            // does not throw here.
            if (input == null || input.Length == 0)
            {
                return new value_type("");
            }
            // Starts below 1 are rejected for non-empty input.
            if (start_pos < 1)
            {
                throw new SimTokenException(SimTokenExceptionType.StartPositionInvalid, EC);
            }

            if (start_pos > 0)
            {
                start_pos--;
            }
            string result;
            // A start exactly equal to the length passes here and yields "" from Substring with a
            // count of 0.
            if (start_pos > input.Length)
            {
                result = "";
            }
            else
            {
                // Clamps the count to the characters left; MID("abc", 2, 10) has 2 left and gives
                // "bc".
                count = count > (input.Length - start_pos) ? input.Length - start_pos : count;
                result = input.Substring(start_pos, count);
            }

            return new value_type(result);
        }
        #endregion
    }
    #endregion

    #region ToInteger
    /// <summary>
    /// Scales a monetary value to an integer by the configured number of decimal places.
    /// </summary>
    class ToInteger : SimCoreFunction
    {
        #region AllowedOutsideEvent
        public override bool AllowedOutsideEvent
        {
            get { return true; }
        }
        #endregion


        #region NumberOfArguments
        public override int NumberOfArguments
        {
            get { return 1; }
        }
        #endregion

        #region Execute
        public override value_type Execute(List<value_type> arguments)
        {

            // Assert - first argument is of type monetary
            if (arguments[0].type != value_definition_type.EXP_MONETARY)
            {
                throw new SimTokenException(SimTokenExceptionType.ExpectedDecimal, EC);
            }

            decimal decValue = arguments[0].Dec;

            // Multiplies by 10 once per decimal place; with 2 places, 12.345 becomes 1234.5.
            for (int i = 0; i < Global.NumDecimalPlaces; i++)
            {
                decValue *= 10;
            }

            // The cast truncates toward zero, so 1234.5 gives 1234, and a value outside Int32
            // range throws OverflowException.
            return new value_type((int)decValue);
        }
        #endregion
    }
    #endregion

    #region Trim
    /// <summary>
    /// Removes leading and trailing white space from a string argument.
    /// </summary>
    class Trim : SimCoreFunction
    {
        #region AllowedOutsideEvent
        public override bool AllowedOutsideEvent
        {
            get { return true; }
        }
        #endregion

        #region NumberOfArguments
        public override int NumberOfArguments
        {
            get { return 1; }
        }
        #endregion
        #region Execute
        public override value_type Execute(List<value_type> arguments)
        {

            // Assert - first argument is of type string
            if (arguments[0].type != value_definition_type.EXP_STRING)
            {
                throw new SimTokenException(SimTokenExceptionType.ExpectedString, EC);
            }

            return new value_type(arguments[0].Str.Trim());
        }
        #endregion
    }
    #endregion

    #region VarSize
    /// <summary>
    /// Returns the per-element byte size of the variable named at the current token, read from its
    /// definition.
    /// </summary>
    class VarSize : SimCoreFunction
    {
        #region AllowedOutsideEvent
        public override bool AllowedOutsideEvent
        {
            get { return true; }
        }
        #endregion

        #region NumberOfArguments
        public override int NumberOfArguments
        {
            get { return 1; }
        }
        #endregion

        #region WillProcessArguments
        public override bool WillProcessArguments
        {
            get { return true; }
        }
        #endregion

        #region Execute
        public override value_type Execute(List<value_type> arguments)
        {
            variable_instance_type v = EC.get_variable_instance(EC.Token, false); // We are processing because we are beyond the VARSIZE(

            // A null instance means the name is not defined, and that is reported as a token
            // error.
            if (v == null)
            {
                throw new SimTokenException(SimTokenExceptionType.VariableUndefined, EC);
            }

            int size = v.var_def.size_of_element_in_bytes;

            // end of argument list
            EC.VerifyCurrentTokenType(SimTokenType.RightParenthesis, PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.FUNCTION_PARENTHESES));

            return new value_type(size);
        }
        #endregion
    }
    #endregion

    #region VarExists
    /// <summary>
    /// Returns 1 if a variable with the given name exists, otherwise 0; the name arrives as an
    /// evaluated string value.
    /// </summary>
    class VarExists : SimCoreFunction
    {
        #region AllowedOutsideEvent
        public override bool AllowedOutsideEvent
        {
            get { return true; }
        }
        #endregion

        #region NumberOfArguments
        public override int NumberOfArguments
        {
            get { return 1; }
        }
        #endregion

        #region WillProcessArguments
        public override bool WillProcessArguments
        {
            get { return false; }
        }
        #endregion

        #region Execute
        public override value_type Execute(List<value_type> arguments)
        {
            // Note that arguments are not processed
            value_type retVal = arguments[0];
            if (retVal.type != value_definition_type.EXP_STRING)
            {
                throw new SimTokenException(SimTokenExceptionType.ExpectedString, EC);
            }
            return new value_type(EC.VarExists(retVal.Str) ? 1 : 0);
        }
        #endregion
    }
    #endregion

    #region FormatCurrentDate
    /// <summary>
    /// Formats the local current time with a .NET date format string such as "yyyy-MM-dd".
    /// </summary>
    class FormatCurrentDate : SimCoreFunction
    {
        #region AllowedOutsideEvent
        public override bool AllowedOutsideEvent
        {
            get { return true; }
        }
        #endregion

        #region NumberOfArguments
        public override int NumberOfArguments
        {
            get { return 1; }
        }
        #endregion
        #region Execute
        public override value_type Execute(List<value_type> arguments)
        {
            if (arguments[0].type != value_definition_type.EXP_STRING)
            {
                throw new SimTokenException(SimTokenExceptionType.ExpectedString, EC);
            }

            // An invalid format string makes DateTime.ToString throw FormatException.
            return new value_type(DateTime.Now.ToString(arguments[0].Str));

        }
        #endregion
    }
    #endregion

    #region FormatDate
    /// <summary>
    /// Parses the first string as a date using the current culture and reformats it with the second
    /// string as the format.
    /// </summary>
    class FormatDate : SimCoreFunction
    {
        #region AllowedOutsideEvent
        public override bool AllowedOutsideEvent
        {
            get { return true; }
        }
        #endregion

        #region NumberOfArguments
        public override int NumberOfArguments
        {
            get { return 2; }
        }
        #endregion

        #region Execute
        public override value_type Execute(List<value_type> arguments)
        {

            // Assert - date value
            if (arguments[0].type != value_definition_type.EXP_STRING)
            {
                throw new SimTokenException(SimTokenExceptionType.ExpectedString, EC);
            }

            // Assert - format
            if (arguments[1].type != value_definition_type.EXP_STRING)
            {
                throw new SimTokenException(SimTokenExceptionType.ExpectedString, EC);
            }
            try
            {
                DateTime currentDate = DateTime.Parse(arguments[0].Str);
                return new value_type(currentDate.ToString(arguments[1].Str));
            }
            catch (Exception e)
            {
                // Any parse or format failure returns the exception message as the result string
                // instead of raising a script error.
                return new value_type(e.Message);
            }
        }
        #endregion
    }
    #endregion

    #region FormatValue
    // Accepts integer or monetary value followed by string in SimCore have both integer and decimal
    class FormatValue : SimCoreFunction
    {
        #region AllowedOutsideEvent
        public override bool AllowedOutsideEvent
        {
            get { return true; }
        }
        #endregion

        #region NumberOfArguments
        public override int NumberOfArguments
        {
            get { return 2; }
        }
        #endregion

        #region Execute
        /// <summary>
        /// Formats an integer or monetary value with a .NET numeric format; for example, 5 with
        /// "D3" gives "005".
        /// </summary>
        public override value_type Execute(List<value_type> arguments)
        {
            // Assert - format is string
            if (arguments[1].type != value_definition_type.EXP_STRING)
            {
                throw new SimTokenException(SimTokenExceptionType.ExpectedString, EC);
            }
            // allow for int, decimal or string only
            string format_string = arguments[1].Str;
            value_type value = arguments[0];

            // Integers and monetary values each use their own ToString overload, so a given format
            // is read by that type's rules.
            switch (value.type)
            {
                case value_definition_type.EXP_INTEGER:
                    return new value_type(value.Int.ToString(format_string));
                case value_definition_type.EXP_MONETARY:
                    return new value_type(value.Dec.ToString(format_string));
                // Any other type returns its Str unchanged, and the format argument is ignored.
                default:
                    return new value_type(value.Str);
            }
        }
        #endregion
    }
    #endregion

    #region TypeOf
    
    /// <summary>
    /// Resolves the Type with the specified name
    /// </summary>
    class TypeOf : SimCoreFunction
    {
        #region AllowedOutsideEvent
        public override bool AllowedOutsideEvent
        {
            get { return true; }
        }
        #endregion

        #region NumberOfArguments
        public override int NumberOfArguments
        {
            get { return 1; }
        }
        #endregion

        #region WillProcessArguments
        public override bool WillProcessArguments
        {
            get { return false; }
        }
        #endregion

        #region Execute
        /// <summary>
        /// Passes a type name string to Engine.ManagedBridge.ResolveType and wraps whatever it
        /// resolves as the result value.
        /// </summary>
        public override value_type Execute(List<value_type> arguments)
        {
            // Note that arguments are not processed
            var retVal = arguments[0];
            if (retVal.type != value_definition_type.EXP_STRING)
            {
                throw new SimTokenException(SimTokenExceptionType.ExpectedString, EC);
            }
            return new value_type(Engine.ManagedBridge.ResolveType(retVal.Str));
        }
        #endregion
    }
    #endregion
}
