/*
 * Implements the script commands that load a native DLL, call a function in it and free it again,
 * all through InteropHelper. DLLLoad passes a name to LoadSIMDll, records the returned name and
 * handle in Engine.SimUnmanagedDllList, and stores the handle in a script variable. The DLLCall
 * variants take that handle and parse a function name and a bracketed argument list into a
 * SIM_CallDllParams structure. They then call CallSIMDll and copy by-reference results back into
 * script variables. DLLFree unloads by handle and drops the matching list entries. Interop
 * failures become SimLineExceptions through ThrowErrorException, and all logging carries a "SIM: "
 * prefix.
 */
using System;
using System.Collections.Generic;
using Elmetor.Interop;
// ReSharper disable once RedundantUsingDirective
using Elmetor.LES.EGateway;
using Elmetor.EGatewayHandlerCommon;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.Text;
using Elmetor.Ops;

namespace Elmetor.PosCore.Extensibility.SIM.Core.Commands
{
    #region DLL Calls

    /// <summary>
    /// Shared base for the DLL commands: parsing and marshalling of a call, mapping of interop
    /// error codes to exception types, and logging.
    /// </summary>
    internal abstract class SimDllCommand : SimCoreCommand
    {
        /// <summary>
        /// Parses "handle, name(args)" from the current line, builds the outgoing structure, makes
        /// the call and writes by-reference results back into the script variables they came from.
        /// </summary>
        internal void ProcessDllCall(bool useStdcallConvention, bool useUnicodeStrings)
        {
            try {
                // The DLLCall{SomeKind} routines share a lot of common functionality;
                //
                // The points where they differ are as follows:
                //
                //   Whether or not "UseStdCall" is to be set in the marshaling
                //   structure we'll be passing down into the DLL runtime;
                //
                //   Whether or not "UseUnicodeStrings" is to be set in the marshaling
                //   structure we'll be passing down.

                SIM_CallDllParams paramsOut = new SIM_CallDllParams();

                #region Local Variables

                SimToken localToken;            // Temporary token used in array parameter handling
                int numArrayElements = 0;       // Saved token position used in array parameter handling

                List<DllParameter> parameterList = new List<DllParameter>();

                #endregion

                // These two settings are the only inputs that differ between the DLLCall command
                // variants.
                paramsOut.UseStdCall = useStdcallConvention;
                paramsOut.UseUnicodeStrings = useUnicodeStrings;

                // The DLL handle comes first, as returned by DLLLoad, and must be followed by a
                // comma.
                EC.get_next_number(ref paramsOut.DllHandle, get_value_option_type.GT_CHECK_FOR_COMMA);

                // The function name must be a single word token of at most 100 characters.
                EC.VerifyCurrentTokenType(SimTokenType.Word, PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.ExpectedExtensibilityString), false);

                if (EC.Token.Text.Length > 100) {
                    throw new SimLineException(SimLineExceptionType.DllFunctionNameTooLong, EC);
                }

                paramsOut.FunctionName = EC.Token.Text;

                // Step past the name so the opening bracket can be checked.
                EC.NextToken();

                EC.VerifyCurrentTokenType(SimTokenType.LeftParenthesis, PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.ExpectedAnOpenBracket));

