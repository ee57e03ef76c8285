using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Collections;

using ServerCheck.Plugin;

namespace ServerCheck.Model.Plugins
{
    /// <summary>
    /// Registry of loaded plugins, looked up by the identifier each plugin reports.
    /// </summary>
    internal class PluginList : IEnumerable<IPlugin>
    {

        /// <summary>
        /// returns the singleton PluginList
        /// this PluginList may be used to obtain a list of all plugins, each
        /// plugin is held only once
        /// </summary>
        /// <returns>returns singleton PluginList</returns>
        private static PluginList instance = null;
        /// <summary>
        /// Lazily creates the single instance with no locking, so two threads calling this first at
        /// the same moment could each build one.
        /// </summary>
        public static PluginList getInstance()
        {
            if (instance == null)
            {
                instance = new PluginList();
            }
            return instance;
        }

        //List containing all plugins, once for each
        private List<IPlugin> plugins = null;


        private PluginList()
        {
            plugins = new List<IPlugin>();
        }


        //add method only allow adding distinct objects
        public void add(IPlugin plugin)
        {
            // Contains uses the plugin's Equals, so only one copy of the same plugin object is
            // kept.
            if (!plugins.Contains(plugin))
            {
                plugins.Add(plugin);
            }
        }


        //return plugin by guid
        public IPlugin getPluginByGuid(string guid)
        {
            // Linear scan; the first plugin whose identifier matches exactly (case-sensitive)
            // wins, and null means no plugin matched.
            foreach (IPlugin plugin in this.plugins)
            {
                Debug.WriteLine(guid, "XML GUID");
                Debug.WriteLine(plugin.getGuid(), "PLU GUID");
                if (plugin.getGuid().Equals(guid))
                {
                    return plugin;
                }
            }
            return null;
        }

        #region IEnumerable Members

        public IEnumerator<IPlugin> GetEnumerator()
        {
            return plugins.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return plugins.GetEnumerator();
        }

        #endregion
    }
}
