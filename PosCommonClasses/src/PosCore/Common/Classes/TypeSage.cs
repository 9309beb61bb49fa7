/*
 * Keeps a process-wide list of assemblies and a cache of property data for types found in them,
 * with one lock guarding both. Assemblies must be registered with AddAssembly before GetTypeData
 * can find their types. On a lookup, the registered assemblies are searched in the order they were
 * added, and the first match is cached by full name. TypeData records the public instance property
 * names and the registered names of public static DependencyProperty fields, and later answers
 * lookups against those sets.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Windows;

namespace Elmetor.PosCore.Common.Classes
{
    public static class TypeSage
    {
        public static void AddAssembly(Assembly asmbly)
        {
            lock (_Lock)
            {
                // An assembly added twice is ignored, so each one is searched at most once per
                // lookup.
                if (!_Assemblies.Contains(asmbly))
                {
                    _Assemblies.Add(asmbly);
                }
            }
        }

        internal static TypeData GetTypeData(string fullTypeName)
        {
            lock (_Lock)
            {
                TypeData td = null;
                // When no assembly holds the name, null is returned and nothing is cached, so the
                // next call for that name searches every assembly again.
                if (!_TypeCache.TryGetValue(fullTypeName, out td))
                {
                    foreach (Assembly assembly in _Assemblies)
                    {
                        Type type = assembly.GetType(fullTypeName);
                        if (type != null)
                        {
                            td = new TypeData(type);
                            _TypeCache.Add(type.FullName, td);
                            break;
                        }
                    }
                }
                return td;
            }
        }
           
        private static List<Assembly> _Assemblies = new List<Assembly>();
        private static Dictionary<string, TypeData> _TypeCache = new Dictionary<string, TypeData>();
        /// <summary>
        /// The single lock serialises registration and lookup, so a search never runs while the
        /// assembly list is changing.
        /// </summary>
        private static object _Lock = new object();
    }
    internal class TypeData
    {
        internal string FullName { get; private set; }
        private Portability.UniqueSet<string> Properties = new Portability.UniqueSet<string>();
        private Portability.UniqueSet<string> DependencyProperties = new Portability.UniqueSet<string>();

        internal TypeData(Type type)
        {
            this.FullName = type.FullName;
            // check for instanced properties
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.FlattenHierarchy;
            // Inherited public properties are included, and an indexer appears under its property
            // name.
            foreach (PropertyInfo info in type.GetProperties(flags))
            {
                    Properties.Add(info.Name);
            }
            // check for static DependencyProperties
            const BindingFlags depFlags = BindingFlags.Static | BindingFlags.Public | BindingFlags.FlattenHierarchy;
            foreach (FieldInfo info in type.GetFields(depFlags))
            {
                // Reads the static field's value; fields that do not hold a DependencyProperty
                // give null here and are skipped.
                DependencyProperty dp = info.GetValue(null) as DependencyProperty;
                if (dp != null)
                {
                    // Stores the registered property name, not the field name, so a field
                    // WidthProperty registered as "Width" adds "Width".
                    DependencyProperties.Add(dp.Name);
                }

            }
        }
        internal bool PropertyExists(string name)
        {
            lock (this)
            {
                return Properties.Contains(name);
            }
        }

        internal bool IsDependencyProperty(string name)
        {
            lock (this)
            {
                return DependencyProperties.Contains(name);
            }
        }

        public override string ToString()
        {
            lock (this)
            {
                return string.Format("{0}: {1} properties", FullName, Properties.Count);
            }
        }
    }
}
