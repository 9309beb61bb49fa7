/*
 * Resolves type names for the SIM engine against an ordered list of registered assemblies, each
 * with its own namespace prefixes, and caches every type it finds under the name that was asked
 * for. AddAssembly accepts an Assembly object, a .dll path, a full display name, or a bare name
 * that is found lazily on first lookup. ResolveType checks the cache, then walks the list in
 * order, then falls back to Type.GetType. The constructor registers an entry with no assembly, and
 * that entry stays last in the list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace Elmetor.PosCore.Extensibility.SIM
{
    class SimAssemblyManager
    {
        internal SimAssemblyManager()
        {
            AddAssembly(null, null, null, null);
        }

        internal void AddAssembly(SimExecutionContext EC, value_type assemblySpec, IEnumerable<string> namespaces, string mappedPath)
        {
            AssemblyData data = new AssemblyData();
            if (assemblySpec != null)
            {
                if (assemblySpec.type == value_definition_type.EXP_OBJECT)
                {
                    if (!(assemblySpec.Obj is Assembly))
                    {
                        throw new SimLineException(SimLineExceptionType.ExpressionMustReturnAssembly, EC);
                    }
                    data.Assmbly = assemblySpec.Obj as Assembly;
                    data.AssemblyName = data.Assmbly.FullName;
                }
                else if (assemblySpec.type == value_definition_type.EXP_STRING)
                {
                    if (assemblySpec.Str.Length == 0)
                    {
                        throw new SimLineException(SimLineExceptionType.InvalidAssemblySpecification, EC);
                    }
                    data.AssemblyName = assemblySpec.Str;
                    // The suffix check ignores case, so "Foo.DLL" is also loaded from a file. The
                    // name is joined to mappedPath when one is given.
                    if (data.AssemblyName.ToLower().EndsWith(".dll"))
                    {
                        try
                        {
                            string path;
                            if (mappedPath != null)
                            {
                                path = System.IO.Path.Combine(mappedPath, data.AssemblyName);
                            }
                            else
                            {
                                path = data.AssemblyName;
                            }
                            data.Assmbly = Assembly.LoadFrom(path);
                        }
                        catch (Exception ex)
                        {
                            throw new SimManagedException(SimManagedExceptionType.CannotLoadAssembly, ex, EC);
                        }
                    }
                    else if (data.AssemblyName.Contains("Version"))
                    {
                        try
                        {
                            data.Assmbly = Assembly.Load(data.AssemblyName);
                        }
                        catch (Exception ex)
                        {
                            throw new SimManagedException(SimManagedExceptionType.CannotLoadAssembly, ex, EC);
                        }
                    }
                    else
                    {
                        data.Discoverable = true;
                    }
                }
                else
                {
                    throw new SimLineException(SimLineExceptionType.InvalidAssemblySpecification, EC);
                }
            }

            if (namespaces != null)
            {
                foreach (string ns in namespaces)
                {
                    data.Namespaces.Add(ns);
                }
            }

            if (m_Assemblies.Count == 0)
            {
                m_Assemblies.Add(data);
            }
            else
            {
                // Inserting before the last element keeps the constructor's entry at the end and
                // the rest in registration order. Starting from [D], adding A gives [A, D] and
                // then adding B gives [A, B, D], so an earlier assembly wins when two define the
                // same type name.
                m_Assemblies.Insert(m_Assemblies.Count - 1, data);
            }
        }

        internal void AddType(string path, Type type)
        {
            TryToCacheType(path, type);
        }

        internal Type ResolveType(string path)
        {
            Type type = null;

            // A cache hit skips the assembly walk. A miss is never cached, so an unknown name
            // repeats the full search and Type.GetType on every call.
            if (!m_TypeCache.TryGetValue(path, out type))
            {
                foreach (AssemblyData data in m_Assemblies)
                {
                    type = data.ResolveType(path);
                    if (type != null)
                    {
                        break;
                    }
                }
            }

            if (type == null)
            {
                type = Type.GetType(path);
            }
            TryToCacheType(path, type);

            return type;
        }

        private void TryToCacheType(string path, Type type)
        {
            if (type != null)
            {
                // The first type stored for a path wins; a later AddType or lookup never replaces
                // it.
                if (!(m_TypeCache.ContainsKey(path)))
                {
                    m_TypeCache.Add(path, type);
                }
            }
        }


        private List<AssemblyData> m_Assemblies = new List<AssemblyData>();
        private Dictionary<string, Type> m_TypeCache = new Dictionary<string, Type>();

        private class AssemblyData
        {

            public string AssemblyName;

            public Assembly Assmbly;
            public bool Discoverable = false;
            public List<string> Namespaces = new List<string>();

            public override string ToString()
            {
                return string.Format("Name=[{0}]", AssemblyName);
            }

            internal Type ResolveType(string path)
            {
                // Lazy load for a bare name. It first looks for a loaded assembly whose manifest
                // module file is the lower-cased name plus ".dll", so "System.Core" matches
                // "system.core.dll". If that fails, it tries the name from
                // PartialToFullAssemblyNameMapping, then the one from the default table. If all of
                // these fail it returns null, and the same attempts repeat on the next lookup.
                if (Discoverable && Assmbly == null)
                {
                    string fileName = AssemblyName.ToLower() + ".dll";
                    foreach (Assembly assmbly in AppDomain.CurrentDomain.GetAssemblies())
                    {
                        if (assmbly.ManifestModule.Name.ToLower() == fileName)
                        {
                            Assmbly = assmbly;
                            break;
                        }
                    }

                    if (Assmbly == null)
                    {
                        string name = PartialToFullAssemblyNameMapping.MapName(AssemblyName);
                        TryToLoadAssembly(name);
                    }
                    if (Assmbly == null)
                    {
                        string name = DefaultPartialToFullAssemblyNameMapping.MapName(AssemblyName);
                        TryToLoadAssembly(name);
                    }
                    if (Assmbly == null)
                    {
                        return null;
                    }
                }

                Type type = Find(path);
                if (type == null)
                {
                    // Namespaces are tried in the order they were added: with "A.B" registered,
                    // path "C" is looked up as "A.B.C".
                    foreach (string ns in Namespaces)
                    {
                        type = Find(ns + "." + path);
                        if (type != null)
                        {
                            break;
                        }
                    }
                }

                return type;
            }

            private void TryToLoadAssembly(string name)
            {
                if (name != null)
                {
                    try
                    {
                        Assmbly = Assembly.Load(name);
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            private Type Find(string path)
            {
                if (Assmbly != null)
                {
                    return Assmbly.GetType(path);
                }
                else
                {
                    // Only the constructor's entry reaches this branch, since it is the one entry
                    // that is neither discoverable nor given an assembly. Its namespace list is
                    // empty, so it searches the plain path with Type.GetType.
                    return Type.GetType(path);
                }
            }
        }
    }
}
