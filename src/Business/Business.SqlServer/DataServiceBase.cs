/*
 * Base of every data service. It holds the provider factory and connection string as static state
 * shared process-wide, and opens a new connection for each call. Commands are built from a flat
 * list of name/value pairs. ExecuteDataSet reads the whole result into a DataSet. ExecuteNonQuery
 * writes either inside a caller's transaction or on a connection of its own, and ExecuteIUD picks
 * the insert, update or delete statement by action code. Both settings must be set before the
 * first call.
 */
using System;
using System.Data;
using System.Data.Common;

namespace Business.SqlServer
{
    public abstract class DataServiceBase
    {
        /// <summary>
        /// Defaults to the SQL Server client, and callers can swap it, as the program and tests do
        /// with SqliteFactory.
        /// </summary>
        private static DbProviderFactory _factory = Microsoft.Data.SqlClient.SqlClientFactory.Instance;
        private static string _connectionString;

        public static DbProviderFactory Factory
        {
            get { return _factory; }
            set { _factory = value; }
        }

        public static string ConnectionString
        {
            get { return _connectionString; }
            set { _connectionString = value; }
        }

        // parameters: name, value, name, value, ...
        protected static DataSet ExecuteDataSet(string sql, params object[] parameters)
        {
            using (DbConnection connection = Open())
            using (DbCommand command = CreateCommand(connection, sql, parameters))
            using (DbDataReader reader = command.ExecuteReader())
            {
                DataSet result = new DataSet();
                // The single table is named "Table", and callers read it as Tables[0].
                result.Load(reader, LoadOption.OverwriteChanges, "Table");
                return result;
            }
        }

        // txn: the caller's transaction to write in, or null to write on a connection of its own
        protected static int ExecuteNonQuery(IDbTransaction txn, string sql, params object[] parameters)
        {
            // With a transaction, the command must run on that transaction's connection, which the
            // caller owns and keeps open.
            DbConnection connection = txn == null ? Open() : (DbConnection)txn.Connection;
            try
            {
                using (DbCommand command = CreateCommand(connection, sql, parameters))
                {
                    // Null when no transaction was given, so the command runs outside any
                    // transaction.
                    command.Transaction = (DbTransaction)txn;
                    return command.ExecuteNonQuery();
                }
            }
            finally
            {
                // Only the connection opened here is disposed, so the caller's connection stays
                // usable for its commit or rollback.
                if (txn == null) connection.Dispose();
            }
        }

        // ACTION: 1 inserts, 2 updates, 3 deletes
        protected static int ExecuteIUD(int ACTION, IDbTransaction txn, string insertSql, string updateSql, string deleteSql, params object[] parameters)
        {
            switch (ACTION)
            {
                case 1: return ExecuteNonQuery(txn, insertSql, parameters);
                case 2: return ExecuteNonQuery(txn, updateSql, parameters);
                case 3: return ExecuteNonQuery(txn, deleteSql, parameters);
                // Any other code, such as an action never set, runs nothing and returns 0 rows
                // affected.
                default: return 0;
            }
        }

        private static DbConnection Open()
        {
            DbConnection connection = Factory.CreateConnection();
            connection.ConnectionString = ConnectionString;
            connection.Open();
            return connection;
        }

        private static DbCommand CreateCommand(DbConnection connection, string sql, object[] parameters)
        {
            DbCommand command = connection.CreateCommand();
            command.CommandText = sql;
            // Needs an even-length list of pairs: ("@a", 5, "@b", null) gives @a = 5 and @b =
            // DBNull.
            for (int i = 0; i < parameters.Length; i += 2)
            {
                DbParameter parameter = command.CreateParameter();
                parameter.ParameterName = (string)parameters[i];
                // A null value is sent as DBNull.Value, so a null string is written as SQL NULL.
                parameter.Value = parameters[i + 1] ?? DBNull.Value;
                command.Parameters.Add(parameter);
            }
            return command;
        }
    }
}
