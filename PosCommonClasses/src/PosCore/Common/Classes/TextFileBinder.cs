using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.IO;
using System.Globalization;
using ThrowIf = SimphonyUtilities.Utility.ThrowIf;

namespace Elmetor.PosCore.Common.Classes
{
    /// <summary>
    /// Binder used for deserializing the encrypted text file in order to maintain type safety
    /// </summary>
    public class TextFileBinder : SerializationBinder
    {
        /// <summary>
        /// The allowed assemblies and corresponding types that are in the memory stream. 
        /// </summary>
        private List<string> expectedCustomTypes;
        private string expectedCustomAssembly;
        private List<string> expectedMSTypes;
        private string expectedMSAssembly;
        private string currentLogFile = string.Empty;
        private string currentLogData = string.Empty;

        /// <summary>
        /// Constructor that takes in the allowed assemblies and types 
        /// </summary>
        public TextFileBinder(string allowedCustomAssembly, List<string> allowedCustomTypes, string allowedMSAssembly, List<string> allowedMSTypes, string logFileName, string logData)
        {
            expectedCustomTypes = allowedCustomTypes;
            expectedCustomAssembly = allowedCustomAssembly;
            expectedMSTypes = allowedMSTypes;
            expectedMSAssembly = allowedMSAssembly;
            currentLogFile = logFileName;
            currentLogData = logData;
        }

        /// <summary>
        /// Allows a type only if it is on the custom list for the custom assembly, or matches the
        /// Microsoft list for the Microsoft assembly. Anything else is logged and rejected by
        /// throwing.
        /// </summary>
        public override Type BindToType(string assemblyName, string typeName)
        {
            Type tType = null;

            // Custom types must match exactly by ordinal comparison. A Microsoft type only has to
            // contain one of the listed names as a whole name, so a generic such as a List of an
            // allowed type also passes. The assembly must match by full or simple name in both cases.
            if ((expectedCustomTypes.Exists(x => string.Equals(x, typeName, StringComparison.Ordinal)) && IsSameAssembly(assemblyName, expectedCustomAssembly))
                || (expectedMSTypes.Any(x => ContainsTypeName(typeName, x)) && IsSameAssembly(assemblyName, expectedMSAssembly)))
            {
                string str = String.Format("{0}, {1}", typeName, assemblyName);
                // Type.GetType returns null rather than throwing when the type cannot be resolved,
                // so this method can return null even for an allowed name.
                tType = Type.GetType(str);
                return tType;
            }
            else
            {
                // Logging only happens when the log file already exists, because the file is never
                // created here. An empty name also skips logging.
                if (File.Exists(currentLogFile) && currentLogFile.Length > 0)
                {
                    StreamWriter log = File.AppendText(currentLogFile);
                    log.WriteLine("----------------------------------------------------------------------");
                    log.WriteLine(String.Format("{0}|Error with following language: {1}", System.DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss.fff", DateTimeFormatInfo.InvariantInfo), currentLogData));
                    log.WriteLine(String.Format("{0}|Assembly and type contained in the memory stream do not match the allowed values. Inputted Assembly Name: {1}.........Inputted Type Name: {2}",
                        System.DateTime.Now.ToString("yyyy-MM-dd hh:mm:ss.fff", DateTimeFormatInfo.InvariantInfo), assemblyName, typeName));
                    log.WriteLine("----------------------------------------------------------------------");
                    log.Close();
                }

                // The exception is thrown whether or not logging happened, which aborts the whole
                // deserialisation.
                throw new Exception("Type Mismatch");
            }
        }

        private static bool IsSameAssembly(string assemblyName, string expected)
        {
            return string.Equals(assemblyName, expected, StringComparison.Ordinal)
                || string.Equals(assemblyName.Split(',')[0].Trim(), expected, StringComparison.Ordinal);
        }

        private static bool ContainsTypeName(string typeName, string name)
        {
            int index = typeName.IndexOf(name, StringComparison.Ordinal);
            while (index >= 0)
            {
                int end = index + name.Length;
                bool startOk = index == 0 || typeName[index - 1] == '[';
                bool endOk = end == typeName.Length || typeName[end] == ',' || typeName[end] == ']' || typeName[end] == '[';
                if (startOk && endOk)
                {
                    return true;
                }
                index = typeName.IndexOf(name, index + 1, StringComparison.Ordinal);
            }
            return false;
        }
    }
} // namespace
