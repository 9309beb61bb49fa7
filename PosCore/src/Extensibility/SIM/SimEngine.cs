/*
 * Runs a loaded SIM script in response to OPS and extensibility events. The constructor uses
 * reflection to build lookup tables of core commands, functions and system variables. Initialize
 * parses the script and leaves one global execution context on the stack. ProcessScriptEvent fills
 * the shared Global state and runs passes of the program, repeating a pass with a Comm event
 * whenever the script asks for a PMS message exchange. Each pass interprets lines from the context
 * on top of the stack, sending assignments, core commands and application commands to their
 * handlers; errors go to the innermost active try block or are reported through the application
 * context. Event subscriptions route through SimEventMonitor back into ProcessScriptEvent, and the
 * exception classes at the end supply the detail text shown for failures.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Text;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.LES.EGateway;
using Elmetor.PosCore.Common.Classes;
using Elmetor.PosCore.Extensibility.SIM.Core.Commands;
using Elmetor.PosCore.Extensibility.SIM.Core.Functions;
using Elmetor.PosCore.Extensibility.SIM.Core.SystemVariables;
using Elmetor.PosCore.Text;
using Elmetor.PosCore.Common;
using SimphonyUtilities.Tracking;
using Elmetor.PosCore.Extensibility.Ops;


namespace Elmetor.PosCore.Extensibility.SIM
{
    /// <summary>
    /// Interpreter for one script extension; an instance owns its parsed program, its execution
    /// stack and its command/function/system-variable instances, so it is not shared between
    /// extensions.
    /// </summary>
    internal class SimEngine
    {
        /// <summary>
        /// Parsed script, created empty in the constructor from the load context and filled by
        /// Initialize.
        /// </summary>
        public SimProgram       Program;
        /// <summary>
        /// Per-event state shared by every pass and every command: event type and id, return code,
        /// exit flag, PMS buffers and printer buffers.
        /// </summary>
        public SimGlobal        Global   = new SimGlobal();
        /// <summary>
        /// Stack of execution contexts; the bottom one is the global context pushed by Initialize
        /// and the top one is EC, the context whose lines are being run.
        /// </summary>
        public StackFrame       StackFrame = new StackFrame();
        /// <summary>
        /// Same object as the bottom of StackFrame, kept so each pass can reach the global frame
        /// even while sub contexts are on top.
        /// </summary>
        public SimExecutionContext GlobalStackFrame;
        public SimManagedBridge.SimManagedBridge ManagedBridge = new SimManagedBridge.SimManagedBridge();
        public RemoteLogger     RemoteLogger = new NullRemoteLogger();

        public Dictionary<string, SimTryCatchBlock> TryCatchBlockMap = new Dictionary<string, SimTryCatchBlock>();
        /// <summary>
        /// Try blocks currently open, innermost on top; ExecuteProgram catches line exceptions only
        /// while this is non-empty, and the stack is cleared after every pass.
        /// </summary>
        public Stack<SimTryCatchBlock> TryCatchBlockMapStack = new Stack<SimTryCatchBlock>();
        internal SimUnmanagedDllList SimUnmanagedDllList = new SimUnmanagedDllList();

        /// <summary>
        /// Maps each extensibility event name to the list of script event ids that should run for
        /// it.
        /// </summary>
        internal SimExtensibilityEventMap SimExtensibilityEventMap = new SimExtensibilityEventMap();

        /// <summary>
        /// Peek on an empty stack throws, so anything using EC needs Initialize to have succeeded
        /// first.
        /// </summary>
        public SimExecutionContext EC { get { return StackFrame.Peek(); } }

        /// <summary>
        /// Non-null after a failed Initialize; ProcessScriptEvent then runs no script until a later
        /// Initialize succeeds.
        /// </summary>
        internal Exception InitializationException { get { return m_InitializationException; } }

        /// <summary>
        /// Keyed by the lower-cased class name of each core command found by ReadInTables; one
        /// instance per engine is reused for every call.
        /// </summary>
        private Dictionary<string, SimCoreCommand> m_CoreCommands = new Dictionary<string, SimCoreCommand>();

        /// <summary>
        /// Same keying as the command table; looked up by ExecuteFunction with the lower-cased
        /// function name.
        /// </summary>
        private Dictionary<string, SimCoreFunction> m_CoreFunctions = new Dictionary<string,SimCoreFunction>();

        /// <summary>
        /// Same keying; looked up with the variable token's text minus its first character.
        /// </summary>
        private Dictionary<string, SimCoreSystemVariable> m_CoreSystemVariables = new Dictionary<string,SimCoreSystemVariable>();

        private Exception m_InitializationException;
        private SimLoadContext m_LoadContext;
        private SimApplicationContext m_AppContext;
        private SimExecutionMetadata m_SimExecutionMetadata;

        /// <summary>
        /// Tables are read here, so lookups and CommandExists work before any script is loaded; the
        /// script itself is read only by Initialize.
        /// </summary>
        public SimEngine(SimLoadContext loadContext, SimApplicationContext appContext)
        {
            m_LoadContext = loadContext;
            m_AppContext = appContext;
            Program = new SimProgram(m_LoadContext);

            ReadInTables();
        }
        
        public string MapRootPath()
        {
            return m_AppContext.MapRootPath();
        }

        #region Public entry points...

        /// <summary>
        /// On a read failure the exception is stored and the stack is left as it was; on success
        /// the stack is reset to exactly one fresh global context.
        /// </summary>
        public void Initialize(string fileName)
        {
            // Clearing first means a successful re-read re-enables event processing after an
            // earlier failure.
            m_InitializationException = null;

            try
            {
                Program.ReadFile(fileName, null, -1, RemoteLogger);
            }
            catch (Exception e)
            {
                m_InitializationException = e;
                return;
            }

            // Drops contexts left from an earlier Initialize so the new global context is the only
            // frame.
            if (StackFrame.Count > 0)
                StackFrame.Clear();

            // This context becomes both the stack bottom and GlobalStackFrame; later passes pop
            // back down to it but never remove it.
            SimExecutionContext gNewEC = new SimExecutionContext(this, null);

            StackFrame.Push(gNewEC);

            GlobalStackFrame = gNewEC;
        }

        /// <summary>
        /// Final steps to unload a SIM extension
        /// </summary>
        internal void Destroy()
        {
            // Removes every subscription made through SubscribeToEvent so SimEventMonitor is no
            // longer called for this engine.
            UnsubscribeFromAllEvents();
        }

        /// <summary>
        /// Syncronous processing of an OPS event.
        /// </summary>
        public PosCoreResult ProcessScriptEvent(EventTypes eventType, string eventID, int interfaceID, bool mustProcess, EventMonitorArgs args)
        {
            // After a failed load a required event shows the stored error and reports Cancelled,
            // while an optional one quietly reports Success so the OPS event goes on.
            if (m_InitializationException != null)
            {
                if(mustProcess)
                    HandleSimException(m_InitializationException);
                if (!mustProcess)
                    return PosCoreResult.Success;
                else
                    return PosCoreResult.Cancelled;
            }

            // Text form of the event type, used both for the cached-event lookup and for log
            // lines.
            string       cachedEventString = StringEnum.GetStringValue(eventType);

            //No sim script defined for this OPS event exit out
            if (!mustProcess && !Program.CachedEventExists(cachedEventString, eventID))
            {
                RemoteLogger.Log("=== Script event: [{0} : {1}] not executed", cachedEventString, eventID);
                return PosCoreResult.Success;
            }
            
            RemoteLogger.Log("=== Executing script event: [{0} : {1}]", cachedEventString, eventID);

            //Initialize the application context
            m_AppContext.Initialize(Global);
            
            //Initialize global for this event
            Global.EventType         = eventType;
            Global.EventID           = eventID;
            Global.EventMonitorArgs  = args;
            Global.InterfaceID       = interfaceID;
            // Taken from the execution environment's context name; also used in profiler event
            // names and in error details.
            Global.ApplicationKey    = GetExtensionApplicationName();
            Global.Initialize();

            // Reset on every event so a non-printer event never sees a journal flag left by an
            // earlier printer event.
            Global.IsJournalPrint = false;
            //Sim needs to parse out Printer data. 
            if (args is OpsPrinterDataArgs)
            {
                OpsPrinterDataArgs printerArgs = args as OpsPrinterDataArgs;
                Global.IsJournalPrint = printerArgs.IsJournalPrint;
            }

            PosCoreResult result = null;

            //Loop while we need to process PMS requests
            while(true)
            {
                // Each pass runs the script with Global.EventType and Global.EventID, which the
                // PMS handling below may change to Comm; interfaceID and args stay those of the
                // original event.
                result = InternalProcessScriptEvent(Global.EventType, Global.EventID, interfaceID, mustProcess, args);

                //Comm PMS handling.
                if (Global.PmsDoTxRxMessage)
                {
                    // Cleared before the exchange so another pass only repeats the exchange if the
                    // script asks for it again.
                    Global.PmsDoTxRxMessage = false;

                    string pmsRxBuffer      = string.Empty;
                    StringBuilder pmsEventID = new StringBuilder();
                    
                    //Send/Receiv Message with PMS
                    if (m_AppContext.PmsTxRxMessage(false, Global.PmsTxBuffer.ToString(), ref pmsRxBuffer, this))
                    {
                        //We got a message in we set the evenType to Comm and the eventID to the response sent from the PMS 
                        //We also need to run this pass agian because it is mission we be EventTypes.PMS(Comm).EventID.
                        Global.EventType = EventTypes.Comm;
                        //extract Event ID from pmsRxBuffer, real event ID remains empty if no payload body is present.
                        //isl_tx_rcv_msg.c: if we've got a terminator of ETX, we've also just got an event.
                        const char FS = (char)28;
                        const char ETX = (char)3;
                        // The event id is the reply text before the first FS or ETX; for "ABC" +
                        // FS + "data" it becomes "ABC", while a reply that is empty or starts with
                        // a separator leaves it empty.
                        for(int i = 0;i < pmsRxBuffer.Length && pmsRxBuffer[i] != FS && pmsRxBuffer[i] != ETX; ++i)
                        {
                            pmsEventID.Append(pmsRxBuffer[i]);
                        }
                        // Only a non-empty id replaces the receive buffer and event id and forces
                        // the next pass; otherwise the next pass still runs as a Comm event with
                        // the previous event id and the previous mustProcess value.
                        if (pmsEventID.Length > 0)
                        {
                            //MUST be re-set here since we're not re-initializing with the new event type
                            //note this is also as release: isl_tx_rcv_msg does not wipe PmsParse either
                            Global.PmsRxBuffer = new StringBuilder(pmsRxBuffer);
                            Global.EventID = pmsEventID.ToString();
                            mustProcess = true;
                          
                        }
                        // Each loop pass starts from ISL_CONTINUE, since Global.Initialize is not
                        // called again inside the loop.
                        Global.ReturnCode = IslReturnType.ISL_CONTINUE;
                    }
                    else if(Global.AllowTimeouts) 
                    {
                        //PMS Process Timeout Retries here.
                        Global.EventType = EventTypes.Comm;
                        // The next pass runs the script's Comm event with id "_timeout" so it can
                        // retry or give up.
                        Global.EventID = "_timeout";
                        Global.ReturnCode = IslReturnType.ISL_CONTINUE;
                        mustProcess = true;
                    } else 
                    {
                        // No reply and no timeout handling allowed: the event ends here without
                        // another pass.
                        Global.ExitEvent = true;
                        Global.ReturnCode = IslReturnType.ISL_CANCEL; 
                        // The loop ends with a cancelled result, matching the ISL_CANCEL set here.
                        result = PosCoreResult.Cancelled;
                        break;
                    }
                } else 
                {
                    break;
                }
            }
            
            //Reset arg values after they have been processed
            if (args is OpsPrinterDataArgs)
            {
                // Header and trailer buffers filled by the script are copied back into the
                // caller's args; other printer events keep their original data.
                OpsPrinterDataArgs printerArgs = args as OpsPrinterDataArgs;
                if (eventType == EventTypes.PrintHeader)
                {
                    printerArgs.PrinterData = Global.HeaderBuffer.ToArray();
                }
                else if (eventType == EventTypes.PrintTrailer)
                {
                    printerArgs.PrinterData = Global.TrailerBuffer.ToArray();
                }
            }
            // Result of the last pass run, or Cancelled when the PMS exchange failed without
            // timeout handling.
            return result;
        }
        #endregion

        #region Internal methods...

        /// <summary>
        /// Wraps one pass in a profiler event named "key:type:id", for example "App1:Comm:_timeout"
        /// for a PMS timeout pass.
        /// </summary>
        private PosCoreResult InternalProcessScriptEvent(EventTypes eventType, string eventID, int interfaceID, bool mustProcess, EventMonitorArgs args)
        {
            string profilerEventName = string.Format("{0}:{1}:{2}", Global.ApplicationKey, eventType, eventID);

            using (new SimphonyUtilities.Tracking.ApplicationProfiler.ApplicationProfilerEvent("SimEvent", profilerEventName))
            {
                return RunInternalProcessScriptEvent(eventType, eventID, interfaceID, mustProcess, args);
            }
        }

        /// <summary>
        /// Runs one pass and turns Global.ReturnCode into the result; the finally block always
        /// notifies the application context and unwinds the stack, even when an exception escapes.
        /// </summary>
        private PosCoreResult RunInternalProcessScriptEvent(EventTypes eventType, string eventID, int interfaceID, bool mustProcess, EventMonitorArgs args)
        {
            PosCoreResult   result     = null;
            IslReturnType   returnCode = IslReturnType.ISL_ERROR;

            try
            {
                ExecuteProgram();
            }
            catch (SimGeneralException e)
            {
                // Only a SimGeneralException raised while handling a ProgramError event goes back
                // to the caller instead of being shown to the user.
                if (eventType == EventTypes.ProgramError)
                    throw e;

                HandleSimException(e);
                Global.ReturnCode = IslReturnType.ISL_ERROR;
            }
            catch (Exception e)
            {
                HandleSimException(e);
                Global.ReturnCode = IslReturnType.ISL_ERROR;
            }
            finally
            {
                // ISL_CANCEL maps to Cancelled, ISL_CONTINUE to Success, ISL_ERROR to a
                // ScriptFailed result, and any other code to Cancelled.
                returnCode = Global.ReturnCode;

                if (returnCode == IslReturnType.ISL_CANCEL)
                    result = PosCoreResult.Cancelled;
                else if (returnCode == IslReturnType.ISL_CONTINUE)
                    result = PosCoreResult.Success;
                else if (returnCode == IslReturnType.ISL_ERROR)
                    result = new PosCoreResult(Elmetor.Ops.PosCoreText.EPosCoreResultIds.ScriptFailed);
                else
                    result = PosCoreResult.Cancelled;
                
                m_AppContext.ScriptComplete(result.IsSuccess);

                // Pops every sub or event context above the global one, including those left by an
                // error or an early exit, so the next pass starts from the global frame.
                while (StackFrame.Count > 1)
                {
                    StackFrame.Pop();
                }
                
                TryCatchBlockMapStack.Clear();
            }

            return result;
        }

        /// <summary>
        /// Runs lines until ExecuteNextLine reports the end of the pass; an exception is handed to
        /// a try block only when one is open, otherwise it propagates to
        /// RunInternalProcessScriptEvent.
        /// </summary>
        private void ExecuteProgram()
        {
            EC.Reset();

            GlobalStackFrame.SetFirstPassForVariables();

            // Without this reset an exit flag left by the previous pass would end this pass before
            // its first line, because ExecuteNextLine checks it first.
            Global.ExitEvent = false;

            while (true)
            {
                try
                {
                    if (ExecuteNextLine())
                        break;
                }
                catch (Exception e)
                {
                    if (TryCatchBlockMapStack.Count > 0)
                    {
                        ProcessCaughtException(e);
                    }
                    else
                    {
                        throw;
                    }
                }
            }            
        }

        /// <summary>
        /// Pops the innermost try block and every context nested deeper than it, so the handler
        /// runs in the context that opened the try; e.g. a try at nesting 1 and an error at nesting
        /// 3 pops the contexts at 3 and 2.
        /// </summary>
        private void ProcessCaughtException(Exception ex)
        {
            SimException sim_ex = GenerateSimException(ex);
            SimTryCatchBlock tcblock = TryCatchBlockMapStack.Pop();
 
            while (StackFrame.Peek().Nesting > tcblock.Nesting)
            {
                StackFrame.Pop();
            }

            EC.HandleException(sim_ex, tcblock);
        }

        /// <summary>
        /// Returns true when the pass should stop; the checks go in order: exit flag, end of file,
        /// end of line, assignment, then command.
        /// </summary>
        private bool ExecuteNextLine()
        {
            if (Global.ExitEvent)
                return true;

            SimExecutionContext context = EC;

            // Reaching the end of the script always fails: in the global context the exception
            // type names the event as not found, inside a nested context it is an unexpected end
            // of file.
            if (context.AtEOF)
            {
                if (context.InGlobalContext)
                {
                    throw new SimGeneralException(SimGeneralExceptionType.EventNotFound, Global.FormatEventArgs());
                }

                throw new SimGeneralException(SimGeneralExceptionType.UnexpectedEndOfFileEncountered, Global.FormatEventArgs());
            }

            // Once the current line's tokens are used up, the next line is started and the pass
            // continues.
            if (context.AtEOL)
            {
                context.NextLine();
                return false;
            }

            SimToken commandToken = context.Line.Tokens[0];
            string commandText;

            if (commandToken.Is(SimTokenType.Word) == false)
            {
                throw new SimTokenException(SimTokenExceptionType.UnknownTokenAtStartOfLine, context);
            }

            // A second token of '.', '[' or '=' marks an assignment such as "x = 1" or "a[2] = 3";
            // this test runs before command lookup, so such lines are never dispatched as
            // commands.
            if (context.Line.Tokens.Count > 1)
            {
                SimToken nextToken = context.Line.Tokens[1];

                if (nextToken.Is(SimTokenType.Period) || nextToken.Is(SimTokenType.LeftBracket) || nextToken.Is(SimTokenType.Equals))
                {
                    LogCurrentLine();
                    context.ExecuteAssignment();

                    return false;
                }
            }

            // Lower-cased so the lookup matches the lower-cased keys built by ReadInTables.
            commandText = commandToken.LowerCaseText;

            // Event and sub header lines are not logged.
            if (commandText != "event" && commandText != "sub")
            {
                LogCurrentLine();
            }

            if (IsCommandSupported(commandText) == false)
            {
                string mformat = PosCoreTransText.Text.GetString(Elmetor.Ops.PosCoreText.EErrorsIds.SIM10002, m_AppContext.GetCurrentLangId());
                string unsupportedCommandMessage = string.Format(mformat, commandText.ToUpper(), SimphonyUtilities.CPCPlatform.SimphonyEnvironment.CPCPlatform.OsPlatformType);
                throw new SimLineException(SimLineExceptionType.CommandNotSupported, context, unsupportedCommandMessage);
            }

            // Core commands win over application commands; the command name token is consumed
            // before Execute, so the command starts at its first argument.
            if (m_CoreCommands.ContainsKey(commandText))
            {
                context.NextToken();

                SimCoreCommand cmmd = m_CoreCommands[commandText];

                ExecuteCommand(cmmd, commandToken);
            }
            else if (m_AppContext.ExecuteCommand(this, commandText) == false)
            {
                throw new SimLineException(SimLineExceptionType.InvalidCommand, context);
            }

            // A command that sets ISL_ERROR ends the pass after this line.
            if (Global.ReturnCode == IslReturnType.ISL_ERROR)
            {
                Global.ExitEvent = true;
            }

            return Global.ExitEvent;
        }

        /// <summary>
        /// Drops try blocks opened at this context's nesting or deeper before popping it, so a
        /// later exception is never routed to a block whose context is gone.
        /// </summary>
        internal void ExitCurrentExecutionContext()
        {
            while (TryCatchBlockMapStack.Count > 0 && TryCatchBlockMapStack.Peek().Nesting >= EC.Nesting)
            {
                TryCatchBlockMapStack.Pop();
            }

            StackFrame.Pop();
        }
        #endregion

        #region Logging...

        /// <summary>
        /// True if either the debug or the system line-logging flag is set.
        /// </summary>
        internal bool LoggingLines()
        {
            return Global.DebugLogProgramLines || Global.SystemLogProgramLines;
        }

        public void LogCurrentLine()
        {
            LogSimLine(EC.Line);
        }

        /// <summary>
        /// Two separate outputs: the remote logger when LogProgramLines is set, and the always-on
        /// system log with a timestamp when SystemLogProgramLines is set.
        /// </summary>
        internal void LogSimLine(SimLine line)
        {
            if (Global.LogProgramLines)
                RemoteLogger.Log(">>>[{0}:{1}]: {2}", EC.Line.File.Name, EC.Line.LineNumber, line.SourceLine);

            if (LoggingLines())
            {
                // The timestamp uses year/month/day order with a 24-hour clock.
                string lineToLog = string.Format("SIM: {0}: {1}", DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"), line.SourceLine);

                if (Global.SystemLogProgramLines)
                {
                    LogUtils.LogAlways(lineToLog, EGatewayAppParams.LOG_ZONE_INDEX.PosCore);
                }
            }
        }
        #endregion

        #region SIM Execution Metadata...
        
        /// <summary>
        /// Built once in ReadInTables and lists the original-case names of every discovered
        /// command, function and system variable.
        /// </summary>
        public SimExecutionMetadata GetExecutionMetadata()
        {
            return m_SimExecutionMetadata;
        }

        #endregion

        #region Function, Command, and System Variables methods...

        #region Commands...

        /// <summary>
        /// Command instances are shared, so the engine is attached on every call; commands not
        /// allowed outside an event are rejected while the global context is running.
        /// </summary>
        private void ExecuteCommand(SimCoreCommand command, SimToken commandToken)
        {
            command.Engine = this;

            if (EC.InGlobalContext && command.AllowedOutsideEvent == false)
                throw new SimTokenException(SimTokenExceptionType.CommandNotAllowedOutsideEvent, EC, commandToken);

            command.Execute();

            // Commands that leave this flag false manage the line position themselves.
            if (command.AdvanceLineWhenComplete)
                EC.NextLine();
        }

        private bool IsCommandSupported(string command)
        {
            return true;
        }
        #endregion

        #region Functions...

        /// <summary>
        /// Expects the current token to be the function name; consumes it, requires '(' and returns
        /// the function's value, with the token position left after the closing parenthesis when
        /// the engine parses the arguments.
        /// </summary>
        internal value_type ExecuteFunction()
        {
            SimExecutionContext ec = EC;

            SimToken functionToken = ec.Token;
            string lcFunctionName = ec.Token.LowerCaseText;

            ec.NextToken();

            ec.VerifyCurrentTokenType(SimTokenType.LeftParenthesis, PosCoreTransText.Text.GetString(Elmetor.Ops.PosCoreText.EExtensibilityErrorsIds.SIM10023));

            if (m_CoreFunctions.ContainsKey(lcFunctionName))
            {
                SimCoreFunction function = m_CoreFunctions[lcFunctionName];
                function.Engine = this;

                if (function.AllowedOutsideEvent == false && ec.InGlobalContext)
                    throw new SimTokenException(SimTokenExceptionType.FunctionNotAllowedOutsideEvent, ec, functionToken);
                
                // Such functions read their own argument list from the current position; no
                // argument count check is done here.
                if (function.WillProcessArguments)
                {
                    return function.Execute(null);
                }

                List<value_type> argList = new List<value_type>();

                while (true)
                {
                    // Each argument is evaluated, after which the current token must be ')' to
                    // finish or ',' to continue; end of line or any other token throws.
                    value_type arg = ec.evaluate_expression();

                    argList.Add(arg);

                    if (ec.AtEOL)
                        throw new SimLineException(SimLineExceptionType.UnexpectedEndOfLineEncountered, ec);

                    if (ec.Token.TokenType == SimTokenType.RightParenthesis)
                    {
                        break;
                    }

                    if (ec.Token.TokenType == SimTokenType.Comma)
                    {
                        ec.NextToken();
                    }
                    else
                    {
                        throw new SimTokenException(SimTokenExceptionType.UnexpectedToken, EC);
                    }
                }

                // Consumes the closing parenthesis.
                ec.NextToken();

                // A negative NumberOfArguments accepts any count; e.g. with 2 expected, calling
                // with 3 arguments throws here.
                if (function.NumberOfArguments >= 0 && argList.Count != function.NumberOfArguments)
                    throw new SimTokenException(SimTokenExceptionType.InvalidNumberOfFunctionArguments, ec, functionToken);

                return function.Execute(argList);
            }

            // Names not in the core table go to the application context, where null means the name
            // is unknown.
            value_type ival = m_AppContext.ExecuteFunction(this, lcFunctionName);
            
            if (ival != null) return ival;

            throw new SimTokenException(SimTokenExceptionType.UnknownFunction, ec, functionToken);
        }
        #endregion

        #region System variables...

        /// <summary>
        /// The key is the token's lower-cased text minus its first character; array variables are
        /// indexed by the instance's element, scalars return Value.
        /// </summary>
        internal value_type GetSystemVariable(variable_instance_type var_inst)
        {
            string lcFunctionName = var_inst.token.LowerCaseText.Substring(1);

            if (m_CoreSystemVariables.ContainsKey(lcFunctionName))
            {
                SimCoreSystemVariable function = m_CoreSystemVariables[lcFunctionName];

                EC.CheckSystemVariable(lcFunctionName, var_inst.element, function.IsArray);
                function.Engine = this;

                if (function.IsArray)
                    return function[var_inst.element];

                return function.Value;
            }

            // Unknown core names fall back to the application context; a null result means no one
            // knows the variable.
            value_type ival = m_AppContext.EvaluateSystemVariable(this, lcFunctionName, var_inst.element);

            if (ival != null) return ival;

            throw new SimTokenException(SimTokenExceptionType.UnknownSystemVariable, EC, var_inst.token);
        }

        internal void SetSystemVariable(variable_instance_type var_inst, value_type value)
        {
            // Produces the same key as GetSystemVariable, lower-cased after dropping the first
            // character.
            string lcSysVarName = var_inst.token.Text.Substring(1).ToLower();

            if (m_CoreSystemVariables.ContainsKey(lcSysVarName))
            {
                SimCoreSystemVariable var = m_CoreSystemVariables[lcSysVarName];

                EC.CheckSystemVariable(lcSysVarName, var_inst.element, var.IsArray);
                var.Engine = this;

                if (var.IsArray)
                {
                    var[var_inst.element] = value;
                }
                else
                {
                    var.Value = value;
                }

                return;
            }
            
            // Names not in the core table are handed to the application context without any
            // existence check here.
            m_AppContext.SetSystemVariable(this, lcSysVarName, var_inst.element, value);
        }

        #endregion

        #region Lookup tables...

        /// <summary>
        /// Scans the calling assembly for non-abstract subclasses of the three core base types in
        /// exactly the matching sub-namespaces, creates one instance of each through its
        /// parameterless constructor and records its name in the metadata.
        /// </summary>
        private void ReadInTables()
        {
            Type type = this.GetType();

            string lookupNamespaceCommands = type.Namespace + ".Core.Commands";
            string lookupNamespaceFunctions = type.Namespace + ".Core.Functions";
            string lookupNamespaceSysvars = type.Namespace + ".Core.SystemVariables";

            Assembly assembly = Assembly.GetCallingAssembly();
            this.m_SimExecutionMetadata = new SimExecutionMetadata();
            
            List<Type> asmTypes = null;
            if (asmTypes == null || asmTypes.Count <= 0)
            {
                asmTypes = new List<Type>(assembly.GetTypes());
            }

            foreach (Type tp in asmTypes)
            {
                // Lower-cased class name becomes the script keyword; two types with the same name
                // in one namespace would leave only the last one in the table.
                string name = tp.Name.ToLower();

                if (!tp.IsAbstract)
                {
                    if (tp.Namespace == lookupNamespaceCommands && tp.IsSubclassOf(typeof(SimCoreCommand)))
                    {
                        m_CoreCommands[name] = assembly.CreateInstance(tp.ToString()) as SimCoreCommand;
                        this.m_SimExecutionMetadata.Commands.Add(tp.Name);
                    }

                    if (tp.Namespace == lookupNamespaceFunctions && tp.IsSubclassOf(typeof(SimCoreFunction)))
                    {
                        m_CoreFunctions[name] = assembly.CreateInstance(tp.ToString()) as SimCoreFunction;
                        this.m_SimExecutionMetadata.Functions.Add(tp.Name);
                    }

                    if (tp.Namespace == lookupNamespaceSysvars && tp.IsSubclassOf(typeof(SimCoreSystemVariable)))
                    {
                        m_CoreSystemVariables[name] = assembly.CreateInstance(tp.ToString()) as SimCoreSystemVariable;
                        this.m_SimExecutionMetadata.SystemVariables.Add(tp.Name);
                    }
                }
            }
        }

        #endregion

        #region Exceptions...

        /// <summary>
        /// Builds the text as message, blank line, then details, and shows it together with the
        /// script stack trace through the application context.
        /// </summary>
        private void HandleSimException(Exception exception)
        {
            SimException ex = GenerateSimException(exception);

            StringBuilder msg = new StringBuilder();
            msg.AppendLine(ex.Message);
            msg.AppendLine();
            msg.AppendLine(ex.Details);

            m_AppContext.ShowException(msg.ToString(), ex.SimStackTrace);
        }

        /// <summary>
        /// Gathers details, line and token from the exception; the subclass checks come before
        /// SimBaseException, and SimIncludeFileNotFound falls into the SimGeneralException branch,
        /// where its own GetDetails override still runs.
        /// </summary>
        private SimException GenerateSimException(Exception exception)
        {
            SimLine simLine = null;
            SimToken simToken = null;

            string details = null;
            Exception regularException = null;

            if (exception is SimExpectedEncounteredException)
            {
                SimExpectedEncounteredException ex = (SimExpectedEncounteredException)exception;
                details = ex.GetDetails();
                simToken = ex.Encountered;
            }
            else if (exception is SimGeneralException)
            {
                details = ((SimGeneralException)exception).GetDetails();
            }
            else if (exception is SimLineException)
            {
                SimLineException ex = (SimLineException)exception;
                details = ex.GetDetails();
                simLine = ex.Line;
            }
            else if (exception is SimTokenException)
            {
                SimTokenException ex = (SimTokenException)exception;
                details = ex.GetDetails();
                simLine = ex.Line;
                simToken = ex.Token;
            }
            else if (exception is SimBaseException)
            {
                details = ((SimBaseException)exception).GetDetails();
            }
            else
            {
                // Non-script exceptions have no details of their own and are kept as the inner
                // exception.
                regularException = exception;
            }

            StringBuilder sbDetails = new StringBuilder();

            sbDetails.AppendLine(string.Format("Extension application: {0}", Global.ApplicationKey));

            if (StackFrame.Count > 0)
            {
                // Exceptions that carry no line fall back to the current context's line.
                simLine = simLine == null ? EC.Line : simLine;
                if (simLine != null)
                {
                    sbDetails.AppendLine("File: " + simLine.File.Name);
                    sbDetails.AppendLine("Line Number: " + simLine.LineNumber);
                }

                if (simToken != null)
                {
                    sbDetails.AppendLine(string.Format("Token position: {0}, Token: {1}", simToken.Position, simToken.Text));
                }
            }

            // For example an unknown function gives the application key, "File: ...", "Line
            // Number: ...", then the token position line followed by the exception's details.
            sbDetails.Append(details);

            StringBuilder sbstackTrace = new StringBuilder();

            sbstackTrace.AppendLine("STACK TRACE:");
            sbstackTrace.Append(CurrentStackFrameText);

            // The message of the original exception is kept.
            return new SimException(exception.Message, sbDetails.ToString(), sbstackTrace.ToString(), regularException);
        }

        /// <summary>
        /// Enumerating a Stack goes from top to bottom, so the innermost call is listed first; the
        /// loop stops at the global context, which is never listed.
        /// </summary>
        internal string CurrentStackFrameText
        {
            get
            {
                StringBuilder sb = new StringBuilder();

                foreach (SimExecutionContext context in StackFrame)
                {
                    if (context.Nesting == 0)
                        break;

                    if (sb.Length > 0)
                        sb.AppendLine();

                    if (context.Nesting == 1)
                    {
                        sb.AppendFormat("#{0} {1} Line {2}", context.Nesting, context.CallingSub, context.CallingLine);
                    }
                    else
                    {
                        sb.AppendFormat("#{0} {1}() Line {2}", context.Nesting, context.CallingSub, context.CallingLine);
                    }
                }

                return sb.ToString();
            }
        }

        /// <summary>
        /// Unlike the stack text this includes the global frame, labelled GLOBAL; contexts with no
        /// variables are skipped and numbering restarts at 1 for each context.
        /// </summary>
        internal string CurrentVariableFrameText
        {
            get
            {
                StringBuilder sb = new StringBuilder();

                foreach (SimExecutionContext context in StackFrame)
                {
                    IList<variable_definition_type> contextVariables = context.Variables;
                    if (contextVariables.Count > 0)
                    {
                        sb.AppendLine("==========================================");

                        if (context.Nesting == 0)
                            sb.AppendLine("GLOBAL");
                        else
                            sb.AppendFormat("VARIABLES AT DEPTH {0}: {1}{2}", context.Nesting, context.CallingSub, Environment.NewLine);

                        int n = 1;

                        foreach (variable_definition_type var in contextVariables)
                        {
                            sb.AppendFormat("{0}: {1} [{2}]{3}", n++, var.token.Text, var.type, Environment.NewLine);
                        }
                    }
                }
  
                return sb.ToString();
            }
        }

        #endregion

        internal void check_token_is_reserved_word(SimToken variable_token)
        {
        }
        internal void check_text_is_reserved_word(string text)
        {
        }


        /// <summary>
        /// The core table is checked with the lower-cased name, then the application context with
        /// the name as given.
        /// </summary>
        internal bool CommandExists(string name)
        {
            if (m_CoreCommands.ContainsKey(name.ToLower()))
                return true;

            return m_AppContext.CommandExists(name);
        }

        /// <summary>
        /// Same order as CommandExists: core table first, then the application context.
        /// </summary>
        internal bool SystemVariableExists(string name)
        {
            if (m_CoreSystemVariables.ContainsKey(name.ToLower()))
                return true;

            return m_AppContext.SystemVariableExists(name);
        }

        /// <summary>
        /// Same order as CommandExists: core table first, then the application context.
        /// </summary>
        internal bool FunctionExists(string name)
        {
            if (m_CoreFunctions.ContainsKey(name.ToLower()))
                return true;

            return m_AppContext.FunctionExists(name);
        }

        internal bool isl_sys_var_is_evaluable(SimToken token)
        {
            return true;
        }

        /// <summary>
        /// Text for a system variable that cannot be evaluated as a value: the text of the object
        /// it stands for.
        /// </summary>
        internal string fmt_unevaluable_system_variable(SimToken token)
        {
            // Element -1 is passed as the index; GetSystemVariable throws instead of returning
            // null, so only a null inner value becomes an empty string.
            variable_instance_type var_inst = new variable_instance_type();
            var_inst.token = token;
            var_inst.element = -1;
            value_type value = GetSystemVariable(var_inst);
            return value.Value == null ? string.Empty : value.Value.ToString();
        }

        #region SIM Event Subscription mappings...

        /// <summary>
        /// Exposes the sim load context member with an appropriately typed object to minimize explicit casting in code.
        /// </summary>
        internal ExecutionEnvironment ExecutionEnvironment
        {
            // The cast yields null when the load context is another type, and the members below
            // would then throw on access.
            get { return m_LoadContext as ExecutionEnvironment; }
        }

        internal string GetExtensionApplicationName()
        {
            // Used as Global.ApplicationKey for every event.
            return ExecutionEnvironment.Context.Name;
        }

        /// <summary>
        /// The map is updated first, then SimEventMonitor is registered under the event's
        /// extensibility name.
        /// </summary>
        internal void SubscribeToEvent(SimExtensibilityEvent ee)
        {
            SimExtensibilityEventMap.Add(ee);
            ExecutionEnvironment.Context.SubscribeToEvent(ee.ExtensibilityEventName, SimEventMonitor);
        }

        internal void UnsubscribeFromEvent(SimExtensibilityEvent ee)
        {
            // The monitor is unregistered only when the map reports that something was removed.
            if (SimExtensibilityEventMap.Remove(ee))
            {
                ExecutionEnvironment.Context.UnSubscribeFromEvent(ee.ExtensibilityEventName, SimEventMonitor);
            }
        }

        internal void UnsubscribeFromAllEvents()
        {
            // For each event name, unsubscribe is called once per script event id mapped to it,
            // then the whole map is emptied.
            foreach (KeyValuePair<string, List<string>> kvp in SimExtensibilityEventMap)
            {
                foreach (string eventID in kvp.Value)
                {
                    ExecutionEnvironment.Context.UnSubscribeFromEvent(kvp.Key, SimEventMonitor);
                }
            }

            SimExtensibilityEventMap.Clear();
        }

        #region SIM Extensibility Monitor...

        /// <summary>
        /// Generic event monitor to distribute extensibility events to sim scripts.
        /// As each OPS event is subscribed for it is submitted to the SimExtensibilityEventMap member for processing.
        /// SimExtensibilityEventMap contains a mapping of known OPS event to a set of scripting event names.
        /// The event name can be an OPS event or a custom script event defined through an RSP file.
        /// Each Scripting event is sent to ProcessScriptEvent for processing.
        /// </summary>
        private EventProcessingInstruction SimEventMonitor(object sender, EventMonitorArgs args)
        {
            EventProcessingInstruction instruction = EventProcessingInstruction.Continue;
            // No mapped script events means the extensibility event simply continues.
            List<string> eventList = SimExtensibilityEventMap.FindEvents(args.EventID);
            if (eventList != null)
            {
                //Allow the extension to have access to the subscribing system that is calling the monitor.
                foreach (string eventID in eventList)
                {
                    // Sender and args are stored in Global before each script event so the script
                    // can reach the system that raised it.
                    Global.ExtensibilityEventSender = sender;
                    Global.ExtensibilityEventMonitorArgs = args;
                    // Runs as a required event with interface 0, so it executes even if the script
                    // has no cached entry for it.
                    PosCoreResult ret = ProcessScriptEvent(EventTypes.Extensibility, eventID, 0, true, args);
                    if (!ret.IsSuccess)
                    {
                        // A failure aborts the event only in preview; otherwise the remaining
                        // script events still run and Continue is returned.
                        if (args.IsPreview)
                        {
                            instruction = EventProcessingInstruction.AbortEvent;
                            break;
                        }
                    }
                }

            }

            return instruction;
        }
        #endregion

        #endregion
    }

    /// <summary>
    /// Base for all script errors; the message comes from plain text or from an enum name passed
    /// through TranslatedText.FixifyName, and each subclass supplies its own detail text.
    /// </summary>
    abstract class SimBaseException : Exception
    {
        public SimBaseException(string message) : base(message)
        {
        }

        public SimBaseException(Enum anyEnum) : base(TranslatedText.FixifyName(anyEnum.ToString()))
        {
        }

        public abstract string GetDetails();
    }

    /// <summary>
    /// General script error; a non-empty Context string becomes the only line of its details.
    /// </summary>
    class SimGeneralException : SimBaseException
    {
        public SimGeneralExceptionType ExceptionType;
        public string Context;

        public SimGeneralException(SimGeneralExceptionType tp)
            : base(tp)
        {
            ExceptionType = tp;
            Context = null;
        }

        public SimGeneralException(SimGeneralExceptionType tp, string context)
            : base(tp)
        {
            ExceptionType = tp;
            Context = context;
        }

        /// <summary>
        /// Uses the given message instead of the translated enum name.
        /// </summary>
        public SimGeneralException(SimGeneralExceptionType tp, string context, string message)
            : base(message)
        {
            ExceptionType = tp;
            Context = context;
        }

        public override string GetDetails()
        {
            StringBuilder details = new StringBuilder();

            if (Context != null && StringUtil.IsEmpty(Context) == false)
                details.AppendLine(Context);

            return details.ToString();
        }
    }

    /// <summary>
    /// Details always name the include file and add the calling file and line only when
    /// CallingFileName is set.
    /// </summary>
    class SimIncludeFileNotFound : SimGeneralException
    {
        public string IncludeFile;
        public string CallingFileName;
        public int CallingLineNumber;

        public SimIncludeFileNotFound()
            : base(SimGeneralExceptionType.IncludeFileNotFound)
        {
        }

        public override string GetDetails()
        {
            StringBuilder details = new StringBuilder();

            details.AppendLine(string.Format(PosCoreTransText.Text.GetString(Elmetor.Ops.PosCoreText.EExtensibilityErrorsIds.SIM10061), IncludeFile));

            if (CallingFileName != null)
            {
                details.AppendLine(string.Format(PosCoreTransText.Text.GetString(Elmetor.Ops.PosCoreText.EExtensibilityErrorsIds.SIM10062), CallingFileName));
                details.AppendLine(string.Format(PosCoreTransText.Text.GetString(Elmetor.Ops.PosCoreText.EExtensibilityErrorsIds.SIM10063), CallingLineNumber));
            }

            return details.ToString();
        }
    }

    /// <summary>
    /// Error tied to a script line, taken from the context unless one is passed; the optional extra
    /// text is its only detail.
    /// </summary>
    class SimLineException : SimBaseException
    {
        public SimLineExceptionType ExceptionType;
        public SimExecutionContext Context;
        public SimLine Line;

        string m_Extra;

        public SimLineException(SimLineExceptionType tp, SimExecutionContext ec)
            : base(tp)
        {
            ExceptionType = tp;
            Context = ec;
            Line = ec.Line;
        }

        public SimLineException(SimLineExceptionType tp, SimExecutionContext ec, SimLine line)
            : base(tp)
        {
            ExceptionType = tp;
            Context = ec;
            Line = line;
        }

        public SimLineException(SimLineExceptionType tp, SimExecutionContext ec, string extra)
            : base(tp)
        {
            ExceptionType = tp;
            Context = ec;
            Line = ec.Line;
            m_Extra = extra;
        }

        public override string GetDetails()
        {
            StringBuilder details = new StringBuilder();

            if (m_Extra != null)
                details.AppendLine(m_Extra);

            return details.ToString();
        }
    }

    /// <summary>
    /// Error tied to a token, which defaults to the context's current token; its line always comes
    /// from the context.
    /// </summary>
    class SimTokenException : SimBaseException
    {
        public SimTokenExceptionType ExceptionType;
        public SimExecutionContext Context;
        public SimLine Line;
        public SimToken Token;

        public SimTokenException(SimTokenExceptionType tp, SimExecutionContext ec)
            : base(tp)
        {
            ExceptionType = tp;
            Context = ec;
            Line = ec.Line;
            Token = ec.Token;
        }

        public SimTokenException(SimTokenExceptionType tp, SimExecutionContext ec, SimToken token)
            : base(tp)
        {
            ExceptionType = tp;
            Context = ec;
            Line = ec.Line;
            Token = token;
        }

        public override string GetDetails()
        {
            StringBuilder details = new StringBuilder();

            return details.ToString();
        }
    }

    /// <summary>
    /// Its message is empty; details come from a translated template with the expected text and the
    /// encountered token's text, and GenerateSimException reports that token but takes the line
    /// from EC.
    /// </summary>
    class SimExpectedEncounteredException : SimBaseException
    {
        public SimExecutionContext Context;
        public string Expected;
        public SimToken Encountered;

        public SimExpectedEncounteredException(SimExecutionContext ec, string expected, SimToken encountered)
            : base("")
        {
            Context = ec;
            Expected = expected;
            Encountered = encountered;
        }

        public override string GetDetails()
        {
            StringBuilder details = new StringBuilder();

            details.AppendLine(string.Format(PosCoreTransText.Text.GetString(Elmetor.Ops.PosCoreText.EExtensibilityErrorsIds.SIM10060), Expected, Encountered.Text));

            return details.ToString();
        }
    }

    /// <summary>
    /// The same text serves as message and details.
    /// </summary>
    class SimInternalException : SimBaseException
    {
        public string Text;
        public SimExecutionContext Context;

        public SimInternalException(string text, SimExecutionContext ec)
            : base(text)
        {
            this.Text = text;
            this.Context = ec;
        }

        public override string GetDetails()
        {
            StringBuilder details = new StringBuilder();

            details.AppendLine(Text);

            return details.ToString();
        }
    }

    /// <summary>
    /// The text given is both the message and the value that could not be converted.
    /// </summary>
    class SimOverflowException : SimBaseException
    {
        public string UnconvertibleValue;

        public SimOverflowException(string text)
            : base(text)
        {
            UnconvertibleValue = text;
        }

        public override string GetDetails()
        {
            return string.Format(PosCoreTransText.Text.GetString(Elmetor.Ops.PosCoreText.EExtensibilityErrorsIds.SIM10064), UnconvertibleValue);
        }
    }

    /// <summary>
    /// Wraps a managed exception; its message becomes the details, and the line is taken from the
    /// context.
    /// </summary>
    class SimManagedException : SimBaseException
    {
        public SimManagedExceptionType ExceptionType;
        public SimExecutionContext Context;
        public SimLine Line;

        private Exception m_Ex;

        public SimManagedException(SimManagedExceptionType tp, Exception ex, SimExecutionContext ec)
            : base(tp)
        {
            ExceptionType = tp;
            Context = ec;
            Line = ec.Line;
            m_Ex = ex;
        }

        public override string GetDetails()
        {
            StringBuilder details = new StringBuilder();

            details.AppendLine(m_Ex.Message);

            return details.ToString();
        }
    }
    #endregion
}
