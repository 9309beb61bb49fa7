// The host's side of a SIM script: the script file lookup and the commands/variables the host offers (here: one command that prints).
using System;
using System.Collections.Generic;
using System.Text;
using Elmetor.PosCore.Common;
using Elmetor.PosCore.Extensibility;
using Elmetor.PosCore.Extensibility.SIM;

namespace PosCoreHost
{
    internal class Sim : SimApplicationContext
    {
        public const string Script =
            "var subtotal : $12 = 16.75\n" +
            "var tip : $12\n" +
            "event inq : 1\n" +
            "  tip = subtotal * 0.15\n" +
            "  @hosttip = tip\n" +
            "endevent\n";

        public readonly StringBuilder Output = new StringBuilder();

        /// <summary>Runs the script's inq event; returns what the script printed, or the engine's error.</summary>
        public static string Run(string script, int inq)
        {
            Sim host = new Sim();
            ExecutionEnvironment env = ExecutionEnvironment.Create("PosCoreHostSim", new System.Collections.Hashtable());
            env.LoadSimScript("main", script, null, true, true);
            env.InitSim(true, host, "PosCoreHostSim");
            PosCoreResult result = env.ExecuteSimEvent(EventTypes.Inquire, inq.ToString(), true, null);
            return host.Output + "result: " + result;
        }

        public bool ExecuteCommand(SimEngine engine, string command) { return false; }
        public value_type EvaluateSystemVariable(SimEngine engine, string name, int index) { return null; }
        public value_type ExecuteFunction(SimEngine engine, string functionName) { return null; }
        public void SetSystemVariable(SimEngine engine, string name, int index, value_type value) { Output.AppendLine(name + " = " + value); }
        public void Initialize(SimGlobal global) { }
        public void ScriptComplete(bool isSuccess) { Output.AppendLine("script complete: " + isSuccess); }
        public void ShowException(string message, string callStack) { Output.AppendLine("exception: " + message); }
        public bool PmsTxRxMessage(bool txOnly, string request, ref string response, SimEngine engine) { return false; }
        public string MapRootPath() { return AppDomain.CurrentDomain.BaseDirectory; }
        public bool CommandExists(string name) { return false; }
        public bool SystemVariableExists(string name) { return name.TrimStart('@').ToLower() == "hosttip"; }
        public bool FunctionExists(string name) { return false; }
        public int GetCurrentLangId() { return 1; }
    }
}
