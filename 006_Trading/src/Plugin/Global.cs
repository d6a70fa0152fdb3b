using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace Trading.Plugin
{
    /// <summary>The loaded plug-in (null when none) and the service that finds plug-ins.</summary>
    public class Global
    {
        public static Types.AvailablePlugin newPlugin;
        public static PluginServices Plugins = new PluginServices();
    }

    public class PluginServices
    {
        public Types.AvailablePlugins AvailablePlugins = new Types.AvailablePlugins();

        /// <summary>
        /// Loads every public PluginInterface.IPlugin class of the DLLs in path (none when the folder
        /// is empty or missing); newPlugin becomes the last one found, or stays as it was.
        /// </summary>
        public void FindPlugins(string path, ref Types.AvailablePlugin newPlugin)
        {
            AvailablePlugins.Clear();
            if (!Directory.Exists(path)) return;
            foreach (string file in Directory.GetFiles(path, "*.dll"))
                foreach (Type type in Assembly.LoadFrom(file).GetExportedTypes())
                    if (!type.IsAbstract && typeof(PluginInterface.IPlugin).IsAssignableFrom(type))
                    {
                        newPlugin = new Types.AvailablePlugin { AssemblyPath = file, Instance = (PluginInterface.IPlugin)Activator.CreateInstance(type) };
                        AvailablePlugins.Add(newPlugin);
                    }
        }
    }
}

namespace Trading.Types
{
    public class AvailablePlugin
    {
        public string AssemblyPath;
        public PluginInterface.IPlugin Instance;
    }

    public class AvailablePlugins : List<AvailablePlugin>
    {
        /// <summary>The plug-in loaded from the DLL of this file name, or null.</summary>
        public AvailablePlugin Find(string fileName)
        {
            return Find(p => Path.GetFileName(p.AssemblyPath).Equals(fileName, StringComparison.OrdinalIgnoreCase));
        }
    }
}
