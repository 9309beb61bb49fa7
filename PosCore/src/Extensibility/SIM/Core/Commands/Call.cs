/*
 * Executes a call to a named sub. The name comes either from a plain word or from a parenthesized
 * string expression, and it must match a sub declaration line. A child execution context, one
 * level deeper, is placed on that declaration. The caller's argument list and the sub's parameter
 * list are then walked in lockstep, one token cursor each. Value parameters become new variables
 * in the child, filled from expressions evaluated in the caller. Ref parameters become references
 * to the caller's variable instance. DoCall moves both contexts off their command lines and pushes
 * the child onto StackFrame.
 */
using Elmetor.Ops;
using Elmetor.PosCore.Text;
using Elmetor.PosCore.Extensibility.SIM.Core;


namespace Elmetor.PosCore.Extensibility.SIM.Core.Commands
{
    // Ok, multiple things going on here... we need to name out the variables we use internally so we know what's what later.
    // Local arguments (pass by val) ARE Local variables, and should be included in the same (New) extant variables
    // Reference (pass by ref) variables point to the ORIGINAL data variable or data variable references
    //   (if there are recursive subs/calls).
    class Call : SimCoreCommand
    {
        public override bool AdvanceLineWhenComplete { get { return false; } } // Sub or Event will take care of line advancement

        #region Method: Execute
        public override void Execute()
        {
            // Depth cap: each call adds one to Nesting, so a call made at depth 4096 fails before
            // any new context is built.
            if (EC.Nesting >= 4096)
                throw new SimLineException(SimLineExceptionType.SubStackOverflow, EC);

            if (EC.AtEOL)
                throw new SimLineException(SimLineExceptionType.UnexpectedEndOfLineEncountered, EC);

            string subName = null;

            // A leading parenthesis means the name is computed at run time, e.g. call ("Print" +
            // "Total") resolves to PrintTotal; an empty result is rejected.
            if (EC.Token.TokenType == SimTokenType.LeftParenthesis)
            {
                value_type tmpVT = EC.evaluate_string_expression();
                if (tmpVT.Str.Length == 0)
                    throw new SimLineException(SimLineExceptionType.SubNameEvaluatedToBlank, EC);
                subName = tmpVT.Str;
            }
            else
            {
                if (!EC.Token.IsWordToken)
                    throw new SimTokenException(SimTokenExceptionType.SubNameNotWord, EC);
                subName = EC.Token.Text;
                EC.NextToken();
            }

            // Null here means no sub declaration matched the name.
            SimLine subLine = Program.FindSub(subName);

            if (subLine == null)
                throw new SimTokenException(SimTokenExceptionType.SubNotFound, EC);

            Engine.check_text_is_reserved_word(subName);

            SimExecutionContext oldEC = EC;
            // oldEC keeps the caller's cursor after the name, and newEC gets its own cursor, so
            // the two lists can be read side by side below.
            SimExecutionContext newEC = new SimExecutionContext(Engine, oldEC);
            newEC.CallingSub = subName;
            newEC.CallingLine = subLine.LineNumber;
            newEC.Nesting = oldEC.Nesting + 1;

            // After the jump, the two token advances must leave newEC at the sub's '(' or at end
            // of line, because the checks below rely on that.
            newEC.JumpTo(subLine);
            newEC.NextToken();  // move past the 'call' or 'event' token
            newEC.NextToken();  // move past the 'sub' token

            // After the name, each side may hold only end of line or '('.
            if (!oldEC.AtEOL && oldEC.Token.TokenType != SimTokenType.LeftParenthesis)
                throw new SimTokenException(SimTokenExceptionType.UnexpectedDataAfterCall, oldEC);
            if (!newEC.AtEOL && newEC.Token.TokenType != SimTokenType.LeftParenthesis)
                throw new SimTokenException(SimTokenExceptionType.UnexpectedDataAfterSub, newEC);

            // Argument presence must match on both sides: a call with arguments to a sub without
            // parameters, or the reverse, fails here.
            if (!oldEC.AtEOL && newEC.AtEOL) throw new SimLineException(SimLineExceptionType.SubHasNoArguments, oldEC);
            if (oldEC.AtEOL && !newEC.AtEOL) throw new SimLineException(SimLineExceptionType.CallHasNoArguments, oldEC);

            // Neither side has a list, so control is handed over directly.
            if (oldEC.AtEOL)
            {
                DoCall(oldEC, newEC);
                return;
            }

            oldEC.VerifyCurrentTokenType(SimTokenType.LeftParenthesis, PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.EXTENSIBILITY_ERROR_EXPECTING_LEFT_PARENTHESIS));
            newEC.VerifyCurrentTokenType(SimTokenType.LeftParenthesis, PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.EXTENSIBILITY_ERROR_EXPECTING_LEFT_PARENTHESIS));

