/*
 * Implements core script commands on the SimCoreCommand base: try/catch/endtry and throw, the
 * var/const/lvar/lconst declarations, while/endwhile loops, a local-scoping switch, and string
 * commands for debug output, formatting, splitting and case changes. Block commands scan forward
 * on first use to find their partner lines, then restore the line and token position before
 * carrying on. They cache what they find: Try in Engine.TryCatchBlockMap keyed by position, While
 * in the lines' JumpLine links. Try pushes its block on Engine.TryCatchBlockMapStack, and Catch
 * pops it when the protected lines finish normally. Catch, While and Endwhile set the next line
 * themselves and report AdvanceLineWhenComplete as false.
 */
using System;
using System.Linq;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.Config;
using Elmetor.PosCore.Text;
using Elmetor.Ops;
using Elmetor.LES;

namespace Elmetor.PosCore.Extensibility.SIM.Core.Commands
{
    #region Try/Catch

    /// <summary>
    /// Handles "try", which must stand alone on its line. The block layout is scanned once per
    /// position key and reused; only Nesting is refreshed on each run, then the block is pushed so
    /// the active try sits on top of the stack.
    /// </summary>
    internal class Try : SimCoreCommand
    {
        public override void Execute()
        {
            EC.VerifyEndOfLine();
            string key = EC.CurrentPositionKey;
            SimTryCatchBlock tryCatchBlock = null;
            if (!Engine.TryCatchBlockMap.TryGetValue(key, out tryCatchBlock))
                tryCatchBlock = ScanTryCatchBlock(key);
            tryCatchBlock.Nesting = EC.Nesting; // set for each execute

            Engine.TryCatchBlockMapStack.Push(tryCatchBlock);
        }

        /// <summary>
        /// Scans forward from the line after "try" to its matching "endtry". Exactly one catch is
        /// required at depth 0, and it may name an exception variable, stored in lower case.
        /// Reaching end of file or a procedure delimiter first is an error reported against the try
        /// line.
        /// </summary>
        private SimTryCatchBlock ScanTryCatchBlock(string key)
        {
            SimTryCatchBlock localTryCatch = new SimTryCatchBlock();
            localTryCatch.Nesting = EC.Nesting;
            localTryCatch.TryLine = EC.Line;

            SimLine tryLine = EC.Line;
            int currentTokenPosition = EC.CurrentTokenPosition;

            int nestedTryBlocks = 0;
            bool catchFound = false;
            EC.NextLine();
            while (true) {
                if (EC.AtEOF)
                    throw new SimLineException(SimLineExceptionType.EndOfFileOnTryCatchBlock, EC, tryLine);

                if (EC.Token.IsWordToken) {
                    if (EC.Token.is_procedure_delimiter_cmd())
                        throw new SimLineException(SimLineExceptionType.UnterminatedTryCatchBlock, EC, tryLine);

                    // Depth counting: for "try, try, catch, endtry, catch e, endtry", the inner
                    // try raises the depth to 1, so its catch is ignored and its endtry returns
                    // the depth to 0. The scan then uses "catch e" and the final endtry.
                    if (EC.Token.IsWord("try")) {
                        nestedTryBlocks++; // increment nest
                    }
                    else if ((nestedTryBlocks > 0) && (EC.Token.IsWord("endtry"))) {
                        nestedTryBlocks--; // close nested try
                    }
                    else if ((nestedTryBlocks == 0) && (EC.Token.IsWord("catch"))) {
                        if (catchFound)
                            throw new SimLineException(SimLineExceptionType.TryHadMultipleCatches, EC, tryLine);
                        localTryCatch.CatchLine = EC.Line;
                        catchFound = true;
                        EC.NextToken();
                        if (EC.Token.IsWordToken)
                            localTryCatch.ExceptionVarName = EC.Token.Text.ToLower();
                        else if (!EC.AtEOL)
                            throw new SimTokenException(SimTokenExceptionType.UnexpectedToken, EC);
                    }
                    else if ((nestedTryBlocks == 0) && (EC.Token.IsWord("endtry"))) {
                        if (!catchFound)
                            throw new SimLineException(SimLineExceptionType.TryHadNoCatch, EC, tryLine);
                        localTryCatch.EndTryLine = EC.Line;
                        break;
                    }
                }
                EC.NextLine();
            }

            // put into global environment map
            Engine.TryCatchBlockMap.Add(key, localTryCatch);

            // Linking catch to endtry lets a normal pass through the try body skip the catch
            // section.
            localTryCatch.CatchLine.JumpLine = localTryCatch.EndTryLine;
            // Return to the try line and token position so execution continues from where the scan
            // began.
            EC.JumpTo(tryLine);
            EC.CurrentTokenPosition = currentTokenPosition;


            return localTryCatch;
        }
    }

