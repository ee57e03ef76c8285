using System;
using System.Collections.Generic;
using System.Net;

using ServerCheck.Model.Plugins;

namespace ServerCheck.Model
{
    //Represents a server and the checks that belong to it
    public class Server : IComparable<Server>
    {
        private IPAddress _ip = null;
        private String _alias = null;
        private CheckList checks = null;

        public Server(String alias, IPAddress ip)
        {
            this._alias = alias;
            this._ip = ip;
            checks = new CheckList();
        }

        public CheckList getChecks()
        {
            return checks;
        }

        /// <summary>
        /// The setter discards its value; the address stays as given to the constructor.
        /// </summary>
        public IPAddress ip
        {
            get
            {
                return _ip;
            }
            set
            {
            }
        }

        public String alias
        {
            get
            {
                return _alias;
            }
            set
            {
            }
        }

        #region IComparable<Server> Members

        /// <summary>
        /// Orders servers by alias using culture-sensitive string comparison; a null alias on this
        /// server throws.
        /// </summary>
        public int CompareTo(Server other)
        {
            return this.alias.CompareTo(other.alias);
        }

        #endregion


        //we compare equal purely by comparing if the alias is equal, this way
        //a HashSet treats two servers with the same alias as the same server
        public override bool Equals(object obj)
        {
            Server s = obj as Server;
            if (s == null)
            {
                return false;
            }
            // Address is ignored, so servers with the same alias but different IPs are equal.
            return s.alias == this.alias;
        }

        //we want equality so we overwrite the hash generator to use just the name
        //this assumes you can _never_ insert two objects w/ same name but
        //different ip into a hash set, if you do the second one will not be added
        public override int GetHashCode()
        {
            // Must match Equals by hashing only the alias; a null alias throws here.
            return _alias.GetHashCode();
        }
         
    }
}
