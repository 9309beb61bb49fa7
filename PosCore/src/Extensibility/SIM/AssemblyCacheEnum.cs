// Stand-in for the assembly-cache enumerator: lists Mono's GAC folder (gac/<Name>/<Version>_<Culture>_<Token>) instead of the native cache API.
using System;
using System.Collections.Generic;
using System.IO;

namespace Elmetor.PosCore.Extensibility.SIM
{
    /// <summary>
    /// Enumerates the cached assemblies with the given short name, one display name
    /// ("Name, Version=..., Culture=..., PublicKeyToken=...") per call; null when done.
    /// </summary>
    internal class AssemblyCacheEnum
    {
        private Queue<string> m_Names = new Queue<string>();

        internal AssemblyCacheEnum(string assemblyName)
        {
            // The GAC folder sits beside the framework folder, e.g. /usr/lib/mono/4.5 -> /usr/lib/mono/gac.
            string frameworkDir = Path.GetDirectoryName(typeof(object).Assembly.Location);
            string dir = Path.Combine(Path.Combine(Path.GetDirectoryName(frameworkDir), "gac"), assemblyName);
            if (!Directory.Exists(dir))
            {
                return;
            }
            foreach (string versionDir in Directory.GetDirectories(dir))
            {
                string[] parts = Path.GetFileName(versionDir).Split('_');
                if (parts.Length != 3)
                {
                    continue;
                }
                string culture = parts[1].Length == 0 ? "neutral" : parts[1];
                string token = parts[2].Length == 0 ? "null" : parts[2];
                m_Names.Enqueue(string.Format("{0}, Version={1}, Culture={2}, PublicKeyToken={3}", assemblyName, parts[0], culture, token));
            }
        }

        internal string GetNextAssembly()
        {
            return m_Names.Count > 0 ? m_Names.Dequeue() : null;
        }
    }
}
