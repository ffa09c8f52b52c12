/*
 * Static helpers that run SQL text or stored procedures against a database chosen by a DBProvider
 * value, and return readers, tables, data sets, scalars or integer results. Every public method
 * first calls GetDatabaseObject to build an Enterprise Library Database from that provider's
 * configured connection string. It then copies each caller Parametro onto a DbCommand and executes
 * it. Failures are wrapped in DataBaseException, which carries the connection string without
 * credentials and the command text, often after logging through NLog. Most non-query methods open
 * their own connection and run inside a transaction that is committed on success and rolled back
 * before the exception leaves.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Microsoft.Practices.EnterpriseLibrary.Data.Oracle;
using System.Data.SqlClient;
using System.Data.OracleClient;
using NLog;

public class DataAccess
{
    /// <summary>
    /// One NLog logger shared by all the static methods. Most calls to it sit in an empty
    /// try/catch, so a logging failure cannot replace the DataBaseException being thrown.
    /// </summary>
    private static Logger logger = LogManager.GetCurrentClassLogger();
    #region ExecuteDataReader
    /// <summary>
    /// Passes the command text to Database.ExecuteReader with no parameters. The caller owns the
    /// returned reader and should close it so the connection behind it is released. Errors are
    /// wrapped but, unlike ExecuteDataTable, not logged.
    /// </summary>
    public static IDataReader ExecuteDataReader(DBProvider _dbprovider, CommandType _commandType, string _commandText)
    {
        // GetDatabaseObject runs outside the try, so configuration errors reach the caller
        // unwrapped.
        Database dbobject = GetDatabaseObject(_dbprovider);
        try
        {
            return dbobject.ExecuteReader(_commandType, _commandText);
        }
        catch (Exception ex)
        {
            DataBaseException dbex = new DataBaseException(ex, dbobject.ConnectionStringWithoutCredentials, _commandText);
            throw dbex;
        }
    }
    #endregion

    #region ExecuteDataTable
    /// <summary>
    /// Fills a DataSet and returns only its first table, renamed to the fixed name TABLENAME
    /// whatever the query selected. A command that returns no result set makes Tables[0] throw, and
    /// the catch turns that into a logged DataBaseException like any database error.
    /// </summary>
    public static DataTable ExecuteDataTable(DBProvider _dbprovider, CommandType _commandType, string _commandText)
    {
        Database dbobject = GetDatabaseObject(_dbprovider);
        try
        {
            DataTable dt = dbobject.ExecuteDataSet(_commandType, _commandText).Tables[0];
            dt.TableName = "TABLENAME";
            return dt;
        }
        catch (Exception ex)
        {
            DataBaseException dbex = new DataBaseException(ex, dbobject.ConnectionStringWithoutCredentials, _commandText);
            try
            {
                logger.Error(dbex.Message);
            }catch{}
            throw dbex;
        }
    }
    #endregion

    #region ExecuteScalar
    /// <summary>
    /// Returns the first column of the first row exactly as Database.ExecuteScalar gives it, with
    /// no conversion, so callers cast it themselves.
    /// </summary>
    public static object ExecuteScalar(DBProvider _dbprovider, CommandType _commandType, string _commandText)
    {
        Database dbobject = GetDatabaseObject(_dbprovider);
        try
        {
            return dbobject.ExecuteScalar(_commandType, _commandText);
        }
        catch (Exception ex)
        {
            DataBaseException dbex = new DataBaseException(ex, dbobject.ConnectionStringWithoutCredentials, _commandText);
            throw dbex;
        }
    }
    #endregion

    #region ExecuteNonQuery
    /// <summary>
    /// Executes text or a stored procedure on a fresh connection under a Serializable transaction.
    /// On non-Oracle providers the result is the procedure's return code, not the affected-row
    /// count: a procedure that updates 3 rows and ends with RETURN 0 yields 0. On Oracle the row
    /// count from ExecuteNonQuery is kept.
    /// </summary>
    public static int ExecuteNonQuery(DBProvider _dbprovider, CommandType _commandType, string _commandText)
    {
        Database dbobject = GetDatabaseObject(_dbprovider);
        int ret = -1;
        using (DbConnection connection = dbobject.CreateConnection())
        {
            connection.Open();
            // The transaction is not disposed on its own; leaving the using block disposes the
            // connection it belongs to.
            DbTransaction transaction = connection.BeginTransaction(System.Data.IsolationLevel.Serializable);
            try
            {
                DbCommand dbCommand = null;
                // StoredProcedure builds a procedure call; any other command type is treated as
                // SQL text.
                if (_commandType == CommandType.StoredProcedure)
                {
                    dbCommand = dbobject.GetStoredProcCommand(_commandText);
                }
                else
                {
                    dbCommand = dbobject.GetSqlStringCommand(_commandText);
                }
                Parametro myReturn = null;
                // Oracle gets no return-value parameter. For the other providers,
                // SqlDatabase.AddParameter prefixes the name with @, which is why the lookup below
                // reads @RETURN rather than RETURN.
                if (_dbprovider != DBProvider.Oracle) 
                {
                    myReturn = new Parametro();
                    myReturn.ParameterName = "RETURN";
                    myReturn.DbType = DbType.Int32;
                    myReturn.Direction = ParameterDirection.ReturnValue;
                    myReturn.Value = -1;
                    dbobject.AddParameter(dbCommand, myReturn.ParameterName, myReturn.DbType, myReturn.Direction, myReturn.SourceColumn, myReturn.SourceVersion, myReturn.Value);
                }
                // Passing the transaction makes the command run on that transaction's connection
                // instead of opening another.
                ret = dbobject.ExecuteNonQuery(dbCommand, transaction);

                // Read only after execution, because a return-value parameter is filled when the
                // procedure completes. The cast requires an Int32 to be there.
                if (_dbprovider != DBProvider.Oracle) ret = (int)dbCommand.Parameters["@RETURN"].Value;
                transaction.Commit();
            }
            catch (Exception ex)
            {
                // Rolling back before wrapping releases the serializable locks before the
                // exception leaves the method.
                transaction.Rollback();

                DataBaseException dbex = new DataBaseException(ex, dbobject.ConnectionStringWithoutCredentials, _commandText);
                try
                {
                    logger.Error(dbex.Message);
                }
                catch { }
                throw dbex;
            }
        }
        return ret;
    }
    #endregion

    #region ExecuteDataReaderStoredProcedure
    /// <summary>
    /// Reader over a named stored procedure. Each Parametro is copied onto the command through
    /// AddParameter with its name, type, direction, source column, version and value. A null list
    /// runs the procedure without parameters.
    /// </summary>
    public static IDataReader ExecuteDataReaderStoredProcedure(DBProvider _dbprovider, string nomeStoredProcedure, List<Parametro> paramList)
    {
        Database dbobject = GetDatabaseObject(_dbprovider);
        // Command creation and parameter binding happen before the try, so errors here are not
        // wrapped.
        DbCommand dbCommand = dbobject.GetStoredProcCommand(nomeStoredProcedure);
        // The 120-second timeout applies only in this method; the other methods keep the provider
        // default.
        dbCommand.CommandTimeout = 120;
        if (paramList != null)
        {
            foreach (Parametro parametro in paramList)
            {
                dbobject.AddParameter(dbCommand, parametro.ParameterName, parametro.DbType, parametro.Direction, parametro.SourceColumn, parametro.SourceVersion, parametro.Value);
            }
        }
        try
        {
            return dbobject.ExecuteReader(dbCommand);
        }
        catch (Exception ex)
        {
            // Connection string and procedure name are logged as separate entries before the
            // wrapped message. These two calls are not guarded by try/catch.
            logger.Error(dbobject.ConnectionStringWithoutCredentials);
            logger.Error(nomeStoredProcedure);
            DataBaseException dbex = new DataBaseException(ex, dbobject.ConnectionStringWithoutCredentials, nomeStoredProcedure, paramList);
            try
            {
                logger.Error(dbex.Message);
            }
            catch { }
            throw dbex;
        }
    }
    #endregion

    #region ExecuteDataTableStoredProcedure
    /// <summary>
    /// Stored-procedure form of ExecuteDataTable: first table only, renamed TABLENAME. Failures are
    /// logged and wrapped together with the parameter list.
    /// </summary>
    public static DataTable ExecuteDataTableStoredProcedure(DBProvider _dbprovider, string nomeStoredProcedure, List<Parametro> paramList)
    {
        Database dbobject = GetDatabaseObject(_dbprovider);
        DbCommand dbCommand = dbobject.GetStoredProcCommand(nomeStoredProcedure);
        dbCommand.CommandType = CommandType.StoredProcedure;
        if (paramList != null)
        {
            foreach (Parametro parametro in paramList)
            {
                dbobject.AddParameter(dbCommand, parametro.ParameterName, parametro.DbType, parametro.Direction, parametro.SourceColumn, parametro.SourceVersion, parametro.Value);
            }
        }
        try
        {
            DataTable dt = dbobject.ExecuteDataSet(dbCommand).Tables[0];
            dt.TableName = "TABLENAME";
            return dt;
        }
        catch (Exception ex)
        {
            DataBaseException dbex = new DataBaseException(ex, dbobject.ConnectionStringWithoutCredentials, nomeStoredProcedure, paramList);
            try
            {
                logger.Error(dbex.Message);
            }catch{}
            throw dbex;
        }
    }
    #endregion

    #region ExecuteDataSetStoredProcedure
    /// <summary>
    /// Returns the whole DataSet, so a procedure with several result sets comes back as several
    /// tables under their default names. Errors are wrapped but not logged.
    /// </summary>
    public static DataSet ExecuteDataSetStoredProcedure(DBProvider _dbprovider, string nomeStoredProcedure, List<Parametro> paramList)
    {
        Database dbobject = GetDatabaseObject(_dbprovider);
        DbCommand dbCommand = dbobject.GetStoredProcCommand(nomeStoredProcedure);
        if (paramList != null)
        {
            foreach (Parametro parametro in paramList)
            {
                dbobject.AddParameter(dbCommand, parametro.ParameterName, parametro.DbType, parametro.Direction, parametro.SourceColumn, parametro.SourceVersion, parametro.Value);
            }
        }
        try
        {
            DataSet dt = dbobject.ExecuteDataSet(dbCommand);
            return dt;
        }
        catch (Exception ex)
        {
            DataBaseException dbex = new DataBaseException(ex, dbobject.ConnectionStringWithoutCredentials, nomeStoredProcedure, paramList);
            throw dbex;
        }
    }
    #endregion

    #region ExecuteDataSetStoredProcedure - INPUT & OUTPUT
    /// <summary>
    /// Oracle overload that can return several REF CURSORs. Each name in paramNameOutputList
    /// becomes an output cursor parameter appended after the inputs, and the cursors are read back
    /// as the tables of the returned DataSet. For example, names c1 and c2 add two cursor
    /// parameters and give two tables.
    /// </summary>
    public static DataSet ExecuteDataSetStoredProcedure(DBProvider _dbprovider, string nomeStoredProcedure, List<Parametro> paramListInput, List<string> paramNameOutputList)
    {
        Database dbobject = GetDatabaseObject(_dbprovider);
        DbCommand dbCommand = dbobject.GetStoredProcCommand(nomeStoredProcedure);
        if (paramListInput != null)
        {
            foreach (Parametro parametro in paramListInput)
            {
                dbobject.AddParameter(dbCommand, parametro.ParameterName, parametro.DbType, parametro.Direction, parametro.SourceColumn, parametro.SourceVersion, parametro.Value);
            }
        }
        // The name list is iterated without a null check, so it must be non-null. An empty list
        // adds no cursor.
        foreach (string paramNameOutput in paramNameOutputList)
        {
            // An OracleParameter is rejected by another provider's parameter collection, so this
            // overload only works with DBProvider.Oracle.
            dbCommand.Parameters.Add((OracleParameter)AddRefCursorParameter(paramNameOutput));
        }
        try
        {
            DataSet dt = dbobject.ExecuteDataSet(dbCommand);
            return dt;
        }
        catch (Exception ex)
        {
            DataBaseException dbex = new DataBaseException(ex, dbobject.ConnectionStringWithoutCredentials, nomeStoredProcedure, paramListInput);
            throw dbex;
        }
    }
    #endregion

    #region ExecuteDataTableStoredProcedure - INPUT & OUTPUT
    /// <summary>
    /// Single-cursor Oracle overload that returns the first table, renamed TABLENAME.
    /// </summary>
    public static DataTable ExecuteDataTableStoredProcedure(DBProvider _dbprovider, string nomeStoredProcedure, List<Parametro> paramListInput, string paramNameOutput)
    {
        Database dbobject = GetDatabaseObject(_dbprovider);
        DbCommand dbCommand = dbobject.GetStoredProcCommand(nomeStoredProcedure);
        if (paramListInput != null)
        {
            foreach (Parametro parametro in paramListInput)
            {
                dbobject.AddParameter(dbCommand, parametro.ParameterName, parametro.DbType, parametro.Direction, parametro.SourceColumn, parametro.SourceVersion, parametro.Value);
            }
            // This line sits inside the null check. Callers must pass a non-null, possibly empty,
            // input list for the cursor named paramNameOutput to be bound.
            dbCommand.Parameters.Add((OracleParameter)AddRefCursorParameter(paramNameOutput));
        }

        try
        {
            DataTable dt = dbobject.ExecuteDataSet(dbCommand).Tables[0];
            dt.TableName = "TABLENAME";
            return dt;
        }
        catch (Exception ex)
        {
            DataBaseException dbex = new DataBaseException(ex, dbobject.ConnectionStringWithoutCredentials, nomeStoredProcedure, paramListInput);
            throw dbex;
        }
    }
    #endregion

    #region ExecuteDataTableStoredProcedure - INPUT & OUTPUT

    /// <summary>
    /// Overload where the caller builds the Oracle parameters itself. Cursors from cursorParamList
    /// are appended after the Parametro inputs, then outParam last. Only the first table is
    /// returned, so tables from later cursors are dropped.
    /// </summary>
    public static DataTable ExecuteDataTableStoredProcedure(DBProvider _dbprovider, string nomeStoredProcedure, List<Parametro> paramListInput, List<OracleParameter> cursorParamList, OracleParameter outParam)
    {
        Database dbobject = GetDatabaseObject(_dbprovider);
        DbCommand dbCommand = dbobject.GetStoredProcCommand(nomeStoredProcedure);
        if (paramListInput != null)
        {
            foreach (Parametro parametro in paramListInput)
            {
                dbobject.AddParameter(dbCommand, parametro.ParameterName, parametro.DbType, parametro.Direction, parametro.SourceColumn, parametro.SourceVersion, parametro.Value);
            }
        }
        if (cursorParamList != null)
        {
            foreach (OracleParameter op in cursorParamList)
            {
                dbCommand.Parameters.Add(op);
            }
        }
        // The caller's own outParam instance is placed in the collection, so its Value can be read
        // from that object after the call returns.
        dbCommand.Parameters.Add(outParam);

        try
        {
            DataTable dt = dbobject.ExecuteDataSet(dbCommand).Tables[0];
            dt.TableName = "TABLENAME";
            return dt;
        }
        catch (Exception ex)
        {
            DataBaseException dbex = new DataBaseException(ex, dbobject.ConnectionStringWithoutCredentials, nomeStoredProcedure, paramListInput);
            throw dbex;
        }
    }
    #endregion

    #region ExecuteScalarStoredProcedure
    /// <summary>
    /// Scalar form for stored procedures: first column of the first row, returned uncast. Failures
    /// are logged and wrapped with the parameter list.
    /// </summary>
    public static object ExecuteScalarStoredProcedure(DBProvider _dbprovider, string nomeStoredProcedure, List<Parametro> paramList)
    {
        Database dbobject = GetDatabaseObject(_dbprovider);
        DbCommand dbCommand = dbobject.GetStoredProcCommand(nomeStoredProcedure);
        if (paramList != null)
        {
            foreach (Parametro parametro in paramList)
            {
                dbobject.AddParameter(dbCommand, parametro.ParameterName, parametro.DbType, parametro.Direction, parametro.SourceColumn, parametro.SourceVersion, parametro.Value);
            }
        }

        try
        {
            return dbobject.ExecuteScalar(dbCommand);
        }
        catch (Exception ex)
        {
            DataBaseException dbex = new DataBaseException(ex, dbobject.ConnectionStringWithoutCredentials, nomeStoredProcedure, paramList);
            try
            {
                logger.Error(dbex.Message);
            }
            catch { }
            throw dbex;
        }
    }
    #endregion

    #region ExecuteNonQueryStoredProcedure
    /// <summary>
    /// Runs one stored procedure once per row of a two-dimensional SqlParameter array, all in one
    /// transaction on one connection; row i supplies cells [i,0] to [i,n-1]. A 3x2 array gives
    /// three calls of two parameters each. The result is the affected-row count of the last call,
    /// -1 when the array has zero rows, and -2 after any failure, which is logged and rolled back
    /// instead of thrown. The casts to SqlConnection and SqlTransaction confine it to the SQL
    /// Server providers.
    /// </summary>
    public static int ExecuteNonQueryStoredProcedure(DBProvider _dbprovider, string nomeStoredProcedure, SqlParameter[,] paramList)
    {
        Database dbobject = GetDatabaseObject(_dbprovider);
        int returnValue = -1;
        using (DbConnection connection = dbobject.CreateConnection())
        {
            connection.Open();
            // Default isolation level here, unlike the Serializable transactions of the other
            // non-query methods.
            using (DbTransaction t = connection.BeginTransaction())
            {
                try
                {
                    for (int i = 0; i < paramList.GetLength(0); i++)
                    {
                        using (SqlCommand cmd = new SqlCommand(nomeStoredProcedure, (SqlConnection)connection, (SqlTransaction)t))
                        {
                            cmd.CommandType = CommandType.StoredProcedure;

                            for (int j = 0; j < paramList.GetLength(1); j++)
                            {
                                // Each cell must hold a distinct SqlParameter, since one instance
                                // cannot sit in the parameter collections of two commands.
                                cmd.Parameters.Add(paramList[i, j]);
                            }

                            returnValue = cmd.ExecuteNonQuery();
                        }
                    }
                    t.Commit();
                }
                catch
                {
                    try
                    {
                        logger.Error(nomeStoredProcedure);
                    }
                    catch { }
                    // -2 is the only failure signal the caller gets; the original exception is not
                    // passed on.
                    returnValue = -2;
                    t.Rollback();
                    connection.Dispose();

                    return returnValue;
                }
            }
        }
        return returnValue;
    }
    #endregion
    /// <summary>
    /// Renders parameters for the log as name:value; pairs: A=1 and B="x" give "A:1;B:x;". A null
    /// Value contributes nothing after the colon. Callers pass paramList.ToArray() inside their
    /// logging try, so a null list is swallowed there.
    /// </summary>
    private static string paramsToString(Parametro[] par)
    {
        string s = string.Empty;
        foreach (Parametro p in par)
        {
            s += p.ParameterName + ":" + p.Value + ";";
        }
        return s;
    }
    /// <summary>
    /// List-based stored-procedure non-query under a Serializable transaction. It returns the
    /// procedure's return code on non-Oracle providers and the affected-row count on Oracle, as
    /// ExecuteNonQuery does.
    /// </summary>
    public static int ExecuteNonQueryStoredProcedure(DBProvider _dbprovider, string nomeStoredProcedure, List<Parametro> paramList)
    {
        Database dbobject = GetDatabaseObject(_dbprovider);
        int returnValue = -1;
        using (DbConnection connection = dbobject.CreateConnection())
        {
            connection.Open();
            DbTransaction transaction = connection.BeginTransaction(System.Data.IsolationLevel.Serializable);
            try
            {
                DbCommand dbCommand = dbobject.GetStoredProcCommand(nomeStoredProcedure);
                if (paramList != null)
                {
                    foreach (Parametro parametro in paramList)
                    {
                        dbobject.AddParameter(dbCommand, parametro.ParameterName, parametro.DbType, parametro.Direction, parametro.SourceColumn, parametro.SourceVersion, parametro.Value);
                    }
                }
                Parametro myReturn = null;
                if (_dbprovider != DBProvider.Oracle)
                {
                    myReturn = new Parametro();
                    myReturn.ParameterName = "RETURN";
                    myReturn.DbType = DbType.Int32;
                    myReturn.Direction = ParameterDirection.ReturnValue;
                    myReturn.Value = -1;
                    dbobject.AddParameter(dbCommand, myReturn.ParameterName, myReturn.DbType, myReturn.Direction, myReturn.SourceColumn, myReturn.SourceVersion, myReturn.Value);
                }
                returnValue = dbobject.ExecuteNonQuery(dbCommand, transaction);

                if (_dbprovider != DBProvider.Oracle) returnValue = (int)dbCommand.Parameters["@RETURN"].Value;
                transaction.Commit();
                return returnValue;
            }
            catch (DataBaseException edbex)
            {
                try
                {
                    logger.Error(nomeStoredProcedure + paramsToString(paramList.ToArray()));
                }
                catch { }
                transaction.Rollback();
                throw new DataBaseException(edbex, dbobject.ConnectionStringWithoutCredentials, nomeStoredProcedure, paramList);
            }
        }
    }

    /// <summary>
    /// Runs a stored procedure without a transaction and returns the value of the parameter found
    /// under the name v_RIS, so paramList must include it. A missing parameter or a DBNull value
    /// makes the read throw, which is logged and wrapped as DataBaseException. The row count from
    /// ExecuteNonQuery is ignored.
    /// </summary>
    public static int ExecuteNonQueryStoredProcedureNoTransaction(DBProvider _dbprovider, string nomeStoredProcedure, List<Parametro> paramList)
    {
        Database dbobject = GetDatabaseObject(_dbprovider);
        int returnValue = -1;

        DbCommand dbCommand = dbobject.GetStoredProcCommand(nomeStoredProcedure);
        if (paramList != null)
        {
            foreach (Parametro parametro in paramList)
            {
                dbobject.AddParameter(dbCommand, parametro.ParameterName, parametro.DbType, parametro.Direction, parametro.SourceColumn, parametro.SourceVersion, parametro.Value);
            }
        }
        try
        {
            dbobject.ExecuteNonQuery(dbCommand);
            returnValue = Convert.ToInt32(dbCommand.Parameters["v_RIS"].Value);
            return returnValue;
        }
        catch (Exception edbex)
        {
            try
            {
                logger.Error(nomeStoredProcedure + paramsToString(paramList.ToArray()));
            }
            catch { }
            throw new DataBaseException(edbex, dbobject.ConnectionStringWithoutCredentials, nomeStoredProcedure, paramList);
        }
    }

    #region INSTRUZIONI SQL
    #region ExecuteSQLStatements

    /// <summary>
    /// Restituisce un IDataReader corrispondente alla query
    /// Per Oracle nei parametri della query bisogna mettere :P1, :P2
    /// </summary>
    public static IDataReader ExecuteDataReaderSqlStatement(DBProvider _dbprovider, string sqlText, List<Parametro> paramList)
    {
        // Builds the command from free SQL text, so the names in paramList must match the
        // placeholders in sqlText. The caller owns the returned reader and must close it. On
        // failure, the text and its parameters are logged before wrapping.
        Database dbobject = GetDatabaseObject(_dbprovider);
        DbCommand dbCommand = dbobject.GetSqlStringCommand(sqlText);
        if (paramList != null)
        {
            foreach (Parametro parametro in paramList)
            {
                dbobject.AddParameter(dbCommand, parametro.ParameterName, parametro.DbType, parametro.Direction, parametro.SourceColumn, parametro.SourceVersion, parametro.Value);
            }
        }
        try
        {
            return dbobject.ExecuteReader(dbCommand);
        }
        catch (Exception ex)
        {
            try
            {
                logger.Error(sqlText + paramsToString(paramList.ToArray()));
            }
            catch { }
            DataBaseException dbex = new DataBaseException(ex, dbobject.ConnectionStringWithoutCredentials, sqlText, paramList);
            throw dbex;
        }
    }


    /// <summary>
    /// Restituisce un DataTable corrispondente alla query
    /// Per Oracle nei parametri della query bisogna mettere :P1, :P2
    /// </summary>
    public static DataTable ExecuteDataTableSqlStatement(DBProvider _dbprovider, string sqlText, List<Parametro> paramList)
    {
        // Text-query form of ExecuteDataTable: only the first result table is kept and renamed
        // TABLENAME. Errors are wrapped with the parameter list but not logged.
        Database dbobject = GetDatabaseObject(_dbprovider);
        DbCommand dbCommand = dbobject.GetSqlStringCommand(sqlText);
        if (paramList != null)
        {
            foreach (Parametro parametro in paramList)
            {
                dbobject.AddParameter(dbCommand, parametro.ParameterName, parametro.DbType, parametro.Direction, parametro.SourceColumn, parametro.SourceVersion, parametro.Value);
            }
        }
        try
        {
            DataTable dt = dbobject.ExecuteDataSet(dbCommand).Tables[0];
            dt.TableName = "TABLENAME";
            return dt;
        }
        catch (Exception ex)
        {
            DataBaseException dbex = new DataBaseException(ex, dbobject.ConnectionStringWithoutCredentials, sqlText, paramList);
            throw dbex;
        }
    }


    /// <summary>
    /// Restituisce un object corrispondente alla query
    /// Per Oracle nei parametri della query bisogna mettere :P1, :P2
    /// </summary>
    public static object ExecuteScalarSqlStatement(DBProvider _dbprovider, string sqlText, List<Parametro> paramList)
    {
        // Scalar value of parameterized SQL text, returned uncast. Errors are wrapped, not logged.
        Database dbobject = GetDatabaseObject(_dbprovider);
        DbCommand dbCommand = dbobject.GetSqlStringCommand(sqlText);
        if (paramList != null)
        {
            foreach (Parametro parametro in paramList)
            {
                dbobject.AddParameter(dbCommand, parametro.ParameterName, parametro.DbType, parametro.Direction, parametro.SourceColumn, parametro.SourceVersion, parametro.Value);
            }
        }
        try
        {
            return dbobject.ExecuteScalar(dbCommand);
        }
        catch (Exception ex)
        {
            DataBaseException dbex = new DataBaseException(ex, dbobject.ConnectionStringWithoutCredentials, sqlText, paramList);
            throw dbex;
        }
    }
    #endregion
    #region ExecuteNonQuerySqlStatement

    /// <summary>
    /// Restituisce un intero corrispondente alla query
    /// Per Oracle nei parametri della query bisogna mettere :P1, :P2
    /// </summary>
    public static int ExecuteNonQuerySqlStatement(DBProvider _dbprovider, string sqlText, List<Parametro> paramList)
    {
        // Same flow as ExecuteNonQuery, with caller parameters added: Serializable transaction,
        // commit on success, rollback before rethrow.
        Database dbobject = GetDatabaseObject(_dbprovider);
        int returnValue = -1;
        using (DbConnection connection = dbobject.CreateConnection())
        {
            connection.Open();
            DbTransaction transaction = connection.BeginTransaction(System.Data.IsolationLevel.Serializable);
            try
            {
                DbCommand dbCommand = dbobject.GetSqlStringCommand(sqlText);
                if (paramList != null)
                {
                    foreach (Parametro parametro in paramList)
                    {
                        dbobject.AddParameter(dbCommand, parametro.ParameterName, parametro.DbType, parametro.Direction, parametro.SourceColumn, parametro.SourceVersion, parametro.Value);
                    }
                }
                Parametro myReturn = null;
                if (_dbprovider != DBProvider.Oracle)
                {
                    myReturn = new Parametro();
                    myReturn.ParameterName = "RETURN";
                    myReturn.DbType = DbType.Int32;
                    myReturn.Direction = ParameterDirection.ReturnValue;
                    myReturn.Value = -2;
                    dbobject.AddParameter(dbCommand, myReturn.ParameterName, myReturn.DbType, myReturn.Direction, myReturn.SourceColumn, myReturn.SourceVersion, myReturn.Value);
                }
                returnValue = dbobject.ExecuteNonQuery(dbCommand, transaction);

                // On non-Oracle providers the affected-row count is overwritten by @RETURN, so the
                // result is the batch's return status rather than the number of rows changed.
                if (_dbprovider != DBProvider.Oracle) returnValue = (int)dbCommand.Parameters["@RETURN"].Value;
                transaction.Commit();
            }
            catch (Exception ex)
            {
                transaction.Rollback();
                DataBaseException dbex = new DataBaseException(ex, dbobject.ConnectionStringWithoutCredentials, sqlText, paramList);
                throw dbex;
            }
        }
        return returnValue;
    }
    #endregion 

    #region ExecuteNonQueryMultipleTransaction

    /// <summary>
    /// Restituisce TRUE se la lista di query è andata a buon fine
    /// Per Oracle nei parametri della query bisogna mettere :P1, :P2
    /// </summary>
    public static bool ExecuteNonQueryMultipleTransaction(DBProvider _dbprovider, List<TransactionStatement> _transactionStatement)
    {
        // Always true on return: every failure throws instead, so the bool carries no other
        // outcome.
        bool returnValue = true;

        // These track the statement currently running, so the DataBaseException names the one that
        // failed. If the failure comes before the first statement, they are still empty and null.
        string sqlstatementpassed = "";
        List<Parametro> parameterpassed = null;
        DbCommand dbCommand = null;

        Database dbobject = GetDatabaseObject(_dbprovider);
        using (DbConnection connection = dbobject.CreateConnection())
        {
            connection.Open();
            DbTransaction transaction = connection.BeginTransaction(System.Data.IsolationLevel.Serializable);
            try
            {
                // Statements run in list order on one connection and one Serializable transaction.
                // Either all are committed or, on the first failure, all are rolled back. An empty
                // list commits an empty transaction and returns true.
                foreach (TransactionStatement ts in _transactionStatement)
                {
                    sqlstatementpassed = ts.SqlStatement;
                    parameterpassed = ts.ListaParametro;

                    if (ts.StatementType == CommandType.Text)
                        dbCommand = dbobject.GetSqlStringCommand(ts.SqlStatement);
                    else if (ts.StatementType == CommandType.StoredProcedure)
                        dbCommand = dbobject.GetStoredProcCommand(ts.SqlStatement);

                    // ListaParametro is created by TransactionStatement's constructor and has no
                    // setter, so it is never null here.
                    foreach (Parametro parametro in ts.ListaParametro)
                    {
                        dbobject.AddParameter(dbCommand, parametro.ParameterName, parametro.DbType, parametro.Direction, parametro.SourceColumn, parametro.SourceVersion, parametro.Value);
                    }
                    // The row count is discarded; only success or failure matters.
                    dbobject.ExecuteNonQuery(dbCommand, transaction);
                }
                
                transaction.Commit();
            }
            catch (Exception ex)
            {
                transaction.Rollback();
                
                DataBaseException dbex = new DataBaseException(ex, dbobject.ConnectionStringWithoutCredentials, sqlstatementpassed, parameterpassed);
                throw dbex;
            }
            finally
            {
                // Closes after either commit or rollback; the using block also disposes the
                // connection afterwards.
                connection.Close();
            }
        }
        return returnValue;
    }
    #endregion
    #endregion

    /// <summary>
    /// Restituisce oggetto Database di Enterprise.NET
    /// </summary>
    private static Database GetDatabaseObject(DBProvider _dbprovider)
    {
        // Creates a new Database on every call, from the value configured under a key fixed per
        // provider; for example DBProvider.Mart reads MartConnection. Every listed provider except
        // Oracle is opened with SqlDatabase, and Oracle with OracleDatabase. An enum value without
        // a case returns null.
        Database dbobject = null;
        string sqlServerConnectionName;
        switch (_dbprovider)
        {
            case DBProvider.SqlServer:
                sqlServerConnectionName = WebConfigParameter.getConnectionString("SqlServerConnection");
                dbobject = new SqlDatabase(sqlServerConnectionName);
                break;
            case DBProvider.SqlServerStampeC6:
                sqlServerConnectionName = WebConfigParameter.getConnectionString("SqlServerStampeC6Connection");
                dbobject = new SqlDatabase(sqlServerConnectionName);
                break;
            case DBProvider.SqlServerConsulenzaBase:
                sqlServerConnectionName = WebConfigParameter.getConnectionString("SqlServerConnectionConsulenzaBase");
                dbobject = new SqlDatabase(sqlServerConnectionName);
                break;
            case DBProvider.SqlServerConsulenzaUnica:
                sqlServerConnectionName = WebConfigParameter.getConnectionString("SqlServerConsulenzaUnicaConnection");
                dbobject = new SqlDatabase(sqlServerConnectionName);
                break;
            case DBProvider.SqlServerConsulenzaEvoluta:
                sqlServerConnectionName = WebConfigParameter.getConnectionString("SqlServerConsulenzaEvolutaConnection");
                dbobject = new SqlDatabase(sqlServerConnectionName);
                break;
            case DBProvider.SqlServerCatalogoProdotti:
                sqlServerConnectionName = WebConfigParameter.getConnectionString("SqlServerCatalogoProdottiConnection");
                dbobject = new SqlDatabase(sqlServerConnectionName);
                break;
            case DBProvider.SqlServerReportModeler:
                sqlServerConnectionName = WebConfigParameter.getConnectionString("SqlServerConnectionReportModeler");
                dbobject = new SqlDatabase(sqlServerConnectionName);
                break;
            case DBProvider.SqlServerWebTemplateReportModeler:
                sqlServerConnectionName = WebConfigParameter.getConnectionString("SqlServerConnectionWebTemplateReportModeler");
                dbobject = new SqlDatabase(sqlServerConnectionName);
                break;
            case DBProvider.SqlServerReportArchive:
                sqlServerConnectionName = WebConfigParameter.getConnectionString("SqlServerConnectionReportArchive");
                dbobject = new SqlDatabase(sqlServerConnectionName);
                break;
            case DBProvider.GenericaC6:
                sqlServerConnectionName = WebConfigParameter.getConnectionString("GenericaC6Connection");
                dbobject = new SqlDatabase(sqlServerConnectionName);
                break;
            case DBProvider.Periodico:
                sqlServerConnectionName = WebConfigParameter.getConnectionString("PeriodicoConnection");
                dbobject = new SqlDatabase(sqlServerConnectionName);
                break;
            case DBProvider.OLEDB:
                sqlServerConnectionName = WebConfigParameter.getConnectionString("OLEDBConnection");
                dbobject = new SqlDatabase(sqlServerConnectionName);
                break;
            case DBProvider.Mart:
                sqlServerConnectionName = WebConfigParameter.getConnectionString("MartConnection");
                dbobject = new SqlDatabase(sqlServerConnectionName);
                break;
            case DBProvider.FIN:
                sqlServerConnectionName = WebConfigParameter.getConnectionString("FINConnection");
                dbobject = new SqlDatabase(sqlServerConnectionName);
                break;
            case DBProvider.Finanziario:
                sqlServerConnectionName = WebConfigParameter.getConnectionString("FinanziarioConnection");
                dbobject = new SqlDatabase(sqlServerConnectionName);
                break;
            case DBProvider.BancaDati:
                sqlServerConnectionName = WebConfigParameter.getConnectionString("BancaDatiConnection");
                dbobject = new SqlDatabase(sqlServerConnectionName);
                break;
            case DBProvider.ConnectionString_C6MartPeriodico_NewSqlClient:
                sqlServerConnectionName = WebConfigParameter.getConnectionString("ConnectionString_C6MartPeriodico_NewSqlClient");
                dbobject = new SqlDatabase(sqlServerConnectionName);
                break;
            case DBProvider.Oracle:
                string oracleConnectionName = WebConfigParameter.getConnectionString("OracleConnection");
                dbobject = new OracleDatabase(oracleConnectionName);
                break;
        }
        return dbobject;
    }
    
    
    /// <summary>
    /// Crea il parametro Oracle di tipo cursore in output
    /// </summary>
    private static OracleParameter AddRefCursorParameter(string name)
    {
        // Output parameter of type OracleType.Cursor, with size, precision and scale 0, nullable,
        // no source column, and DBNull as its initial value.
        return new OracleParameter(name, OracleType.Cursor, 0, ParameterDirection.Output, true, (byte)0, (byte)0, string.Empty, DataRowVersion.Default, DBNull.Value);
    }
}