    /// <summary>
    /// Reached when the try body runs to its end without an exception. The try's block is popped,
    /// and execution moves to the line after endtry through the JumpLine set by the scan.
    /// </summary>
    internal class Catch : SimCoreCommand
    {
        public override bool AdvanceLineWhenComplete
        {
            get
            {
                return false;
            }
        }

        public override void Execute()
        {
            Engine.TryCatchBlockMapStack.Pop();
            EC.JumpTo(EC.Line.JumpLine);
            EC.NextLine();
        }
    }

    internal class EndTry : SimCoreCommand
    {
        public override void Execute()
        {
            // Only checks that nothing follows "endtry"; on the normal path Catch has already
            // popped the block and jumped past this line.
            EC.VerifyEndOfLine();
        }
    }

    #endregion

    #region Throw

    internal class Throw : SimCoreCommand
    {
        /// <summary>
        /// Evaluates one expression that must be an object holding an Exception, and throws that
        /// same instance. Anything else raises ExpectedExceptionToBeThrown, and extra tokens after
        /// the expression are rejected.
        /// </summary>
        public override void Execute()
        {
            var exp = EC.evaluate_expression();


            if (exp.type != value_definition_type.EXP_OBJECT || !(exp.Obj is Exception))
                throw new SimLineException(SimLineExceptionType.ExpectedExceptionToBeThrown, EC);
            EC.VerifyEndOfLine();
            throw (exp).Obj as Exception;	// rethrow the original one.
        }
    }

    #endregion

    #region VAR - CONST

    internal abstract class _BaseVar : SimCoreCommand
    {
        /// <summary>
        /// Declares a comma-separated list of variables, each optionally followed by "=" and an
        /// initial value; readOnly and localScopeOnly are stored on each definition. A scalar takes
        /// one expression. An array takes "[" values "]", assigned to positions 0, 1, 2 in order,
        /// so three values fill the first three elements.
        /// </summary>
        protected void Process(bool readOnly, bool localScopeOnly)
        {
            while (true) {
                // Checked for each declared name before it is created, so a local-only declaration
                // is refused in global context.
                if (localScopeOnly && EC.InGlobalContext)
                    throw new SimTokenException(SimTokenExceptionType.CannotDeclareLocalVariableAtGlobalLevel, EC);
                var def = EC.process_variable_declaration();
                EC.create_variable(def);

                def.ReadOnly = readOnly;
                def.LocalScopeOnly = localScopeOnly;

                // End of line ends the list and a comma moves to the next name; anything else must
                // be "=" starting an initialiser.
                if (EC.AtEOL)
                    break;
                else if (EC.Token.TokenType == SimTokenType.Comma) {
                    EC.NextToken();
                    continue;
                }

                // Attempt to assign 

                if (EC.Token.TokenType != SimTokenType.Equals)
                    throw new SimTokenException(SimTokenExceptionType.UnexpectedToken, EC);

                // A definition with exactly one element is initialised as a scalar.
                if (def.elements_in_array == 1) {
                    // non-array
                    EC.NextToken();
                    var evalValue = EC.evaluate_expression();

                    variable_instance_type inst = new variable_instance_type(def, 0);
                    EC.assign_value_to_variable(inst, evalValue);

                    if (EC.AtEOL)
                        break;

                    EC.VerifyCurrentTokenType(SimTokenType.Comma, PosCoreTransText.Text.GetString(
                                                                      PosCoreText.EExtensibilityErrorsIds.
                                                                          ExpectedCommaGotExpressionElement));
                }
                else {
                    // assign array
                    EC.NextToken();
                    EC.VerifyCurrentTokenType(SimTokenType.LeftBracket, PosCoreTransText.Text.GetString(
                                                                            PosCoreText.EExtensibilityErrorsIds.
                                                                                ExpectedLeftBracketGotArrayElement));
                    int position = 0;
                    // Commas between array values are optional, and "[]" assigns nothing; reaching
                    // end of line before "]" is an error.
                    do {
                        if (EC.AtEOL)
                            throw new SimLineException(SimLineExceptionType.UnexpectedEndOfLineEncountered, EC);
                        if (EC.Token.Is(SimTokenType.RightBracket)) {
                            EC.NextToken();
                            break;
                        }

                        var evalValue = EC.evaluate_expression();

                        variable_instance_type inst = new variable_instance_type(def, position++);
                        EC.assign_value_to_variable(inst, evalValue);

                        if (EC.Token.Is(SimTokenType.Comma))
                            EC.NextToken();
                    } while (true);

                    if (EC.AtEOL)
                        break;

                    EC.VerifyCurrentTokenType(SimTokenType.Comma, PosCoreTransText.Text.GetString(
                                                                      PosCoreText.EExtensibilityErrorsIds.
                                                                          ExpectedCommaGotExpressionElement));
                }
            }
        }
    }

