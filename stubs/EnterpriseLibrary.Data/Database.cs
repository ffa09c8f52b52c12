// Stand-in for Microsoft Enterprise Library Data, which is not served: only the members that
// 006_DataAccessLayer calls, doing the real work over ADO.NET.
using System.Data;
using System.Data.Common;

namespace Microsoft.Practices.EnterpriseLibrary.Data
{
    /// <summary>
    /// A database reached through one connection string and one ADO.NET provider.
    /// </summary>
    public abstract class Database
    {
        private readonly string connectionString;
        private readonly DbProviderFactory factory;

        /// <summary>
        /// Enterprise Library's Database constructor throws ArgumentException on a null or empty
        /// connection string and ArgumentNullException on a null factory. This stub checks neither,
        /// so a bad value only fails at the first connection or command.
        /// </summary>
        protected Database(string connectionString, DbProviderFactory factory)
        {
            this.connectionString = connectionString;
            this.factory = factory;
        }

        /// <summary>
        /// The connection string without user and password.
        /// </summary>
        public string ConnectionStringWithoutCredentials
        {
            get
            {
                DbConnectionStringBuilder builder = new DbConnectionStringBuilder();
                builder.ConnectionString = connectionString;
                foreach (string key in new[] { "user id", "uid", "user", "password", "pwd" })
                    builder.Remove(key);
                return builder.ConnectionString;
            }
        }

        public DbConnection CreateConnection()
        {
            DbConnection connection = factory.CreateConnection();
            connection.ConnectionString = connectionString;
            return connection;
        }

        public DbCommand GetStoredProcCommand(string storedProcedureName)
        {
            return CreateCommand(CommandType.StoredProcedure, storedProcedureName);
        }

        public DbCommand GetSqlStringCommand(string query)
        {
            return CreateCommand(CommandType.Text, query);
        }

        private DbCommand CreateCommand(CommandType commandType, string commandText)
        {
            DbCommand command = factory.CreateCommand();
            command.CommandType = commandType;
            command.CommandText = commandText;
            return command;
        }

        /// <summary>
        /// The name as the provider writes parameter names.
        /// </summary>
        protected virtual string BuildParameterName(string name)
        {
            return name;
        }

        public void AddParameter(DbCommand command, string name, DbType dbType, ParameterDirection direction, string sourceColumn, DataRowVersion sourceVersion, object value)
        {
            DbParameter parameter = command.CreateParameter();
            parameter.ParameterName = BuildParameterName(name);
            parameter.DbType = dbType;
            parameter.Direction = direction;
            parameter.SourceColumn = sourceColumn;
            parameter.SourceVersion = sourceVersion;
            parameter.Value = value;
            command.Parameters.Add(parameter);
        }

        #region Execute

        public IDataReader ExecuteReader(DbCommand command)
        {
            DbConnection connection = CreateConnection();
            connection.Open();
            command.Connection = connection;
            try
            {
                // The connection is closed with the reader.
                return command.ExecuteReader(CommandBehavior.CloseConnection);
            }
            catch
            {
                connection.Close();
                throw;
            }
        }

        public IDataReader ExecuteReader(CommandType commandType, string commandText)
        {
            return ExecuteReader(CreateCommand(commandType, commandText));
        }

        public DataSet ExecuteDataSet(DbCommand command)
        {
            using (DbConnection connection = CreateConnection())
            {
                command.Connection = connection;
                return Fill(command);
            }
        }

        /// <summary>
        /// One table per result set: Table, Table1, ...
        /// </summary>
        private DataSet Fill(DbCommand command)
        {
            DbDataAdapter adapter = factory.CreateDataAdapter();
            adapter.SelectCommand = command;
            DataSet dataSet = new DataSet();
            adapter.Fill(dataSet);
            return dataSet;
        }

        public DataSet ExecuteDataSet(DbCommand command, DbTransaction transaction)
        {
            command.Connection = transaction.Connection;
            command.Transaction = transaction;
            return Fill(command);
        }

        public DataSet ExecuteDataSet(CommandType commandType, string commandText)
        {
            return ExecuteDataSet(CreateCommand(commandType, commandText));
        }

        public object ExecuteScalar(DbCommand command)
        {
            using (DbConnection connection = CreateConnection())
            {
                connection.Open();
                command.Connection = connection;
                return command.ExecuteScalar();
            }
        }

        public object ExecuteScalar(DbCommand command, DbTransaction transaction)
        {
            command.Connection = transaction.Connection;
            command.Transaction = transaction;
            return command.ExecuteScalar();
        }

        public object ExecuteScalar(CommandType commandType, string commandText)
        {
            return ExecuteScalar(CreateCommand(commandType, commandText));
        }

        public int ExecuteNonQuery(DbCommand command)
        {
            using (DbConnection connection = CreateConnection())
            {
                connection.Open();
                command.Connection = connection;
                return command.ExecuteNonQuery();
            }
        }

        public int ExecuteNonQuery(DbCommand command, DbTransaction transaction)
        {
            command.Connection = transaction.Connection;
            command.Transaction = transaction;
            return command.ExecuteNonQuery();
        }

        #endregion
    }
}
