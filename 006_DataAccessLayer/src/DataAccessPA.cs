/*
 * Runs SQL text and stored procedures against the database chosen by a DBProvider, returning
 * readers, tables, data sets, scalars or affected-row counts. Each public method takes a
 * SingleConnection from ConnectionPool.GetDataBase, builds its command through that connection's
 * Enterprise Library Database, runs it, and calls Release on success. On failure most methods call
 * Dispose and throw a DataBaseException carrying the original exception, the credential-free
 * connection string and the command text and parameters. Methods needing a transaction cast the
 * pooled connection to SqlConnection and commit or roll back on it. Private helpers map providers
 * to configured connection strings and build Oracle ref-cursor parameters.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Microsoft.Practices.EnterpriseLibrary.Data.Oracle;
using System.Data.Common;
using System.Data;
using System.Data.OracleClient;
using System.Data.SqlClient;
using System.Data.SqlTypes;

using DataAccessLayer;


/// <summary>
/// Static entry point with no state of its own; every call acquires its own connection from the
/// pool and hands it back before returning or throwing.
/// </summary>
public class DataAccessPA
{
    /// <summary>
    /// Executes a command of the given type and text through the library and returns the reader it
    /// produces, releasing the connection once the reader exists. A failure disposes the connection
    /// and surfaces as a DataBaseException that records the command text but no parameters.
    /// </summary>
    public static IDataReader ExecuteDataReader(DBProvider _dbprovider, CommandType _commandType, string _commandText)
    {


        SingleConnection conn = ConnectionPool.GetDataBase(_dbprovider);


        try
        {
            IDataReader dr = conn.DataBase.ExecuteReader(_commandType, _commandText);
            conn.Release();
            return dr;
        }
        catch (Exception ex)
        {
            DataBaseException databasE = new DataBaseException(ex, conn.DataBase.ConnectionStringWithoutCredentials, _commandText);
            conn.Dispose();
            throw databasE;
        }
    }

    /// <summary>
    /// Fills a DataSet from the command and returns only its first table, so any further result
    /// sets are dropped. If the command yields no result set at all, Tables[0] throws and that is
    /// wrapped like any other failure.
    /// </summary>
    public static DataTable ExecuteDataTable(DBProvider _dbprovider, CommandType _commandType, string _commandText)
    {


        SingleConnection conn = ConnectionPool.GetDataBase(_dbprovider);




        try
        {
            DataTable dt = conn.DataBase.ExecuteDataSet(_commandType, _commandText).Tables[0];
            // Every DataTable returned by this class gets this same fixed name, so callers cannot
            // tell tables apart by name.
            dt.TableName = "TABLENAME";
            conn.Release();

            return dt;
        }
        catch (Exception ex)
        {
            DataBaseException databasE = new DataBaseException(ex, conn.DataBase.ConnectionStringWithoutCredentials, _commandText);
            conn.Dispose();
            throw databasE;
        }
    }
    /// <summary>
    /// Returns the first column of the first row exactly as the library's ExecuteScalar gives it; a
    /// null or DBNull result is passed through unchanged for the caller to test.
    /// </summary>
    public static object ExecuteScalar(DBProvider _dbprovider, CommandType _commandType, string _commandText)
    {
        SingleConnection conn = ConnectionPool.GetDataBase(_dbprovider);




        try
        {
            object obj = conn.DataBase.ExecuteScalar(_commandType, _commandText);
            conn.Release();
            return obj;
        }
        catch (Exception ex)
        {
            DataBaseException databasE = new DataBaseException(ex, conn.DataBase.ConnectionStringWithoutCredentials, _commandText);
            conn.Dispose();
            throw databasE;
        }
    }
    /// <summary>
    /// Calls the same stored procedure once per row of paramList, passing every column of that row
    /// as a parameter, all inside one transaction on the pooled SqlConnection. For a 3 x 2 array
    /// the procedure runs three times with two parameters each, and result ends as the affected-row
    /// count of the third call. Failures inside the loop or the commit are not thrown: the
    /// transaction is rolled back, the connection disposed and -2 returned.
    /// </summary>
    public static int ExecuteNonQueryStoredProcedure(DBProvider _dbprovider, string nomeStoredProcedure, SqlParameter[,] paramList)
    {
        SingleConnection conn = ConnectionPool.GetDataBase(_dbprovider);

        // -1 is what the caller gets when paramList has zero rows, because no call then overwrites
        // it.
        int result = -1;

        // The cast requires the provider's pooled connection to be a SqlConnection; it runs before
        // the try, so any other connection type fails with InvalidCastException instead of
        // returning -2.
        SqlConnection mySqlConnection = (SqlConnection)conn.Connection;



        // BeginTransaction needs the pooled connection to be open already; the default isolation
        // level for SQL Server is ReadCommitted.
        using (SqlTransaction sqlTransaction = mySqlConnection.BeginTransaction())
        {
            try
            {

                for (int myRow = 0; myRow < paramList.GetLength(0); myRow++)
                {

                    // A new command per row keeps each row's parameters in their own collection;
                    // the command is disposed after its call while the transaction stays open for
                    // the next row.
                    using (SqlCommand sqlCommand = new SqlCommand(nomeStoredProcedure, mySqlConnection, sqlTransaction))
                    {

                        sqlCommand.CommandType = CommandType.StoredProcedure;

                        for (int col = 0; col < paramList.GetLength(1); col++)
                        {

                            sqlCommand.Parameters.Add(paramList[myRow, col]);
                        }

                        // Only the last row's count survives; each earlier count is overwritten.
                        result = sqlCommand.ExecuteNonQuery();
                    }
                }

                sqlTransaction.Commit();

            }

            catch
            {
                // Failure is reported by value, not by exception, and the original exception is
                // discarded.
                result = -2;

                sqlTransaction.Rollback();
                conn.Dispose();
                return result;


            }


        } // using SqlTransaction
        conn.Release();
        return result;

    }

    /// <summary>
    /// Runs _commandText as a SqlCommand in its own transaction on the pooled SqlConnection and
    /// returns the affected-row count. A failed execution or commit is rolled back, the connection
    /// disposed and -2 returned instead of an exception.
    /// </summary>
    public static int ExecuteNonQuery(DBProvider _dbprovider, CommandType _commandType, string _commandText)
    {
        SingleConnection conn = ConnectionPool.GetDataBase(_dbprovider);

        int result = -1;

        SqlConnection mySqlConnection = (SqlConnection)conn.Connection;

        using (SqlTransaction sqlTransaction = mySqlConnection.BeginTransaction())
        {

            using (SqlCommand sqlCommand = new SqlCommand(_commandText, mySqlConnection, sqlTransaction))
            {
                try
                {

                    result = sqlCommand.ExecuteNonQuery();

                    sqlTransaction.Commit();

                }

                catch
                {
                    sqlTransaction.Rollback();
                    conn.Dispose();

                    result = -2;
                    return result;
                }
            }
        } // using SqlTransaction

        conn.Release();
        return result;

    }
    /// <summary>
    /// Builds a stored-procedure command, copies each Parametro into it through the library's
    /// AddParameter, and returns the reader. A null paramList runs the procedure with no
    /// parameters.
    /// </summary>
    public static IDataReader ExecuteDataReaderStoredProcedure(DBProvider _dbprovider, string nomeStoredProcedure, List<Parametro> paramList)
    {

        SingleConnection conn = ConnectionPool.GetDataBase(_dbprovider);

        DbCommand dbCommand = conn.DataBase.GetStoredProcCommand(nomeStoredProcedure);
        // Allows the call up to 120 seconds; no other method in this class changes the command
        // timeout, so the rest keep the library default.
        dbCommand.CommandTimeout = 120;

        if (paramList != null)
        {
            foreach (Parametro p in paramList)
            {

                conn.DataBase.AddParameter(dbCommand, p.ParameterName, p.DbType, p.Direction, p.SourceColumn, p.SourceVersion, p.Value);
            }
        }



        try
        {


            IDataReader dr = conn.DataBase.ExecuteReader(dbCommand);
            conn.Release();
            return dr;
        }
        catch (Exception ex)
        {

            // Unlike the text-command methods above, the exception also records the parameter
            // list, so the caller can see the values of the failing call.
            DataBaseException databasE = new DataBaseException(ex, conn.DataBase.ConnectionStringWithoutCredentials, nomeStoredProcedure, paramList);
            conn.Dispose();
            throw databasE;
        }


    }

    /// <summary>
    /// Same flow as the reader variant, but the first result set is materialised and returned under
    /// the fixed table name.
    /// </summary>
    public static DataTable ExecuteDataTableStoredProcedure(DBProvider _dbprovider, string nomeStoredProcedure, List<Parametro> paramList)
    {

        SingleConnection conn = ConnectionPool.GetDataBase(_dbprovider);


        DbCommand dbCommand = conn.DataBase.GetStoredProcCommand(nomeStoredProcedure);
        dbCommand.CommandType = CommandType.StoredProcedure;

        if (paramList != null)
        {
            foreach (Parametro p in paramList)
            {
                conn.DataBase.AddParameter(dbCommand, p.ParameterName, p.DbType, p.Direction, p.SourceColumn, p.SourceVersion, p.Value);
            }
        }



        try
        {



            DataTable dt = conn.DataBase.ExecuteDataSet(dbCommand).Tables[0];

            dt.TableName = "TABLENAME";
            conn.Release();
            return dt;
        }
        catch (Exception ex)
        {

            DataBaseException databasE = new DataBaseException(ex, conn.DataBase.ConnectionStringWithoutCredentials, nomeStoredProcedure, paramList);
            conn.Dispose();
            throw databasE;
        }


    }
    /// <summary>
    /// Returns the whole DataSet, one table per result set, without renaming any table.
    /// </summary>
    public static DataSet ExecuteDataSetStoredProcedure(DBProvider _dbprovider, string nomeStoredProcedure, List<Parametro> paramList)
    {

        SingleConnection conn = ConnectionPool.GetDataBase(_dbprovider);



        DbCommand dbCommand = conn.DataBase.GetStoredProcCommand(nomeStoredProcedure);

        if (paramList != null)
        {
            foreach (Parametro p in paramList)
            {

                conn.DataBase.AddParameter(dbCommand, p.ParameterName, p.DbType, p.Direction, p.SourceColumn, p.SourceVersion, p.Value);
            }
        }



        try
        {



            DataSet ds = conn.DataBase.ExecuteDataSet(dbCommand);
            conn.Release();
            return ds;

        }
        catch (Exception ex)
        {

            DataBaseException databasE = new DataBaseException(ex, conn.DataBase.ConnectionStringWithoutCredentials, nomeStoredProcedure, paramList);
            conn.Dispose();
            throw databasE;
        }


    }
    /// <summary>
    /// Appends one Oracle ref-cursor output parameter per name after the input parameters, so each
    /// cursor the procedure opens can come back as a table in the returned DataSet.
    /// </summary>
    public static DataSet ExecuteDataSetStoredProcedure(DBProvider _dbprovider, string nomeStoredProcedure, List<Parametro> paramListInput, List<String> paramNameOutputList)
    {

        SingleConnection conn = ConnectionPool.GetDataBase(_dbprovider);

        DbCommand dbCommand = conn.DataBase.GetStoredProcCommand(nomeStoredProcedure);

        if (paramListInput != null)
        {
            foreach (Parametro p in paramListInput)
            {

                conn.DataBase.AddParameter(dbCommand, p.ParameterName, p.DbType, p.Direction, p.SourceColumn, p.SourceVersion, p.Value);

            }
        }

        // A null paramNameOutputList throws NullReferenceException here, before the try, so it
        // reaches the caller unwrapped rather than as DataBaseException.
        foreach (string paramName in paramNameOutputList)
        {
            // The cursor parameter is an OracleParameter, so the command's parameter collection,
            // and therefore the provider, has to be Oracle for this Add to succeed.
            dbCommand.Parameters.Add(AddRefCursorParameter(paramName));
        }

        try
        {

            DataSet ds = conn.DataBase.ExecuteDataSet(dbCommand);

            conn.Release();

            return ds;
        }
        catch (Exception ex)
        {

            // Only the input parameters go into the exception; the cursor names are not recorded.
            DataBaseException databasE = new DataBaseException(ex, conn.DataBase.ConnectionStringWithoutCredentials, nomeStoredProcedure, paramListInput);
            conn.Dispose();
            throw databasE;


        }

    }
    /// <summary>
    /// Single-cursor version: one ref-cursor output parameter named paramNameOutput is appended,
    /// and the first table filled is returned under the fixed name.
    /// </summary>
    public static DataTable ExecuteDataTableStoredProcedure(DBProvider _dbprovider, string nomeStoredProcedure, List<Parametro> paramListInput, string paramNameOutput)
    {

        SingleConnection conn = ConnectionPool.GetDataBase(_dbprovider);

        DbCommand dbCommand = conn.DataBase.GetStoredProcCommand(nomeStoredProcedure);

        if (paramListInput != null)
        {
            foreach (Parametro p in paramListInput)
            {

                conn.DataBase.AddParameter(dbCommand, p.ParameterName, p.DbType, p.Direction, p.SourceColumn, p.SourceVersion, p.Value);
            }
        }

        dbCommand.Parameters.Add(AddRefCursorParameter(paramNameOutput));


        try
        {

            DataTable dt = conn.DataBase.ExecuteDataSet(dbCommand).Tables[0];

            dt.TableName = "TABLENAME";

            conn.Release();

            return dt;
        }
        catch (Exception ex)
        {

            DataBaseException databasE = new DataBaseException(ex, conn.DataBase.ConnectionStringWithoutCredentials, nomeStoredProcedure, paramListInput);
            conn.Dispose();
            throw databasE;
        }

    }
    /// <summary>
    /// Lets the caller supply ready-made OracleParameter cursors plus one more output parameter;
    /// they are appended in that order after the Parametro inputs, and the first table filled is
    /// returned.
    /// </summary>
    public static DataTable ExecuteDataTableStoredProcedure(DBProvider _dbprovider, string nomeStoredProcedure, List<Parametro> paramListInput, List<OracleParameter> cursorParamList, OracleParameter outParam)
    {

        SingleConnection conn = ConnectionPool.GetDataBase(_dbprovider);

        DbCommand dbCommand = conn.DataBase.GetStoredProcCommand(nomeStoredProcedure);

        if (paramListInput != null)
        {
            foreach (Parametro p in paramListInput)
            {

                conn.DataBase.AddParameter(dbCommand, p.ParameterName, p.DbType, p.Direction, p.SourceColumn, p.SourceVersion, p.Value);
            }
        }

        if (cursorParamList != null)
        {
            foreach (OracleParameter cursorParam in cursorParamList)
            {
                dbCommand.Parameters.Add(cursorParam);

            }
        }

        // outParam is appended even when cursorParamList is null; since the caller's own object is
        // added, its Value can be read from it after the call.
        dbCommand.Parameters.Add(outParam);

        try
        {

            DataTable dt = conn.DataBase.ExecuteDataSet(dbCommand).Tables[0];

            dt.TableName = "TABLENAME";
            conn.Release();
            return dt;
        }
        catch (Exception ex)
        {

            DataBaseException databasE = new DataBaseException(ex, conn.DataBase.ConnectionStringWithoutCredentials, nomeStoredProcedure, paramListInput);
            conn.Dispose();
            throw databasE;
        }

    }
    /// <summary>
    /// Stored-procedure counterpart of ExecuteScalar: the first column of the first row is returned
    /// as-is, null or DBNull included.
    /// </summary>
    public static object ExecuteScalarStoredProcedure(DBProvider _dbprovider, string nomeStoredProcedure, List<Parametro> paramList)
    {

        SingleConnection conn = ConnectionPool.GetDataBase(_dbprovider);


        DbCommand dbCommand = conn.DataBase.GetStoredProcCommand(nomeStoredProcedure);

        if (paramList != null)
        {
            foreach (Parametro p in paramList)
            {

                conn.DataBase.AddParameter(dbCommand, p.ParameterName, p.DbType, p.Direction, p.SourceColumn, p.SourceVersion, p.Value);
            }
        }



        try
        {



            object o = conn.DataBase.ExecuteScalar(dbCommand);


            conn.Release();
            return o;
        }
        catch (Exception ex)
        {

            DataBaseException databasE = new DataBaseException(ex, conn.DataBase.ConnectionStringWithoutCredentials, nomeStoredProcedure, paramList);
            conn.Dispose();
            throw databasE;
        }


    }

    /// <summary>
    /// Runs a stored procedure inside a Serializable transaction on the pooled SqlConnection and
    /// returns either the affected-row count or the procedure's return value. For any provider
    /// other than the enum's default value, a RETURN parameter of direction ReturnValue is appended
    /// and its result replaces the row count. Unlike the array overload, failures roll back,
    /// dispose the connection and throw DataBaseException.
    /// </summary>
    public static int ExecuteNonQueryStoredProcedure(DBProvider _dbprovider, string nomeStoredProcedure, List<Parametro> paramList)
    {

        SingleConnection conn = ConnectionPool.GetDataBase(_dbprovider);

        int result = -1;

        SqlConnection mySqlConnection = (SqlConnection)conn.Connection;

        // Serializable keeps range locks until commit, so concurrent writers to the same rows
        // wait; the transaction starts before the try, so a failure to begin it is not wrapped.
        DbTransaction sqlTransaction = mySqlConnection.BeginTransaction(IsolationLevel.Serializable);

        try
        {

            // The library builds the command unbound; ExecuteNonQuery below runs it on the
            // transaction's connection.
            DbCommand dbCommand = conn.DataBase.GetStoredProcCommand(nomeStoredProcedure);

            if (paramList != null)
            {

                foreach (Parametro p in paramList)
                {
                    conn.DataBase.AddParameter(dbCommand, p.ParameterName, p.DbType, p.Direction, p.SourceColumn, p.SourceVersion, p.Value);

                }

            }

            Parametro returnValueParam = null ;
            
            // The enum's default DBProvider value skips the return-value parameter, leaving result
            // as the affected-row count.
            if(_dbprovider != default(DBProvider))
            {
                returnValueParam = new Parametro();
                returnValueParam.ParameterName = "RETURN";
                returnValueParam.DbType = System.Data.DbType.Int32;
                returnValueParam.Direction = ParameterDirection.ReturnValue;
                returnValueParam.Value = -1;
                conn.DataBase.AddParameter(dbCommand, returnValueParam.ParameterName, returnValueParam.DbType, returnValueParam.Direction, returnValueParam.SourceColumn, returnValueParam.SourceVersion, returnValueParam.Value);
            }
            
            // This library overload runs the command within sqlTransaction, so the work stays
            // uncommitted until Commit below.
            result = conn.DataBase.ExecuteNonQuery(dbCommand, sqlTransaction);
            
            
            // The unboxing cast expects an Int32; a DBNull return value would make it throw, which
            // rolls the work back like any other failure.
            if (_dbprovider != default(DBProvider))
                result = (int)dbCommand.Parameters["@RETURN"].Value;
            
            sqlTransaction.Commit();

            conn.Release();
            return result;

        }
        catch (Exception  dbEx)
        {
            // Rollback runs before Dispose so the pooled connection's uncommitted work is undone
            // first.
            sqlTransaction.Rollback();
            conn.Dispose();

            throw new DataBaseException(dbEx, conn.DataBase.ConnectionStringWithoutCredentials , nomeStoredProcedure, paramList);
            

        }


    }
    /// <summary>
    /// Runs a stored procedure with no explicit transaction and returns the value of its v_RIS
    /// parameter instead of a row count. The caller must include a parameter named v_RIS in
    /// paramList, normally an output one; if it is missing, the lookup throws and becomes a
    /// DataBaseException.
    /// </summary>
    public static int ExecuteNonQueryStoredProcedureNoTransaction(DBProvider _dbprovider, string nomeStoredProcedure, List<Parametro> paramList)
    {

        SingleConnection conn = ConnectionPool.GetDataBase(_dbprovider);

        int result = -1;

        


        DbCommand dbCommand = conn.DataBase.GetStoredProcCommand(nomeStoredProcedure);

        if (paramList != null)
        {

            foreach (Parametro p in paramList)
            {
                conn.DataBase.AddParameter(dbCommand, p.ParameterName, p.DbType, p.Direction, p.SourceColumn, p.SourceVersion, p.Value);

            }

        }



        try
        {

            conn.DataBase.ExecuteNonQuery(dbCommand);

            // Convert.ToInt32 turns null into 0 and converts numeric or numeric-string values,
            // e.g. the string "7" gives 7, while a DBNull value makes it throw.
            result = Convert.ToInt32(dbCommand.Parameters["v_RIS"].Value);


            conn.Release();
            return result;

        }
        catch (Exception Ex)
        {
            // The connection string is read before Dispose so the exception is built from values
            // taken while the connection is intact.
            string connection = conn.DataBase.ConnectionStringWithoutCredentials;
            conn.Dispose();
            throw  new DataBaseException(Ex, connection, nomeStoredProcedure, paramList);


        }

    }
    /// <summary>
    /// Same flow as the stored-procedure reader, but the command is plain SQL text whose
    /// placeholders are filled from paramList.
    /// </summary>
    public static IDataReader ExecuteDataReaderSqlStatement(DBProvider _dbprovider, string sqlText, List<Parametro> paramList)
    {

        SingleConnection conn = ConnectionPool.GetDataBase(_dbprovider);


        DbCommand dbCommand = conn.DataBase.GetSqlStringCommand(sqlText);

        if (paramList != null)
        {
            foreach (Parametro p in paramList)
            {

                conn.DataBase.AddParameter(dbCommand, p.ParameterName, p.DbType, p.Direction, p.SourceColumn, p.SourceVersion, p.Value);
            }
        }



        try
        {


            IDataReader dr = conn.DataBase.ExecuteReader(dbCommand);
            conn.Release();
            return dr;
        }
        catch (Exception ex)
        {
            string connection = conn.DataBase.ConnectionStringWithoutCredentials;
            conn.Dispose();
            throw  new DataBaseException(ex, connection, sqlText, paramList);
            
        }


    }

    /// <summary>
    /// Text-statement version of the data-table call: first result set only, fixed table name,
    /// parameters recorded on failure.
    /// </summary>
    public static DataTable ExecuteDataTableSqlStatement(DBProvider _dbprovider, string sqlText, List<Parametro> paramList)
    {

        SingleConnection conn = ConnectionPool.GetDataBase(_dbprovider);


        DbCommand dbCommand = conn.DataBase.GetSqlStringCommand(sqlText);
        
        if (paramList != null)
        {
            foreach (Parametro p in paramList)
            {
                conn.DataBase.AddParameter(dbCommand, p.ParameterName, p.DbType, p.Direction, p.SourceColumn, p.SourceVersion, p.Value);
            }
        }



        try
        {



            DataTable dt = conn.DataBase.ExecuteDataSet(dbCommand).Tables[0];

            dt.TableName = "TABLENAME";
            conn.Release();

            return dt;
        }
        catch (Exception ex)
        {

            string connection = conn.DataBase.ConnectionStringWithoutCredentials;
            conn.Dispose();
            throw  new DataBaseException(ex, connection, sqlText, paramList);
            
        }


    }





    /// <summary>
    /// Text-statement version of the scalar call; the first column of the first row is returned
    /// unchanged.
    /// </summary>
    public static object ExecuteScalarSqlStatement(DBProvider _dbprovider, string sqlText, List<Parametro> paramList)
    {

        SingleConnection conn = ConnectionPool.GetDataBase(_dbprovider);


        DbCommand dbCommand = conn.DataBase.GetSqlStringCommand(sqlText);

        if (paramList != null)
        {
            foreach (Parametro p in paramList)
            {

                conn.DataBase.AddParameter(dbCommand, p.ParameterName, p.DbType, p.Direction, p.SourceColumn, p.SourceVersion, p.Value);
            }
        }



        try
        {



            object o = conn.DataBase.ExecuteScalar(dbCommand);
            conn.Release();

            return o;
        }
        catch (Exception ex)
        {

            string connection = conn.DataBase.ConnectionStringWithoutCredentials;
            conn.Dispose();
            throw  new DataBaseException(ex, connection, sqlText, paramList);
            

        }


    }

    /// <summary>
    /// Text-statement counterpart of the transactional stored-procedure method: a Serializable
    /// transaction on the pooled SqlConnection, a RETURN parameter for non-default providers, and
    /// rollback plus DataBaseException on failure.
    /// </summary>
    public static int ExecuteNonQuerySqlStatement(DBProvider _dbprovider, string sqlText, List<Parametro> paramList)
    {

        SingleConnection conn = ConnectionPool.GetDataBase(_dbprovider);

        int result = -1;

        SqlConnection mySqlConnection = (SqlConnection)conn.Connection;

        DbTransaction sqlTransaction = mySqlConnection.BeginTransaction(IsolationLevel.Serializable);

        try
        {
            

            DbCommand dbCommand = conn.DataBase.GetSqlStringCommand(sqlText);

            if (paramList != null)
            {

                foreach (Parametro p in paramList)
                {
                    conn.DataBase.AddParameter(dbCommand, p.ParameterName, p.DbType, p.Direction, p.SourceColumn, p.SourceVersion, p.Value);

                }

            }

            Parametro returnValueParam = null;

            if (_dbprovider != default(DBProvider))
            {
                returnValueParam = new Parametro();
                returnValueParam.ParameterName = "RETURN";
                returnValueParam.DbType = System.Data.DbType.Int32;
                returnValueParam.Direction = ParameterDirection.ReturnValue;
                returnValueParam.Value = -2;
                conn.DataBase.AddParameter(dbCommand, returnValueParam.ParameterName, returnValueParam.DbType, returnValueParam.Direction, returnValueParam.SourceColumn, returnValueParam.SourceVersion, returnValueParam.Value);
            }

            result = conn.DataBase.ExecuteNonQuery(dbCommand, sqlTransaction);


            if (_dbprovider != default(DBProvider))
                result = (int)dbCommand.Parameters["@RETURN"].Value;

            sqlTransaction.Commit();

            // Release sits inside the try, so the return after the block is reached only on
            // success; every failure leaves by throwing.
            conn.Release();


        }
        catch (Exception ex)
        {
            sqlTransaction.Rollback();
            string connection = conn.DataBase.ConnectionStringWithoutCredentials;
            conn.Dispose();
            throw  new DataBaseException(ex, connection, sqlText, paramList);
        }

       
        return result;
    }

    #region Multiple transactions
    /// <summary>
    /// Runs every TransactionStatement in order inside one Serializable transaction, as SQL text or
    /// as a stored procedure by StatementType, and commits only after all have succeeded. Any
    /// failure rolls back the whole batch and throws DataBaseException naming the statement and
    /// parameters that failed; otherwise true is returned, so the result is never false.
    /// </summary>
    public static bool ExecuteNonQueryMultipleTransaction(DBProvider _dbprovider, List<TransactionStatement> _transactionStatement)
    {
        bool resultBool = true;

        // stm and plist follow the statement being executed so the exception can report it; before
        // the first statement they hold empty text and null.
        string stm = "";
        List<Parametro> plist = null;
        DbCommand dbc = null;
        SingleConnection conn = ConnectionPool.GetDataBase(_dbprovider);
        
        SqlConnection mySqlConnection = (SqlConnection)conn.Connection;

        DbTransaction sqlTransaction = mySqlConnection.BeginTransaction(IsolationLevel.Serializable);
        try
        { 

            foreach (TransactionStatement TransSt in _transactionStatement)
            {
                stm = TransSt.SqlStatement;
                plist = TransSt.ListaParametro;
                if (TransSt.StatementType == CommandType.Text)
                    dbc = conn.DataBase.GetSqlStringCommand(TransSt.SqlStatement);
                else if (TransSt.StatementType == CommandType.StoredProcedure)
                    dbc = conn.DataBase.GetStoredProcCommand(TransSt.SqlStatement);

                // A null ListaParametro throws here and rolls back every earlier statement in the
                // batch.
                foreach (Parametro p in TransSt.ListaParametro)
                    conn.DataBase.AddParameter(dbc, p.ParameterName, p.DbType, p.Direction, p.SourceColumn, p.SourceVersion, p.Value);

                // Each command runs on the shared transaction, and its affected-row count is
                // discarded.
                conn.DataBase.ExecuteNonQuery(dbc, sqlTransaction);



            }


            sqlTransaction.Commit();
            




        }
        catch (Exception Ex)
        {
            // Unlike the single-statement methods, the connection is not disposed here; the
            // finally block releases it on both paths.
            sqlTransaction.Rollback();
            string connection = conn.DataBase.ConnectionStringWithoutCredentials;
            DataBaseException e= new DataBaseException(Ex, connection, stm, plist);
            throw e;

        }
        finally
        {
            conn.Release();
        }

        return resultBool;
    }

   

    #endregion


    #region UtilMethods

    /// <summary>
    /// Maps each DBProvider to its connection-string key in configuration; for example
    /// DBProvider.Oracle reads the "OracleConnection" entry. Any provider not listed yields an
    /// empty string.
    /// </summary>
    private static String GetConnectionString(DBProvider _dbprovider)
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
            case DBProvider.Oracle:
               
                return WebConfigParameter.getConnectionString("OracleConnection");

            default:
                return "";
        }
    }

    /// <summary>
    /// Builds a fresh Enterprise Library Database for the provider, using the same keys as
    /// GetConnectionString: SqlDatabase for each SQL Server entry, OracleDatabase for Oracle, and
    /// null for any other value.
    /// </summary>
    private static Database GetDatabaseObject(DBProvider _dbprovider)
    {
        Database db = null;
        string myConnectionString;
        if (_dbprovider == DBProvider.SqlServer)
        {
            myConnectionString = WebConfigParameter.getConnectionString("SqlServerConnection");

            db = new SqlDatabase(myConnectionString);
        }

        else if (_dbprovider == DBProvider.SqlServerStampeC6)
        {
            myConnectionString = WebConfigParameter.getConnectionString("SqlServerStampeC6Connection");

            db = new SqlDatabase(myConnectionString);
        }
        else if (_dbprovider == DBProvider.SqlServerConsulenzaBase)
        {
            myConnectionString = WebConfigParameter.getConnectionString("SqlServerConnectionConsulenzaBase");

            db = new SqlDatabase(myConnectionString);
        }
        else if (_dbprovider == DBProvider.SqlServerConsulenzaUnica)
        {
            myConnectionString = WebConfigParameter.getConnectionString("SqlServerConsulenzaUnicaConnection");

            db = new SqlDatabase(myConnectionString);
        }
        else if (_dbprovider == DBProvider.SqlServerConsulenzaEvoluta)
        {
            myConnectionString = WebConfigParameter.getConnectionString("SqlServerConsulenzaEvolutaConnection");

            db = new SqlDatabase(myConnectionString);
        }
        else if (_dbprovider == DBProvider.SqlServerCatalogoProdotti)
        {
            myConnectionString = WebConfigParameter.getConnectionString("SqlServerCatalogoProdottiConnection");

            db = new SqlDatabase(myConnectionString);
        }
        else if (_dbprovider == DBProvider.SqlServerReportModeler)
        {
            myConnectionString = WebConfigParameter.getConnectionString("SqlServerConnectionReportModeler");

            db = new SqlDatabase(myConnectionString);
        }
        else if (_dbprovider == DBProvider.SqlServerWebTemplateReportModeler)
        {
            myConnectionString = WebConfigParameter.getConnectionString("SqlServerConnectionWebTemplateReportModeler");

            db = new SqlDatabase(myConnectionString);
        }
        else if (_dbprovider == DBProvider.SqlServerReportArchive)
        {
            myConnectionString = WebConfigParameter.getConnectionString("SqlServerConnectionReportArchive");

            db = new SqlDatabase(myConnectionString);
        }
        else if (_dbprovider == DBProvider.Oracle)
        {
            myConnectionString = WebConfigParameter.getConnectionString("OracleConnection");
            db = new OracleDatabase(myConnectionString);
        }

        return db;
    }


    /// <summary>
    /// Creates, but does not add, an output parameter of Oracle type Cursor for a REF CURSOR
    /// result: size 0, nullable, precision and scale 0, no source column, DataRowVersion.Default
    /// and DBNull as its starting value.
    /// </summary>
    private static OracleParameter AddRefCursorParameter(string name)
    {
        return new OracleParameter(
            name,
            OracleType.Cursor,
            0,
            ParameterDirection.Output,
            true, (byte)0, (byte)0, string.Empty,
            DataRowVersion.Default, DBNull.Value);
    }

    #endregion


}