    internal class Var : _BaseVar
    {
        /// <summary>
        /// All four declaration commands may run outside an event.
        /// </summary>
        public override bool AllowedOutsideEvent
        {
            get
            {
                return true;
            }
        }

        public override void Execute()
        {
            // Writable and not limited to local scope.
            Process(false, false);
        }
    }

    internal class Const : _BaseVar
    {
        public override bool AllowedOutsideEvent
        {
            get
            {
                return true;
            }
        }

        public override void Execute()
        {
            // Read-only and not limited to local scope.
            Process(true, false);
        }
    }

    internal class Lvar : _BaseVar
    {
        public override bool AllowedOutsideEvent
        {
            get
            {
                return true;
            }
        }

        public override void Execute()
        {
            // Writable and local scope only.
            Process(false, true);
        }
    }

    internal class Lconst : _BaseVar
    {
        public override bool AllowedOutsideEvent
        {
            get
            {
                return true;
            }
        }

        public override void Execute()
        {
            // Read-only and local scope only.
            Process(true, true);
        }
    }
    #endregion

    #region WHILE

    /// <summary>
    /// On first run, scans forward to the matching endwhile while counting nested while/endwhile
    /// pairs, and links both lines through JumpLine so later runs skip the scan. It then evaluates
    /// the condition: non-zero continues on the next line, and zero jumps to endwhile and continues
    /// after it.
    /// </summary>
    internal class While : SimCoreCommand
    {
        public override bool AdvanceLineWhenComplete
        {
            get
            {
                return false;
            }
        }

        public override void Execute()
        {
            if (EC.Line.JumpLine == null) {			// fixup jump line
                int loop_count = 0;
                SimLine WhileLine = EC.Line;
                int currentTokenPosition = EC.CurrentTokenPosition;

                // A procedure delimiter or end of file before the match is reported as
                // NoMatchForWhile against the while line.
                EC.NextLine();

                while (true) {
                    if (EC.AtEOF)
                        throw new SimLineException(SimLineExceptionType.NoMatchForWhile, EC, WhileLine);

                    if (EC.Token.IsWordToken) {
                        if (EC.Token.is_procedure_delimiter_cmd())
                            throw new SimLineException(SimLineExceptionType.NoMatchForWhile, EC, WhileLine);

                        if (EC.Token.IsWordLc("while"))
                            loop_count++;
                        else if ((loop_count != 0) && (EC.Token.IsWordLc("endwhile")))
                            loop_count--;
                        else
                            if ((loop_count == 0) &&
                                EC.Token.IsWordLc("endwhile")) {
                                SimLine endWhileLine = EC.Line;
                                WhileLine.JumpLine = endWhileLine;
                                endWhileLine.JumpLine = WhileLine;
                                break;
                            }
                    }

                    if (loop_count < 0)
                        throw new SimLineException(SimLineExceptionType.NoMatchForWhile, EC, WhileLine);

                    EC.NextLine();
                }

                // Restore the while line and token position so the condition is read after the
                // scan.
                EC.JumpTo(WhileLine);
                EC.CurrentTokenPosition = currentTokenPosition;
            }

            value_type res = EC.evaluate_integer_expression();
            EC.VerifyEndOfLine();
            if (res.Int != 0) {
                EC.NextLine();
                return;
            }

            EC.JumpTo(EC.Line.JumpLine);
            EC.NextLine();
        }
    }

    /// <summary>
    /// Jumps back to the linked while line, which re-evaluates the condition. The link exists only
    /// after that while has run at least once; without it, EndwhileWithoutWhile is raised.
    /// </summary>
    internal class Endwhile : SimCoreCommand
    {
        public override bool AdvanceLineWhenComplete
        {
            get
            {
                return false;
            }
        }

