/*
 * Holds the server passed to the constructor and returns that same reference from getServer;
 * nothing replaces it afterwards.
 */
using ServerCheck.Model;
using Pyxis.WorkPoolManager;

namespace ServerCheck.Model.Job
{
    internal class Job
    {
        
        private Server _server = null;
        public Job(Server server)
        {
            _server = server;
        }
        
        public Server getServer()
        {
            return _server;
        }
    }
}
