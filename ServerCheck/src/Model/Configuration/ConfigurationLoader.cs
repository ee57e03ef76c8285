/*
 * Work item whose run reads the configuration through the ConfigurationHandler singleton, with
 * start and finished message strings set in the constructor.
 */
using Pyxis.WorkPoolManager;

namespace ServerCheck.Model.Configuration
{
    internal class ConfigurationLoader : WorkItem
    {
        

        public override event WorkPool.WorkNotificationMessageHandler notification;

        public ConfigurationLoader() { 
            this.finishedMessage = "Configuration loaded";
            this.startMessage = "Loading configuration..";
        }

        public override void run()
        {
            ConfigurationHandler.getInstance().read();
        }
    }
}
