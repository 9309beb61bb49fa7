/*
 * Discovers POS plugins in the directory of the executing assembly and keeps one of them active
 * for the application. InitPluginManager builds a list keyed by plugin name from the files
 * matching plugin.pos.*.dll, and it always contains the built-in default entry; it must run before
 * GetPluginNames or GetPluginInfo, because the list is null until then. InitPlugin picks the entry
 * named by the settings, publishes its controller and collector in the static Plugin and Collector
 * fields, initializes them and starts the collector. ReleasePlugin stops the collector and clears
 * both fields. All state is static and is shared by every caller.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using MiveZo.Core;
using NLog;

namespace Plugins
{
    public static class PluginManagerClass
    {
        private static readonly Logger Log = LogManager.GetCurrentClassLogger();
        /// <summary>
        /// Read when InitPluginManager runs, so a new value takes effect only if it is assigned
        /// before that call.
        /// </summary>
        public static string PluginPath = new FileInfo(Assembly.GetExecutingAssembly().Location).Directory.FullName;

        private static readonly PluginDefault _default_plugin = new PluginDefault();
        /// <summary>
        /// Returned by GetPluginInfo for null or unknown names, and its Version appears in the
        /// manager's startup banner.
        /// </summary>
        private static readonly PluginInfo _default_info = new PluginInfo()
        {
            Name = CoreConstants.DFLT,
            Description = CoreConstants.DFLT + " selected",
            Version = "3.3",
            Copyright = "Copyright (c) 2017-2025 Example Software Ltd",
            PosPlugin = _default_plugin,
            DataCollectPlugin = null,
        };
        /// <summary>
        /// Rebuilt from scratch on each InitPluginManager call.
        /// </summary>
        private static PluginList _Plugins = null;
        /// <summary>
        /// The settings from the last InitPlugin call, used to decide whether the current plugin
        /// must be released before another is selected.
        /// </summary>
        private static MiveZoSettings _settings = null;
        public static IPosController Plugin = null;
        public static IDataCollector Collector = null;

        static PluginManagerClass()
        {
        }


        /// <summary>
        /// Returns null when the file is excluded, fails verification, cannot be loaded, or exports
        /// no concrete type that implements IPosController.
        /// </summary>
        private static PluginInfo LoadPlugin(string dllname)
        {
            PluginInfo info = new PluginInfo();

            // Both checks run before Assembly.Load, so a rejected file is never loaded.
            if (Utilities.CheckPluginDontLoad(dllname)) return null;

            if (!Utilities.VerifyPluginModule(dllname)) return null;

            Assembly asm = null;
            try
            {
                var asmname = AssemblyName.GetAssemblyName(dllname);
                asm = Assembly.Load(asmname);

                if (asm == null) return null;
            }
            catch (Exception e)
            {
                Log.Warn(e, "PluginLoader: Failed to load POS plugin: " + dllname + " {0} ");
                return null;
            }


            // Only the first concrete type of each interface is kept, and the else-if means a type
            // that implements both becomes only the POS plugin.
            foreach (Type mytype in asm.GetExportedTypes())
            {
                try
                {
                    if (mytype.IsInterface || mytype.IsAbstract) continue;

                    // Runs for the first concrete type only, because AssemblyQualifiedName is
                    // never empty. LibraryName then holds that type's name, which need not be the
                    // plugin type.
                    if (info.LibraryName.Length == 0)
                    {
                        info.LibraryName = mytype.AssemblyQualifiedName;

                        object[] attrs = asm.GetCustomAttributes(false);
                        foreach (object obj in attrs)
                        {
                            // Attributes are matched by their type name; any of the three that is
                            // absent leaves the PluginInfo value unchanged.
                            if (obj.ToString() == "System.Reflection.AssemblyCopyrightAttribute")
                            {
                                info.Copyright = ((AssemblyCopyrightAttribute)obj).Copyright;
                                continue;
                            }
                            if (obj.ToString() == "System.Reflection.AssemblyDescriptionAttribute")
                            {
                                info.Description = ((AssemblyDescriptionAttribute)obj).Description;
                                continue;
                            }
                            if (obj.ToString() == "System.Reflection.AssemblyFileVersionAttribute")
                            {
                                info.Version = ((AssemblyFileVersionAttribute)obj).Version;
                                continue;
                            }
                        }

                    }


                    if (info.PosPlugin == null && mytype.GetInterface(typeof(IPosController).FullName) != null)
                    {
                        info.PosPlugin = (IPosController)Activator.CreateInstance(mytype);
                        // The list key comes from the instance's Name, not from the file name.
                        info.Name = info.PosPlugin.Name;
                    }
                    else if (info.DataCollectPlugin == null && mytype.GetInterface(typeof(IDataCollector).FullName) != null)
                    {
                        info.DataCollectPlugin = (IDataCollector)Activator.CreateInstance(mytype);
                    }

                }
                catch (Exception e)
                {
                    Log.Warn(e, "PluginLoader: Failed to get interfaces from DLL file: " + dllname);
                    continue;
                }
            }

            // An assembly that exports only a data collector is discarded.
            if (info.PosPlugin == null) return null;

            Log.Info("".PadBoth(CoreConstants.BANNER_WIDTH, '='));
            Log.Info((info.Name + " - " + info.Version).PadBoth(CoreConstants.BANNER_WIDTH, ' '));
            Log.Info(info.Description.PadBoth(CoreConstants.BANNER_WIDTH, ' '));
            if (info.DataCollectPlugin != null)
            {
                Log.Info("with Data Collection Module".PadBoth(CoreConstants.BANNER_WIDTH, ' '));
            }
            Log.Info(info.Copyright.PadBoth(CoreConstants.BANNER_WIDTH, ' '));
            Log.Info("".PadBoth(CoreConstants.BANNER_WIDTH, '='));

            return info;
        }
        private static void LoadPlugins(string path)
        {
            _Plugins = new PluginList();
            // The default entry is added before any DLL, so the list is never empty and the
            // default name is always a valid key.
            _Plugins.Add(_default_info.Name, _default_info);

            if (Directory.Exists(path))
            {
                // If the directory is missing, the list holds only the default entry.
                foreach (var f in Directory.GetFiles(path, "plugin.pos.*.dll"))
                {
                    try
                    {
                        var info = LoadPlugin(f);
                        if (info != null)
                        {
                            _Plugins.Add(info.Name, info);
                        }
                    }
                    catch (Exception)
                    {
                        continue;
                    }
                }
            }
        }


        public static void InitPluginManager()
        {
            Log.Info("".PadBoth(CoreConstants.BANNER_WIDTH, '*'));
            Log.Info(("MiveZo POS Plugin Manager - Version " + _default_info.Version).PadBoth(CoreConstants.BANNER_WIDTH, ' '));
            Log.Info("".PadBoth(CoreConstants.BANNER_WIDTH, '*'));


            // Clearing the previous settings stops the next InitPlugin call from releasing a
            // plugin selected before this rebuild.
            _settings = null;

            LoadPlugins(PluginPath);
        }

        public static List<string> GetPluginNames()
        {
            // Throws NullReferenceException if InitPluginManager has not run yet.
            return _Plugins.Keys.ToList();
        }


        /// <summary>
        /// Unknown or null names fall back to the default entry instead of failing.
        /// </summary>
        public static PluginInfo GetPluginInfo(string name)
        {
            if (name == null || !_Plugins.ContainsKey(name))
            {
                return _default_info;
            }

            return _Plugins[name];
        }
        public static IPosController GetPosPlugin() { return Plugin; }
        public static IDataCollector GetDataCollectPlugin() { return Collector; }

        public static bool InitPlugin(MiveZoSettings globalSettings)
        {
            // A plugin is released only when the previous settings had plugin settings and the new
            // ones either have none or select another name. For example, going from "A" to "B"
            // releases A, while "A" again keeps the same instances and initializes them once more.
            if (_settings != null && _settings.PluginSettings != null)
            {
                if (globalSettings.PluginSettings == null || !String.Equals(globalSettings.SelectedPluginName, _settings.SelectedPluginName))
                {
                    Log.Debug("PluginManager releasing plugin: " + _settings.SelectedPluginName);
                    ReleasePlugin();
                }
            }
            _settings = globalSettings;
            var info = GetPluginInfo(globalSettings.SelectedPluginName);
            Plugin = info.PosPlugin;
            Collector = info.DataCollectPlugin;

            // Initialization is skipped for an empty name or the default name, and the default
            // entry's Plugin and Collector are still published. For an unknown name such as "X",
            // the default entry is selected, its InitSettings returns false, and the call fails.
            if (globalSettings != null && !String.IsNullOrEmpty(globalSettings.SelectedPluginName) && !globalSettings.SelectedPluginName.Equals(CoreConstants.DFLT))
            {
                if (Plugin != null)
                {
                    Log.Debug("PluginManager selected plugin: " + Plugin.Name);

                    if (Plugin.InitSettings(globalSettings) == false)
                    {
                        Log.Warn("PluginManager failed intializing plugin: " + globalSettings.SelectedPluginName);
                        return false;
                    }

                }
                // Reached only after the POS controller has initialized, so a controller failure
                // returns before the collector is touched.
                if (Collector != null)
                {
                    if (Collector.InitSettings(globalSettings) == false)
                    {
                        Log.Warn("PluginManager failed intializing data collector: " + globalSettings.SelectedPluginName);
                        return false;
                    }
                    // The collector is started again on every successful call, even when the same
                    // plugin is kept.
                    Collector.Start();
                }
            }
            else
            {
                Log.Warn("PluginManger: No plugin is selected!");
            }

            return true;
        }
        public static void ReleasePlugin()
        {
            if (_settings != null && !String.IsNullOrEmpty(_settings.SelectedPluginName))
            {
                if (Collector != null)
                {
                    // Start is used whenever a collector is selected, so Stop is called likewise.
                    Collector.Stop();
                }
            }
            // Clearing the fields neither disposes the instances nor removes them from the list,
            // so a later InitPlugin call reuses the same objects.
            Plugin = null;
            Collector = null;
        }
    }
}
