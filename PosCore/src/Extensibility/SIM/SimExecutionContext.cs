/*
 * Walks a tokenized script one line and one token at a time and evaluates it. A cursor made of a
 * line index, a token index and the cached current line and token changes only through
 * SetLineIndex and SetTokenIndex, and each parsing or evaluating method reads the current token
 * and advances as it consumes input. get_operand and evaluate_expression resolve constants,
 * variables, system and internal variables, function calls and managed objects, then turn each
 * operand pair into an object, decimal, integer or string operation. Variables live in a heap
 * owned by each context and are looked up either locally plus the engine's global frame or along
 * the chain of parent contexts. Assignment, declaration, input splitting and output formatting are
 * all built on this cursor and evaluator, and errors are raised as SimLineException or
 * SimTokenException carrying the context.
 */
using System;
using System.Collections.Generic;
using System.Text;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.Text;
using Elmetor.Ops;
using EExtensibilityErrorsIds = Elmetor.Ops.PosCoreText.EExtensibilityErrorsIds;

namespace Elmetor.PosCore.Extensibility.SIM
{
    internal partial class SimExecutionContext
    {
        /// <summary>
        /// Both flags start true, so a new context reports end of file and end of line until Reset,
        /// JumpTo or CopyStateTo places it on a real line. The other cursor members read these
        /// flags instead of recomputing bounds.
        /// </summary>
        bool _atEOF = true;
        bool _atEOL = true;
        int _lineIndex;     // Index of the current line.
        int _tokenIndex;    // Index of the current token.
        SimLine _currentLine;
        /// <summary>
        /// Cached token count of _currentLine, zero when no line is loaded. NextToken, TokensLeft,
        /// TokenTypesAre and NextTokenIs compare _tokenIndex against it, so it must be refreshed
        /// whenever _currentLine changes, which SetLineIndex does.
        /// </summary>
        int _currentLineTokenCount;
        /// <summary>
        /// The token under the cursor. It holds the shared sentinel instead of null whenever the
        /// cursor is past the last token or past the last line, so callers can test its type
        /// without null checks.
        /// </summary>
        SimToken _currentToken;
        /// <summary>
        /// One end-of-line sentinel shared by every context, built once by the static constructor
        /// with empty text and the EndOfLine type.
        /// </summary>
        static SimToken _eolToken;

        SimEngine m_Engine;

        /// <summary>
        /// Each context owns its own heap of declared variables; pt_to_variable searches it first
        /// and then, depending on the scoping mode, the global stack frame's heap or the heaps of
        /// parent contexts.
        /// </summary>
        SimVariableHeap m_VariableHeap = new SimVariableHeap();

        /// <summary>
        /// Link to the calling context. pt_to_variable follows these links outward when local
        /// scoping is off, and CleanUp clears it.
        /// </summary>
        public SimExecutionContext ParentExecutionContext;
        /// <summary>
        /// Depth of the context: 0 is global, 1 an event, anything higher a sub. create_variable
        /// stamps it on each new variable, and pt_to_variable compares it for variables limited to
        /// local scope.
        /// </summary>
        public int Nesting;
        /// <summary>
        /// Name shown by GetDebugMarker when this context runs a sub.
        /// </summary>
        public string CallingSub;
        public int CallingLine;

        #region Constructors + CleanUp

        /// <summary>
        /// The cursor is not put on any line here; _currentToken is set to the sentinel so Token is
        /// usable at once, and callers position the cursor with Reset, JumpTo or CopyStateTo before
        /// executing.
        /// </summary>
        public SimExecutionContext(SimEngine engine, SimExecutionContext parent)
        {
            m_Engine = engine;
            ParentExecutionContext = parent;
            _currentToken = _eolToken;
        }

        /// <summary>
        /// Releases the variable heap and drops the engine and parent links. Members that go
        /// through m_Engine, such as Global, the line list and the evaluators, cannot be used on
        /// this context afterwards.
        /// </summary>
        internal void CleanUp()
        {
            m_VariableHeap.CleanUp();
            m_Engine = null;
            ParentExecutionContext = null;
        }
        #endregion

        #region Memebers, Properties and Methods

        /// <summary>
        /// Runs before the first instance is built, so the instance constructor can already copy
        /// _eolToken into _currentToken.
        /// </summary>
        static SimExecutionContext()
        {
            _eolToken = new SimToken(string.Empty, SimTokenType.EndOfLine, 0);
        }

        /// <summary>
        /// Moves the cursor to a line and recomputes the end-of-file and end-of-line flags. End of
        /// line is measured against the old _tokenIndex and _currentToken is not reloaded, which is
        /// why callers follow this with SetTokenIndex. Example: in a three-line program, index 3
        /// sets end of file, clears the line and leaves the token count at 0.
        /// </summary>
        void SetLineIndex(int index)
        {
            _lineIndex = index;
            _atEOF = true;
            _atEOL = true;
            _currentLine = null;
            _currentLineTokenCount = 0;

            // Without a program the flags stay true and the context behaves as if it were past the
            // end.
            if (m_Lines != null)
            {
                _atEOF = _lineIndex >= m_Lines.Count;
                if (!_atEOF)
                {
                    _currentLine = m_Lines[_lineIndex];
                    _currentLineTokenCount = _currentLine.Tokens.Count;
                    _atEOL = _tokenIndex >= _currentLineTokenCount;
                }
            }
        }

        /// <summary>
        /// Stores the index and loads _currentToken from the current line, or the sentinel when at
        /// end of file or past the last token. It relies on _atEOF, _currentLine and the token
        /// count left by SetLineIndex. Example: on a four-token line, index 2 gives the third token
        /// and index 4 gives end of line with the sentinel.
        /// </summary>
        void SetTokenIndex(int index)
        {
            _tokenIndex = index;
            // End of file implies end of line, so the index is only tested when a line is loaded.
            _atEOL = _atEOF;

            if (!_atEOL && _currentLine != null)
            {
                _atEOL = _tokenIndex >= _currentLineTokenCount;
            }

            if (_atEOL)
            {
                _currentToken = _eolToken;
            }
            else
            {
                _currentToken = _currentLine.Tokens[_tokenIndex];
            }
        }

        /// <summary>
        /// Fetched from the engine on every access, so the context always reads the engine's
        /// current program; SetLineIndex checks it for null.
        /// </summary>
        SimProgram m_Lines
        {
            get { return m_Engine.Program; }
        }

        /// <summary>
        /// Shared settings and counters such as LinesExecuted, the scoping mode and formatting
        /// defaults, all held by the engine.
        /// </summary>
        public SimGlobal Global
        {
            get { return m_Engine.Global; }
        }

        /// <summary>
        /// Derived only from Nesting; exactly one of the three context tests is true for any
        /// non-negative depth.
        /// </summary>
        public bool InGlobalContext
        {
            get { return (Nesting == 0); }
        }

        public bool InEventContext
        {
            get { return (Nesting == 1); }
        }

        public bool InSubContext
        {
            get { return (Nesting > 1); }
        }


        public bool AtEOF
        {
            get { return _atEOF; }
        }

        public bool AtEOL
        {
            get { return _atEOL; }
        }

        public SimLine Line
        {
            get { return _currentLine; }
        }

        /// <summary>
        /// Cursor position as "line:token" with zero-based indexes, for example "3:2" for the third
        /// token of the fourth line.
        /// </summary>
        public string CurrentPositionKey
        {
            get { return string.Format("{0}:{1}", _lineIndex, _tokenIndex); }
        }

        /// <summary>
        /// The variables declared in this context only, not those visible from parents or the
        /// global frame.
        /// </summary>
        public IList<variable_definition_type> Variables
        {
            get { return m_VariableHeap.Variables; }
        }

        public SimToken Token
        {
            get { return _currentToken; }
        }

        /// <summary>
        /// Reading gives the raw token index; writing goes through SetTokenIndex, so the flags and
        /// the current token stay consistent. evaluate_expression uses it to rewind to an operand.
        /// </summary>
        public int CurrentTokenPosition
        {
            get { return _tokenIndex; }
            set { SetTokenIndex(value); }
        }

        /// <summary>
        /// This method advances to the start of the next line.
        /// </summary>
        internal SimLine NextLine()
        {
            // Line first, then token 0: SetTokenIndex reads the line that SetLineIndex has just
            // loaded, so the order matters.
            SetLineIndex(_lineIndex + 1);
            SetTokenIndex(0);

            // Every line advance counts toward the run limit, while Reset and JumpTo do not. A
            // MaxLinesToRun of 0 means no limit; with a limit of 1000, the call that brings the
            // count to 1000 throws.
            Global.LinesExecuted++;
            if (Global.MaxLinesToRun != 0 && Global.LinesExecuted >= Global.MaxLinesToRun)
            {
                throw new SimLineException(SimLineExceptionType.MaxLinesExecuted, this);
            }

            // Returns null once the cursor moves past the last line, because no line is loaded
            // then.
            return Line;
        }

        /// <summary>
        /// This method increments the token index, and returns the new token.
        /// </summary>
        internal SimToken NextToken()
        {
            // The index stops at the token count, so repeated calls at end of line keep returning
            // the sentinel.
            if (_tokenIndex < _currentLineTokenCount)
            {
                SetTokenIndex(_tokenIndex + 1);
            }

            return _currentToken;
        }

        /// <summary>
        /// This method decrements the token index.
        /// </summary>
        internal void PreviousToken()
        {
            // Stops at the first token; at index 0 this does nothing.
            if (_tokenIndex > 0)
            {
                SetTokenIndex(_tokenIndex - 1);
            }
        }

        /// <summary>
        /// This method increments the token index. It throws a SimLineException when the
        /// previous token index was at EndOfLine.
        /// </summary>
        internal SimToken ConsumeToken()
        {
            // Unlike NextToken, which is harmless at end of line, running out of tokens here is a
            // script error.
            if (_atEOL)
            {
                throw (new SimLineException(SimLineExceptionType.UnexpectedEndOfLineEncountered, this));
            }

            return NextToken();
        }

        /// <summary>
        /// This method resets the execution context index to BOF.
        /// </summary>
        internal void Reset()
        {
            // Puts the cursor on the first token of the first line, or leaves it at end of file
            // when the program is empty.
            SetLineIndex(0);
            SetTokenIndex(0);
        }

        /// <summary>
        /// This method sets the execution context to that of the specified SimLine object.
        /// </summary>
        internal void JumpTo(SimLine line)
        {
            // Uses the line's own LineIndex, so the SimLine must come from the program this
            // context reads; the cursor lands on its first token.
            SetLineIndex(line.LineIndex);
            SetTokenIndex(0);
        }

        /// <summary>
        /// This method verifies that the current token is of the specified text, throwing a
        /// SimExpectedEncounteredException when they are not equal in kind and type. An optional
        /// argument of true tells the method whether to advance the Execution object to the next
        /// token when the current token is verified.
        /// </summary>
        internal void VerifyCurrentWordTokenType(string text, bool advanceToken)
        {
            // IsWord compares the token against the expected word; the exception reports both the
            // expected text and the token found.
            if (!_currentToken.IsWord(text))
            {
                throw (new SimExpectedEncounteredException(this, text, _currentToken));
            }

            if (advanceToken)
            {
                NextToken();
            }
        }

        /// <summary>
        /// Same check, always stepping past the word once it matches.
        /// </summary>
        internal void VerifyCurrentWordTokenType(string text)
        {
            VerifyCurrentWordTokenType(text, true);
        }

        /// <summary>
        /// This method verifies that the current token is of the specified type, throwing a
        /// SimExpectedEncounteredException with the specified text when it is not. An optional
        /// argument of true tells the method whether to advance the Execution object to the next
        /// token when the current token is verified.
        /// </summary>
        internal void VerifyCurrentTokenType(SimTokenType ttype, string text, bool advanceToken)
        {
            // Only the token type is compared; text is used only in the error message.
            if (_currentToken.TokenType != ttype)
            {
                throw new SimExpectedEncounteredException(this, text, _currentToken);
            }

            if (advanceToken)
            {
                this.NextToken();
            }
        }

        internal void VerifyCurrentTokenType(SimTokenType ttype, string text)
        {
            this.VerifyCurrentTokenType(ttype, text, true);
        }

        /// <summary>
        /// With no expected text given, the message reuses the current token's own text.
        /// </summary>
        internal void VerifyCurrentTokenType(SimTokenType ttype)
        {
            this.VerifyCurrentTokenType(ttype, _currentToken.Text, true);
        }

        /// <summary>
        /// This method verifies that the previous token was the last on the line and throws
        /// a SimTokenException if this is not the case. 
        /// </summary>
        internal void VerifyEndOfLine()
        {
            // Passes only when every token of the statement has been consumed; a leftover token is
            // reported as unexpected.
            if (!_atEOL)
            {
                throw new SimTokenException(SimTokenExceptionType.UnexpectedToken, this);
            }
        }

        /// <summary>
        /// This method verifies that the previous token was not the last on the line and throws
        /// a SimLineException if this is not the case. 
        /// </summary>
        internal void VerifyNotEndOfLine()
        {
            // Used before reading a token a statement requires, so a missing one is reported as an
            // early end of line.
            if (_atEOL)
            {
                throw new SimLineException(SimLineExceptionType.UnexpectedEndOfLineEncountered, this);
            }
        }

        /// <summary>
        /// This method copies the current location variables, i.e., the line index and token
        /// index to the specified SimExecutionContext. This is useful when you want to push
        /// the stack but save off the same execution context locations.
        /// </summary>
        internal void CopyStateTo(SimExecutionContext ec)
        {
            // The target's SetLineIndex reads the target's own engine program, so the position
            // only matches when both contexts share an engine.
            ec.SetLineIndex(_lineIndex);
            ec.SetTokenIndex(_tokenIndex);
        }

        /// <summary>
        /// Tokens from the cursor to the end of the line, counting the current one. Example: four
        /// tokens with the cursor on index 1 gives 3; with no line loaded it is 0.
        /// </summary>
        internal int TokensLeft
        {
            get
            {
                if (_currentLine != null)
                    return _currentLineTokenCount - _tokenIndex;

                return 0;
            }
        }

