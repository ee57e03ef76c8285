/*
 * Loads plug-ins, then the configuration, then prints the configured servers. Each public,
 * non-abstract IPlugin type in every DLL of the folder is created through its parameterless
 * constructor and added to PluginList before ConfigurationLoader runs, so the loader can bind
 * checks to them by GUID. wait() holds Main until loading finishes; then ServerList is printed
 * with each check's plug-in GUID, timing and settings.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;

using Pyxis.WorkPoolManager;
using ServerCheck.Model;
using ServerCheck.Model.Configuration;
using ServerCheck.Model.Plugins;
using ServerCheck.Plugin;

namespace ServerCheck
{
    internal static class Program
    {
        //args[0]: the folder of plug-in assemblies, else "plugins" beside the program
        static void Main(string[] args)
        {
            String folder = args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "plugins");
            // Without the folder nothing is added to PluginList, and loading goes on.
            if (Directory.Exists(folder))
            {
                foreach (String file in Directory.GetFiles(folder, "*.dll"))
                {
                    foreach (Type type in Assembly.LoadFrom(file).GetExportedTypes())
                    {
                        if (!type.IsAbstract && typeof(IPlugin).IsAssignableFrom(type))
                        {
                            PluginList.getInstance().add((IPlugin)Activator.CreateInstance(type));
                        }
                    }
                }
            }

            WorkPool pool = new WorkPool();
            pool.notification += Console.WriteLine;
            pool.add(new ConfigurationLoader());
            pool.wait();

            // Sorts by each Server itself, so Server needs its own ordering for the default
            // comparer.
            foreach (Server server in ServerList.getInstance().OrderBy(server => server))
            {
                Console.WriteLine(server.alias + " (" + server.ip + ")");
                foreach (Check check in server.getChecks())
                {
                    String plugin = check.getPlugin() == null ? "no loaded plug-in" : check.getPlugin().getGuid();
                    String settings = String.Join(", ", check.getParameters().Select(setting => setting.Key + "=" + setting.Value));
                    Console.WriteLine("  " + plugin + ", every " + check.getTiming() + ": " + settings);
                }
            }
        }
    }
}
