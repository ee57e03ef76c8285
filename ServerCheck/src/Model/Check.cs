/*
 * Bundles one server check: the plug-in that runs it, its timing and its named settings, set once
 * in the constructor and read back through getters.
 */
using System;
using System.Collections.Generic;

using ServerCheck.Plugin;

namespace ServerCheck.Model
{
    //A check of a server: the plugin that runs it, how often, and its settings
    public class Check
    {
        /// <summary>
        /// Null when no loaded plug-in matched the check, which Program prints as such.
        /// </summary>
        private IPlugin _plugin = null;
        private int _timing = 0;
        private Dictionary<String, object> _parameters = null;

        public Check(IPlugin plugin, int timing, Dictionary<String, object> parameters)
        {
            this._plugin = plugin;
            this._timing = timing;
            this._parameters = parameters;
        }

        public IPlugin getPlugin()
        {
            return _plugin;
        }

        public int getTiming()
        {
            return _timing;
        }

        public Dictionary<String, object> getParameters()
        {
            return _parameters;
        }
    }
}