        /// <summary>
        /// Matches a run of token types starting at the current token without moving the cursor.
        /// Checking TokensLeft first keeps every index inside the token list. format_line uses it
        /// to spot a list item such as "name[]".
        /// </summary>
        internal bool TokenTypesAre(params SimTokenType[] ttypes)
        {
            int i;

            if (TokensLeft < ttypes.Length)
            {
                return false;
            }

            for (i = 0; i < ttypes.Length; i++)
            {
                if (!_currentLine.Tokens[_tokenIndex + i].Is(ttypes[i]))
                {
                    return false;
                }
            }

            return true;
        }

        //
        // Advanced the current token to the first occurance of a particular
        // token type.
        //
        internal bool SkipToTokenType(SimTokenType type)
        {
            // Stops on a matching token and returns true, or returns false with the cursor left at
            // end of line; callers that need the old position must save and restore it, as
            // ExecuteManagedOperation does.
            while (true)
            {
                if (_atEOF || _atEOL)
                {
                    return false;
                }

                if (_currentToken.Is(type))
                {
                    break;
                }

                NextToken();
            }

            return true;
        }

        /// <summary>
        /// Rewinds within the current line only; the line index and run counter are untouched.
        /// </summary>
        internal void ResetToStartOfLine()
        {
            SetTokenIndex(0);
        }