        public override void Execute()
        {
            EC.VerifyEndOfLine();

            if (EC.Line.JumpLine == null)
                throw new SimLineException(SimLineExceptionType.EndwhileWithoutWhile, EC);

            EC.JumpTo(EC.Line.JumpLine);
        }
    }

    #endregion

    #region SimCoreCommand
    /// <summary>
    /// Base for script commands. AllowedOutsideEvent defaults to false and AdvanceLineWhenComplete
    /// to true, and subclasses override either as needed.
    /// </summary>
    internal abstract class SimCoreCommand : SimBaseEnvironment
    {
        public abstract void Execute();
        public virtual bool AllowedOutsideEvent
        {
            get
            {
                return false;
            }
        }
        public virtual bool AdvanceLineWhenComplete
        {
            get
            {
                return true;
            }
        }

        protected void CheckEOL()
        {
            // Raises ExpectedEndOfLine if any tokens remain on the line.
            if (!EC.AtEOL)
                throw new SimLineException(SimLineExceptionType.ExpectedEndOfLine, EC);
        }

        protected void CopyStateTo(SimCoreCommand command)
        {
            // Shares this command's Engine with another command instance.
            command.Engine = Engine;
        }
    }
    #endregion

    #region NOOP

    internal class Noop : SimCoreCommand
    {
        public override bool AllowedOutsideEvent
        {
            get
            {
                return true;
            }
        }

        public override void Execute()
        {
            // no operation
        }
    }
    #endregion

    #region Format, Split
    internal class SetLocalScoping : SimCoreCommand
    {
        public override bool AllowedOutsideEvent
        {
            get
            {
                return true;
            }
        }

        public override void Execute()
        {
            // Sets the global LocalScoping flag from a boolean expression.
            Global.LocalScoping = EC.evaluate_bool_expression();
        }
    }

    internal abstract class OutputDebugBase : SimCoreCommand
    {
        /// <summary>
        /// Formats the rest of the line, if any, with no size limit and no separator, and passes it
        /// with the prefix to DebugOutput. toOutputWindow is passed through unchanged.
        /// </summary>
        protected void Run(string prefix, bool toOutputWindow)
        {
            string str = "";

            if (!EC.AtEOL)
                str = EC.format_line(int.MaxValue, '\0', false, false);

            EC.DebugOutput(prefix, str, toOutputWindow);

            EC.VerifyEndOfLine();
        }
    }

    internal class OutputDebugString : OutputDebugBase
    {
        public override void Execute()
        {
            Run("", false);
        }
    }

    internal class OutputDebuggerWindow : OutputDebugBase
    {
        public override void Execute()
        {
            Run("", true);
        }
    }

    internal class OutputDebugMarker : OutputDebugBase
    {
        public override void Execute()
        {
            // Uses the engine's debug marker as the prefix.
            Run(EC.GetDebugMarker(), false);
        }
    }

    internal abstract class _BaseFormat : SimCoreCommand
    {
        /// <summary>
        /// Parses "dest [, sep] as items". The destination must be a variable or a system variable,
        /// and a user variable must hold a string. The optional separator is the first character of
        /// a non-empty string expression. format_line gets the destination's element size, or 0 for
        /// a system variable that has no definition.
        /// </summary>
        protected void format_command(bool quote_strings)
        {
            EC.VerifyNotEndOfLine();

            SimToken dstToken = EC.Token;
            variable_instance_type dstInst = EC.get_object_instance(false);

            if (dstInst == null)
                throw new SimTokenException(SimTokenExceptionType.VariableUndefined, EC, dstToken);
            if (dstInst.context != context_type.IS_VARIABLE &&
                dstInst.context != context_type.IS_SYSTEM_VARIABLE)
                throw new SimTokenException(SimTokenExceptionType.ExpectedVariable, EC, dstToken);

            if ((dstInst.context == context_type.IS_VARIABLE) && (dstInst.type != value_definition_type.EXP_STRING))
                throw new SimTokenException(SimTokenExceptionType.ExpectedStringVariable, EC, dstToken);

            char separator = '\0';

            if (EC.Token.Is(SimTokenType.Comma)) {
                EC.NextToken();
                var sep = EC.evaluate_expression();
                if (sep.type != value_definition_type.EXP_STRING)
                    throw new SimLineException(SimLineExceptionType.SeparatorMustBeString, EC);
                if (sep.Str.Length == 0)
                    throw new SimLineException(SimLineExceptionType.SeparatorZeroLength, EC);
                separator = sep.Str[0];
            }

            EC.VerifyCurrentWordTokenType("as");

            int size = 0;

            if (dstInst.var_def != null)	// may be null if a system variable
                size = dstInst.var_def.size_of_element_in_bytes;

            string formattedString = EC.format_line(size, separator, quote_strings, false);

            // assign the new value
            EC.assign_value_to_variable(dstInst, new value_type(formattedString));
        }
    }

