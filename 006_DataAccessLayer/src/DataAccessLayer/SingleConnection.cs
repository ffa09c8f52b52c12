/*
 * Wraps one pooled database handle: an Enterprise Library Database, OracleDatabase or SqlDatabase
 * depending on the flag, plus a DbConnection created from it and opened at construction.
 * ConnectionPool compares IsInUse, ConnectionString and IsOracleDb to choose a free entry and sets
 * IsInUse, and Release clears it. The DataBase and Connection getters rebuild both objects
 * whenever the connection is not open, and that rebuild marks the entry as in use. Dispose closes
 * the connection and immediately builds and opens a new one, leaving the entry free.
 */
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Microsoft.Practices.EnterpriseLibrary.Data.Oracle;
using System.Data.Common;
using System.Data;

namespace DataAccessLayer
{
    public class SingleConnection
    {
        private DbConnection connection;
        private Database dataBase;
        private string connectionString;
        private bool oracleDatabase;
        private bool isInUse = false;
        /// <summary>
        /// The private parameterless constructor means instances can only be built with a
        /// connection string and an Oracle flag.
        /// </summary>
        private SingleConnection()
        {

        }
        public bool IsInUse
        {
            get { return isInUse; }
            set { isInUse = value; }
        }
        public bool IsOracleDb
        {
            get { return oracleDatabase; }
            private set { oracleDatabase = value; }
        }
        public string ConnectionString
        {
            get { return connectionString; }
            private set { ConnectionString = value; }
        }
        public Database DataBase
        {
            get
            {
                // if connection is not open then there something wrong
                if (connection.State != ConnectionState.Open)
                {
                    // Rebuilds with inUse set to true, because whoever reads this property is
                    // working with the entry.
                    Initialize(true);
                }
                return dataBase;
            }
            private set { dataBase = value; }
        }
        public DbConnection Connection
        {
            get {
               
                // if connection is not open then there something wrong
                if (connection.State != ConnectionState.Open)
                {
                    // Same rebuild as in DataBase: the Database object is replaced as well, and
                    // the entry stays marked in use.
                    Initialize(true);
                }
                return connection;
            }
            set { connection = value; }
        }
        /// <summary>
        /// releases the connection to be used by others
        /// </summary>
        public void Release()
        {
            // Only clears the flag and leaves the connection open for the next caller that
            // GetDataBase hands it to.
            isInUse = false;
        }
        /// <summary>
        /// Opens the connection right away, so InitializePool opens every pooled connection up
        /// front. If Open fails, the exception leaves the constructor.
        /// </summary>
        public SingleConnection(string connectionString, bool oracleDatabase)
        {
            this.connectionString = connectionString;
            this.oracleDatabase = oracleDatabase;
            Initialize();
        }
        /// <summary>
        /// The flag chooses OracleDatabase or SqlDatabase. A new connection is created and opened
        /// from it, and IsInUse is set from inUse, which defaults to false.
        /// </summary>
        private void Initialize(bool inUse = false)
        {
                     if (oracleDatabase)
                {
                    dataBase = new OracleDatabase(connectionString);
                }
                else
                {
                    dataBase = new SqlDatabase(connectionString);
                }
            connection = dataBase.CreateConnection();
            connection.Open();
            isInUse = inUse;
        }
        /// <summary>
        /// Closes the connection and then calls Initialize with inUse false, so the object is
        /// reopened and becomes free again rather than being retired.
        /// </summary>
        public void Dispose()
        {
            connection.Close();
            // needed if the connection was closed
            Initialize();
        }


    }
}
