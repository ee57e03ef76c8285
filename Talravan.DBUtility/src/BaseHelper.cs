using System.Data;

namespace Talravan.DBUtility
{
    /// <summary>
    /// Base of the database helpers: each supplies its provider's objects through the System.Data
    /// interfaces, bound to the ConnectionString set here.
    /// </summary>
    public abstract class BaseHelper
    {
        public string ConnectionString { get; set; }

        public abstract IDbConnection GetConnection();

        public abstract IDbCommand GetCommand();

        public abstract IDbDataAdapter GetDataAdapter();

        public abstract IDbDataParameter GetParameter();

        public abstract IDbDataParameter GetParameter(string parameterName, object value);
    }
}
