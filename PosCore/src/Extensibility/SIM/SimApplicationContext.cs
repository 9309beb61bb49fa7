/*
 * Host contract through which commands, functions and indexed system variables are run, read or
 * written, each call receiving the SimEngine involved. The Exists methods allow a name to be
 * checked before dispatch.
 */
using System;

namespace Elmetor.PosCore.Extensibility.SIM
{
    internal interface SimApplicationContext
    {
        bool ExecuteCommand(SimEngine engine, String command);
        value_type EvaluateSystemVariable(SimEngine engine, String name, int index);
        value_type ExecuteFunction(SimEngine engine, String functionName);
        void SetSystemVariable(SimEngine engine, String name, int index, value_type value);
        void Initialize(SimGlobal global);
        void ScriptComplete(bool isSuccess);
        void ShowException(String message, String callStack);
        /// <summary>
        /// response is passed by ref, so the method can replace the caller's string and report
        /// success as a bool.
        /// </summary>
        bool PmsTxRxMessage(bool txOnly, String request, ref String response, SimEngine engine);

        String MapRootPath();
        bool CommandExists(string name);
        bool SystemVariableExists(String name);
        bool FunctionExists(String name);
        int GetCurrentLangId();
    }
}
