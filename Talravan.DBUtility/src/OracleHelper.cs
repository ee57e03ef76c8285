/*
 * Supplies Oracle managed-provider objects through the BaseHelper abstraction, so shared
 * data-access code can get connections, commands, adapters and parameters without naming Oracle
 * types; callers reach it through one lazily created instance.
 */
using Oracle.ManagedDataAccess.Client;
using System.Data;

namespace Talravan.DBUtility
{
    public class OracleHelper : BaseHelper
    {
        private static BaseHelper _OracleHelper;

        public static BaseHelper Helper 
        {
            get
            {
                // Created on first access and reused by every later read of Helper.
                if (_OracleHelper ==null)
                {
                    _OracleHelper = new OracleHelper();
                }
                return _OracleHelper;
            }
        }
        public override IDbConnection GetConnection()
        {
            // Each call builds a new, unopened connection from ConnectionString, which the caller
            // must open and dispose.
            return new OracleConnection(ConnectionString);
        }

        public override IDbCommand GetCommand()
        {
            return new OracleCommand();
        }

        public override IDbDataAdapter GetDataAdapter()
        {
            return new OracleDataAdapter();
        }

        public override IDbDataParameter GetParameter()
        {
            return new OracleParameter();
        }

        public override IDbDataParameter GetParameter(string parameterName, object value)
        {
            return new OracleParameter(parameterName, value);
        }
    }
}
