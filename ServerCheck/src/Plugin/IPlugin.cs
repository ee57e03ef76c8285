using System;

namespace ServerCheck.Plugin
{
    /// <summary>
    /// A check plug-in, known to PluginList by the GUID it reports.
    /// </summary>
    public interface IPlugin
    {
        String getGuid();
    }
}