                // Read the argument list...
                while (EC.Token.TokenType != SimTokenType.RightParenthesis) {
                    // Checked at the start of each pass, so at most 20 arguments are accepted; a
                    // 21st argument raises DllTooManyArguments.
                    if (parameterList.Count >= 20) {
                        throw new SimLineException(SimLineExceptionType.DllTooManyArguments, EC);
                    }

                    DllParameter newParameter = new DllParameter();  // Create a DLL parameter object instance

                    // Determine if we're passing by reference
                    if (EC.Token.TokenType == SimTokenType.Word && EC.StringAndTokenCompare("ref", EC.Token)) {
                        // A leading "ref" is consumed here; the variable after it will receive
                        // whatever value the DLL passes back.
                        EC.NextToken();
                        newParameter.ParamValue.ByReference = true;
                    } else {
                        newParameter.ParamValue.ByReference = false;
                    }

                    localToken = EC.Token;                      // Save current token in case we need to process as array
                    numArrayElements = EC.CurrentTokenPosition; // Save current token position in case we need to process as array

                    // Determine if we're passing an array reference
                    newParameter.IsArray = false;
                    // An argument counts as a whole array only when it is a word followed directly
                    // by "[]"; "values[5]" or a plain "values" is not, and is read again as an
                    // expression further down.
                    if (EC.Token.TokenType == SimTokenType.Word) {
                        EC.NextToken();
                        if (EC.Token.TokenType == SimTokenType.LeftBracket) {
                            EC.NextToken();
                            if (EC.Token.TokenType == SimTokenType.RightBracket) {
                                // Yep - we're passing an array reference
                                newParameter.IsArray = true;
                                EC.NextToken(); // Step over the end of the array indicator
                            }
                        }
                    }

                    if (newParameter.IsArray) {
                        // Backup to token following variable name     

                        EC.CurrentTokenPosition = numArrayElements;
                        // The array is looked up from the name token saved before the "[]"
                        // lookahead, with the token position already rewound to that name.
                        newParameter.VarInst.context = context_type.IS_VARIABLE;
                        newParameter.VarInst.token = localToken;

                        // Retrieve variable instance
                        newParameter.VarInst = EC.get_variable_instance(newParameter.VarInst.token, true);

                        // Stow variable type
                        newParameter.VarInst.type = newParameter.VarInst.var_def.type;

                        // Store element count
                        newParameter.ParamValue.ArrayItems = new ArrayItem[newParameter.VarInst.var_def.elements_in_array];
                        // Every element is copied into the item list by walking element upward
                        // from 0; for an array of 3 elements, items 0, 1 and 2 are filled and
                        // ArrayCount becomes 3.
                        newParameter.VarInst.element = 0; // Start at position 0

                        // Array processing node for indexed (eg: passing "values[5]")
                        switch (newParameter.VarInst.type) {
                            // Integer arrays carry their values in IntValue, with an empty
                            // StringValue on each item.
                            case value_definition_type.EXP_INTEGER:
                                for (int i = 0; i < newParameter.VarInst.var_def.elements_in_array; i++) {
                                    value_type localValue;
                                    localValue = EC.assign_variable_to_value(newParameter.VarInst);
                                    ArrayItem ai = new ArrayItem();
                                    ai.IntValue = localValue.Int;
                                    ai.StringValue = "";
                                    newParameter.ParamValue.ArrayItems[i] = ai;
                                    newParameter.VarInst.element++;
                                }
                                newParameter.ParamValue.ArrayCount = newParameter.VarInst.var_def.elements_in_array;
                                newParameter.ParamValue.ParmType = (int)SimDllParmType.PARM_INT_ARRAY;
                                break;
                            case value_definition_type.EXP_STRING:
                                for (int i = 0; i < newParameter.VarInst.var_def.elements_in_array; i++) {
                                    value_type localValue;
                                    localValue = EC.assign_variable_to_value(newParameter.VarInst);
                                    ArrayItem ai = new ArrayItem();
                                    ai.StringValue = localValue.Str;
                                    // For a by-reference string array, each item records the
                                    // variable's declared element size.
                                    if (newParameter.ParamValue.ByReference) {
                                        ai.DeclaredStringSize = newParameter.VarInst.var_def.size_of_element_in_bytes;
                                    }
                                    newParameter.ParamValue.ArrayItems[i] = ai;
                                    newParameter.VarInst.element++;
                                }
                                newParameter.ParamValue.ArrayCount = newParameter.VarInst.var_def.elements_in_array;
                                newParameter.ParamValue.ParmType = (int)SimDllParmType.PARM_STRING_ARRAY;
                                break;
                            // Monetary arrays travel as strings formatted by FormatMonetaryForDll
                            // and use the string-array type; a by-reference item's declared size
                            // is one more than the element size, so 10 becomes 11.
                            case value_definition_type.EXP_MONETARY:
                                for (int i = 0; i < newParameter.VarInst.var_def.elements_in_array; i++) {
                                    value_type localValue;
                                    localValue = EC.assign_variable_to_value(newParameter.VarInst);
                                    ArrayItem ai = new ArrayItem();
                                    ai.StringValue = FormatMonetaryForDll(localValue);
                                    if (newParameter.ParamValue.ByReference) {
                                        ai.DeclaredStringSize = newParameter.VarInst.var_def.size_of_element_in_bytes;
                                        ai.DeclaredStringSize = ai.DeclaredStringSize + 1;
                                    }
                                    newParameter.ParamValue.ArrayItems[i] = ai;
                                    newParameter.VarInst.element++;
                                }
                                newParameter.ParamValue.ArrayCount = newParameter.VarInst.var_def.elements_in_array;
                                newParameter.ParamValue.ParmType = (int)SimDllParmType.PARM_STRING_ARRAY;
                                break;
                            default:
                                break;
                        } // switch
                    } // newParameter.IsArray
                    else {
                        // Not an array: rewind to the start of the argument so it is read as an
                        // ordinary expression.
                        EC.CurrentTokenPosition = numArrayElements;

                        if (newParameter.ParamValue.ByReference) {
                            // For "ref" arguments the tokens are first parsed as an lvalue, which
                            // fills VarInst as the write-back target. They are then rewound so
                            // that evaluate_expression reads the same tokens for the current
                            // value.
                            EC.get_next_lvalue(ref newParameter.VarInst, get_value_option_type.GT_CHECK_NOTHING);
                            EC.CurrentTokenPosition = numArrayElements; // Back off from lvalue processing
                        }

                        newParameter.SimValue = EC.evaluate_expression();

                        // The evaluated type picks the marshalling type. Only integers switch to a
                        // pointer type when passed by reference; strings and monetary values stay
                        // PARM_STRING, and the by-reference ones also carry a declared size.
                        switch (newParameter.SimValue.type) {
                            case value_definition_type.EXP_INTEGER:
                                newParameter.ParamValue.IntValue = newParameter.SimValue.Int;
                                if (!newParameter.ParamValue.ByReference) {
                                    newParameter.ParamValue.ParmType = (int)SimDllParmType.PARM_INT;
                                } else {
                                    newParameter.ParamValue.ParmType = (int)SimDllParmType.PARM_PTR_INT;
                                }
                                break;
                            case value_definition_type.EXP_STRING:
                                newParameter.ParamValue.StringValue = newParameter.SimValue.Str;
                                newParameter.ParamValue.ParmType = (int)SimDllParmType.PARM_STRING;
                                if (newParameter.ParamValue.ByReference) {
                                    newParameter.ParamValue.DeclaredStringSize = newParameter.VarInst.var_def.size_of_element_in_bytes;
                                }
                                break;
                            case value_definition_type.EXP_MONETARY:
                                // Monetary values go down as text; as in the array case, a
                                // by-reference value's size gets one extra byte.
                                newParameter.ParamValue.StringValue = FormatMonetaryForDll(newParameter.SimValue);
                                newParameter.ParamValue.ParmType = (int)SimDllParmType.PARM_STRING;
                                if (newParameter.ParamValue.ByReference) {
                                    newParameter.ParamValue.DeclaredStringSize = newParameter.VarInst.var_def.size_of_element_in_bytes;
                                    newParameter.ParamValue.DeclaredStringSize++;
                                }
                                break;
                        }
                    } // newParameter.IsArray else

                    parameterList.Add(newParameter);

                    // Anything other than the closing bracket must be a comma separating this
                    // argument from the next.
                    if (EC.Token.TokenType != SimTokenType.RightParenthesis) {
                        EC.VerifyCurrentTokenType(SimTokenType.Comma, PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.ExpectedCommaGotExpressionElement));
                    }
                } // while (EC.Token.TokenType != SimTokenType.RightParenthesis)