    internal class Format : _BaseFormat
    {
        public override void Execute()
        {
            format_command(false);
        }
    }

    internal class Formatq : _BaseFormat
    {
        public override void Execute()
        {
            format_command(true);
        }
    }

    /// <summary>
    /// Copies a string into a string variable, writing each control character as its hex code in
    /// angle brackets. Each such code is counted as 6 positions whatever its real length, and at
    /// least 6 must remain. For example, a tab (9) becomes "&lt;9&gt;" yet uses 6 of the buffer
    /// size, and a printable character past the size raises StringOverflow.
    /// </summary>
    internal class FormatBuffer : SimCoreCommand
    {
        public override void Execute()
        {
            variable_instance_type var = new variable_instance_type();
            value_type val = new value_type();

            EC.get_next_string(ref val, get_value_option_type.GT_CHECK_FOR_COMMA);
            EC.get_next_lstring(ref var, get_value_option_type.GT_CHECK_FOR_END_OF_LINE);

            int bufferSize = var.var_def.size_of_element_in_bytes;
            int bufferPos = 0;

            var sb = new System.Text.StringBuilder();
            foreach (char c in val.Str.ToCharArray()) {
                if (!char.IsControl(c)) {
                    if (bufferPos >= bufferSize)
                        throw new SimLineException(SimLineExceptionType.StringOverflow, EC);
                    sb.Append(c);
                    ++bufferPos;
                }
                else {
                    if ((bufferSize - bufferPos) < (6))
                        throw new SimLineException(SimLineExceptionType.StringOverflow, EC);

                    int value = Convert.ToInt32(c);
                    sb.Append(string.Format("<{0:X}>", value));
                    bufferPos += 6;
                }
            }

            EC.assign_value_to_variable(var, new value_type(sb.ToString()));
        }
    }

    internal abstract class _BaseSplit : SimCoreCommand
    {
        /// <summary>
        /// Reads the source string and a separator string, then leaves the rest of the line to
        /// isl_split_line. Only the separator's first character is used, and an empty separator is
        /// rejected.
        /// </summary>
        protected void split_command(bool quote_strings)
        {
            value_type tempStr = new value_type();
            value_type tempSep = new value_type();

            EC.get_next_string(ref tempStr, get_value_option_type.GT_CHECK_FOR_COMMA);
            EC.get_next_string(ref tempSep, get_value_option_type.GT_CHECK_FOR_COMMA);

            if (tempSep.Str.Length == 0)
                throw new SimLineException(SimLineExceptionType.SeparatorMustBeNonZeroLength, EC);

            char separator = tempSep.Str[0];
            EC.isl_split_line(tempStr.Str, separator, quote_strings);
        }
    }

    internal class Split : _BaseSplit
    {
        public override void Execute()
        {
            split_command(false);
        }
    }

    internal class Splitq : _BaseSplit
    {
        public override void Execute()
        {
            split_command(true);
        }
    }

    internal class LowerCase : SimCoreCommand
    {
        public override void Execute()
        {
            // Reads a string variable, lowercases its value and writes it back to the same
            // variable.
            variable_instance_type var = new variable_instance_type();
            EC.get_next_lstring(ref var, get_value_option_type.GT_CHECK_FOR_END_OF_LINE);
            var val = EC.assign_variable_to_value(var);
            EC.assign_value_to_variable(var, new value_type(val.Str.ToLower()));
        }
    }

    internal class UpperCase : SimCoreCommand
    {
        public override void Execute()
        {
            // Reads a string variable, uppercases its value and writes it back to the same
            // variable.
            variable_instance_type var = new variable_instance_type();
            EC.get_next_lstring(ref var, get_value_option_type.GT_CHECK_FOR_END_OF_LINE);
            var val = EC.assign_variable_to_value(var);
            EC.assign_value_to_variable(var, new value_type(val.Str.ToUpper()));
        }
    }
    #endregion
}