        /// <summary>
        /// Inspects the token after the current one without moving the cursor and returns true when
        /// it matches any of the given types; with no line loaded it returns false.
        /// </summary>
        internal bool NextTokenIs(params SimTokenType[] types)
        {
            if (_currentLine != null && (_tokenIndex < _currentLineTokenCount - 2))
            {
                SimToken nextToken = _currentLine.Tokens[_tokenIndex + 1];

                foreach (SimTokenType type in types)
                {
                    if (nextToken.Is(type))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Moves through SetTokenIndex, so overshooting the line simply lands on end of line.
        /// </summary>
        internal void AdvanceTokens(int count)
        {
            SetTokenIndex(_tokenIndex + count);
        }

        #endregion

        #region Evaluators

        //
        // Get an operand, returns a value_type struct and optionally a requistion to
        // the variable instance accessed.
        //
        internal value_type get_operand()
        {
            // For callers that only need the value; the variable instance is discarded.
            variable_instance_type instance;

            return get_operand(out instance);
        }

        /// <summary>
        /// Reads one operand at the cursor, with an optional leading minus or "not", and leaves the
        /// cursor on the token after it. The caller also learns which variable was read, if the
        /// operand is a plain variable, so it can act on the variable itself.
        /// </summary>
        internal value_type get_operand(out variable_instance_type req_var_inst)
        {
            // Only one prefix is taken, a minus or the word "not", never both, and it is applied
            // after the operand is fully resolved, so "-(1+2)" gives -3.
            bool is_negative = false;
            bool is_not_function = false;
            value_type operand = new value_type();
            req_var_inst = null;

            //
            // Get the next token that is to be used in evaluation.
            //
            if (_currentToken.TokenType == SimTokenType.Minus)
            {
                is_negative = true;
                this.NextToken();
            }
            else if (_currentToken.IsWordLc("not"))
            {
                is_not_function = true;
                this.NextToken();
            }

            // Kept so an operand that cannot be resolved is reported at the token where it
            // started.
            SimToken opToken = _currentToken;
            
            if (_atEOL)
            {
                throw new SimLineException(SimLineExceptionType.UnexpectedEndOfLineEncountered, this);
            }

            // A parenthesized operand is evaluated recursively, sharing the depth limit, and must
            // be followed by a right parenthesis, which is then consumed.
            if (_currentToken.TokenType == SimTokenType.LeftParenthesis)
            {
                // Expression with parenthesis, recurse and evaluate the new exp.
                NextToken();
                operand = this.evaluate_expression();
                this.VerifyCurrentTokenType(SimTokenType.RightParenthesis, PosCoreTransText.Text.GetString(EExtensibilityErrorsIds.RIGHT_PAR));
            }
            else if (_currentToken.IsWordLc("new"))
            {
                // After "new", the managed bridge builds an object from the tokens that follow.
                NextToken();
                operand = m_Engine.ManagedBridge.CreateObject(this);
            }
            else
            {
                // Determine the object instance associated with the token.
                variable_instance_type instance;
                // get_object_instance classifies the token; constants, system and internal
                // variables, and variables with their index are already consumed, while functions
                // and managed statics are left for the calls below to parse.
                instance = get_object_instance(false);
                
                if (instance == null)
                {
                    throw new SimTokenException(SimTokenExceptionType.UnableToResolveOperand, this, opToken);
                }

                // Contexts are tested first; only constants reach the type-based cases further
                // down.
                if (instance.context == context_type.IS_FUNCTION)
                {
                    operand = isl_perform_function_call(instance.token);
                }
                else if (instance.context == context_type.IS_SYSTEM_VARIABLE)
                {
                    operand = assign_sys_variable_to_value(instance);
                    CheckToResolveObjectReference(ref req_var_inst, ref operand);
                }
                else if (instance.context == context_type.IS_INTERNAL_VARIABLE)
                {
                    operand = assign_internal_var_to_value(instance);
                }
                else if (instance.context == context_type.IS_MANAGED_STATIC)
                {
                    operand = m_Engine.ManagedBridge.ResolveStaticObjectReference(this);
                }
                else if (instance.context == context_type.IS_VARIABLE)
                {
                    // The value is read through assign_variable_to_value, which copies it, so the
                    // arithmetic evaluate_expression does on the operand never writes back into
                    // the variable.
                    operand = assign_variable_to_value(instance);
                    req_var_inst = instance;
                    CheckToResolveObjectReference(ref req_var_inst, ref operand);
                }
                else if (instance.type == value_definition_type.EXP_INTEGER)
                {
                    // Integer constants keep the token text and let value_type convert it;
                    // monetary constants go through decimal.Parse.
                    operand.IntAsText = instance.token.Text;
                }
                else if (instance.type == value_definition_type.EXP_STRING || instance.type == value_definition_type.EXP_KEY)
                {
                    operand.Str = instance.token.Text;
                }
                else if (instance.type == value_definition_type.EXP_MONETARY)
                {
                    operand.Dec = decimal.Parse(instance.token.Text);
                }
                else
                {
                    throw (new SimTokenException(SimTokenExceptionType.UnableToResolveOperand, this));
                }
            }

            // Example: integer 5 becomes -5 and decimal 2.5 becomes -2.5; a string or object
            // operand is rejected.
            if (is_negative)
            {
                if (operand.IsInteger)
                {
                    operand.Int = -(operand.Int);
                }
                else if (operand.IsDecimal)
                {
                    operand.Dec = -(operand.Dec);
                }
                else
                {
                    throw (new SimTokenException(SimTokenExceptionType.InvalidOperationOnString, this));
                }
            }
            else if (is_not_function)
            {
                // Logical not applies to integers only: 0 becomes 1 and any other value 0, so "not
                // 7" gives 0; decimals and strings throw.
                if (operand.IsInteger)
                {
                    operand.Int = operand.Int != 0 ? 0 : 1;
                }
                else
                {
                    if (operand.IsDecimal)
                    {
                        throw (new SimTokenException(SimTokenExceptionType.InvalidOperationOnDecimal, this));
                    }
                    else
                    {
                        throw (new SimTokenException(SimTokenExceptionType.InvalidOperationOnString, this));
                    }
                }
            }

            return operand;
        }

        /// <summary>
        /// When an object value is followed by "." or "[", the bridge resolves the member or
        /// indexer chain from the cursor and replaces the operand with the result. The variable
        /// instance is cleared because the value is no longer the variable itself.
        /// </summary>
        private void CheckToResolveObjectReference(ref variable_instance_type req_var_inst, ref value_type operand)
        {
            if (operand.type == value_definition_type.EXP_OBJECT)
            {
                if (_currentToken.TokenType == SimTokenType.Period || _currentToken.TokenType == SimTokenType.LeftBracket)
                {
                    operand = m_Engine.ManagedBridge.ResolveInstanceObjectReference(this, operand);
                    req_var_inst = null;
                }
            }
        }

        //
        // Assignment statement.
        // If variable := expression
        //
        internal void ExecuteAssignment()
        {
            // Kept so an undefined target is reported at the statement's first token.
            SimToken tok = _currentToken;
            variable_definition_type var_def;
            
            // Looked up without moving the cursor, so one of three statement forms can be chosen
            // before any token is consumed.
            var_def = pt_to_variable(this.Token);
            
            // An unknown name followed by a period is a static managed member, assigned or called;
            // this form is refused in the global context.
            if (var_def == null && NextTokenIs(SimTokenType.Period))
            {
                if (Nesting == 0)
                {
                    throw new SimLineException(SimLineExceptionType.NotAllowedOutsideEvent, this);
                }
                
                ExecuteManagedOperation(null);
                return;
            }
            else if (var_def != null && var_def.type == value_definition_type.EXP_OBJECT)
            {
                // An object variable is parsed first; a following "." or "[" means a member
                // assignment or call on the object, otherwise the whole object is assigned.
                variable_instance_type instance = get_object_instance(false);

                if (_currentToken.Is(SimTokenType.Period) || _currentToken.Is(SimTokenType.LeftBracket))
                {
                    ExecuteManagedOperation(instance);
                    return;
                }
                else
                {
                    ExecuteNormalAssignment(tok, instance);
                }
            }
            else
            {
                // Any other target, including system variables and unknown names, goes through
                // ordinary assignment, which reports an undefined name.
                variable_instance_type instance = get_object_instance(false);
                ExecuteNormalAssignment(tok, instance);
            }
        }

        /// <summary>
        /// Runs a statement that starts with a managed member path. When "=" appears on the line,
        /// the right side after it is evaluated first, the cursor is rewound to where the path
        /// began, and the bridge assigns the value and parses the path. Without "=", the whole line
        /// must be a single function call.
        /// </summary>
        private void ExecuteManagedOperation(variable_instance_type left_var_inst)
        {
            value_type left = new value_type();

            if (left_var_inst != null)
            {
                // The stored slot is read and then copied, so the bridge receives a snapshot that
                // evaluating the right side cannot change.
                left = left_var_inst.var_def.Data[left_var_inst.element];
            }
            else
            {
                left.Obj = null;
            }

            value_type left_copy = left.Copy();

            // The path's start is saved because SkipToTokenType and the right-side evaluation both
            // move the cursor.
            int currentTokenPosition = this._tokenIndex;
            if (this.SkipToTokenType(SimTokenType.Equals))
            {
                NextToken();
                value_type right = this.evaluate_expression();
                this.SetTokenIndex(currentTokenPosition);
                                
                if (left_var_inst != null)
                {
                    m_Engine.ManagedBridge.AssignValueToInstanceObjectReference(this, left_copy, right);
                }
                else
                {
                    m_Engine.ManagedBridge.AssignValueToStaticObjectReference(this, right);
                }

                // The bridge is expected to leave the cursor on "=", which is verified and
                // consumed here before moving on.
                this.VerifyCurrentTokenType(SimTokenType.Equals);
                this.NextLine();
            }
            else
            {
                // SkipToTokenType left the cursor at end of line, so the line is restarted and
                // evaluated as one operand.
                this.ResetToStartOfLine();

                // The bridge sets this flag while resolving the operand; clearing it first keeps a
                // flag from an earlier statement from passing the check.
                m_Engine.ManagedBridge.LastExpressionWasFunction = false;
                this.get_operand();
                if (!m_Engine.ManagedBridge.LastExpressionWasFunction)
                {
                    throw new SimLineException(SimLineExceptionType.ExpectedFunction, this);
                }
                this.VerifyEndOfLine();
                this.NextLine();
            }
        }

        /// <summary>
        /// Completes "target = expression" once the target is parsed and the cursor sits on "=".
        /// Unknown targets and read-only variables are refused before anything is evaluated, and
        /// nothing may follow the expression.
        /// </summary>
        private void ExecuteNormalAssignment(SimToken firstToken, variable_instance_type left_var_inst)
        {
            if (left_var_inst == null)
            {
                throw new SimTokenException(SimTokenExceptionType.VariableUndefined, this, firstToken);
            }
            if (left_var_inst.var_def != null && left_var_inst.var_def.ReadOnly)
            {
                throw new SimTokenException(SimTokenExceptionType.VariableIsConstant, this, left_var_inst.token);
            }

            VerifyCurrentTokenType(SimTokenType.Equals, PosCoreTransText.Text.GetString(EExtensibilityErrorsIds.EQUALS));

            //
            // Evaluate the right side and assign it to the left.
            //
            value_type right = this.evaluate_expression();
            this.assign_value_to_variable(left_var_inst, right);
            this.VerifyEndOfLine();
            this.NextLine();
        }

        //
        // Evaluate a arithemetic expression....if is complicated.
        //
        public value_type evaluate_expression()
        {
            // For callers that only need the value; the variable instance is discarded.
            variable_instance_type instance;

            return evaluate_expression(out instance);
        }
        
        /// <summary>
        /// Number of evaluate_expression calls currently active on this context, including those
        /// from parentheses and precedence recursion.
        /// </summary>
        int evaluate_depth = 0;

        /// <summary>
        /// Evaluates from the cursor until end of line or a token that is not an operator. After
        /// each operator and operand, if the next operator ranks higher, the cursor rewinds to the
        /// operand and the rest is evaluated recursively. Example "2 + 3 * 4": result 2, operand 3,
        /// then * outranks +, the recursion gives 12 and the result is 14. For "2 * 3 + 4", + does
        /// not outrank *, so 6 is formed first, then 10.
        /// </summary>
        public value_type evaluate_expression(out variable_instance_type req_var_inst)
        {
            SimToken tokenOp;
            value_type operand;
            value_type result;
            int tokenPosition;

            const int MAX_EVALUATE_DEPTH = 32;

            if (_atEOL)
            {
                throw new SimLineException(SimLineExceptionType.ExpectedExpression, this);
            }

            // Once 33 calls are active the next one throws; the finally block below keeps the
            // count right when evaluation fails.
            if (evaluate_depth > MAX_EVALUATE_DEPTH)
            {
                throw new SimLineException(SimLineExceptionType.ExpressionTooDeep, this);
            }

            evaluate_depth++;

            try
            {
                result = get_operand(out req_var_inst);

                //
                // Now iterate over the rest of the stuff in the line.
                //
                while (!_atEOL)
                {
                    // A non-operator token ends the expression and stays under the cursor for the
                    // caller, such as a comma or a format token.
                    tokenOp = this.get_operator();
                    if (tokenOp == null)
                    {
                        break;
                    }

                    //
                    // Get the next one after the operator....
                    //
                    NextToken();     // Bump up the token, skip over operator.
                    if (tokenOp.TokenType == SimTokenType.RightParenthesis)
                    {
                        // Exit...setting back on the right paren.
                        break;
                    }
                    else
                    {
                        tokenPosition = this.CurrentTokenPosition;
                        operand = get_operand();

                        // Once an operator has been applied the result is no longer a plain
                        // variable, so no instance is reported.
                        req_var_inst = null;

                        SimToken nextOp = get_operator();
                        if (nextOp != null)
                        {
                            if (operator_precedence(nextOp) > operator_precedence(tokenOp))
                            {
                                CurrentTokenPosition = tokenPosition;
                                operand = this.evaluate_expression();
                            }
                        }

                        // An object on the left picks object operations; otherwise a decimal on
                        // either side turns both into decimals, then an integer on either side
                        // turns both into integers, and only two strings use string operations.
                        // Examples: 1.5 + 2 gives 3.5; "10" + 5 gives 15; a string that does not
                        // parse as an integer counts as 0.
                        if (result.IsObject)
                        {
                            perform_object_operation(result, operand, tokenOp);
                        }
                        else if (result.IsDecimal || operand.IsDecimal)
                        {
                            // If any side is decimal, convert to decimal only..
                            convert_value_to_monetary(result);
                            convert_value_to_monetary(operand);
                            perform_real_operation(result, operand, tokenOp);
                        }
                        else if (result.IsInteger || operand.IsInteger)
                        {
                            // No decimals.
                            convert_value_to_integer(result);
                            convert_value_to_integer(operand);
                            perform_integer_operation(result, operand, tokenOp);
                        }
                        else
                        {
                            perform_string_operation(result, operand, tokenOp);
                        }
                    }
                }
            }
            finally
            {
                evaluate_depth--;
            }

            return result;
        }

        //
        // Based on the type of operation....higher precedence is done first.
        //
        static int operator_precedence(SimToken operation)
        {
            // Higher numbers bind tighter: * and / rank 4, % ranks 3, +, -, FlatColon and & rank
            // 2, comparisons 1, and and/or 0, as does any unlisted type. Only a strictly higher
            // rank on the next operator triggers recursion, so equal ranks are evaluated left to
            // right.
            int prec = 0;

            switch (operation.TokenType)
            {
                case SimTokenType.Asterisk:
                case SimTokenType.ForwardSlash:
                    prec = 4;
                    break;

                case SimTokenType.Percent:
                    prec = 3;
                    break;
                
                case SimTokenType.Plus:
                case SimTokenType.Minus:
                case SimTokenType.FlatColon:
                case SimTokenType.Ampersand:
                    prec = 2;
                    break;

                case SimTokenType.Equals:
                case SimTokenType.GreatThan:
                case SimTokenType.GreaterThanOrEqual:
                case SimTokenType.LessThan:
                case SimTokenType.LessThanOrEqual:
                case SimTokenType.NotEquals:
                    prec = 1;
                    break;

                case SimTokenType.AndOperator:
                case SimTokenType.OrOperator:
                    prec = 0;
                    break;
            }
            return prec;
        }

        //
        // Retrieve the instance of an identifier or constant.  Look at the context and
        // type of the instance returned to determine what to do....
        //
        public variable_instance_type get_object_instance(bool allow_empty_list)
        {
            // Classifies the current token. Integer, string and real literals become constants,
            // "@" names system variables, "%" names internal variables, declared names become
            // variables, and other words are functions when followed by "(" or managed statics
            // when followed by ".". Constants and system and internal variables are stepped over
            // here; variables were consumed by get_variable_instance; functions and statics keep
            // the cursor on the name. Any other token throws.
            bool need_to_get_next_token = true;

            //
            // Check to see if this is a constant.
            //
            variable_instance_type instance = new variable_instance_type();

            instance.token = _currentToken;
            instance.context = context_type.IS_CONSTANT;

            if (instance.token.TokenType == SimTokenType.Integer)
            {
                instance.type = value_definition_type.EXP_INTEGER;
            }
            else if (instance.token.TokenType == SimTokenType.String)
            {
                instance.type = value_definition_type.EXP_STRING;
            }
            else if (instance.token.TokenType == SimTokenType.Real)
            {
                instance.type = value_definition_type.EXP_MONETARY;
            }
            else if (instance.token.TokenType == SimTokenType.Word)
            {
                //
                // OK, its a word and not a constant.
                // First check to see if it is one of the special system variables.
                //
                if (this.token_is_system_var(instance.token))
                {
                    instance.context = context_type.IS_SYSTEM_VARIABLE;
                    // -1 marks a system variable used without an index; CheckSystemVariable relies
                    // on this value.
                    instance.element = -1;
                    this.NextToken();

                    if (_currentToken.TokenType == SimTokenType.LeftBracket)
                    {
                        this.NextToken();
                        // The bracketed index is kept as written, not shifted to zero-based as
                        // user array indexes are; the right bracket is checked without being
                        // consumed, and the advance at the end steps over it.
                        value_type number = this.evaluate_integer_expression();
                        instance.element = number.Int;
                        this.VerifyCurrentTokenType(SimTokenType.RightBracket, "]", false);
                    }
                    else
                    {
                        // With no bracket, step back onto the name so the advance at the end lands
                        // on the token after it.
                        this.PreviousToken();
                    }
                }
                else if (this.token_is_internal_var(instance.token))
                {
                    instance.context = context_type.IS_INTERNAL_VARIABLE;
                }
                else
                {
                    //
                    // Now let's see if it is a variable name.
                    //
                    variable_instance_type var_inst = get_variable_instance(_currentToken, allow_empty_list);
                    if (var_inst != null)
                    {
                        //
                        // It was a variable name and get_variable_instance() advanced the pointer.
                        //
                        instance.context = context_type.IS_VARIABLE;
                        instance.var_def = var_inst.var_def;

                        instance = var_inst;
                    }
                    else
                    {
                        //
                        // Nope, looks like its either a function, a variable itself, or an error.
                        //
                        this.NextToken();
                        // Looks one token ahead and steps back, leaving the cursor on the name for
                        // the function or bridge call that parses it.
                        SimToken funcTok = _currentToken;
                        this.PreviousToken();

                        if (funcTok.TokenType == SimTokenType.LeftParenthesis)
                        {
                            instance.context = context_type.IS_FUNCTION;
                        }
                        else if (funcTok.TokenType == SimTokenType.Period)
                        {
                            instance.context = context_type.IS_MANAGED_STATIC;
                        }
                        else
                        {
                            //
                            // Damned if I know what this is.....this error is thrown in two places.
                            //
                            throw (new SimTokenException(SimTokenExceptionType.UnableToResolveOperand, this, _currentToken));
                        }
                    }

                    need_to_get_next_token = false;
                }
            }
            else
            {
                //
                // What is this???
                //
                throw new SimTokenException(SimTokenExceptionType.CannotEvaluate, this);
            }

            //
            // Advance to the next token IF we need to....
            //
            if (need_to_get_next_token)
            {
                this.NextToken();    // Get by the token....
            }

            return (instance);
        }

        //
        // Return the value associated with a variable assignment.
        //
        internal value_type assign_variable_to_value(variable_instance_type var_inst)
        {
            // The element is range-checked first, and a copy is returned, so callers may change
            // the value freely.
            this.ValidatevariableInstanceIndex(var_inst);
            value_type retval = var_inst.var_def.Data[var_inst.element].Copy();
            return (retval);
        }

        //
        // Return a key type based on a value.
        //
        internal SimKey assign_value_to_keys(value_type value)
        {
            // Only string values become keys; the text is handed to SimKey.Initialize.
            SimKey key = new SimKey();

            if (value.type != value_definition_type.EXP_STRING)
            {
                throw (new SimLineException(SimLineExceptionType.ValueNotKeyDefinition, this));
            }

            key.Initialize(value.Str);
            return (key);
        }

        //
        // Return a text type based on a key.
        //
        internal value_type assign_keys_to_value(SimKey key)
        {
            // A null key gives a null value rather than an empty string.
            value_type retval = null;

            if (key != null)
            {
                retval = new value_type(key.GetKeyString());
            }

            return (retval);
        }

        //
        // Return the value of a system variable.
        //
        private value_type assign_sys_variable_to_value(variable_instance_type var_inst)
        {
            // The engine resolves the variable, including the element that get_object_instance
            // stored (-1 when no index was given).
            return m_Engine.GetSystemVariable(var_inst);
        }

        //
        // Return the value of an internal ('%') variable; it is looked up by name like a system
        // variable, the prefix dropped.
        //
        private value_type assign_internal_var_to_value(variable_instance_type var_inst)
        {
            return m_Engine.GetSystemVariable(var_inst);
        }

        //
        // Internal variables are read-only.
        //
        private void assign_value_to_internal_var(variable_instance_type var_inst, value_type value)
        {
            throw new SimTokenException(SimTokenExceptionType.InternalVariableNotAssignable, this, var_inst.token);
        }

        //
        // For right now, the only call allowed is an intrinsic function...
        //
        private value_type isl_perform_function_call(SimToken functionToken)
        {
			// The function token is not used; the engine parses and runs the call from this
			// context's cursor.
			return m_Engine.ExecuteFunction();
        }

        //
        // Returns the variable definition pointed to by the specified token.
        //
        public variable_definition_type FindVariable(SimToken token)
        {
            // Unlike pt_to_variable, a non-word or unknown name is an error here, and a reference
            // variable is followed one step to the definition it points at.
            variable_definition_type varDef;

            if (token.TokenType != SimTokenType.Word)
            {
                throw new SimTokenException(SimTokenExceptionType.ExpectedVariable, this, token);
            }

            varDef = this.pt_to_variable(token);

            if (varDef == null)
            {
                throw new SimTokenException(SimTokenExceptionType.VariableUndefined, this, token);
            }

            if (varDef.IsReference)
            {
                varDef = varDef.ReferencedInstance.var_def;
            }

            return varDef;
        }


        //
        // Perform arithemetic operation on the objects.
        //
        private void perform_object_operation(value_type result, value_type operand, SimToken operation)
        {
            // Objects support only identity and type tests: Equals and NotEquals compare
            // references with ==, and IsOperator turns the right side into a string that the
            // bridge checks as a type name. The outcome is stored as 1 or 0 through Int.
            switch (operation.TokenType)
            {
                case SimTokenType.Equals:
                    bool b = result.Obj == operand.Obj;
                    result.Int = (b == true ? 1 : 0);

                    break;

                case SimTokenType.NotEquals:
                    bool c = !(result.Obj == operand.Obj);
                    result.Int = (c == true ? 1 : 0);
                    break;

                case SimTokenType.IsOperator:
                    convert_value_to_string(operand);
                    result.Int = m_Engine.ManagedBridge.InstanceObjectIs(this, result.Obj, operand.Str) ? 1 : 0;
                    break;

                default:
                    throw new SimLineException(SimLineExceptionType.InvalidOperationOnObject, this);
            }
        }

        //
        // Perform the operation on both arguments.  LHS is always defaulted to the
        // argument being modified.
        //
        private void perform_string_operation(value_type result, value_type operand, SimToken operation)
        {
            // Arithmetic and logical operators fall back to integer operations on the parsed
            // strings, so "4" * "5" gives 20. Comparisons use string.CompareTo and store 1 or 0,
            // so "abc" < "abd" gives 1. StringConcatenation joins the two texts.
            bool check = false;

            // Computed once up front and shared by every comparison case.
            int iLockerComparison = result.Str.CompareTo(operand.Str);

            switch (operation.TokenType)
            {
                case SimTokenType.Ampersand:
                case SimTokenType.AndOperator:
                case SimTokenType.Asterisk:
                case SimTokenType.FlatColon:
                case SimTokenType.ForwardSlash:
                case SimTokenType.Minus:
                case SimTokenType.OrOperator:
                case SimTokenType.Percent:
                case SimTokenType.Plus:
                    convert_value_to_integer(result);
                    convert_value_to_integer(operand);
                    perform_integer_operation(result, operand, operation);
                    return;

                case SimTokenType.Equals:
                    check = (iLockerComparison == 0);
                    break;
                case SimTokenType.GreaterThanOrEqual:
                    check = (iLockerComparison >= 0);
                    break;
                case SimTokenType.GreatThan:
                    check = (iLockerComparison > 0);
                    break;
                case SimTokenType.LessThanOrEqual:
                    check = (iLockerComparison <= 0);
                    break;
                case SimTokenType.NotEquals:
                    check = (iLockerComparison != 0);
                    break;
                case SimTokenType.LessThan:
                    check = (iLockerComparison < 0);
                    break;

                case SimTokenType.StringConcatenation:
                    result.Str = result.Str + operand.Str;
                    return;

                default:
                    throw new SimTokenException(SimTokenExceptionType.InvalidOperationOnString, this);
            }

            result.Int = BoolToInt(check);
        }

        //
        // Perform an operation between the two operands.  Set the result back in the left operand.
        //
        private void perform_integer_operation(value_type result, value_type operand, SimToken operation)
        {
            // The result is written back into the left operand. And and Or are logical, treating
            // nonzero as true, while Ampersand and FlatColon are bitwise: for 6 and 3, And gives
            // 1, Ampersand 2 and FlatColon 7. Comparisons give 1 or 0.
            switch (operation.TokenType)
            {
                case SimTokenType.Plus:
                    result.Int = result.Int + operand.Int;
                    break;
                case SimTokenType.Minus:
                    result.Int = result.Int - operand.Int;
                    break;
                case SimTokenType.Asterisk:
                    result.Int = result.Int * operand.Int;
                    break;
                case SimTokenType.ForwardSlash:
                    // A zero divisor is reported as a script error before dividing.
                    if (operand.Int == 0)
                    {
                        throw (new SimTokenException(SimTokenExceptionType.DivideByZero, this));
                    }
                    result.Int = result.Int / operand.Int;
                    break;
                case SimTokenType.Percent:
                    result.Int = result.Int % operand.Int;
                    break;
                case SimTokenType.Equals:
                    result.Int = BoolToInt(result.Int == operand.Int);
                    break;
                case SimTokenType.GreaterThanOrEqual:
                    result.Int = BoolToInt(result.Int >= operand.Int);
                    break;
                case SimTokenType.GreatThan:
                    result.Int = BoolToInt(result.Int > operand.Int);
                    break;
                case SimTokenType.LessThanOrEqual:
                    result.Int = BoolToInt(result.Int <= operand.Int);
                    break;
                case SimTokenType.NotEquals:
                    result.Int = BoolToInt(result.Int != operand.Int);
                    break;
                case SimTokenType.LessThan:
                    result.Int = BoolToInt(result.Int < operand.Int);
                    break;

                case SimTokenType.AndOperator:
                    result.Int = BoolToInt(IntToBool(result.Int) && IntToBool(operand.Int));
                    break;
                case SimTokenType.OrOperator:
                    result.Int = BoolToInt(IntToBool(result.Int) || IntToBool(operand.Int));
                    break;
                case SimTokenType.Ampersand:
                    result.Int = result.Int & operand.Int;
                    break;
                case SimTokenType.FlatColon:
                    result.Int = result.Int | operand.Int;
                    break;

                default:
                    throw (new SimTokenException(SimTokenExceptionType.InvalidOperation, this));
            }
        }

        //
        // Perform an operation between the two operands.  Set the result back in the left operand.
        //
        private void perform_real_operation(value_type result, value_type operand, SimToken operation)
        {
            // Arithmetic keeps a decimal result; comparisons come from one CompareTo call and are
            // written as 1 or 0 through Int in the second switch. Percent and the logical and
            // bitwise operators throw on decimals.
            bool check = false;
            int retVal;

            retVal = result.Dec.CompareTo(operand.Dec);

            switch (operation.TokenType)
            {
                case SimTokenType.Plus:
                    result.Dec = result.Dec + operand.Dec;
                    break;
                case SimTokenType.Minus:
                    result.Dec = result.Dec - operand.Dec;
                    break;
                case SimTokenType.Asterisk:
                    result.Dec = result.Dec * operand.Dec;
                    break;
                case SimTokenType.ForwardSlash:
                    if (operand.Dec == decimal.Zero)
                    {
                        throw (new SimTokenException(SimTokenExceptionType.DivideByZero, this));
                    }
                    result.Dec = result.Dec / operand.Dec;
                    break;

                case SimTokenType.Equals:
                    check = (retVal == 0);
                    break;
                case SimTokenType.GreaterThanOrEqual:
                    check = (retVal >= 0);
                    break;
                case SimTokenType.GreatThan:
                    check = (retVal > 0);
                    break;
                case SimTokenType.LessThanOrEqual:
                    check = (retVal <= 0);
                    break;
                case SimTokenType.NotEquals:
                    check = (retVal != 0);
                    break;
                case SimTokenType.LessThan:
                    check = (retVal < 0);
                    break;

                default:
                    throw (new SimTokenException(SimTokenExceptionType.InvalidOperationOnDecimal, this));
            }

            // Set the result to zero (false) or 1 (true) for comparison operators.
            switch (operation.TokenType)
            {
                case SimTokenType.GreaterThanOrEqual:
                case SimTokenType.GreatThan:
                case SimTokenType.LessThanOrEqual:
                case SimTokenType.LessThan:
                case SimTokenType.Equals:
                case SimTokenType.NotEquals:
                    result.Int = BoolToInt(check);
                    break;
            }
        }

        //
        // Convert a text string buffer into a number.  Return the value set in the buffer or 0.
        //
        internal void convert_value_to_integer(value_type result)
        {
            // Decimals are cast, truncating toward zero (2.9 becomes 2, -2.9 becomes -2); strings
            // go through int.Parse and text that does not parse gives 0. Integers and objects are
            // left alone, and a decimal outside the int range leaves the value unchanged because
            // the cast's exception is caught.
            try
            {
                if (result.IsDecimal)
                {
                    int i = (int)result.Dec;
                    result.Int = i;
                }
                else if (result.IsString)
                {
                    int i = 0;

                    try
                    {
                        i = int.Parse(result.Str);
                    }
                    catch (Exception)
                    {
                    }

                    result.Int = i;
                }
            }
            catch (Exception)
            {
                // do nothing, leave it zero.
            }
        }

        //
        // Convert the specified value_type into monetary type.
        //
        internal void convert_value_to_monetary(value_type result)
        {
            // Integers widen exactly to decimal; strings go through decimal.Parse with the current
            // culture, and text that fails to parse leaves the value as it was. Decimals and
            // objects are untouched.
            try
            {
                if (result.IsInteger)
                {
                    decimal d = (decimal)result.Int;
                    result.Dec = d;
                }
                else if (result.IsString)
                {
                    decimal d = decimal.Parse(result.Str);
                    result.Dec = d;
                }
            }
            catch (Exception)
            {
                // do nothing, leave it zero.
            }
        }

        //
        // Convert the specified value to a string.
        //
        internal void convert_value_to_string(value_type result)
        {
            // Integers and decimals take their text from IntAsText and DecAsText; strings, keys
            // and objects are left unchanged.
            try
            {
                if (result.IsInteger)
                {
                    string s = result.IntAsText;
                    result.Str = s;
                }
                else if (result.IsDecimal)
                {
                    string s = result.DecAsText;
                    result.Str = s;
                }
            }
            catch (Exception)
            {
                // do nothing, leave it zero.
            }
        }

        //
        // Take the current token, which points at a variable and return the variable
        // instance.
        //
        internal variable_instance_type get_variable_instance(SimToken token, bool allow_empty_list)
        {
            //
            // First, check the type...should be a word token.
            //
            if (!token.IsWordToken)
            {
                // A non-word token is an error here rather than a null result.
                throw (new SimTokenException(SimTokenExceptionType.NotAVariable, this));
            }

            // Resolves a declared name and consumes it along with any "[index]". Indexes are
            // one-based in the script and stored zero-based. With allow_empty_list, "name[]" is
            // accepted and marked empty_list. An unknown name returns null with the cursor left on
            // it, so get_object_instance can try functions and statics next.
            variable_definition_type var_def = this.pt_to_variable(token);
            if (var_def == null)
            {
                return null;
            }

            // The name is consumed only after it resolves.
            this.NextToken();
            //
            // Create an instance of this variable to allow for indexes and such.
            //
            variable_instance_type instance = new variable_instance_type();
            instance.context = context_type.IS_VARIABLE;
            instance.token = token;                     // This is the variables CURRENT name.
            instance.empty_list = false;
            instance.element = 0;

            //
            //  check for array variables reference with "this"
            //
            if( var_def.IsReference  && var_def.ReferencedInstance.empty_list  )
            {
                // A reference whose target was taken as an empty list, such as "name[]", needs its
                // own index, which is checked against the referenced array.
                instance.var_def =  var_def.ReferencedInstance.var_def;
                this.VerifyCurrentTokenType(SimTokenType.LeftBracket, PosCoreTransText.Text.GetString(EExtensibilityErrorsIds.LEFT_BRAC));
                if (allow_empty_list && _currentToken.TokenType == SimTokenType.RightBracket)
                {
                    instance.empty_list = true;
                }
                else
                {
                    value_type index = this.evaluate_integer_expression();
                    // Example: "a[1]" stores element 0; on a five-element array "a[5]" gives 4 and
                    // passes, while "a[6]" or "a[0]" fail the range check.
                    instance.element = index.Int - 1;
                    this.ValidatevariableInstanceIndex(instance);
                }
                this.VerifyCurrentTokenType(SimTokenType.RightBracket, PosCoreTransText.Text.GetString(EExtensibilityErrorsIds.RIGHT_BRAC));
            }
            else
            {
                instance.var_def = var_def;

                if (instance.var_def.IsArrayVar)
                {
                    this.VerifyCurrentTokenType(SimTokenType.LeftBracket, PosCoreTransText.Text.GetString(EExtensibilityErrorsIds.LEFT_BRAC));
                    if (allow_empty_list == true && this.Token.TokenType == SimTokenType.RightBracket)
                    {
                        instance.empty_list = true;
                    }
                    else
                    {
                        value_type index = this.evaluate_integer_expression();
                        instance.element = index.Int - 1;
                        this.ValidatevariableInstanceIndex(instance);
                    }
                    this.VerifyCurrentTokenType(SimTokenType.RightBracket, PosCoreTransText.Text.GetString(EExtensibilityErrorsIds.RIGHT_BRAC));
                }

                // A reference that was not bound to an empty list returns the instance it was
                // bound to.
                if (instance.var_def.IsReference)
                {
                    return instance.var_def.ReferencedInstance;
                }
            }

            // The type is copied from the definition so callers can test the instance directly.
            instance.type = instance.var_def.type;
            return instance;
        }

        /// <summary>
        /// Elements are zero-based, valid from 0 to elements_in_array minus 1; a zero-size array is
        /// reported apart from an out-of-range index.
        /// </summary>
        internal void ValidatevariableInstanceIndex(variable_instance_type var_inst, int element)
        {
            if (var_inst.var_def.elements_in_array == 0)
            {
                throw new SimTokenException(SimTokenExceptionType.ArrayIsZeroSize, this);
            }
            else if ((element < 0) || (element >= var_inst.var_def.elements_in_array))
            {
                throw new SimTokenException(SimTokenExceptionType.ArrayIndexOutOfRange, this);
            }
        }

        /// <summary>
        /// Checks the element already stored on the instance.
        /// </summary>
        internal void ValidatevariableInstanceIndex(variable_instance_type var_inst)
        {
            this.ValidatevariableInstanceIndex(var_inst, var_inst.element);
        }

        /// <summary>
        /// Test list_size against the actual size of a list.  Used when setting up lists to filled from
        /// an input line.
        /// </summary>
        internal void verify_list_size(long list_size, variable_instance_type list_inst)
        {
            // List sizes from 0 up to the array's element count pass; a count of 5 fits an array
            // of 5 but not one of 4.
            if (list_size < 0)
            {
                throw new SimTokenException(SimTokenExceptionType.InvalidSizeSpecification, this, list_inst.token);
            }
            else if (list_size > list_inst.var_def.elements_in_array)
            {
                throw new SimTokenException(SimTokenExceptionType.InvalidSizeSpecification, this, list_inst.token);
            }
        }

        /// <summary>
        /// Global.LocalScoping chooses the mode: either this context's heap and then the global
        /// stack frame, or this context and each parent in turn. Returns null when nothing is
        /// found.
        /// </summary>
        private variable_definition_type pt_to_variable(SimToken token)
        {
            if (m_Engine.Global.LocalScoping)
            {
                variable_definition_type varDef = m_VariableHeap.Find(token);

                if (varDef != null)
                {
                    return varDef;
                }
                else
                {
                    return m_Engine.GlobalStackFrame.m_VariableHeap.Find(token);
                }
            }
            else
            {
                for (SimExecutionContext ec = this; ec != null; ec = ec.ParentExecutionContext)
                {
                    variable_definition_type varDef = ec.m_VariableHeap.Find(token);

                    if (varDef != null)
                    {
                        // Outside local scoping, a LocalScopeOnly variable is visible only from a
                        // context at the nesting depth where it was declared; otherwise the search
                        // continues outward.
                        if (!varDef.LocalScopeOnly)
                        {
                            return varDef;
                        }
                        else if (varDef.Nesting == this.Nesting)
                        {
                            return varDef;
                        }
                    }
                }
            }

            return null;
        }

        internal bool VarExists(string name)
        {
            // A temporary word token lets a plain name use the same lookup rules.
            SimToken t = new SimToken(name, SimTokenType.Word, 0);
            return pt_to_variable(t) != null;
        }
        #endregion

        #region Conversions (Evaluators)

        /// <summary>
        /// Evaluate an expression and return an integer value_type.
        /// This is used to quickly evaluate an expression to return an integer
        /// value. Not used when assigning to result variables.
        /// </summary>
        public value_type evaluate_integer_expression()
        {
            // Any expression type is accepted and converted afterwards: decimals truncate and
            // unparsable strings give 0.
            value_type result;

            result = evaluate_expression();
            convert_value_to_integer(result);

            return (result);
        }

        /// <summary>
        /// Evaluate an expression and return an TRUE or FALSE.
        /// This is used for evaluating conditional expressions.
        /// </summary>
        public bool evaluate_bool_expression()
        {
            // Nonzero is true; the string "abc" converts to 0 and is false, while "5" is true.
            value_type result;

            result = evaluate_expression();
            convert_value_to_integer(result);

            return (result.Int != 0);
        }

        /// <summary>
        /// Integers and decimals become text; objects are returned unchanged.
        /// </summary>
        public value_type evaluate_string_expression()
        {
            value_type result;

            result = evaluate_expression();
            convert_value_to_string(result);

            return result;
        }

        /// <summary>
        /// This method sees if the specified token starts with '%'. Returns true if so.
        /// </summary>
        private bool token_is_internal_var(SimToken token)
        {
            // Internal variable names start with '%'; an empty token text is never one.
            if (token.Text.Length == 0)
            {
                return false;
            }

            if (token.Text[0] != '%')
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// This method sees if the specified token starts with '@'. Returns true if so.
        /// </summary>
        private bool token_is_system_var(SimToken token)
        {
            // System variable names start with '@'.
            if (token.Text.Length == 0)
            {
                return false;
            }

            if (token.Text[0] != '@')
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Returns the current token when it is an operator or when SetOperatorToken returns true
        /// for it; otherwise null, which evaluate_expression treats as the end of the expression.
        /// </summary>
        private SimToken get_operator()
        {
            if (!this._atEOL)
            {
                if (this._currentToken.IsOperator() || this._currentToken.SetOperatorToken())
                {
                    return (this._currentToken);
                }
            }

            return (null);
        }



        /// <summary>
        /// This method takes the specified variable_definition_type pointer and carefully places it
        /// into the current executions variable heap. Some exception checks are done so that
        /// names are not repeated, etc.
        /// </summary>
        internal void create_variable(variable_definition_type var_def)
        {
            // First check this variable for correctness.  We don't want to mess around with
            // typing and indexing issues later, if we can stop early.
            var_def.Nesting = this.Nesting;

            // After taking the current nesting, names starting with '@' or '%' are refused.
            // Declarations can run in two passes: a name found again is accepted once while its
            // definition still carries FirstPass, which is then cleared; otherwise it is a
            // duplicate. On a repeat the earlier definition stays in the heap and the new one is
            // not added.
            if (token_is_system_var(var_def.token))
            {
                throw (new SimTokenException(SimTokenExceptionType.SystemVariableDeclaration, this));
            }
            else if (token_is_internal_var(var_def.token))
            {
                throw (new SimTokenException(SimTokenExceptionType.SystemVariableDeclaration, this));
            }

            // Only this context's own heap is searched, so another context may declare the same
            // name.
            variable_definition_type oldVarDef = m_VariableHeap.Find(var_def.token);

            //
            // Check to see if this variable is already there.  For this to be true
            // it must mean that we are into the second pass and the data declarations match.
            //
            if (oldVarDef != null)
            {
                if (oldVarDef.FirstPass)
                {
                    // Second pass, this is OK.
                    oldVarDef.FirstPass = false;
                }
                else
                {
                    throw (new SimTokenException(SimTokenExceptionType.DuplicateVariableDefinition, this));
                }
            }
            else
            {
                m_VariableHeap.Add(var_def);
            }
        }

        // Assignment statement.
        // LHS := expression
        //
        internal void assign_value_to_variable(variable_instance_type var_inst, value_type value)
        {
            // Stores a value into a system, internal or user variable. Auto-typed variables take
            // the value's type; other variables convert it to their declared type, and object
            // values may only go into object variables and the reverse. Any other instance context
            // is an internal error.
            if (var_inst.context == context_type.IS_SYSTEM_VARIABLE)
            {
                assign_value_to_sys_variable(var_inst, value);
            }
            else if (var_inst.context == context_type.IS_INTERNAL_VARIABLE)
            {
                assign_value_to_internal_var(var_inst, value);
            }
            else if (var_inst.context == context_type.IS_VARIABLE)
            {
                this.ValidatevariableInstanceIndex(var_inst);

                // The slot is switched to the value's type first, then the matching field is
                // copied; no object-type check applies here.
                if (var_inst.var_def.AutoType)
                {
                    var_inst.var_def.ConvertTypeTo(value.type, var_inst.element);
                    value_type val = var_inst.var_def.Data[var_inst.element];

                    switch (value.type)
                    {
                        case value_definition_type.EXP_INTEGER:
                            val.Int = value.Int;
                            break;
                        case value_definition_type.EXP_STRING:
                        case value_definition_type.EXP_KEY:
                            val.Str = value.Str;
                            break;
                        case value_definition_type.EXP_MONETARY:
                            val.Dec = value.Dec;
                            break;
                        case value_definition_type.EXP_OBJECT:
                            val.Obj = value.Obj;
                            break;
                    }
                    return;
                }

                // dest is the stored slot itself, so writes here go straight into the variable.
                value_type dest = var_inst.var_def.Data[var_inst.element];

                // Object and non-object values never mix: an object into a number or string
                // variable, or a non-object into an object variable, throws.
                if (value.type == value_definition_type.EXP_OBJECT && var_inst.type != value_definition_type.EXP_OBJECT)
                {
                    throw (new SimLineException(SimLineExceptionType.CanOnlyAssignObjectToObjectVariable, this,
                        string.Format(PosCoreTransText.Text.GetString(EExtensibilityErrorsIds.ASSIGNOBJECTTOOBJECTVAR), var_inst.var_def.token.Text)));
                }

                if (value.type != value_definition_type.EXP_OBJECT && var_inst.type == value_definition_type.EXP_OBJECT)
                {
                    throw (new SimLineException(SimLineExceptionType.CannotAssignNonObjectToObjectVariable, this,
                        string.Format(PosCoreTransText.Text.GetString(EExtensibilityErrorsIds.ASSIGNOBJECTTOOBJECTVAR), var_inst.var_def.token.Text)));
                }

                if (value.type == value_definition_type.EXP_OBJECT)
                {
                    dest.Obj = value.Obj;
                    return;
                }
                //
                // Is the source an integer?  Integers are always converted to a string when assigning to one.
                // For the monetary assignments, I have to do it this way to let the formats work correctly.
                //
                if (var_inst.type == value_definition_type.EXP_MONETARY)
                {
                    // Integers and decimals are written through their text form; strings are
                    // parsed as decimals first.
                    if (value.IsInteger)
                    {
                        this.CheckOverflow(var_inst, dest.DecAsText, value.IntAsText);
                        dest.DecAsText = value.IntAsText;
                    }
                    else if (value.IsDecimal)
                    {
                        this.CheckOverflow(var_inst, dest.DecAsText, value.DecAsText);
                        dest.DecAsText = value.DecAsText;
                    }
                    else
                    {
                        this.convert_value_to_monetary(value);
                        dest.Dec = value.Dec;
                    }
                }
                else if (var_inst.type == value_definition_type.EXP_INTEGER)
                {
                    // Integers are written through their text form; other values are converted, so
                    // 2.9 is stored as 2, "12" as 12 and "x" as 0.
                    if (value.IsInteger)
                    {
                        this.CheckOverflow(var_inst, dest.IntAsText, value.IntAsText);
                        dest.IntAsText = value.IntAsText;
                    }
                    else
                    {
                        this.convert_value_to_integer(value);
                        dest.Int = value.Int;
                    }
                }
                else if (var_inst.type == value_definition_type.EXP_STRING || var_inst.type == value_definition_type.EXP_KEY)
                {
                    // Numbers become their text before storing, so integer 42 is stored as "42".
                    this.convert_value_to_string(value);
                    this.CheckOverflow(var_inst, dest.Str, value.Str);
                    dest.Str = value.Str;
                }
            }
            else
            {
                throw (new SimInternalException(PosCoreTransText.Text.GetString(EExtensibilityErrorsIds.UNKVARINSTTYPE), this));
            }
        }

        //
        // This function determines what a variable declaration is and returns it to the caller.
        //
        internal variable_definition_type process_variable_declaration()
        {
            // Ordinary declaration without the object shortcut.
            return this.process_variable_declaration(false);
        }

        //
        // This function determines what a variable declaration is and returns it to the caller.
        //
        internal variable_definition_type process_variable_declaration(bool forceSimpleObject)
        {
            // Parses "name[size] : type" from the cursor and returns a definition that
            // create_variable still has to add. The type is "key", "object", or a letter with an
            // optional size: n integer, k key, a string, $ monetary, so "a20" is a 20-wide string
            // and "n" alone is auto-sized.
            variable_definition_type var_def = new variable_definition_type();
            int size;

            // Check to see if there is a name.
            SimToken tok = _currentToken;

            if (!tok.IsWordToken)
            {
                throw new SimTokenException(SimTokenExceptionType.ExpectedWordToken, this);
            }

            // The engine throws when the name is a reserved word.
            m_Engine.check_token_is_reserved_word(tok);     // Check for unallowed keywords!
            var_def.token = _currentToken;

            if (forceSimpleObject)
            {
                // The cursor stays on the name here; HandleException relies on that to look the
                // new variable up right after creating it.
                var_def.InitializeData(value_definition_type.EXP_OBJECT, 1);
                var_def.size_of_element_in_bytes = 0;
                return var_def;
            }

            NextToken();

            // Check for array definition.
            if (_currentToken.TokenType == SimTokenType.LeftBracket)
            {
                var_def.IsArrayVar = true;
                NextToken();
                value_type var_size = this.evaluate_integer_expression();
                // Array sizes from 0 through 32768 are accepted; a size of 0 passes here, but any
                // later index on it fails as a zero-size array.
                if (var_size.Int > 32768 || var_size.Int < 0)
                {
                    throw (new SimTokenException(SimTokenExceptionType.ExceededMaxArraySize, this));
                }
                size = var_size.Int;

                //
                // Verify the right bracket...
                //
                this.VerifyCurrentTokenType(SimTokenType.RightBracket, PosCoreTransText.Text.GetString(EExtensibilityErrorsIds.RIGHT_BRAC));
            }
            else
            {
                // A scalar is stored as a one-element array.
                size = 1;
            }

            this.VerifyCurrentTokenType(SimTokenType.Colon, PosCoreTransText.Text.GetString(EExtensibilityErrorsIds.COLON));
            //
            // Reset the variable definition.
            //
            var_def.AutoType = false;

            if (_atEOL)
            {
                throw new SimLineException(SimLineExceptionType.UnexpectedEndOfLineEncountered, this);
            }

            if (_currentToken.IsWordLc("key") == true)
            {
                var_def.InitializeData(value_definition_type.EXP_KEY, size);
                var_def.size_of_element_in_bytes = 30;
                NextToken();
            }
            else if (_currentToken.IsWordLc("object") == true)
            {
                var_def.InitializeData(value_definition_type.EXP_OBJECT, size);
                var_def.size_of_element_in_bytes = 0;
                NextToken();
            }
            else
            {
                SimToken sizeTok = _currentToken;
                NextToken();
                // Give me a type and size now......
                char tokChar = sizeTok.LowerCaseText[0];
                value_definition_type type;
                // Only the first character picks the type, lower-cased through LowerCaseText; the
                // rest of the word is the size.
                switch (tokChar)
                {
                    case 'n': type = value_definition_type.EXP_INTEGER; break;
                    case 'k': type = value_definition_type.EXP_KEY; break;
                    case 'a': type = value_definition_type.EXP_STRING; break;
                    case '$': type = value_definition_type.EXP_MONETARY; break;
                    default: throw new SimTokenException(SimTokenExceptionType.UnknownVariableType, this, tok);
                }

                var_def.InitializeData(type, size);

                // A bare letter carries no size, so the variable is auto-sized unless a size
                // expression follows.
                if (sizeTok.Text.Length == 1)
                {
                    var_def.AutoSize = true;
                }
                else
                {
                    string sizeText = sizeTok.Text.Substring(1);
                    var_def.size_of_element_in_bytes = ParseVarSize(sizeText, this, tok);
                }

                // An auto-sized declaration may take its size from a parenthesized expression
                // right after the type; that size must fall in 0 to 32768.
                if (var_def.AutoSize && _currentToken.TokenType == SimTokenType.LeftParenthesis)
                {
                    value_type expr = this.evaluate_integer_expression();
                    var_def.size_of_element_in_bytes = expr.Int;
                    var_def.AutoSize = false;
                    CheckVarSize(var_def.size_of_element_in_bytes, this, tok);
                }
            }

            return (var_def);
        }

        //
        // Check to see if we should get another field in the line.  The second
        // parameter determines whether a comma terminates the line.
        //
        public bool check_field_terminator(get_value_option_type option)
        {
            // With GT_CHECK_FOR_COMMA a comma is required and consumed, so the returned flag
            // describes the token after it. With GT_CHECK_FOR_END_OF_LINE the cursor must be at
            // end of line and the result is false. Any other option only reports whether the
            // current token is a comma.
            if (option == get_value_option_type.GT_CHECK_FOR_COMMA)
            {
                this.VerifyCurrentTokenType(SimTokenType.Comma, PosCoreTransText.Text.GetString(EExtensibilityErrorsIds.COMMA));
            }
            else if (option == get_value_option_type.GT_CHECK_FOR_END_OF_LINE)
            {
                if (!this._atEOL)
                {
                    throw (new SimLineException(SimLineExceptionType.ExpectedEndOfLine, this));
                }
            }

            return (this._currentToken.TokenType == SimTokenType.Comma);
        }

        //
        // Lets do this in a generic way!
        //
        internal bool get_next_number(ref int number, get_value_option_type option)
        {
            //
            // Get the next token that is to be used in evaluation.
            //
            value_type operand = this.evaluate_integer_expression();

            // The expression has already been turned into an int by evaluate_integer_expression,
            // so decimals arrive truncated and unparsable strings as 0.
            number = operand.Int;

            //
            // Check to grab another field?
            //
            return this.check_field_terminator(option);
        }


        //
        // Evaluate an expression and return the resulting string. This should
        // really only be used by functions like "ISL_READ."
        //
        internal bool get_next_string(ref value_type value, get_value_option_type option)
        {
            // Kept so the error points at the start of the field. Only string results pass; keys,
            // numbers and objects are refused without conversion.
            SimToken tok = _currentToken;

            //
            // Evaluate the expression....
            //
            value = this.evaluate_expression();

            if (value.type != value_definition_type.EXP_STRING)
            {
                throw (new SimTokenException(SimTokenExceptionType.ExpectedStringVariable, this, tok));
            }

            //
            // Check for ending comma or end of line?
            //
            return this.check_field_terminator(option);
        }

        //
        // Evaluate an expression and return the resulting key. This should
        // really only be used by functions like "ISL_READ."
        //
        internal bool get_next_key(ref SimKey key, get_value_option_type option)
        {
            //
            // Evaluate the expression....
            //
            value_type value = this.evaluate_expression();

            // The field must evaluate to a string, which becomes the key; other types throw.
            key = this.assign_value_to_keys(value);

            //
            // Check for ending comma or end of line?
            //
            return this.check_field_terminator(option);
        }


        //
        // Gets the next ISL field and expects an lvalue.
        //
        internal bool get_next_lvalue(ref variable_instance_type var_inst, get_value_option_type option)
        {
            // Kept for the error position. Anything get_object_instance does not class as a
            // declared variable, such as a constant or system variable, is refused.
            SimToken tok = _currentToken;

            var_inst = this.get_object_instance(false);

            if (var_inst.context != context_type.IS_VARIABLE)
            {
                // It's not a variable...Generate an error.
                throw (new SimTokenException(SimTokenExceptionType.ExpectedVariable, this, tok));
            }

            //
            // Check for ending comma or end of line?
            //
            return this.check_field_terminator(option);
        }


        //
        // Gets the next ISL field and expects an lvalue of a string type.
        //
        internal bool get_next_lstring(ref variable_instance_type var_inst, get_value_option_type option)
        {
            // As get_next_lvalue, but the variable must be of string type; key variables are
            // refused.
            SimToken tok = _currentToken;

            bool retVal = get_next_lvalue(ref var_inst, option);

            if (var_inst.type != value_definition_type.EXP_STRING)
            {
                // This is not a string.
                throw new SimTokenException(SimTokenExceptionType.ExpectedStringVariable, this, tok);
            }

            return retVal;
        }


        //
        // Gets the next ISL field and expects an lvalue of an array type. This is a datatype
        // that will accept both array variables as well as "this" to signify an input
        // line list.
        //
        internal bool get_next_list(ref variable_instance_type var_inst, get_value_option_type option)
        {
            // Care must be taken since "this" is not a variable.  We must be careful to return
            // the variable instance, not the original variable.
            if (_currentToken.IsSystemVariable)
            {
                // System variables cannot be used as list targets.
                throw new SimTokenException(SimTokenExceptionType.UnexpectedSystemVariable, this);
            }

            // Grab the next value.
            var_inst = this.get_variable_name_instance(_currentToken, true);
            // The name must be an array or a reference to one; the instance starts at element 0
            // and only the name token is consumed here.
            var_inst.type = var_inst.var_def.type;
            var_inst.context = context_type.IS_VARIABLE;
            var_inst.element = 0;

            this.NextToken();

            //
            // Check for ending comma or end of line...
            //
            return check_field_terminator(option);
        }


        //
        // Take the current token, which points at a variable and return the variable
        // instance. This function will only return the instance of the variable, not
        // either an object or a constant.
        //
        private variable_instance_type get_variable_name_instance(SimToken token, bool must_be_array)
        {
            //
            // First, check the type...should be a word token.
            //
            if (!token.IsWordToken)
            {
                // Unlike get_variable_instance, this never moves the cursor or reads an index, and
                // an unknown name throws instead of giving null.
                throw (new SimTokenException(SimTokenExceptionType.ExpectedVariable, this));
            }

            variable_instance_type instance = new variable_instance_type();

            instance.var_def = this.pt_to_variable(token);

            if (instance.var_def == null)
            {
                throw (new SimTokenException(SimTokenExceptionType.VariableUndefined, this, token));
            }

            instance.token = token;

            // A reference must point at an array instance, which is returned in place of the
            // reference itself.
            if (must_be_array)
            {
                if (instance.var_def.IsReference)
                {
                    if (instance.var_def.ReferencedInstance != null)
                    {
                        if (instance.var_def.ReferencedInstance.var_def.IsArrayVar)
                        {
                            return instance.var_def.ReferencedInstance;
                        }
                        else
                        {
                            throw (new SimTokenException(SimTokenExceptionType.ExpectedArrayVariable, this, token));
                        }
                    }
                    else
                    {
                        throw (new SimTokenException(SimTokenExceptionType.ExpectedArrayVariable, this, token));
                    }
                }
                else if (!instance.var_def.IsArrayVar)
                {
                    throw (new SimTokenException(SimTokenExceptionType.ExpectedArrayVariable, this, token));
                }
            }

            return instance;
        }

        /// <summary>
        /// Builds one output string from comma-separated items at the cursor: expressions with an
        /// optional format token, "#count," prefixes, and colon-joined list groups such as
        /// "a[]:b[]" printed row by row. Each item is followed by the separator, and the final one
        /// is removed. With a maxlen above 0, longer output throws.
        /// </summary>
        public string format_line(int maxlen, char separator, bool quote_strings, bool accept_semicolon)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            bool list_op = false;
            value_type max_elements = null;
            while (true)
            {
                // Only the 0x1C separator accepts a system variable that cannot be evaluated; the
                // engine supplies its text form instead.
                if (_currentToken.IsSystemVariable && !m_Engine.isl_sys_var_is_evaluable(_currentToken))
                {
                    if (separator != '\x1C')
                    {
                        throw new SimTokenException(SimTokenExceptionType.UndisplayableSystemVariable, this, _currentToken);
                    }

                    //
                    // This must be an unevaluable variable.  We will create our own string
                    // based on the object the variable represents.
                    //
                    string text = m_Engine.fmt_unevaluable_system_variable(_currentToken);
                    sb.Append(text);
                    if (separator != '\0')
                    {
                        sb.Append(separator);
                    }
                    NextToken();
                }
                else if (_currentToken.TokenType == SimTokenType.Pound)
                {
                    // "#expr," sets the row count for the list group that follows; the expression
                    // must give an integer.
                    this.NextToken();
                    value_type next = this.evaluate_expression();
                    if (next.type != value_definition_type.EXP_INTEGER)
                    {
                        throw new SimTokenException(SimTokenExceptionType.ExpectedIntegerExpression, this);
                    }
                    this.VerifyCurrentTokenType(SimTokenType.Comma, PosCoreTransText.Text.GetString(EExtensibilityErrorsIds.COMMA));

                    list_op = true;
                    max_elements = next;
                    continue;
                }
                else if (this.TokenTypesAre(SimTokenType.Word, SimTokenType.LeftBracket, SimTokenType.RightBracket))
                {
                    // A "name[]" item starts a list group and needs a count from "#" or from an
                    // earlier integer item.
                    if (!list_op)
                    {
                        throw new SimTokenException(SimTokenExceptionType.MustHaveListCountVariable, this);
                    }

                    List<variable_instance_type> list = new List<variable_instance_type>();
                    List<SimToken> format = new List<SimToken>();

                    while (true)
                    {
                        // Arrays are collected, each with an optional format token and joined by
                        // colons, until a comma or end of line.
                        SimToken tok = _currentToken;
                        if (_currentToken.IsSystemVariable)
                        {
                            throw (new SimTokenException(SimTokenExceptionType.UnexpectedSystemVariable, this, tok));
                        }

                        variable_instance_type var_inst = this.get_variable_instance(this.Token, true);

                        if (var_inst == null)
                        {
                            throw (new SimTokenException(SimTokenExceptionType.VariableUndefined, this, tok));
                        }
                        if (!var_inst.var_def.IsArrayVar)
                        {
                            throw (new SimTokenException(SimTokenExceptionType.MustBeArrayVariable, this, tok));
                        }

                        // The count is checked against each array, so a count of 3 needs at least
                        // 3 elements.
                        this.ValidatevariableInstanceIndex(var_inst, max_elements.Int - 1);
                        list.Add(var_inst);

                        if (_currentToken.TokenType == SimTokenType.Format)
                        {
                            format.Add(_currentToken);
                            NextToken();
                        }
                        else
                        {
                            format.Add(null);
                        }

                        if (this._atEOL || _currentToken.TokenType == SimTokenType.Comma)
                        {
                            break;
                        }

                        if (_currentToken.TokenType != SimTokenType.Colon)
                        {
                            throw new SimExpectedEncounteredException(this, ":", _currentToken);
                        }
                        NextToken();
                    }

                    // Now we actually loop over the array data.
                    for (int i = 0; i < max_elements.Int; i++)
                    {
                        // Rows go element by element across the group: with count 2 and "a[]:b[]"
                        // the order is a[1], b[1], a[2], b[2], each followed by the separator.
                        for (int j = 0; j < list.Count; j++)
                        {
                            list[j].element = i;
                            value_type value = this.assign_variable_to_value(list[j]);

                            sb.Append(this.format_value(value, format[j], quote_strings));
                            if (separator != '\0')
                            {
                                sb.Append(separator);
                            }
                        }
                    }
                }
                else
                {
                    //
                    // Show the value of an individual variable or constant.
                    //
                    value_type value;
                    // An integer result also becomes the count for a later list group, so "n, a[]"
                    // prints n and then n elements of a; a non-integer item clears the list flag
                    // so a following group is refused.
                    value = this.evaluate_expression();

                    if (value.type == value_definition_type.EXP_INTEGER)
                    {
                        max_elements = value;
                        list_op = true;
                    }
                    else
                    {
                        list_op = false;
                    }
                    if (_currentToken.TokenType == SimTokenType.Format)
                    {
                        sb.Append(format_value(value, _currentToken, quote_strings));
                        NextToken();
                    }
                    else
                    {
                        sb.Append(format_value(value, null, quote_strings));
                    }

                    if (separator != '\0')
                    {
                        sb.Append(separator);
                    }
                }

                // Stops at end of line or, when accept_semicolon is set, at a semicolon, which is
                // left for the caller; otherwise a comma must separate items.
                if ((accept_semicolon && _currentToken.TokenType == SimTokenType.Semicolon) || _atEOL)
                {
                    break;
                }

                this.VerifyCurrentTokenType(SimTokenType.Comma, PosCoreTransText.Text.GetString(EExtensibilityErrorsIds.COMMA));
            }

            // Each item added a trailing separator, so the last one is dropped; a '\0' separator
            // means none was added.
            if (separator != '\0')
            {
                sb.Remove(sb.Length - 1, 1);
            }

            // A maxlen of 0 or less means no limit.
            if (maxlen > 0 && sb.Length > maxlen)
            {
                throw new SimLineException(SimLineExceptionType.FormatTooLong, this);
            }

            return sb.ToString();
        }

        /// <summary>
        /// This function allows a caller to pass an expression value type for formatting
        /// and to appropriately conglomerate the value into a string.
        /// </summary>
        public string format_value(value_type value, SimToken format_token, bool quote_strings)
        {
            // Turns a value into text under a format token: integers in the chosen base, decimals
            // through FormatCurrency, strings and keys as they are, objects through ToString or
            // "(null)". It then pads to the field size by justification, adds optional quotes and
            // spaces, or pours the text into a layout.
            int info_length = 0;
            int lft = 0;
            int rgt = 0;
            string str;
            bool pad_first_numeric_character = false;

            //
            // Here we should see if we have currency formatting!!
            //
            io_format_type formatter = parse_io_format(format_token, value.type == value_definition_type.EXP_STRING);

            if (value.type == value_definition_type.EXP_INTEGER)
            {
                quote_strings = false;

                if (value.Int >= 0)
                {
                    // Example: with the sign on the right, -5 prints as "5-"; otherwise the minus
                    // leads.
                    str = Convert.ToString(value.Int, formatter.integer_base);
                }
                else if (formatter.sign_on_right)
                {
                    str = Convert.ToString(-value.Int, formatter.integer_base);
                    str += "-";
                }
                else
                {
                    str = Convert.ToString(value.Int, formatter.integer_base);
                }

                info_length = str.Length;

                // Zero padding a left-signed negative must keep the minus in front of the zeros;
                // this flag lets the padding step move it.
                if (formatter.pad_character == '0' && !formatter.sign_on_right && str[0] == '-')
                {
                    pad_first_numeric_character = true;
                }
            }
            else if (value.type == value_definition_type.EXP_MONETARY)
            {
                quote_strings = false;

                str = this.FormatCurrency(value.Dec, this.Global, formatter);
                info_length = str.Length;

                if (formatter.pad_character == '0' && !formatter.sign_on_right && str[0] == '-')
                {
                    pad_first_numeric_character = true;
                }
            }
            else if (value.type == value_definition_type.EXP_STRING || value.type == value_definition_type.EXP_KEY)
            {
                if (value.Str != null)
                {
                    str = value.Str;
                    info_length = str.Length;
                }
                else
                {
                    info_length = 0;
                    str = String.Empty;
                }
            }
            else if (value.type == value_definition_type.EXP_OBJECT)
            {
                if (value.Obj == null)
                {
                    str = "(null)";
                }
                else
                {
                    str = value.Obj.ToString();
                }
                info_length = str.Length;
            }
            else
            {
                throw new SimInternalException(String.Format(PosCoreTransText.Text.GetString(EExtensibilityErrorsIds.UNKNOWNVARINST),
                    value.type.ToString()), this);

            }

            // A '"' in the format forces quotes even around numbers.
            if (formatter.quote)
            {
                quote_strings = true;
            }

            //
            // Clean up the string as far as justification goes....
            //
            if (formatter.justification == '*')
            {
                str = str.Trim();
            }

            // A field size of -1 means none was given, so the value's own length is used and no
            // padding is added; a smaller field size removes padding but leaves the text whole in
            // the plain path.
            if (formatter.field_size == -1)
            {
                formatter.field_size = info_length;
            }
            else if (formatter.field_size < info_length)
            {
                info_length = formatter.field_size;
            }

            lft = 0;
            rgt = 0;

            // Example: field 7 with "42": '>' puts 5 pad characters left, '<' 5 spaces right, and
            // '=' 2 left and 3 right.
            if (formatter.justification == '>')
            {
                lft = formatter.field_size - info_length;
            }
            else if (formatter.justification == '<')
            {
                rgt = formatter.field_size - info_length;
            }
            else if (formatter.justification == '=')
            {
                lft = (formatter.field_size - info_length) / 2;
                rgt = formatter.field_size - info_length - lft;
            }

            StringBuilder sb = new StringBuilder();

            if (formatter.layout == null)
            {
                if (formatter.spaces == true)
                {
                    //
                    // Put spaces and such around this thing!
                    //
                    sb.Append(' ');
                }

                if (quote_strings)
                {
                    sb.Append('"');
                }

                // Example: -42 in a zero-padded field of 6: the minus is written first, its place
                // in the text becomes '0', and two more zeros follow, giving "-00042".
                if (pad_first_numeric_character && lft > 0)
                {
                    str = "0" + str.Substring(1);
                    sb.Append('-');
                    lft--;
                }

                //
                // Put the characters out for field formatting.
                //
                for (int i = 0; i < lft; i++)
                {
                    sb.Append(formatter.pad_character);
                }
                sb.Append(str);
                for (int i = 0; i < rgt; i++)
                {
                    sb.Append(' ');
                }

                if (quote_strings)
                {
                    sb.Append('"');
                }

                if (formatter.spaces == true)
                {
                    //
                    // Put spaces and such around this thing!
                    //
                    sb.Append(' ');
                }
            }
            else
            {
                if (pad_first_numeric_character && lft > 0)
                {
                    str = "0" + str.Substring(1);
                }
                // The layout is filled right to left: each '#' takes right-side padding spaces
                // first, then the value's characters from the right, then left padding. Other
                // characters are copied, and a character preceded by a single quote is copied even
                // if it is '#'. Example: layout ":#,###" with 1234 gives "1,234".
                int fmt_index = formatter.layout.Length - 1;
                int str_index = str.Length - 1;
                while (fmt_index >= 0 && formatter.layout[fmt_index] != ':')
                {
                    if (formatter.layout[fmt_index] == '#'
                        && formatter.layout[fmt_index - 1] != '\'')
                    {
                        if (rgt > 0)
                        {
                            rgt--;
                            this.InsertSbChar(sb, 0, ' ');
                        }
                        else if (str_index >= 0)
                        {
                            this.InsertSbChar(sb, 0, str[str_index--]);
                        }
                        else if (lft > 0)
                        {
                            if (pad_first_numeric_character == true && lft == 1)
                            {
                                this.InsertSbChar(sb, 0, '-');
                            }
                            else
                            {
                                this.InsertSbChar(sb, 0, formatter.pad_character);
                            }
                            lft--;
                        }
                        else
                        {
                            this.InsertSbChar(sb, 0, ' ');
                        }
                    }
                    else
                    {
                        this.InsertSbChar(sb, 0, formatter.layout[fmt_index]);
                    }
                    fmt_index--;
                    if (formatter.layout[fmt_index] == '\'')
                    {
                        fmt_index--;
                    }
                }
            }

            return (sb.ToString());
        }

        //
        // Set the defaults for the I/O format and parse the format token.
        //
        internal io_format_type parse_io_format(SimToken token, bool default_to_left_justify)
        {
            // Defaults: right-justified (left for strings), space padding, no field size, base 10,
            // sign side from Global.SignOnLeft, base currency precision; a null token returns
            // them. Otherwise the parts are read in a fixed order, each optional: '-' hidden, 'M'
            // track, field, start, length; a justification of '<', '>', '=' or '*'; '+' sign left;
            // '0' zero padding; a size as digits or "(name)"; base X, D, O or B; '^' spaces; '"'
            // quotes; '$' precision; ':' layout. Any other leftover character throws.
            io_format_type io_format = new io_format_type();
            io_format.@not_displayed = false;
            io_format.track = 0;
            io_format.field = 0;
            io_format.start = 0;
            io_format.length = 0;
            io_format.justification = '>';
            io_format.sign_on_right = !(m_Engine.Global.SignOnLeft);
            io_format.pad_character = ' ';
            io_format.field_size = -1;
            io_format.integer_base = 10;
            io_format.layout = null;
            io_format.quote = false;
            io_format.spaces = false;
            io_format.precision = io_format_decimal_precision.BaseCurrency;
            io_format.trim_precision = false;

            if (token == null)
            {
                return io_format;
            }

            if (!token.Is(SimTokenType.Format))
            {
                throw (new SimTokenException(SimTokenExceptionType.ExpectedFormatToken, this, token));
            }

            if (default_to_left_justify)
            {
                io_format.justification = '<';
            }

            //
            // Just gigantic mind numbing if-statements here.
            //
            SimTextPtr ptr = new SimTextPtr(token.Text + "\0");
            // The appended '\0' is a sentinel: each test below sees it at the end instead of
            // running off the text, and leftover text is found by comparing against it.
            ptr.SkipWs();
            if (ptr.Current == '-')
            {
                io_format.@not_displayed = true;
                ptr.Next();
            }

            ptr.SkipWs();
            if (ptr.Current == 'M' || ptr.Current == 'm')
            {
                ptr.Next();
                // Track, field and start each need a trailing comma, while length may be '*' (-1)
                // and needs none; a '*' right after the track sets field to -1 and start and
                // length to 0.
                io_format.track = get_number_and_maybe_comma(ptr, false, true);
                if (ptr.Current == '*')
                {
                    io_format.field = -1;
                    io_format.start = 0;
                    io_format.length = 0;
                    ptr.Next();
                }
                else
                {
                    io_format.field = get_number_and_maybe_comma(ptr, false, true);
                    io_format.start = get_number_and_maybe_comma(ptr, false, true);
                    io_format.length = get_number_and_maybe_comma(ptr, true, false);
                }
                ptr.SkipWs();
            }

            ptr.SkipWs();
            if (ptr.Current == '<' || ptr.Current == '>' ||
                ptr.Current == '=' || ptr.Current == '*')
            {
                io_format.justification = ptr.Current;
                ptr.Next();
            }

            ptr.SkipWs();
            if (ptr.Current == '+')
            {
                io_format.sign_on_right = false;
                ptr.Next();
            }

            ptr.SkipWs();
            if (ptr.Current == '0')
            {
                io_format.pad_character = '0';
                ptr.Next();
            }

            ptr.SkipWs();
            if (ptr.Current == '(')
            {
                io_format.field_size = this.GetNumberFromIoFormat(ptr);
            }
            else if (Char.IsDigit(ptr.Current))
            {
                io_format.field_size = get_number_and_maybe_comma(ptr, false, false);
            }

            ptr.SkipWs();
            switch (Char.ToUpper(ptr.Current))
            {
                case 'X':
                    io_format.integer_base = 16;
                    ptr.Next();
                    break;
                case 'D':
                    io_format.integer_base = 10;
                    ptr.Next();
                    break;
                case 'O':
                    io_format.integer_base = 8;
                    ptr.Next();
                    break;
                case 'B':
                    io_format.integer_base = 2;
                    ptr.Next();
                    break;
            }

            ptr.SkipWs();
            if (ptr.Current == '^')
            {
                io_format.spaces = true;
                ptr.Next();
            }

            ptr.SkipWs();
            if (ptr.Current == '"')
            {
                io_format.quote = true;
                ptr.Next();
            }

            ptr.SkipWs();
            // After '$': '*' uses as many places as the value has, with '<' also dropping trailing
            // zeros; a number or "(name)" fixes the places; anything else is an error.
            if (ptr.Current == '$')
            {
                ptr.Next();
                if (ptr.Current == '*')
                {
                    io_format.precision = io_format_decimal_precision.Auto;
                    ptr.Next();
                    if (ptr.Current == '<')
                    {
                        io_format.trim_precision = true;
                        ptr.Next();
                    }
                }
                else if (ptr.Current == '(')
                {
                    io_format.precision = io_format_decimal_precision.Specified;
                    io_format.precision_places = this.GetNumberFromIoFormat(ptr);
                }
                else if (Char.IsDigit(ptr.Current))
                {
                    io_format.precision = io_format_decimal_precision.Specified;
                    io_format.precision_places = get_number_and_maybe_comma(ptr, false, false);
                }
                else
                {
                    throw new SimTokenException(SimTokenExceptionType.InvalidPrecisionFormatSpecification, this, token);
                }
            }

            ptr.SkipWs();
            if (ptr.Current == ':')
            {
                // ReadToEnd includes the ':' and the sentinel; the sentinel is cut off, while the
                // ':' stays as the stop mark for format_value's right-to-left walk.
                io_format.layout = ptr.ReadToEnd();
                io_format.layout = io_format.layout.Substring(0, io_format.layout.Length - 1);
            }
            else if (ptr.Current != '\0')
            {
                throw (new SimTokenException(SimTokenExceptionType.InvalidInputFormatSpecification, this, token));
            }

            return (io_format);
        }

        //
        // This function returns a number from the .I/O format when the format is surrounded
        // by parentheses.
        //
        private int GetNumberFromIoFormat(SimTextPtr ptr)
        {
            // Reads "(name)" from the format text; the named variable's value is turned into an
            // int, with unparsable text giving 0.
            ptr.Next();                                 // Skip ptr.Current which is the open parenthesis.
            SimToken tok = ptr.GetNextToken();          // Grab the variable name.

            if (!tok.IsWordToken)
            {
                throw (new SimTokenException(SimTokenExceptionType.ExpectedVariable, this));
            }

            SimToken tok2 = ptr.GetNextToken();         // Close Paren.

            if (tok2.TokenType != SimTokenType.RightParenthesis)
            {
                throw new SimExpectedEncounteredException(this, ")", tok2);
            }

            variable_instance_type varInst = this.get_variable_name_instance(tok, false);
            value_type instVal = this.assign_variable_to_value(varInst);

            this.convert_value_to_integer(instVal);
            return (instVal.Int);
        }

        //
        // This function parses the numbers from the ISL input format.
        //
        private int get_number_and_maybe_comma(SimTextPtr ptr, bool check_for_asterisk, bool check_for_comma)
        {
            // Reads an integer token, or '*' as -1 when allowed; when a comma is required it must
            // follow, possibly after spaces, and is consumed. Example: "3, 5" with a comma
            // required returns 3 and leaves the pointer on the 5.
            int retVal = 0;
            SimToken tok = ptr.GetNextToken();

            if (check_for_asterisk && tok.TokenType == SimTokenType.Asterisk)
            {
                retVal = -1;
            }
            else
            {
                //
                // First, get the number.
                //
                if (tok.TokenType != SimTokenType.Integer)
                {
                    throw (new SimTokenException(SimTokenExceptionType.InvalidInputFormatSpecification, this, tok));
                }
                retVal = int.Parse(tok.Text);
            }

            //
            // See if there is a comma which should follow.
            // Then eat any whitespace.
            //
            ptr.SkipWs();

            if (check_for_comma)
            {
                if (ptr.Current != ',')
                {
                    throw (new SimTokenException(SimTokenExceptionType.InvalidInputFormatSpecification, this, tok));
                }

                ptr.Next();
                ptr.SkipWs();
            }

            return (retVal);
        }

        /// <summary>
        /// Splits an input line on fs and assigns the fields, in order, to the targets named at the
        /// cursor. column_position walks the line while the cursor walks the targets. A comma
        /// target skips a field, "#expr," or any scalar field sets a row count, and a "name[]"
        /// group then takes fields row by row. '*' stops early. With Global.StrictArgs, leftover
        /// fields, targets or rows throw.
        /// </summary>
        internal void isl_split_line(string line, char fs, bool quote_strings)
        {
            bool skip_value = false;
            bool list_input = false;
            bool list_array_input = false;
            bool have_list_length = false;
            int list_length = 0;
            int list_count = 0;
            int current_array_index = 0;
            int remaining_length = 0;
            List<variable_instance_type> list_instances = null;
            variable_instance_type var_inst = null;
            int column_position = 0;
            int start_char_pos = 0;
            while (true)
            {
                skip_value = false;
                if (!list_input)
                {
                    //
                    // First do all the syntax checking.
                    //
                    if (this._atEOL)
                    {
                        break; // (end of input line).
                    }
                    else if (this._currentToken.TokenType == SimTokenType.Asterisk)
                    {
                        // '*' ends processing and switches off the strict leftover checks at the
                        // end.
                        list_array_input = true;
                        break;
                    }
                    //
                    // Check if should skip processing this value.
                    //
                    else if (this._currentToken.TokenType == SimTokenType.Comma)
                    {
                        // A bare comma skips one field: it is read but not assigned, so targets
                        // "a,,b" against "1,2,3" give a=1 and b=3.
                        this.NextToken(); // Skip past ','.
                        skip_value = true;
                    }
                    //
                    // Check for array size specifier.
                    //
                    else if (this._currentToken.TokenType == SimTokenType.Pound)
                    {
                        // "#expr," sets the row count for the next list group; it must be an
                        // integer.
                        this.NextToken();
                        SimToken tok = this._currentToken;
                        value_type array_size = this.evaluate_expression();
                        if (array_size.type != value_definition_type.EXP_INTEGER)
                        {
                            throw new SimTokenException(SimTokenExceptionType.ExpectedIntegerExpression, this, tok);
                        }
                        list_length = array_size.Int;
                        have_list_length = true;
                        this.VerifyCurrentTokenType(SimTokenType.Comma, PosCoreTransText.Text.GetString(EExtensibilityErrorsIds.COMMA));
                        continue;//go back up
                    }
                    //
                    // Get a variable
                    //
                    else
                    {
                        SimToken tok = _currentToken;
                        var_inst = this.get_object_instance(true);
                        // An empty-list target starts a group; it needs a count from "#" or from
                        // an earlier scalar field.
                        if (var_inst.context == context_type.IS_VARIABLE && var_inst.empty_list)
                        {
                            if (!have_list_length) //illegal case
                                throw new SimTokenException(SimTokenExceptionType.MustBeArrayVariable, this, tok);
                            list_input = true;
                            list_count = 0;
                            current_array_index = 0;
                            remaining_length = list_length;
                            list_instances = new List<variable_instance_type>();

                            //
                            // Collect the list variables, which are separated by colons.
                            //
                            while (true)
                            {
                                var_inst.element = 0;
                                list_instances.Add(var_inst);
                                this.verify_list_size(list_length, list_instances[list_count]);
                                list_count++;

                                // The remaining row count must fit each array in the group.
                                if (remaining_length > var_inst.var_def.elements_in_array)
                                {
                                    throw new SimLineException(SimLineExceptionType.ListValueTooBig, this);
                                }

                                if (this._atEOL)
                                {
                                    break;
                                }

                                if (this._currentToken.TokenType == SimTokenType.Comma)
                                {
                                    this.NextToken();
                                    break;
                                }

                                this.VerifyCurrentTokenType(SimTokenType.Colon, PosCoreTransText.Text.GetString(EExtensibilityErrorsIds.COLON));
                                tok = _currentToken;
                                var_inst = this.get_object_instance(true);

                                if (var_inst.context != context_type.IS_VARIABLE && var_inst.empty_list)
                                {
                                    throw new SimTokenException(SimTokenExceptionType.MustBeArrayVariable, this, tok);
                                }
                            }

                            // With a row count of 0 the group takes no fields.
                            if (remaining_length == 0)
                            {
                                list_input = false;
                                continue;
                            }

                            var_inst = list_instances[0];
                        }
                        else if (var_inst.context != context_type.IS_VARIABLE)
                        {
                            throw new SimTokenException(SimTokenExceptionType.ExpectedVariable, this, tok);
                        }
                    }
                }
                else
                {
                    var_inst = list_instances[current_array_index];
                }
                
                { //begin scope block
                    var value = new value_type(""); //string value asigned to array
                    start_char_pos = column_position;
                    //
                    // Get the value.
                    //
                    if (quote_strings && column_position < line.Length && line[column_position] == '\"')
                    {
                        // A quoted field yields the text between the quotes; column_position ends
                        // just past the closing quote, on the separator.
                        column_position++;
                        int j = 0;
                        while (column_position < line.Length && line[column_position] != '\"')
                        {
                            column_position++;
                            j++;
                        }
                        column_position++;
                        value.Str = line.Substring(start_char_pos + 1, j);
                    }
                    else
                    {
                        // An unquoted field runs to the next separator or the end of the line.
                        while (column_position < line.Length && line[column_position] != fs)
                        {
                            column_position++;
                        }
                        value.Str = line.Substring(start_char_pos, (column_position - start_char_pos));
                    }

                    //
                    // Check for skip input processing.
                    //
                    if (!skip_value)
                    {
                        //
                        // Assign input value to variable.
                        //
                        this.assign_value_to_variable(var_inst, value);

                        // Each scalar field is also parsed as an integer and kept as the row
                        // count, so a count field can come before a list group.
                        if (!list_input)
                        {
                            this.convert_value_to_integer(value);
                            list_length = value.Int;
                            have_list_length = true;
                        }

                        if (!list_input)
                        {
                            if (_atEOL)
                            {
                                break;
                            }
                            this.VerifyCurrentTokenType(SimTokenType.Comma, PosCoreTransText.Text.GetString(EExtensibilityErrorsIds.COMMA));
                        }
                        else
                        {
                            // Fields fill the group row by row: element 0 of each array, then
                            // element 1, and so on. Example: count 2 with "a[]:b[]" against
                            // "x,1,y,2" gives a = x, y and b = 1, 2.
                            if ((++current_array_index) >= list_count)
                            {
                                current_array_index = 0;
                                if ((--remaining_length) == 0)
                                {
                                    list_input = false;
                                    list_instances = null;
                                }
                                else
                                {
                                    //
                                    // Add 1 to the index element for each of the matching variable.
                                    //
                                    for (int i = 0; i < list_count; i++)
                                    {
                                        list_instances[i].element++;
                                    }
                                }
                            }
                        }
                    }
                }//end scope block

                //
                // Advance to the next char on the input line.
                //
                if (column_position >= line.Length)
                {
                    // Reaching the end of the line ends input even if targets remain; otherwise
                    // the separator is stepped over.
                    break;
                }
                column_position++;
            }
            // Unfilled list rows are refused under StrictArgs; the next two checks, for line text
            // or targets left over, do not apply after '*'.
            if (m_Engine.Global.StrictArgs && remaining_length > 0)
            {
                throw new SimLineException(SimLineExceptionType.NotEnoughListData, this);
            }
            if (!list_array_input && m_Engine.Global.StrictArgs && column_position < line.Length)
            {
                throw new SimLineException(SimLineExceptionType.NotEnoughVariables, this);
            }
            if (!list_array_input && m_Engine.Global.StrictArgs && !_atEOL)
            {
                throw new SimLineException(SimLineExceptionType.NotEnoughInputData, this);
            }
        }

        /// <summary>
        /// The character's code becomes the key number, so 'A' gives 65.
        /// </summary>
        internal SimKey isl_ascii_to_macro(char character)
        {
            SimKey skey = new SimKey();
            skey.KeyType = (int)Elmetor.EGatewayHandlerCommon.KeyType.ASCII_CHARACTER;
            skey.KeyNumber = character;
            return skey;
        }
        #endregion

        #region Format Functions

        /// <summary>
        /// Picks the number of decimal places from the format: a fixed count, the value's own
        /// places, or Global.NumDecimalPlaces. With the sign on the right a negative prints its
        /// magnitude then '-'. Example with auto precision: 12.50 keeps two places; with trimming
        /// the trailing zero goes and one place is used.
        /// </summary>
        internal string FormatCurrency(decimal val, SimGlobal global, io_format_type io_format)
        {
            int decimalPlaces;
            bool signOnRight;
            string retVal;

            switch (io_format.precision)
            {
                case io_format_decimal_precision.Specified:
                    decimalPlaces = io_format.precision_places;
                    break;
                case io_format_decimal_precision.Auto:
                    decimalPlaces = 0;
                    decimal value = Math.Abs(val);
                    string fraction = value.ToString();
                    int inPoint = 0;
                    // The integer digits are skipped, and the first non-digit is taken as the
                    // decimal separator, so the count works with any culture's separator.
                    for (; inPoint < fraction.Length && Char.IsDigit(fraction[inPoint]); inPoint++) ;
                    if (inPoint < fraction.Length && !Char.IsDigit(fraction[inPoint]))
                    {
                        inPoint++;
                        while (inPoint < fraction.Length && Char.IsDigit(fraction[inPoint]))
                        {
                            inPoint++;
                            decimalPlaces++; ;
                        }
                        if (io_format.trim_precision)
                        {
                            while (fraction.EndsWith("0"))
                            {
                                fraction = fraction.Substring(0, fraction.Length - 1);
                                decimalPlaces--;
                            }
                        }
                    }
                    break;
                default:
                    decimalPlaces = global.NumDecimalPlaces;
                    break;
            }

            signOnRight = io_format.sign_on_right;
            if (val < decimal.Zero && signOnRight)
            {
                retVal = MathUtils.CurrencyToString(-val, decimalPlaces, global.CurrentCultureInfo.NumberFormat);
                retVal += "-";
            }
            else
            {
                retVal = MathUtils.CurrencyToString(val, decimalPlaces, global.CurrentCultureInfo.NumberFormat);
            }

            return retVal;
        }

        #endregion

        #region Misc.

        /// <summary>
        /// Inserting at index 0 lets format_value build layout output from right to left.
        /// </summary>
        private void InsertSbChar(StringBuilder sb, int index, char value)
        {
            sb.Insert(index, value);
        }

        /// <summary>
        /// Joins words separated by periods, consuming them, so "a.b.c" gives "a.b.c" with the
        /// cursor after "c"; it stops at the first token that is not a period after a word.
        /// </summary>
        public string GetNextQualifiedName()
        {
            StringBuilder sb = new StringBuilder();
            while (_currentToken.IsWordToken)
            {
                sb.Append(_currentToken.Text);
                NextToken();
                if (_currentToken.TokenType != SimTokenType.Period)
                {
                    break;
                }
                sb.Append('.');
                NextToken();
            }
            return sb.ToString();
        }

        /// <summary>
        /// Marks the heap's variables for the two-pass check that create_variable applies.
        /// </summary>
        public void SetFirstPassForVariables()
        {
            m_VariableHeap.SetFirstPass();
        }

        /// <summary>
        /// An index of -1 means none was given (see get_object_instance): array system variables
        /// need one, plain ones refuse one.
        /// </summary>
        public void CheckSystemVariable(string name, int index, bool isArray)
        {
            if (index == -1 & isArray)
            {
                throw new SimTokenException(SimTokenExceptionType.SystemVariableNeedsArrayIndex, this, SimToken.WordFromText(name));
            }
            else if (index >= 0 && !isArray)
            {
                throw new SimTokenException(SimTokenExceptionType.SystemVariableIsNotArray, this, SimToken.WordFromText(name));
            }
        }

        /// <summary>
        /// Delegates to SimToken's static comparison.
        /// </summary>
        public bool StringAndTokenCompare(string text, SimToken token)
        {
            return SimToken.StringAndTokenCompare(text, token);
        }

        /// <summary>
        /// True returns Global.DefaultIoFormat; false returns a new io_format_type with its field
        /// defaults, not the defaults parse_io_format sets.
        /// </summary>
        public io_format_type ClearIoFormat(bool useDefault)
        {
            if (useDefault)
            {
                return this.Global.DefaultIoFormat;
            }
            else
            {
                return new io_format_type();
            }
        }

        /// <summary>
        /// Clears this context's heap only; parents and the global frame keep their variables.
        /// </summary>
        public void ClearVariableHeap()
        {
            if (m_VariableHeap != null)
            {
                m_VariableHeap.Clear();
            }
        }

        /// <summary>
        /// A parse failure and a size outside 0 to 32768 both surface as InvalidSizeSpecification,
        /// because CheckVarSize's exception is caught here too; "a40000" and "a2x" both fail that
        /// way.
        /// </summary>
        private int ParseVarSize(string sizeText, SimExecutionContext ec, SimToken token)
        {
            try
            {
                int value = int.Parse(sizeText);
                CheckVarSize(value, ec, token);
                return value;
            }
            catch (Exception)
            {
                throw new SimTokenException(SimTokenExceptionType.InvalidSizeSpecification, ec, token);
            }
        }

        /// <summary>
        /// Sizes from 0 through 32768 pass. When called directly for a size expression,
        /// ExceededMaxVariableSize reaches the caller unchanged.
        /// </summary>
        private void CheckVarSize(int size, SimExecutionContext ec, SimToken token)
        {
            if (size < 0 || size > 32768)
            {
                throw new SimTokenException(SimTokenExceptionType.ExceededMaxVariableSize, ec);
            }
        }

        private void CheckOverflow(variable_instance_type var_inst, string dest, string source)
        {
        }

        /// <summary>
        /// The engine performs system variable writes, including any checks on them.
        /// </summary>
        private void assign_value_to_sys_variable(variable_instance_type var_inst, value_type value)
        {
            m_Engine.SetSystemVariable(var_inst, value);
        }

        #region Boolean / Integer Methods

        /// <summary>
        /// Script truth values are the integers 1 and 0.
        /// </summary>
        internal static int BoolToInt(bool b)
        {
            return b ? 1 : 0;
        }

        /// <summary>
        /// Any nonzero integer counts as true.
        /// </summary>
        internal static bool IntToBool(int i)
        {
            return i != 0;
        }
        #endregion

        #region Exceptions Handling
        /// <summary>
        /// Moves to the catch line and logs it, then steps over its first token. If a name follows,
        /// the exception object is stored in that variable, declared in this context as a
        /// one-element object variable when not found. The cursor then moves to the line after,
        /// where execution goes on.
        /// </summary>
        internal void HandleException(Exception ex, SimTryCatchBlock block)
        {
            this.m_Engine.LogSimLine(block.CatchLine);
            
            JumpTo(block.CatchLine);
            NextToken();

            if (!_atEOL)
            {
                variable_instance_type var_inst = this.get_variable_instance(_currentToken, false);
                if (var_inst == null)
                {
                    // The forced-object declaration leaves the cursor on the name, so the second
                    // lookup reads the same token and now finds the new variable.
                    variable_definition_type var_def = process_variable_declaration(true);
                    
                    create_variable(var_def);
                    var_inst = this.get_variable_instance(_currentToken, false);
                }

                value_type val = new value_type();
                val.Obj = ex;

                this.assign_value_to_variable(var_inst, val);
            }

            NextLine();
        }
        #endregion
        #endregion

        #region Debugging Support

        #region Public

        /// <summary>
        /// Uses the line's LineNumber, which differs from the zero-based index in
        /// CurrentPositionKey.
        /// </summary>
        public override string ToString()
        {
            if (_atEOF)
            {
                return "EOF";
            }
            else if (_atEOL)
            {
                return "EOL";
            }
            else
            {
                return string.Format("Line [{0}], token type [{1}], token text [{2}]", Line.LineNumber, _currentToken.TokenType, _currentToken.Text);
            }
        }

        #endregion

        #region Internal

        /// <summary>
        /// CRLF pairs become single newlines, and each line goes to the remote logger with the
        /// prefix; when toOutputWindow is true nothing is written here.
        /// </summary>
        internal void DebugOutput(string prefix, string text, bool toOutputWindow)
        {
            text = text.Replace("\r\n", "\n");
            foreach (string line in text.Split('\n'))
            {
                string message = string.Format("{0}{1}", prefix, line);
                if (!toOutputWindow)
                {
                    m_Engine.RemoteLogger.Log(message);
                }
            }
        }

        /// <summary>
        /// Builds a marker such as "[name:12] global ", naming the sub in a sub context or the
        /// event type and id in an event context; a line must be loaded, since its file and number
        /// are read.
        /// </summary>
        internal string GetDebugMarker()
        {
            SimExecutionContext ec = this;
            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("[{0}:{1}] ", ec.Line.File.Name, ec.Line.LineNumber);
            if (ec.InGlobalContext)
            {
                sb.Append("global");
            }
            else if (ec.InSubContext)
            {
                sb.Append(ec.CallingSub);
                sb.Append("()");
            }
            else
            {
                sb.Append(ec.Global.EventType);
                if (ec.Global.EventID != null)
                {
                    sb.Append(':');
                    sb.Append(ec.Global.EventID);
                }
            }
            sb.Append(" ");

            return sb.ToString();
        }
        #endregion

        #endregion
    }
}