                // The list is copied into the array field only when it is non-empty; with no
                // arguments, ParamValues keeps its constructed value.
                paramsOut.ParamCount = parameterList.Count;
                if (parameterList.Count > 0) {
                    paramsOut.ParamValues = new DllParameterValue[parameterList.Count];
                    for (int i = 0; i < paramsOut.ParamCount; i++) {
                        paramsOut.ParamValues[i] = parameterList[i].ParamValue;
                    }
                }

                // Ready to actually make DLL call - do it!
                SIM_CallDllParams paramsIn = new SIM_CallDllParams();
                SimDllErrorCode simErrorCode = 0;
                string simErrorText = "";

                // On failure, the interop error code selects the exception type and the DLL's
                // error text goes into the message.
                if (!InteropHelper.CallSIMDll(paramsOut, ref paramsIn, ref simErrorCode, ref simErrorText)) {
                    ThrowErrorException("CallSIMDll [" + simErrorText + "]", simErrorCode);
                }

                // Examine results for pass-by-reference returns
                for (int i = 0; i < paramsIn.ParamCount; i++) {
                    DllParameter trackingInfo;
                    DllParameterValue passedBack;
                    trackingInfo = parameterList[i];

                    if (trackingInfo == null) {
                        string errorString = string.Format(PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.DjLLParmNotFoundOnReturn), i, paramsIn.ParamCount);
                        Log(errorString);
                        throw new SimLineException(SimLineExceptionType.DllProcessingError, EC, errorString);
                    }

