/*
 * Loads server definitions from an XML file in the user's application-data folder and registers
 * each server, with its checks, in the shared ServerList. read walks the document by position: the
 * root's first child holds the servers, each server's first child holds its checks, and each
 * check's first child holds its settings. Plugins are looked up by GUID through PluginList, so
 * that list should be filled before read runs.
 */
using System;
using System.IO;
using System.Xml;
using System.Net;
using System.Collections.Generic;
using ServerCheck.Model.Plugins;

namespace ServerCheck.Model.Configuration {
    class ConfigurationHandler {
        private String configfile = null;
        public static ConfigurationHandler getInstance() {
            if (instance == null) {
                instance = new ConfigurationHandler();
            }
            return instance;
        }
        private ConfigurationHandler() {
            configfile = Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData) + Path.DirectorySeparatorChar + "scconfig.xml";
        }
        public void read() {
            if (!System.IO.File.Exists(configfile)) {
                // On first run the file is created with an empty servers element, and nothing is
                // registered.
                createEmptyConfig();
                return;
            }
            XmlDocument doc = new XmlDocument();
            // A null resolver keeps the loader from fetching external resources such as DTDs.
            doc.XmlResolver = null;
            doc.Load(this.configfile);
            XmlElement root = doc.DocumentElement;
            XmlNode servers = root.FirstChild;
            foreach (XmlNode server in servers.ChildNodes) {
                // IPAddress.Parse throws a FormatException unless target is a literal address.
                IPAddress target = IPAddress.Parse(server.Attributes.GetNamedItem("target").Value);
                Server serverObj = new Server(server.Attributes.GetNamedItem("name").Value, target);
                foreach (XmlNode checkitem in server.FirstChild.ChildNodes) {
                    Check check = new Check(PluginList.getInstance().getPluginByGuid(checkitem.Attributes.GetNamedItem("plugin").Value), int.Parse(checkitem.Attributes.GetNamedItem("timing").Value), NodesToParameters(checkitem.FirstChild));
                    serverObj.getChecks().add(check);
                }
                ServerList.getInstance().add(serverObj);
            }
        }
        private Dictionary<String, object> NodesToParameters(XmlNode settings) {
            Dictionary<String, object> parameters = new Dictionary<String, object>();
            if (settings.HasChildNodes) {
                foreach (XmlNode setting in settings.ChildNodes) {
                    // Values are stored as strings, and a repeated setting name makes Add throw.
                    parameters.Add(setting.Name, setting.InnerText);
                }
            }
            return parameters;
        }
        private void createEmptyConfig() {
            File.WriteAllText(configfile, "<serverconfig><servers /></serverconfig>");
        }
        private static ConfigurationHandler instance = null;
    }
}
