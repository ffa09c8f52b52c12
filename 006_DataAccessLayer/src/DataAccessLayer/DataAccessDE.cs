/*
 * Runs SQL Server commands for one DBProvider over one connection per instance. The connection is
 * created and opened lazily by the Connection property and closed by Dispose. The Execute methods
 * return readers, tables, scalars or affected-row counts. On error they log the command text and
 * parameter values through NLog and return null or 0 instead of throwing. The scalar and non-query
 * methods that take a CommandType wrap the command in a transaction that is committed on success
 * and rolled back on error. The stored-procedure methods first call
 * CanTakeDataFromPreCalculatedTables; when it returns true, they replace the procedure name with a
 * "wh.p_" name built from it. Readers returned by these methods still use the instance connection,
 * so the instance must outlive them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Data.Common;
using System.Web;
using System.Collections.Concurrent;
using NLog;
using System.Configuration;

namespace DataAccessLayer
{
    public class DataAccessDE : IDisposable
    {
        /// <summary>
        /// Set only by the constructor. It decides which configuration key GetConnectionString
        /// reads for every connection this instance opens.
        /// </summary>
        public DBProvider Provider { get; private set; }
        /// <summary>
        /// Created on first use of Connection and closed and disposed in Dispose. ConnectionBackup
        /// never assigns it.
        /// </summary>
        private SqlConnection _connection { get; set; }

        /// <summary>
        /// Names are held lowercase and without brackets, matching how
        /// CanTakeDataFromPreCalculatedTables normalises its input. So
        /// "[C6MartPeriodico].[PL_D2_S169...]" in any case is excluded from the pre-calculated
        /// path.
        /// </summary>
        private static string[] mergedProcedures = new string[] { "c6martperiodico.pl_d2_s169rischiomercatorischiocredito", "c6martperiodico.pl_d2_s170rischiodiversificazione" };
        /// <summary>
        /// The setting is re-read on every access. A missing or non-integer sqlCommandTimeout makes
        /// int.Parse throw, and the catch then yields 200 seconds, since CommandTimeout is measured
        /// in seconds.
        /// </summary>
        private static int commandTimeout
        {
            get
            {
                try
                {
                    return int.Parse(ConfigurationManager.AppSettings["sqlCommandTimeout"]);
                }
                catch
                {
                    return 200;
                }
            }
        }
        /// <summary>
        /// Static, so it is shared by all instances and threads. It maps the "wh.&lt;procedure&gt;"
        /// name to whether that object existed when first checked. Entries are never refreshed, so
        /// an object created later is not seen by this process.
        /// </summary>
        static ConcurrentDictionary<string, bool> preCalculatedProcedureTables = new ConcurrentDictionary<string, bool>();
        /// <summary>
        /// Returns true only when all of these hold: the usePrefilledTables setting is true,
        /// paramList is not null, the procedure is not in mergedProcedures, and the parameter names
        /// include rete together with codicefiscale or with codicecliente. For example, {Rete,
        /// CodiceFiscale, Data} passes the first pairing and {rete, codicecliente} passes the
        /// second, while {rete} alone fails both. bool.Parse throws when the setting is missing or
        /// not "true"/"false", and the calling Execute method catches and logs that exception.
        /// </summary>
        private bool CanTakeDataFromPreCalculatedTables(string storedProcedure, List<Parametro> paramList)
        {
            bool useBaseTables = bool.Parse(ConfigurationManager.AppSettings["usePrefilledTables"]);
            string proc = storedProcedure.ToLower().Replace("[", "").Replace("]", "");
            // Each Count counts the parameters whose lowercase name is either of the two names in
            // its pair, so exactly two matches are needed. A duplicated name such as rete twice
            // also counts as two.
            if (paramList == null || useBaseTables == false || (paramList.Where(x => x.ParameterName.ToLower().Equals("rete") || x.ParameterName.ToLower().Equals("codicefiscale")).Count() != 2 &&
                paramList.Where(x => x.ParameterName.ToLower().Equals("rete") || x.ParameterName.ToLower().Equals("codicecliente")).Count() != 2) || mergedProcedures.Contains(proc))
            {
                return false;
            }
            // Takes the text after the first '.', lowercases it, drops brackets and prefixes
            // "wh.". For example, "dbo.[ProcX]" becomes "wh.procx". Without a dot, IndexOf returns
            // -1 and the whole name is used, so "ProcX" also gives "wh.procx".
            string tableToTest = "wh." + storedProcedure.Substring(storedProcedure.IndexOf('.') + 1, storedProcedure.Length - storedProcedure.IndexOf('.') - 1).ToLower().Replace("[", "").Replace("]", "");

            // Only the first check of a name reaches the database. The query runs through
            // ExecuteScalar with parameters on this instance's Connection, in its own committed
            // transaction.
            if (!preCalculatedProcedureTables.ContainsKey(tableToTest))
            {
                // object_id returns NULL when no object has that name, so the query yields 2 when
                // the object exists and 1 otherwise.
                string query = "IF object_id(@tableName) is not null select 2 ELSE select 1";
                var res = (int)ExecuteScalar(CommandType.Text, query, new DbParameter[] { new SqlParameter("@tableName", tableToTest) });
                // TryAdd does not fail if another thread cached the same name first; the first
                // stored value wins.
                if (res == 2) preCalculatedProcedureTables.TryAdd(tableToTest, true);
                else preCalculatedProcedureTables.TryAdd(tableToTest, false);
            }
            bool foundPreCalcTable = false;
            // The result is simply the cached existence flag; a missing key leaves
            // foundPreCalcTable false.
            preCalculatedProcedureTables.TryGetValue(tableToTest, out foundPreCalcTable);

            bool canDo = true;
            if (foundPreCalcTable == false)
            {
                canDo = false;
            }

            return canDo;

        }
        /// <summary>
        /// Every read opens a brand-new SqlConnection for Provider, and the caller owns and must
        /// dispose it. The local variable named _connection shadows the field, so the instance
        /// connection is left untouched.
        /// </summary>
        private SqlConnection ConnectionBackup
        {
            get
            {
                SqlConnection _connection = new SqlConnection(GetConnectionString(Provider));
                _connection.Open();
                return _connection;
            }
        }
        /// <summary>
        /// Reuses the same SqlConnection object and reopens it whenever it is not open. The loop
        /// stops as soon as Open succeeds. After the seventh failed attempt (tentativi becomes 7,
        /// which is greater than 6), it logs the last error message and returns the connection
        /// still closed, so the caller's command then fails and is logged by that caller.
        /// </summary>
        public SqlConnection Connection
        {
            get
            {
                
                if (_connection == null)
                {
                    _connection = new SqlConnection(GetConnectionString(Provider));
                }
                Int32 tentativi = 0;
                string ultimaException = string.Empty;


                while (_connection.State != ConnectionState.Open)
                {
                    try
                    {
                        _connection.Open();
                    }
                    catch (Exception ex)
                    {
                        tentativi = tentativi + 1;
                        ultimaException = ex.Message;
                    }
                    if (tentativi> 6)
                    {
                        logger.Error(ultimaException);
                        break;
                    }

                }
                return _connection;
            }
        }

        #region Constructors
        /// <summary>
        /// Only records the provider; no connection is opened until Connection is first read.
        /// </summary>
        public DataAccessDE(DBProvider provider)
        {
            Provider = provider;
        }
        #endregion

        #region Disposable methods
        /// <summary>
        /// Closes the instance connection only if Connection was ever read. Connections handed out
        /// by ConnectionBackup are not affected, and readers from this instance stop working once
        /// it runs.
        /// </summary>
        public void Dispose()
        {

            if (_connection != null)
            {
                if (_connection.State == ConnectionState.Open)
                {
                    _connection.Close();
                }
                _connection.Dispose();
            }
        }
        #endregion

        #region Public methods

        /// <summary>
        /// One static NLog logger shared by all instances. Every Execute method wraps its call in
        /// an empty catch, so a failure while logging never replaces the result.
        /// </summary>
        private static NLog.Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Metodo DataReader per sql server
        /// </summary>
        /// <param name="_commandType"></param>
        /// <param name="_commandText"></param>
        /// <returns></returns>
        public IDataReader ExecuteDataReader(CommandType _commandType, string _commandText, out SqlCommand _command)
        {
            // The command is handed back through _command so the caller can dispose it after
            // reading. On failure the command is disposed and null is returned, while _command
            // still refers to that disposed command.
            SqlCommand command = new SqlCommand();
            command.CommandTimeout = commandTimeout;
            _command = command;
            try
            {


                command.Connection = this.Connection;
                command.CommandText = _commandText;
                command.CommandType = _commandType;
                // The reader keeps this instance's connection busy. In SqlClient, another command
                // on the same connection fails while the reader is open unless the connection
                // string enables multiple active result sets.
                IDataReader reader = command.ExecuteReader();
                command.Parameters.Clear();
                return reader;
            }
            catch (Exception ex)
            {
                try
                {
                    logger.Error(_commandText + ":" + ex.Message); ;
                }
                catch 
                { 
                }
                if (command != null) command.Dispose();      
            }
            return null;
        }
        /// <summary>
        /// Metodo DataTable per SQL Server
        /// </summary>
        /// <param name="_commandType"></param>
        /// <param name="_commandText"></param>
        /// <returns></returns>
        public DataTable ExecuteDataTable(CommandType _commandType, string _commandText)
        {
            // Fills a table from a text or stored-procedure command with no parameters and no
            // transaction. It returns the table, or null after logging when anything throws.
            DataTable result = new DataTable();
            try
            {
                using (SqlCommand command = this.Connection.CreateCommand())
                {
                    command.CommandTimeout = commandTimeout;
                    command.CommandType = _commandType;
                    command.CommandText = _commandText;
                    using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                    {
                        // The adapter reuses the already open connection and loads the first
                        // result set of the command into result.
                        adapter.Fill(result);
                    }
                    command.Parameters.Clear();
                }
                return result;
            }
            catch (Exception ex)
            {
                try
                {
                    logger.Error(_commandText + ":" + ex.Message); ;
                }
                catch
                {
                }
                result = null;
            }
            return null;
        }
        /// <summary>
        /// Metodo scalare SQL Server
        /// </summary>
        /// <param name="_commandType"></param>
        /// <param name="_commandText"></param>
        /// <returns></returns>
        public object ExecuteScalar(DBProvider _dbprovider, CommandType _commandType, string _commandText)
        {
            // The _dbprovider argument is not read; the connection always comes from the instance
            // Provider. BeginTransaction runs before the try, so if Connection could not be
            // opened, that exception reaches the caller instead of being logged.
            object result = null;
            SqlTransaction sqlTran = this.Connection.BeginTransaction();
            try
            {
                using (SqlCommand command = new SqlCommand())
                {
                    command.CommandTimeout = commandTimeout;
                    // SqlClient refuses to run a command on a connection with a pending local
                    // transaction unless the command is enlisted in it, so the transaction must be
                    // assigned here.
                    command.Transaction = sqlTran;
                    command.CommandText = _commandText;
                    command.Connection = this.Connection;
                    command.CommandType = _commandType;
                    // Returns the first column of the first row. This is null when there are no
                    // rows and DBNull when that value is NULL.
                    result = command.ExecuteScalar();
                    command.Parameters.Clear();
                }
                sqlTran.Commit();
                return result;
            }
            catch (Exception ex)
            {
                try
                {
                    logger.Error(_commandText + ":" + ex.Message); ;
                }
                catch
                {
                }
                // The transaction is rolled back only after logging, and the method then returns
                // null.
                sqlTran.Rollback();
            }
            return null;
        }
        /// <summary>
        /// Metodo Execute SQLServer
        /// </summary>
        /// <param name="_commandType"></param>
        /// <param name="_commandText"></param>
        /// <returns></returns>
        public object ExecuteNonQuery(CommandType _commandType, string _commandText)
        {
            object result = null;
            // Same transaction handling as the scalar method: it begins before the try, commits on
            // success and rolls back on error.
            SqlTransaction sqlTran = this.Connection.BeginTransaction();

            try
            {

                using (SqlCommand command = new SqlCommand())
                {
                    command.CommandTimeout = commandTimeout;
                    command.Transaction = sqlTran;
                    command.CommandText = _commandText;
                    command.Connection = this.Connection;
                    command.CommandType = _commandType;
                    // The boxed count is -1 when the batch reports no row counts, for example
                    // under SET NOCOUNT ON.
                    result = command.ExecuteNonQuery();
                    command.Parameters.Clear();
                }

                sqlTran.Commit();
                return result;
            }
            catch (Exception ex)
            {
                try
                {
                    logger.Error(_commandText + ":" + ex.Message); ;
                }
                catch
                {
                }
                sqlTran.Rollback();
            }
            return null;
        }

        /// <summary>
        /// Metodo datareader SqlServer
        /// </summary>
        /// <param name="_commandType"></param>
        /// <param name="_commandText"></param>
        /// <param name="_commandParameters"></param>
        /// <returns></returns>
        public IDataReader ExecuteDataReader(CommandType _commandType, string _commandText, DbParameter[] _commandParameters, out SqlCommand _command)
        {
            // Unlike the parameterless overload, the timeout is set inside the try. The caller
            // again receives the command through _command so it can dispose it after reading.
            SqlCommand command = new SqlCommand();
            _command = command;
            try
            {
                command.CommandTimeout = commandTimeout;
                command.Connection = this.Connection;
                command.CommandText = _commandText;
                command.CommandType = _commandType;
                // The array elements must be SqlParameter objects to enter a SqlCommand's
                // collection. A null array makes AddRange throw, and paramsToString(null) then
                // throws too inside the logging try, so nothing is logged for that failure.
                command.Parameters.AddRange(_commandParameters);
                IDataReader reader = command.ExecuteReader();
                // A SqlParameter can belong to only one collection at a time. Clearing it here
                // lets the caller pass the same parameter objects to another command.
                command.Parameters.Clear();
                return reader;
            }
            catch (Exception ex)
            {
                try
                {
                    logger.Error(_commandText + ":" + ex.Message + paramsToString(_commandParameters)); ;
                }
                catch
                {
                }
                if (command != null) command.Dispose();
               
            }
            return null;
        }

        /// <summary>
        /// Metodo DataTables SqlServer
        /// </summary>
        /// <param name="_commandType"></param>
        /// <param name="_commandText"></param>
        /// <param name="_commandParameters"></param>
        /// <returns></returns>
        public DataTable ExecuteDataTable(CommandType _commandType, string _commandText, DbParameter[] _commandParameters)
        {
            // Same as the parameterless ExecuteDataTable, but it binds _commandParameters first.
            // Clearing afterwards frees them for reuse.
            DataTable result = new DataTable();
            try
            {
                using (SqlCommand command = this.Connection.CreateCommand())
                {
                    command.CommandTimeout = commandTimeout;
                    command.CommandType = _commandType;
                    command.CommandText = _commandText;
                    command.Parameters.AddRange(_commandParameters);
                    using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                    {
                        adapter.Fill(result);
                    }
                    command.Parameters.Clear();
                }
                return result;
            }
            catch (Exception ex)
            {
                try
                {
                    logger.Error(_commandText + ":" + ex.Message + paramsToString(_commandParameters)); ;
                }
                catch
                {
                }
                result = null;
            }
            return null;
        }
        /// <summary>
        /// Metodo scalare SqlServer
        /// </summary>
        /// <param name="_commandType"></param>
        /// <param name="_commandText"></param>
        /// <param name="_commandParameters"></param>
        /// <returns></returns>
        public object ExecuteScalar(CommandType _commandType, string _commandText, DbParameter[] _commandParameters)
        {
            object result = null;

            // CanTakeDataFromPreCalculatedTables uses this overload, so the existence check for
            // the pre-calculated table commits its own transaction on the instance connection.
            SqlTransaction sqlTran = this.Connection.BeginTransaction();

            try
            {
                // CreateCommand already binds the command to Connection; the later assignment sets
                // that same connection again.
                using (SqlCommand command = this.Connection.CreateCommand())
                {
                    command.CommandTimeout = commandTimeout;
                    command.Transaction = sqlTran;
                    command.CommandText = _commandText;
                    command.Connection = this.Connection;
                    command.CommandType = _commandType;
                    command.Parameters.AddRange(_commandParameters);
                    result = command.ExecuteScalar();
                    command.Parameters.Clear();
                }

                sqlTran.Commit();
                return result;
            }
            catch (Exception ex)
            {
                try
                {
                    logger.Error(_commandText + ":" + ex.Message + paramsToString(_commandParameters)); ;
                }
                catch
                {
                }
                sqlTran.Rollback();
            }
            return null;
        }
        /// <summary>
        /// Metodo esecuzione Non Query SqlServer
        /// </summary>
        /// <param name="_commandType"></param>
        /// <param name="_commandText"></param>
        /// <param name="_commandParameters"></param>
        /// <returns></returns>
        public object ExecuteNonQuery(CommandType _commandType, string _commandText, DbParameter[] _commandParameters)
        {
            object result = null;

            SqlTransaction sqlTran = this.Connection.BeginTransaction();
            try
            {
                using (SqlCommand command = this.Connection.CreateCommand())
                {
                    command.CommandTimeout = commandTimeout;
                    // This overrides the configured value just set, so non-query commands run with
                    // a 9,000,000-second limit, about 104 days (9,000,000 / 86,400).
                    command.CommandTimeout = 9000000;
                    command.Transaction = sqlTran;
                    command.CommandText = _commandText;
                    command.Connection = this.Connection;
                    command.CommandType = _commandType;
                    command.Parameters.AddRange(_commandParameters);
                    result = command.ExecuteNonQuery();
                    command.Parameters.Clear();
                }

                sqlTran.Commit();
                return result;
            }
            catch (Exception ex)
            {
                try
                {
                    logger.Error(_commandText + ":" + ex.Message + paramsToString(_commandParameters)); ;
                }
                catch
                {
                }
                sqlTran.Rollback();
            }
            return null;
        }


        /// <summary>
        /// Sends sqlText as a text command with one SqlParameter per Parametro, built by name and
        /// value. A null paramList means no parameters, and _dbprovider is not read.
        /// </summary>
        public DataTable ExecuteDataTableSqlStatement(DBProvider _dbprovider, string sqlText, List<Parametro> paramList)
        {
            List<SqlParameter> parameters = new List<SqlParameter>();
            if (paramList != null)
            {
                foreach (Parametro par in paramList)
                {
                    // SqlParameter infers its SQL type from the runtime type of Value. In
                    // SqlClient a null Value (as opposed to DBNull.Value) is not sent at all.
                    parameters.Add(new SqlParameter(par.ParameterName, par.Value));
                }
            }
            DataTable result = new DataTable();
            try
            {
                using (SqlCommand command = this.Connection.CreateCommand())
                {
                    command.CommandTimeout = commandTimeout;
                    command.CommandType = CommandType.Text;
                    command.CommandText = sqlText;
                    command.Parameters.AddRange(parameters.ToArray());
                    using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                    {
                        adapter.Fill(result);
                    }
                    command.Parameters.Clear();
                }
                return result;
            }
            catch (Exception ex)
            {
                try
                {
                    logger.Error(sqlText + ":" + ex.Message + paramsToString(parameters.ToArray())); ;
                }
                catch
                {
                }
                result = null;
            }
            return null;
        }
        /// <summary>
        /// Converts the parameters the same way, then picks the command text. In the pre-calculated
        /// case the text becomes the name from ConvertProcedureToTableStatement, while the command
        /// type stays StoredProcedure and the same parameters remain bound.
        /// </summary>
        public DataTable ExecuteDataTableStoredProcedure(DBProvider _dbprovider, string nomeStoredProcedure, List<Parametro> paramList)
        {
            List<SqlParameter> parameters = new List<SqlParameter>();
            if (paramList != null)
            {
                foreach (Parametro par in paramList)
                {
                    parameters.Add(new SqlParameter(par.ParameterName, par.Value));
                }
            }
            DataTable result = new DataTable();
            try
            {
                using (SqlCommand command = this.Connection.CreateCommand())
                {
                    command.CommandTimeout = commandTimeout;
                    command.Parameters.AddRange(parameters.ToArray());
                    command.CommandType = CommandType.StoredProcedure;
                    // The check may run its own query on the same connection before this command
                    // executes; that query finishes and commits first.
                    if (!CanTakeDataFromPreCalculatedTables(nomeStoredProcedure, paramList))
                    {
                        command.CommandText = nomeStoredProcedure;
                    }
                    else
                    {
                        command.CommandText = ConvertProcedureToTableStatement(paramList, nomeStoredProcedure);
                    }
                    using (SqlDataAdapter adapter = new SqlDataAdapter(command))
                    {


                        adapter.Fill(result);

                    }
                    command.Parameters.Clear();
                }
                return result;
            }
            catch (Exception ex)
            {
                try
                {
                    // The log shows the procedure name as requested, even when the command
                    // actually ran with the substituted table name.
                    logger.Error(nomeStoredProcedure + ":" + ex.Message + paramsToString(parameters.ToArray())); ;
                }
                catch
                {
                }
                result = null;
            }
            return null;
        }
        /// <summary>
        /// Unlike ExecuteScalar, this runs without a transaction. It returns the first column of
        /// the first row, or null after logging a failure.
        /// </summary>
        public object ExecuteScalarStoredProcedure(DBProvider _dbprovider, string nomeStoredProcedure, List<Parametro> paramList)
        {
            object result = null;
            List<SqlParameter> parameters = new List<SqlParameter>();
            if (paramList != null)
            {
                foreach (Parametro par in paramList)
                {
                    parameters.Add(new SqlParameter(par.ParameterName, par.Value));
                }
            }
            try
            {
                using (SqlCommand command = this.Connection.CreateCommand())
                {
                    command.CommandTimeout = commandTimeout;
                    command.Connection = this.Connection;
                    command.Parameters.AddRange(parameters.ToArray());
                    command.CommandType = CommandType.StoredProcedure;
                    if (!CanTakeDataFromPreCalculatedTables(nomeStoredProcedure, paramList))
                    {
                        command.CommandText = nomeStoredProcedure;
                    }
                    else
                    {
                        command.CommandText = ConvertProcedureToTableStatement(paramList, nomeStoredProcedure);
                    }
                    result = command.ExecuteScalar();
                    command.Parameters.Clear();
                }
                return result;
            }
            catch (Exception ex)
            {
                try
                {
                    logger.Error(nomeStoredProcedure + ":" + ex.Message + paramsToString(parameters.ToArray())); ;
                }
                catch
                {
                }
            }
            return null;
        }
        public IDataReader ExecuteDataReaderStoredProcedure(DBProvider _dbprovider, string nomeStoredProcedure, List<Parametro> paramList)
        {
            // Only the reader is returned; the command is not handed back to the caller. The
            // reader stays tied to this instance's connection.
            SqlCommand command = new SqlCommand();
            List<SqlParameter> parameters = new List<SqlParameter>();
            if (paramList != null)
            {
                foreach (Parametro par in paramList)
                {
                    parameters.Add(new SqlParameter(par.ParameterName, par.Value));
                }
            }
            try
            {
                command.CommandTimeout = commandTimeout;
                command.Connection = this.Connection;
                command.Parameters.AddRange(parameters.ToArray());
                command.CommandType = CommandType.StoredProcedure;
                //if in the mapping to a table is found then take instead from precalculateTable
                if (!CanTakeDataFromPreCalculatedTables(nomeStoredProcedure, paramList))
                {
                    command.CommandText = nomeStoredProcedure;
                }
                else
                {
                    command.CommandText = ConvertProcedureToTableStatement(paramList, nomeStoredProcedure);
                }
                IDataReader reader = command.ExecuteReader();
                command.Parameters.Clear();
                return reader;
            }
            catch (Exception ex)
            {
                try
                {         
                    logger.Error(nomeStoredProcedure + ":" + ex.Message + paramsToString(parameters.ToArray())); 
                }
                catch
                {
                }
                if (command != null) command.Dispose();               
            }
            return null;
        }
        /// <summary>
        /// Runs on whatever connection is passed in, which must already be open. The existence
        /// check inside CanTakeDataFromPreCalculatedTables still uses this instance's own
        /// Connection. The method returns the affected-row count, or 0 after a logged failure,
        /// which is the same value as a call that changed no rows.
        /// </summary>
        public int ExecuteNonQueryStoredProcedureRoot(SqlConnection _myConnection, DBProvider _dbprovider, string nomeStoredProcedure, List<Parametro> paramList)
        {

            SqlCommand command = new SqlCommand();
            List<SqlParameter> parameters = new List<SqlParameter>();
            int result = default(int);
            if (paramList != null)
            {
                foreach (Parametro par in paramList)
                {
                    parameters.Add(new SqlParameter(par.ParameterName, par.Value));
                }
            }
            try
            {
                command.CommandTimeout = commandTimeout;
                command.Connection = _myConnection;
                command.CommandType = CommandType.StoredProcedure;
                if (!CanTakeDataFromPreCalculatedTables(nomeStoredProcedure, paramList))
                {
                    command.CommandText = nomeStoredProcedure;
                }
                else
                {
                    command.CommandText = ConvertProcedureToTableStatement(paramList, nomeStoredProcedure);
                }
                // Parameters are bound only when at least one Parametro was supplied.
                if (parameters.Count() > 0) command.Parameters.AddRange(parameters.ToArray());
                result = command.ExecuteNonQuery();
                command.Parameters.Clear();
            }
            catch (Exception ex)
            {
                try
                {
                    logger.Error(nomeStoredProcedure + ":" + ex.Message + paramsToString(parameters.ToArray())); ;
                }
                catch
                {
                }
                if (command != null) command.Dispose();               
            }
            return result;
        }

        /// <summary>
        /// Uses the instance connection, so it shares that connection with any readers still open
        /// on this object.
        /// </summary>
        public int ExecuteNonQueryStoredProcedure(DBProvider _dbprovider, string nomeStoredProcedure, List<Parametro> paramList)
        {
            return ExecuteNonQueryStoredProcedureRoot(this.Connection, _dbprovider, nomeStoredProcedure, paramList);
        }

        /// <summary>
        /// Opens a separate connection through ConnectionBackup and disposes it when the using
        /// block ends, so this call never touches the instance connection's state.
        /// </summary>
        public int ExecuteNonQueryStoredProcedureBackupConnection(DBProvider _dbprovider, string nomeStoredProcedure, List<Parametro> paramList)
        {
            using (SqlConnection backupConnection = this.ConnectionBackup)
            {
                return ExecuteNonQueryStoredProcedureRoot(backupConnection, _dbprovider, nomeStoredProcedure, paramList);
            }
        }
        /// <summary>
        /// Utilizzato per fare il String.format dei parametri passati come array in esposizione, per creare il messaggio di errore da scrivere nel log. 
        /// </summary>
        /// <param name="par"></param>
        /// <returns></returns>
        private string paramsToString(DbParameter[] par)
        {
            // Builds "name:value;" for each parameter. For example, two parameters give
            // "@a:1;@b:x;", and a null Value adds nothing after the colon.
            string param = string.Empty;
            foreach(DbParameter p in par)
            {
                param = param + p.ParameterName + ":" + p.Value + ";";
            }
            return param;
        }
        #endregion
        #region MyRegion
        /// <summary>
        /// Maps each named DBProvider value to one configuration key, and the SqlServer spellings
        /// fall into the SqlServer case. Any other value returns an empty string. An empty string
        /// then makes SqlConnection.Open fail in the Connection retry loop until it gives up and
        /// logs.
        /// </summary>
        private static string GetConnectionString(DBProvider _dbprovider)
        {
            switch (_dbprovider)
            {
                case DBProvider.SqlServer:
                    return WebConfigParameter.getConnectionString("SqlServerConnection");
                case DBProvider.SqlServerStampeC6:
                    return WebConfigParameter.getConnectionString("SqlServerStampeC6Connection");
                case DBProvider.SqlServerConsulenzaBase:
                    return WebConfigParameter.getConnectionString("SqlServerConnectionConsulenzaBase");
                case DBProvider.SqlServerConsulenzaUnica:
                    return WebConfigParameter.getConnectionString("SqlServerConsulenzaUnicaConnection");
                case DBProvider.SqlServerConsulenzaEvoluta:
                    return WebConfigParameter.getConnectionString("SqlServerConsulenzaEvolutaConnection");
                case DBProvider.SqlServerCatalogoProdotti:
                    return WebConfigParameter.getConnectionString("SqlServerCatalogoProdottiConnection");
                case DBProvider.SqlServerReportModeler:
                    return WebConfigParameter.getConnectionString("SqlServerConnectionReportModeler");
                case DBProvider.SqlServerWebTemplateReportModeler:
                    return WebConfigParameter.getConnectionString("SqlServerConnectionWebTemplateReportModeler");
                case DBProvider.SqlServerReportArchive:
                    return WebConfigParameter.getConnectionString("SqlServerConnectionReportArchive");
                case DBProvider.GenericaC6:
                    return WebConfigParameter.getConnectionString("GenericaC6Connection");
                case DBProvider.Periodico:
                    return WebConfigParameter.getConnectionString("PeriodicoConnection");
                case DBProvider.OLEDB:
                    return WebConfigParameter.getConnectionString("OLEDBConnection");
                case DBProvider.Mart:
                    return WebConfigParameter.getConnectionString("MartConnection");
                case DBProvider.FIN:
                    return WebConfigParameter.getConnectionString("FINConnection");
                case DBProvider.Finanziario:
                    return WebConfigParameter.getConnectionString("FinanziarioConnection");
                case DBProvider.BancaDati:
                    return WebConfigParameter.getConnectionString("BancaDatiConnection");
                case DBProvider.ConnectionString_C6MartPeriodico_NewSqlClient:
                    return WebConfigParameter.getConnectionString("ConnectionString_C6MartPeriodico_NewSqlClient");
                case DBProvider.Oracle:
                    return WebConfigParameter.getConnectionString("OracleConnection");
                default:
                    return "";
            }

        }

        /// <summary>
        /// Uses the same normalisation as tableToTest in CanTakeDataFromPreCalculatedTables but
        /// with the prefix "wh.p_". For example, "dbo.[ProcX]" becomes "wh.p_procx", while the
        /// existence check looked for "wh.procx". listaParametri is not read.
        /// </summary>
        private string ConvertProcedureToTableStatement(List<Parametro> listaParametri, string storedProcedure)
        {
            string tableName = "wh.p_" + storedProcedure.Substring(storedProcedure.IndexOf('.') + 1, storedProcedure.Length - storedProcedure.IndexOf('.') - 1).ToLower().Replace("[", "").Replace("]", "");
            return tableName;
        }
        #endregion


    }
}
