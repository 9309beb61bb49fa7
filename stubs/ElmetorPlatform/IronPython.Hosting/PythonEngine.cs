// Stand-in for the IronPython 1.x hosting API (PythonEngine, EngineOptions) over the IronPython 3.4 ScriptEngine.
using System;
using System.Collections.Generic;
using Microsoft.Scripting;
using Microsoft.Scripting.Hosting;
using IronPython.Runtime.Exceptions;

namespace IronPython.Hosting
{
    /// <summary>Engine options of the 1.x API.</summary>
    public class EngineOptions
    {
        public bool ClrDebuggingEnabled;
        public bool ExceptionDetail;
    }

    /// <summary>The 1.x engine: one global scope, a search path, Execute and ExecuteFile.</summary>
    public class PythonEngine : IDisposable
    {
        private readonly ScriptEngine mEngine;
        private readonly ScriptScope mScope;
        private readonly Dictionary<string, object> mGlobals = new Dictionary<string, object>();

        public PythonEngine() : this(new EngineOptions()) { }

        public PythonEngine(EngineOptions options)
        {
            var settings = new Dictionary<string, object>();
            settings["Debug"] = options.ClrDebuggingEnabled;
            settings["ExceptionDetail"] = options.ExceptionDetail;
            mEngine = Python.CreateEngine(settings);
            mScope = mEngine.CreateScope();
        }

        /// <summary>The module globals; values set here are seen by the next Execute, and the script's globals are read back after it.</summary>
        public IDictionary<string, object> Globals { get { return mGlobals; } }

        public void AddToPath(string dir)
        {
            ICollection<string> paths = mEngine.GetSearchPaths();
            if (!paths.Contains(dir))
            {
                paths.Add(dir);
                mEngine.SetSearchPaths(paths);
            }
        }

        public void Execute(string text)
        {
            Run(mEngine.CreateScriptSourceFromString(text, SourceCodeKind.Statements));
        }

        public void ExecuteFile(string fileName)
        {
            Run(mEngine.CreateScriptSourceFromFile(fileName));
        }

        private void Run(ScriptSource source)
        {
            foreach (KeyValuePair<string, object> kv in mGlobals)
            {
                mScope.SetVariable(kv.Key, kv.Value);
            }
            try
            {
                source.Execute(mScope);
            }
            catch (SyntaxErrorException e)
            {
                throw new PythonSyntaxErrorException(e);
            }
            finally
            {
                foreach (string name in mScope.GetVariableNames())
                {
                    mGlobals[name] = mScope.GetVariable(name);
                }
            }
        }

        public void Dispose()
        {
            mEngine.Runtime.Shutdown();
        }
    }
}

namespace IronPython.Runtime.Exceptions
{
    /// <summary>The 1.x syntax error: position, line text, severity and code of a script that does not parse.</summary>
    [Serializable]
    public class PythonSyntaxErrorException : Exception
    {
        public PythonSyntaxErrorException(SyntaxErrorException e) : base(e.Message, e)
        {
            Line = e.Line;
            Column = e.Column;
            FileName = e.SourcePath;
            LineText = e.GetCodeLine();
            Severity = e.Severity;
            ErrorCode = e.ErrorCode;
        }

        public int Line { get; private set; }
        public int Column { get; private set; }
        public string FileName { get; private set; }
        public string LineText { get; private set; }
        public Severity Severity { get; private set; }
        public int ErrorCode { get; private set; }
    }
}
