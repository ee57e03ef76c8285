/*
 * Exercises two BaseHelper subclasses through the System.Data interfaces only. The MySQL test
 * needs a running local database: it recreates a hosts table, inserts three rows bound through
 * both GetParameter overloads, and reads them back through GetDataAdapter into a DataSet. The
 * Oracle test needs no server: it checks the concrete Oracle types handed out, that the connection
 * starts closed with the set ConnectionString, and that opening it fails.
 */
using System.Data;
using System.Data.Common;
using Oracle.ManagedDataAccess.Client;
using Talravan.DBUtility;
using Xunit;

public class DBUtilityTests
{
    // The database and user that test.sh creates on the local MariaDB.
    const string MySqlConnectionString = "Server=localhost;Database=servercheck_test;Uid=servercheck;Pwd=servercheck";

    [Fact]
    public void MySqlHelperWritesAndReadsThroughItsObjects()
    {
        BaseHelper helper = MySqlHelper.Helper;
        helper.ConnectionString = MySqlConnectionString;
        using (IDbConnection connection = helper.GetConnection())
        {
            connection.Open();
            IDbCommand command = helper.GetCommand();
            command.Connection = connection;
            // Dropping first lets the test run again against the same database.
            command.CommandText = "DROP TABLE IF EXISTS hosts; CREATE TABLE hosts (name VARCHAR(20), port INT)";
            command.ExecuteNonQuery();

            command.CommandText = "INSERT INTO hosts VALUES (@web, 80), (@db, 3306), (@mail, 25)";
            command.Parameters.Add(helper.GetParameter("@web", "web"));
            command.Parameters.Add(helper.GetParameter("@db", "db"));
            // The parameterless overload yields an empty parameter that the caller names and fills
            // itself.
            IDbDataParameter mail = helper.GetParameter();
            mail.ParameterName = "@mail";
            mail.Value = "mail";
            command.Parameters.Add(mail);
            // ExecuteNonQuery returns rows affected, one per value tuple, so 3.
            Assert.Equal(3, command.ExecuteNonQuery());

            IDbCommand select = helper.GetCommand();
            select.Connection = connection;
            select.CommandText = "SELECT name, port FROM hosts ORDER BY port";
            IDbDataAdapter adapter = helper.GetDataAdapter();
            adapter.SelectCommand = select;
            DataSet data = new DataSet();
            adapter.Fill(data);
            DataRowCollection rows = data.Tables[0].Rows;
            // ORDER BY port gives mail (25), web (80), db (3306), with port read back as an int.
            Assert.Equal(new object[] { "mail", 25 }, rows[0].ItemArray);
            Assert.Equal(new object[] { "web", 80 }, rows[1].ItemArray);
            Assert.Equal(new object[] { "db", 3306 }, rows[2].ItemArray);
        }
    }

    [Fact]
    public void OracleHelperHandsOutUnopenedOracleObjects()
    {
        BaseHelper helper = OracleHelper.Helper;
        helper.ConnectionString = "User Id=scott;Password=tiger;Data Source=localhost:1521/XE;Connection Timeout=3";
        IDbConnection connection = helper.GetConnection();
        Assert.IsType<OracleConnection>(connection);
        Assert.Equal(ConnectionState.Closed, connection.State);
        Assert.Equal(helper.ConnectionString, connection.ConnectionString);
        Assert.IsType<OracleCommand>(helper.GetCommand());
        Assert.IsType<OracleDataAdapter>(helper.GetDataAdapter());
        Assert.IsType<OracleParameter>(helper.GetParameter());
        IDbDataParameter parameter = helper.GetParameter("id", 7);
        // Compared as a tuple so that name and value are checked in one assertion.
        Assert.Equal(("id", (object)7), (parameter.ParameterName, parameter.Value));
        // No Oracle server can be had here, so opening fails.
        Assert.ThrowsAny<DbException>(() => connection.Open());
    }
}
