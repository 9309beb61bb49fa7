/*
 * Runs when the interpreter reaches an event line in global context and decides whether that block
 * matches the event being raised. On a match, a child context one level deeper receives a copy of
 * the current state and is pushed, so execution enters the block body. A Post event must also use
 * the fixed two-parameter form, and its sender and monitor arguments are bound as object variables
 * in the child. With no match, execution jumps to the line stored in JumpLine; a missing JumpLine
 * means no event block was found.
 */
using System.Collections.Generic;

using Elmetor.PosCore;
using Elmetor.Ops;
using Elmetor.PosCore.Text;

namespace Elmetor.PosCore.Extensibility.SIM.Core.Commands
{
    class Event : SimCoreCommand
    {
       

        public override bool AllowedOutsideEvent { get { return true; } }
        public override bool AdvanceLineWhenComplete { get { return false; } } // Sub or Event will take care of line advancement

        #region Method: Execute
        public override void Execute()
        {
            if (!EC.InGlobalContext)
                throw new SimLineException(SimLineExceptionType.InvalidCommand, EC);

            // Puts the cursor back on the command word before the line is matched.
            EC.PreviousToken(); //don't advance past the command token
            if (Global.EventType == EventTypes.Post)
            {
                List<SimToken> tokens = EC.Line.Tokens;
                // Required shape: event Id ( var a : object , var b : object ). That is exactly 13
                // leading tokens, with Id equal to Global.EventID; tokens 4 and 9 are the
                // parameter names.
                if ((tokens.Count >= 13) &&
                    tokens[0].IsWord("event") &&
                    tokens[1].IsWordToken && (tokens[1].Text == Global.EventID) &&
                    tokens[2].TokenType == SimTokenType.LeftParenthesis &&
                    tokens[3].IsWord("var") &&
                    tokens[4].IsWordToken &&
                    tokens[5].TokenType == SimTokenType.Colon &&
                    tokens[6].IsWord("object") &&
                    tokens[7].TokenType == SimTokenType.Comma &&
                    tokens[8].IsWord("var") &&
                    tokens[9].IsWordToken &&
                    tokens[10].TokenType == SimTokenType.Colon &&
                    tokens[11].IsWord("object") &&
                    tokens[12].TokenType == SimTokenType.RightParenthesis)
                {
                    SimExecutionContext newEC = SetupToExecuteEvent();
                    // The sender binds to the first parameter and the monitor arguments to the
                    // second.
                    CreateObjectVariable(newEC, tokens[4], Global.ExtensibilityEventSender);
                    CreateObjectVariable(newEC, tokens[9], Global.ExtensibilityEventMonitorArgs);
                    return;
                }
            }
            else if (Program.CheckIfThisEvent(EC, Global.EventType, Global.EventID))
            {
                SetupToExecuteEvent();
                return;
            }

            // No event processed...

            if (EC.Line.JumpLine != null)
            {
                EC.JumpTo(EC.Line.JumpLine); //jump to the next 'event' or 'endevent'
                EC.NextLine(); //next line gets executed
            }
            else
                throw new SimGeneralException(SimGeneralExceptionType.EventNotFound, Global.FormatEventArgs());
        }
        #endregion

        /// <summary>
        /// CallingSub reads "Type:Id", or just the type when there is no event id. The child is
        /// pushed before it is advanced past the event line.
        /// </summary>
        private SimExecutionContext SetupToExecuteEvent()
        {
            Engine.LogCurrentLine();

            SimExecutionContext newEC = new SimExecutionContext(Engine, EC);
            if (!string.IsNullOrEmpty(Global.EventID))
                newEC.CallingSub = string.Format("{0}:{1}", Global.EventType, Global.EventID);
            else
                newEC.CallingSub = string.Format("{0}", Global.EventType);
            newEC.CallingLine = EC.Line.LineNumber;
            newEC.Nesting = EC.Nesting + 1;
            EC.CopyStateTo(newEC);
            StackFrame.Push(newEC);
            newEC.NextLine(); //Don't track the current line which is the 'event' command.
            return newEC;
        }

        /// <summary>
        /// Builds a one-element writable object variable holding obj, limited to local scope, with
        /// Nesting fixed at 1.
        /// </summary>
        private void CreateObjectVariable(SimExecutionContext ec, SimToken token, object obj)
        {
            variable_definition_type varDef = new variable_definition_type();
            varDef.InitializeData(value_definition_type.EXP_OBJECT, 1);
            varDef.size_of_element_in_bytes = 0;
            varDef.token = token;
            varDef.LocalScopeOnly = true;
            varDef.Nesting = 1;
            varDef.Data[0].Obj = obj;
            varDef.ReadOnly = false;
            varDef.LocalScopeOnly = true;
            ec.create_variable(varDef);
        }        
    }
}