                    if (trackingInfo.ParamValue.ByReference) {
                        passedBack = paramsIn.ParamValues[i];
                        if (passedBack == null) {
                            string errorString = string.Format(PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.DjLLParmTrackingMissingOnReturn), i, paramsIn.ParamCount);
                            Log(errorString);
                            throw new SimLineException(SimLineExceptionType.DllProcessingError, EC, errorString);
                        }

                        // Now examine 'em/set 'em...
                        switch ((SimDllParmType)paramsIn.ParamValues[i].ParmType) {
                            case SimDllParmType.PARM_PTR_INT:
                                value_type intValue = new value_type(passedBack.IntValue);
                                EC.assign_value_to_variable(trackingInfo.VarInst, intValue);
                                break;
                            case SimDllParmType.PARM_STRING:
                                value_type stringValue = new value_type(passedBack.StringValue);
                                EC.assign_value_to_variable(trackingInfo.VarInst, stringValue);
                                break;
                            case SimDllParmType.PARM_INT_ARRAY:
                                {
                                    // Array write-back walks the variable's elements from 0 for as
                                    // many items as the returned ArrayCount.
                                    trackingInfo.VarInst.element = 0;
                                    for (int j = 0; j < passedBack.ArrayCount; j++) {
                                        value_type loopIntVal = new value_type(passedBack.ArrayItems[j].IntValue);

                                        EC.assign_value_to_variable(trackingInfo.VarInst, loopIntVal);

                                        trackingInfo.VarInst.element++;
                                    }
                                }
                                break;
                            case SimDllParmType.PARM_STRING_ARRAY:
                                {
                                    trackingInfo.VarInst.element = 0;
                                    for (int j = 0; j < passedBack.ArrayCount; j++) {
                                        value_type loopStrVal = new value_type(passedBack.ArrayItems[j].StringValue);

                                        EC.assign_value_to_variable(trackingInfo.VarInst, loopStrVal);

                                        trackingInfo.VarInst.element++;
                                    }
                                }
                                break;
                            default:
                                break;
                        } // switch
                    }
                } // for (int i = 0; i < paramsIn.ParamCount; i++)
            }
            catch (Exception e) {
                // This catches exceptions from the whole call, including the SimLineExceptions
                // raised above and by ThrowErrorException. Each one is logged and rethrown as
                // DllProcessingError, with the original message in the text.
                string errorMessage = string.Format(PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.DllMessage), e.Message);
                Log(errorMessage);
                throw new SimLineException(SimLineExceptionType.DllProcessingError, EC, errorMessage);
            }
        }

        /// <summary>
        /// Formats a monetary value with the configured decimal places and culture number format.
        /// For a negative amount the first character is dropped and "-" appended, so text like
        /// "-12.50" becomes "12.50-"; zero and positive amounts are returned as formatted.
        /// </summary>
        private string FormatMonetaryForDll(value_type decValue)
        {
            string tmpValue;

            tmpValue = MathUtils.CurrencyToString(decValue.Dec, Global.NumDecimalPlaces, Global.CurrentCultureInfo.NumberFormat);

            if (decValue.Dec >= 0) {
                return (tmpValue);
            }

            return (tmpValue.Substring(1, tmpValue.Length - 1) + "-");
        }

        /// <summary>
        /// Maps an interop error code to the matching SimLineException type and throws it with the
        /// given context text. ERR_PROCESSING and any code not listed give DllProcessingError, and
        /// the method never returns normally.
        /// </summary>
        public void ThrowErrorException(string context, SimDllErrorCode simErrorCode)
        {
            SimLineExceptionType exceptionType = SimLineExceptionType.DllProcessingError;

            switch (simErrorCode) {
                case SimDllErrorCode.ERR_EXCEPTION:
                    exceptionType = SimLineExceptionType.DllFunctionException;
                    break;
                case SimDllErrorCode.ERR_INVALID_PROC_NAME:
                    exceptionType = SimLineExceptionType.DllInvalidFunctionName;
                    break;
                case SimDllErrorCode.ERR_UNDEFINED_PROC:
                    exceptionType = SimLineExceptionType.DllUndefinedFunction;
                    break;
                case SimDllErrorCode.ERR_MEMORY_ALLOCATE:
                    exceptionType = SimLineExceptionType.DllMemoryAllocation;
                    break;
                case SimDllErrorCode.ERR_TOO_MANY_ARGS:
                    exceptionType = SimLineExceptionType.DllTooManyArguments;
                    break;
                case SimDllErrorCode.ERR_DLL_NAME:
                    exceptionType = SimLineExceptionType.DllInvalidDLLName;
                    break;
                case SimDllErrorCode.ERR_DLL_LOAD_FAILURE:
                    exceptionType = SimLineExceptionType.DllLoadFailure;
                    break;
                case SimDllErrorCode.ERR_DLL_MAX_LIMIT:
                    exceptionType = SimLineExceptionType.DllTooManyDLLsLoaded;
                    break;
                case SimDllErrorCode.ERR_DLL_NOT_LOADED:
                    exceptionType = SimLineExceptionType.DllInvalidHandle;
                    break;
                case SimDllErrorCode.ERR_DLL_UNLOAD_FAILURE:
                    exceptionType = SimLineExceptionType.DllUnloadFailure;
                    break;
                case SimDllErrorCode.ERR_DLL_HANDLE_NULL:
                    exceptionType = SimLineExceptionType.DllNullHandle;
                    break;
                case SimDllErrorCode.ERR_PROCESSING:
                default:
                    exceptionType = SimLineExceptionType.DllProcessingError;
                    break;
            }
            throw new SimLineException(exceptionType, EC, context);
        }

        public void Log(Elmetor.LES.EGateway.ELogLevel level, string s)
        {
            // Every message is prefixed with "SIM: " and logged with a default ErrorCode.
            string tempS = "SIM: " + s;
            LogUtils.Log(level, tempS, default(ErrorCode));
        }

        public void Log(string s)
        {
            // Uses the default ELogLevel value as the level.
            Log(default(Elmetor.LES.EGateway.ELogLevel), s);
        }
    }

    /// <summary>
    /// Plain call: neither the stdcall flag nor Unicode strings are set.
    /// </summary>
    internal class DLLCall : SimDllCommand
    {
        public override void Execute()
        {
            ProcessDllCall(false, false);
        }
    }

    /// <summary>
    /// Sets UseStdCall only.
    /// </summary>
    internal class DLLCall_STDCall : SimDllCommand
    {
        public override void Execute()
        {
            ProcessDllCall(true, false);
        }
    }

    /// <summary>
    /// Passes the same two flags as DLLCall.
    /// </summary>
    internal class DLLCall_Cdecl : SimDllCommand
    {
        public override void Execute()
        {
            ProcessDllCall(false, false);
        }
    }

    /// <summary>
    /// Sets UseUnicodeStrings only.
    /// </summary>
    internal class DLLCallW : SimDllCommand
    {
        public override void Execute()
        {
            ProcessDllCall(false, true);
        }
    }

    /// <summary>
    /// Reads "variable, dllname", loads the DLL and stores its handle in the variable. A name
    /// longer than 128 characters is logged and rejected with FileNameTooLong before any load is
    /// tried.
    /// </summary>
    internal class DLLLoad : SimDllCommand
    {
        public override void Execute()
        {
            string dllName;
            variable_instance_type returnVar = new variable_instance_type();
            value_type receivedName = new value_type();
            SIM_DllIdentifier paramsOut = new SIM_DllIdentifier();
            SIM_DllIdentifier paramsIn;

            EC.get_next_lvalue(ref returnVar, get_value_option_type.GT_CHECK_FOR_COMMA);

            EC.get_next_string(ref receivedName, get_value_option_type.GT_CHECK_FOR_END_OF_LINE);

            dllName = receivedName.Str;

            if (dllName.Length > 128) {
                Log(string.Format(PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.DLLLoadFileNameTooLong), dllName.Length));
                throw new SimLineException(SimLineExceptionType.FileNameTooLong, EC);
            }

            paramsIn = new SIM_DllIdentifier();
            paramsOut.DllName = dllName;

            SimDllErrorCode simErrorCode = 0;
            string simErrorText = "";

            if (!InteropHelper.LoadSIMDll(paramsOut, ref paramsIn, ref simErrorCode, ref simErrorText)) {
                ThrowErrorException(string.Format(PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.DLLUnableToLoadDLL), simErrorText), simErrorCode);
            }

            // The loaded DLL is tracked by the name and handle the interop layer returned, not by
            // the name as written in the script.
            SimUnmanagedDll unmanagedDll = new SimUnmanagedDll();

            unmanagedDll.Name = paramsIn.DllName;
            unmanagedDll.Handle = paramsIn.DllHandle;
            Engine.SimUnmanagedDllList.Add(unmanagedDll);

            // The handle goes back to the script for later DLLCall and DLLFree commands.
            value_type returnedValue = new value_type(paramsIn.DllHandle);

            EC.assign_value_to_variable(returnVar, returnedValue);
        }
    }

    /// <summary>
    /// Reads a handle, unloads that DLL and drops every tracked entry with that handle. If
    /// unloading fails, an exception is thrown before the list is touched.
    /// </summary>
    internal class DLLFree : SimDllCommand
    {
        public override void Execute()
        {
            int dllHandle = 0;
            EC.get_next_number(ref dllHandle, get_value_option_type.GT_CHECK_FOR_END_OF_LINE);

            SIM_DllIdentifier paramsIn = new SIM_DllIdentifier();
            SIM_DllIdentifier paramsOut = new SIM_DllIdentifier();

            paramsOut.DllHandle = dllHandle;
            paramsOut.DllName = "";

            SimDllErrorCode simErrorCode = 0;
            string simErrorText = "";

            if (!InteropHelper.UnloadSIMDll(paramsOut, ref paramsIn, ref simErrorCode, ref simErrorText)) {
                ThrowErrorException(string.Format(PosCoreTransText.Text.GetString(PosCoreText.EExtensibilityErrorsIds.DLLFreeExceptionOccurred), simErrorText), simErrorCode);
            }

            // Matches are gathered first and removed afterwards, so the tracked list is not
            // changed while it is being enumerated.
            SimUnmanagedDllList toBeRemovedList = new SimUnmanagedDllList();

            foreach (SimUnmanagedDll dll in Engine.SimUnmanagedDllList) {
                if (dll.Handle == dllHandle) {
                    toBeRemovedList.Add(dll);
                }
            }

            foreach (SimUnmanagedDll dll in toBeRemovedList) {
                Engine.SimUnmanagedDllList.Remove(dll);
            }
        }
    }

    #endregion
}
