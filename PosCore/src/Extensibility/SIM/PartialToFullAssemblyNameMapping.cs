/*
 * Finds an assembly's full display name from a short name. It asks AssemblyCacheEnum for matching
 * entries, parses each one into an AssemblyName and keeps the highest Version seen for each simple
 * name in a static cache. MapName turns any exception into null. SimAssemblyManager tries this
 * before the fixed DefaultPartialToFullAssemblyNameMapping table.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Globalization;

namespace Elmetor.PosCore.Extensibility.SIM
{
    static class PartialToFullAssemblyNameMapping
    {
        private static Dictionary<string, string> m_Map = new Dictionary<string, string>();

        public static string MapName(string partialName)
        {
            try
            {
                return TryMapName(partialName);
            }
            catch
            {
                return null;
            }
        }

        private static string TryMapName(string partialName)
        {
            // Enumeration runs only for a name not yet cached. A name that was found is served
            // from m_Map afterwards, while a name that was never found is enumerated again on
            // every call. Key matching is exact and case-sensitive.
            if (!(m_Map.ContainsKey(partialName)))
            {
                AssemblyCacheEnum enumerator = new AssemblyCacheEnum(partialName);
                while (true)
                {
                    string path = enumerator.GetNextAssembly();
                    if (path == null)
                    {
                        break;
                    }
                    AssemblyName name = GenerateAssemblyName(path);

                    // Each string from the enumerator is parsed as a comma-separated display name,
                    // and entries are keyed by simple name, so several versions share one key.
                    if (!(m_Map.ContainsKey(name.Name)))
                    {
                        m_Map.Add(name.Name, name.FullName);
                    }
                    else
                    {
                        AssemblyName existingName = GenerateAssemblyName(m_Map[name.Name]);
                        if (name.Version.CompareTo(existingName.Version) > 0)
                        {
                            m_Map[name.Name] = name.FullName;
                        }
                    }
                }
            }

            if (m_Map.ContainsKey(partialName))
            {
                return m_Map[partialName];
            }
            else
            {
                return null;
            }
        }

        private static AssemblyName GenerateAssemblyName(string fn)
        {
            AssemblyName name = new AssemblyName();
            // The first token becomes the simple name. Later tokens are split on '=', and only
            // Version, Culture and PublicKeyToken are read; anything else is skipped.
            string[] toks = fn.Split(',');
            if (toks.Length >= 1)
            {
                name.Name = toks[0].Trim();
                for (int i = 1; i < toks.Length; i++)
                {
                    string[] sub = toks[i].Trim().Split('=');
                    if (sub.Length >= 2)
                    {
                        string n = sub[0].Trim();
                        string v = sub[1].Trim();
                        switch (n)
                        {
                            case "Version":
                                name.Version = new Version(v);
                                break;
                            case "Culture":
                                if (v != "neutral")
                                {
                                    name.CultureInfo = CultureInfo.CreateSpecificCulture(v);
                                }
                                else
                                {
                                    name.CultureInfo = CultureInfo.CreateSpecificCulture("");	// invariant
                                }
                                break;
                            case "PublicKeyToken":
                                // Two hex characters make one byte, so a 16-character token gives
                                // 8 bytes. Non-hex text makes Convert.ToByte throw.
                                byte[] bytes = new byte[v.Length / 2];
                                for (int j = 0; j < bytes.Length; j++)
                                {
                                    string s = v.Substring(j * 2, 2);
                                    bytes[j] = Convert.ToByte(s, 16);
                                }
                                name.SetPublicKeyToken(bytes);
                                break;
                        }
                    }
                }
            }

            return name;
        }
    }
}
