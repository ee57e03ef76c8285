using System.Collections;
using System.Collections.Generic;

namespace ServerCheck.Model
{
    /// <summary>
    /// Registry of configured servers; a server whose alias is already listed is not added again.
    /// </summary>
    internal class ServerList : IEnumerable<Server>
    {
        private static ServerList instance = null;

        public static ServerList getInstance()
        {
            if (instance == null)
            {
                instance = new ServerList();
            }
            return instance;
        }

        //Server compares equal by alias, so the set holds each alias once
        private HashSet<Server> servers = null;

        private ServerList()
        {
            servers = new HashSet<Server>();
        }

        public void add(Server server)
        {
            servers.Add(server);
        }

        #region IEnumerable Members

        public IEnumerator<Server> GetEnumerator()
        {
            return servers.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return servers.GetEnumerator();
        }

        #endregion
    }
}
