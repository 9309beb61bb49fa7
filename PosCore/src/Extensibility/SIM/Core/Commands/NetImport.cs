using System;
using System.Collections.Generic;

using Elmetor.Ops;
using Elmetor.PosCore.Text;

namespace Elmetor.PosCore.Extensibility.SIM.Core.Commands
{
    class NetImport : SimCoreCommand
    {
        #region Fields
        /// <summary>
        /// Keyed by script position, so an inline netimport loads its assembly once even if the
        /// line runs repeatedly.
        /// </summary>
        private Elmetor.Portability.UniqueSet<string> m_LoadedLines = new Elmetor.Portability.UniqueSet<string>();
        #endregion

        public override bool AllowedOutsideEvent { get { return true; } }

        #region Method: Execute
        public override void Execute()
        {
            if (!EC.Token.IsWordToken)
                throw new SimTokenException(SimTokenExceptionType.ExpectedWordToken, EC);

            IEnumerable<string> namespaces = null;

            // Support for static DLLs
            if (!EC.Token.IsWordLc("from"))
                namespaces = ProcessNamespaces();

            value_type path = null;
            string rootpath = Engine.MapRootPath();

            rootpath = Elmetor.PosCore.Extensibility.ApplicationManager.GetDllPath(rootpath, Engine.Global.ApplicationKey);

            if (EC.Token.IsWordLc("from"))
            {
                EC.NextToken();
                // An ampersand after from clears the application DLL path so the root path is used
                // instead.
                if (EC.Token.TokenType == SimTokenType.Ampersand)
                {
                    rootpath = null;  //use base rootpath
                    EC.NextToken();
                }
                path = EC.evaluate_expression();
            }
            else if (!EC.AtEOL)
                throw new SimTokenException(SimTokenExceptionType.UnexpectedToken, EC);

            //There's a rule to not parse the same 'netimport' twice.
            //IslExecutionContext.NetImport scripts have tokens which effect the behavior at that line.
            //Because IslExecutionContext.NetImports are occasionally put in-line, they can be parsed more than once.
            //IslToken and DataElement are the same instances (static, passed around a lot.)  When the token is parsed
            //it records things like context, line command name, variable instance, and other useful things.  Therefor
            //if it's parsed more than once, it'll effect the interpretation of the script.  

            string lineKey = EC.CurrentPositionKey;
            if (!m_LoadedLines.Contains(lineKey))
            {
                Engine.ManagedBridge.AddAssembly(EC, path, namespaces, rootpath);
                m_LoadedLines.Add(lineKey);
            }
        }
        #endregion

        private IEnumerable<string> ProcessNamespaces()
        {
            List<string> namespaces = new List<string>();
            while (true)
            {
                string nameSpace = EC.GetNextQualifiedName();
                if (nameSpace == null)
                    break;

                // Listing the same namespace twice in one import is an error.
                if (namespaces.Contains(nameSpace))
                    throw new SimTokenException(SimTokenExceptionType.DuplicateNamespace, EC, new SimToken(nameSpace));
                namespaces.Add(nameSpace);
                if (EC.Token.TokenType != SimTokenType.Comma)
                    break;
                EC.NextToken();
            }
            return namespaces;
        }
    }
}