            // Each pass binds one parameter. The loop ends at the sub's ')', and the caller must
            // supply an argument for every parameter seen before it.
            while (true)
            {
                if (newEC.Token.TokenType == SimTokenType.RightParenthesis)
                    break;

                if (oldEC.AtEOL || oldEC.Token.TokenType == SimTokenType.RightParenthesis)
                    throw new SimLineException(SimLineExceptionType.TooFewArgumentsInCall, oldEC);

                if (newEC.Token.is_var_or_const())
                {
                    // const and lconst make the parameter read-only; lvar and lconst restrict it
                    // to local scope.
                    bool ro = newEC.Token.IsWordLc("const") || newEC.Token.IsWord("lconst");
                    bool lo = newEC.Token.IsWordLc("lvar") || newEC.Token.IsWord("lconst");                 
                    newEC.NextToken();  // Move past const or var token
                  
                    variable_definition_type tgtVar = newEC.process_variable_declaration();
                    tgtVar.ReadOnly = ro;
                    tgtVar.LocalScopeOnly = lo;
                    tgtVar.Nesting = newEC.Nesting;
                    if (tgtVar.IsArrayVar)
                        throw new SimTokenException(SimTokenExceptionType.NoArraysAsSubVariables, newEC);
                    newEC.create_variable(tgtVar);

                    // get_variable_instance may move newEC's cursor, so the position is saved and
                    // restored to keep parsing after the declaration.
                    int pos = newEC.CurrentTokenPosition;
                    variable_instance_type tgtVarInst = newEC.get_variable_instance(tgtVar.token, false);
                    if (tgtVarInst == null)
                        throw new SimInternalException(PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.EXTENSIBILITY_ERROR_COULDNT_GET_VALUE), newEC);
                    newEC.CurrentTokenPosition = pos;

                    // The argument is evaluated in the caller's context, so it sees the caller's
                    // variables. Its value is then assigned to the new variable in the child.
                    value_type val = oldEC.evaluate_expression();

                    newEC.assign_value_to_variable(tgtVarInst, val);
                }
                else if (newEC.Token.IsWord("ref"))
                {
                    // For ref, the caller's token must name an existing variable in the caller's
                    // scope.
                    variable_instance_type srcVarInst = oldEC.get_variable_instance(oldEC.Token, true);
                    if (srcVarInst == null) throw new SimTokenException(SimTokenExceptionType.VariableUndefined, EC);
                    
                    newEC.NextToken();  // Move past the ref token
                    SimToken tgtTok = newEC.Token;
                    newEC.NextToken();  // And past the target name
                    
                    if (!tgtTok.IsWordToken)
                        throw new SimTokenException(SimTokenExceptionType.UnexpectedToken, newEC);
                    Engine.check_token_is_reserved_word(tgtTok);

                    // A trailing [] after the ref parameter name marks it as an array parameter.
                    bool isarray = false;
                    if (newEC.Token.TokenType == SimTokenType.LeftBracket)
                    {
                        isarray = true;
                        newEC.NextToken();
                        newEC.VerifyCurrentTokenType(SimTokenType.RightBracket, PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.EXTENSIBILITY_ERROR_EXPECTING_RIGHT_BRACKET));
                    }

                    // The [] marker must agree with the source's empty_list flag: with [] the flag
                    // must be set, without [] it must be clear.
                    if (isarray && !srcVarInst.empty_list || !isarray && srcVarInst.empty_list)
                        throw new SimTokenException(SimTokenExceptionType.ArgumentEmptyArrayMismatch, oldEC, srcVarInst.token);

                    // The child's variable is built as a reference to the caller's instance
                    // instead of a copy.
                    variable_definition_type tgtVarRef = new variable_definition_type();
                    tgtVarRef.CreateReference(tgtTok, srcVarInst);
                    newEC.create_variable(tgtVarRef);
                }
                else
                    throw new SimTokenException(SimTokenExceptionType.ExpectedVarOrRefForArgument, newEC);

   
                // Both sides at ')' means the lists ended together; otherwise each side must sit
                // on a comma before the next parameter.
                if (  !oldEC.AtEOL && oldEC.Token.TokenType == SimTokenType.RightParenthesis &&
                    !newEC.AtEOL && newEC.Token.TokenType == SimTokenType.RightParenthesis)
                    break;

                newEC.VerifyCurrentTokenType(SimTokenType.Comma, PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.EXTENSIBILITY_ERROR_EXPECTING_COMMA));
                oldEC.VerifyCurrentTokenType(SimTokenType.Comma, PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.EXTENSIBILITY_ERROR_EXPECTING_COMMA));
            }

            // The sub's list has ended, so any caller token other than ')' is a surplus argument.
            if (!oldEC.AtEOL && oldEC.Token.TokenType != SimTokenType.RightParenthesis)
                throw new SimLineException(SimLineExceptionType.TooManyArgumentsInCall, oldEC);

            DoCall(oldEC, newEC);
        }

        /// <summary>
        /// Both contexts are moved past their command lines before the push. The caller is
        /// therefore already on the line after the call, and the child starts on the sub's first
        /// body line.
        /// </summary>
        private void DoCall(SimExecutionContext callEC, SimExecutionContext subEC)
        {
            Engine.LogSimLine(subEC.Line);

            callEC.NextLine(); // Don't track the current line which is the 'call' or 'event' command.
            subEC.NextLine(); // Don't track the current line which is the 'sub' command.
            StackFrame.Push(subEC);
        }
      #endregion
    }
}
