/*
 * Checks that ConfigurationLoader and ConfigurationHandler fill ServerList from an XML file, and
 * that PluginList and ServerList keep one entry per key. The static constructor points
 * XDG_CONFIG_HOME at a fresh temp folder, so the handler's file is scconfig.xml there. The
 * singletons keep their contents between tests, so each test uses its own aliases and looks
 * servers up by alias.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using Pyxis.WorkPoolManager;
using ServerCheck.Model;
using ServerCheck.Model.Configuration;
using ServerCheck.Model.Plugins;
using ServerCheck.Plugin;
using Xunit;

// PluginList, ServerList and ConfigurationHandler are singletons, so these tests share one class.
public class ConfigurationTests
{
    /// <summary>
    /// A new GUID per run keeps this folder, and its configuration file, apart from other runs.
    /// </summary>
    private static readonly string folder = Path.Combine(Path.GetTempPath(), "servercheck-" + Guid.NewGuid());
    private static readonly string configfile = Path.Combine(folder, "scconfig.xml");

    static ConfigurationTests()
    {
        // ApplicationData on Linux; it must exist before the handler resolves its file.
        Directory.CreateDirectory(folder);
        Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", folder);
    }

    class Plugin : IPlugin
    {
        private readonly string guid;
        public Plugin(string guid) { this.guid = guid; }
        public string getGuid() { return guid; }
    }

    private static Server listed(string alias)
    {
        return ServerList.getInstance().SingleOrDefault(server => server.alias == alias);
    }

    [Fact]
    public void LoaderReadsServersAndChecksIntoServerList()
    {
        // Registered before the file is read so the first check binds to this instance;
        // 'unregistered' matches nothing and gets a null plug-in.
        IPlugin ping = new Plugin("0b6f3c1e-ping");
        PluginList.getInstance().add(ping);
        File.WriteAllText(configfile, @"<serverconfig><servers>
            <server name='web' target='10.0.0.1'><checks>
              <check plugin='0b6f3c1e-ping' timing='30'><settings><count>3</count><host>web.local</host></settings></check>
              <check plugin='unregistered' timing='60'><settings /></check>
            </checks></server>
            <server name='mail' target='::1'><checks /></server>
          </servers></serverconfig>");
        List<string> messages = new List<string>();
        WorkPool pool = new WorkPool();
        pool.notification += messages.Add;
        pool.add(new ConfigurationLoader());
        pool.wait();

        // Only the pool's start and finish messages are expected, so the loader must send no
        // notifications of its own on success.
        Assert.Equal(new[] { "Loading configuration..", "Configuration loaded" }, messages);
        Assert.Equal(IPAddress.IPv6Loopback, listed("mail").ip);
        Assert.Equal(0, listed("mail").getChecks().count());
        Server web = listed("web");
        Assert.Equal(IPAddress.Parse("10.0.0.1"), web.ip);
        Check[] checks = web.getChecks().ToArray();
        Assert.Equal(2, checks.Length);
        Assert.Same(ping, checks[0].getPlugin());
        Assert.Equal(30, checks[0].getTiming());
        // Settings come back as strings keyed by element name, so count is "3", not 3.
        Assert.Equal(new Dictionary<string, object> { { "count", "3" }, { "host", "web.local" } }, checks[0].getParameters());
        Assert.Null(checks[1].getPlugin());
        Assert.Equal(60, checks[1].getTiming());
        Assert.Empty(checks[1].getParameters());
    }

    [Fact]
    public void FirstReadCreatesAnEmptyConfigurationThatReadsBack()
    {
        File.Delete(configfile);
        // Count is taken first because earlier tests may have filled the shared list; an empty
        // configuration must add nothing.
        int before = ServerList.getInstance().Count();
        ConfigurationHandler.getInstance().read();
        Assert.True(File.Exists(configfile));
        ConfigurationHandler.getInstance().read();
        Assert.Equal(before, ServerList.getInstance().Count());
    }

    [Fact]
    public void TargetThatIsNoAddressStopsTheReadAfterEarlierServers()
    {
        File.WriteAllText(configfile, @"<serverconfig><servers>
            <server name='before-bad' target='10.0.0.2'><checks /></server>
            <server name='bad' target='bad.example'><checks /></server>
            <server name='after-bad' target='10.0.0.3'><checks /></server>
          </servers></serverconfig>");
        // The unparsable target throws from the read, leaving the server before it listed and none
        // after it.
        Assert.Throws<FormatException>(() => ConfigurationHandler.getInstance().read());
        Assert.NotNull(listed("before-bad"));
        Assert.Null(listed("bad"));
        Assert.Null(listed("after-bad"));
    }

    [Fact]
    public void RegistriesKeepOneEntryEach()
    {
        IPlugin plugin = new Plugin("AbC-guid");
        PluginList.getInstance().add(plugin);
        PluginList.getInstance().add(plugin);
        // Adding the same plug-in twice leaves one entry, and lookup by GUID is case-sensitive.
        Assert.Single(PluginList.getInstance(), plugin);
        Assert.Same(plugin, PluginList.getInstance().getPluginByGuid("AbC-guid"));
        Assert.Null(PluginList.getInstance().getPluginByGuid("abc-guid"));

        // The second server with this alias is dropped, so the first address stays.
        ServerList.getInstance().add(new Server("twice", IPAddress.Parse("10.0.0.4")));
        ServerList.getInstance().add(new Server("twice", IPAddress.Parse("10.0.0.5")));
        Assert.Equal(IPAddress.Parse("10.0.0.4"), listed("twice").ip);
    }
}
