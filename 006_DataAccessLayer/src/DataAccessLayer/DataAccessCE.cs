using System;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using System.Data.Common;

using System.Data;

namespace DataAccessLayer
{
    /// <summary>
    /// Every call opens and closes its own connection and runs inside its own snapshot transaction.
    /// </summary>
    public class DataAccessCE
    {
        /// <summary>
        /// Esecuzione della stored procedure di cui si passa il nome e la lista dei parametri e restituzione di un DataTable
        /// </summary>
        /// <param name="_dbprovider">Tipo del database Oracle o MSSql Server</param>
        /// <param name="nomeStoredProcedure">Nome della stored procedure</param>
        /// <param name="paramList">Lista dei parametri</param>
        /// <returns>Risultato della query sotto forma di DataTable</returns>
        public static DataTable ExecuteDataTableStoredProcedure(DBProvider _dbprovider, string nomeStoredProcedure, List<Parametro> paramList)
        {
            Database dbAvatar = GetDatabaseObject(_dbprovider);
            using (DbConnection cn = dbAvatar.CreateConnection())
            {
                cn.Open();
                // Snapshot isolation needs ALLOW_SNAPSHOT_ISOLATION enabled on the database, or
                // the first statement fails. Reads see one consistent version of the data. Nothing
                // is committed here, and the transaction ends when the connection closes.
                DbTransaction transacion = cn.BeginTransaction(IsolationLevel.Snapshot);

                try
                {
                    DbCommand dbCommand = dbAvatar.GetStoredProcCommand(nomeStoredProcedure);
                    dbCommand.CommandType = CommandType.StoredProcedure;
                    // A null list calls the procedure with no parameters.
                    if (paramList != null)
                    {
                        foreach (Parametro param in paramList)
                            dbAvatar.AddParameter(dbCommand, param.ParameterName, param.DbType, param.Direction, param.SourceColumn, param.SourceVersion, param.Value);
                    }

                    // Only the first result set is kept, and it is always named "TABLENAME". A
                    // procedure that returns no result set makes Tables[0] throw, and that error
                    // is wrapped below.
                    DataTable dataTableResult = dbAvatar.ExecuteDataSet(dbCommand, transacion).Tables[0];
                    dataTableResult.TableName = "TABLENAME";
                    return dataTableResult;
                }
                catch (Exception ex)
                {
                    // Only failures after the connection is open are wrapped. An error in Open or
                    // BeginTransaction propagates unwrapped.
                    throw new DataBaseException(ex, dbAvatar.ConnectionStringWithoutCredentials, nomeStoredProcedure, paramList);
                }
                finally { cn.Close(); }
            }
        }

        /// <summary>
        /// Esecuzione della stored procedure di cui si passa il nome e la lista dei parametri e restituzione di un DataSet
        /// </summary>
        /// <param name="_dbprovider">Tipo del database Oracle o MSSql Server</param>
        /// <param name="nomeStoredProcedure">Nome della stored procedure</param>
        /// <param name="paramList">Lista dei parametri</param>
        /// <returns>Risultato della query sotto forma di DataSet</returns>
        public static DataSet ExecuteDataSetStoredProcedure(DBProvider _dbprovider, string nomeStoredProcedure, List<Parametro> paramList)
        {
            Database dbAvatar = GetDatabaseObject(_dbprovider);
            using (DbConnection cn = dbAvatar.CreateConnection())
            {
                cn.Open();
                DbTransaction transacion = cn.BeginTransaction(IsolationLevel.Snapshot);

                try
                {
                    DbCommand dbCommand = dbAvatar.GetStoredProcCommand(nomeStoredProcedure);
                    dbCommand.CommandType = CommandType.StoredProcedure;
                    if (paramList != null)
                    {
                        foreach (Parametro param in paramList)
                            dbAvatar.AddParameter(dbCommand, param.ParameterName, param.DbType, param.Direction, param.SourceColumn, param.SourceVersion, param.Value);
                    }

                    // Every result set comes back as one table each, in the order the procedure
                    // returns them.
                    DataSet ds = dbAvatar.ExecuteDataSet(dbCommand, transacion);
                    return ds;
                }
                catch (Exception ex)
                {
                    throw new DataBaseException(ex, dbAvatar.ConnectionStringWithoutCredentials, nomeStoredProcedure, paramList);
                }
                finally { cn.Close(); }
            }


        }

        /// <summary>
        /// Esecuzione della stored procedure di cui si passa il nome e la lista dei parametri e restituzione del valore restituito dalla procedura (primo parametro della prima tabella restituita)
        /// </summary>
        /// <param name="_dbprovider">Tipo del database Oracle o MSSql Server</param>
        /// <param name="nomeStoredProcedure">Nome della stored procedure</param>
        /// <param name="paramList">Lista dei parametri</param>
        /// <returns>Valore restituito dalla stored procedure, puo essere un numero,un campo, ecc.</returns>
        public static object ExecuteScalarStoredProcedure(DBProvider _dbprovider, string nomeStoredProcedure, List<Parametro> paramList)
        {
            Database dbAvatar = GetDatabaseObject(_dbprovider);
            using (DbConnection cn = dbAvatar.CreateConnection())
            {
                cn.Open();
                DbTransaction transacion = cn.BeginTransaction(IsolationLevel.Snapshot);

                try
                {
                    // No CommandType is set here because GetStoredProcCommand already builds a
                    // stored-procedure command.
                    DbCommand dbCommand = dbAvatar.GetStoredProcCommand(nomeStoredProcedure);
                    if (paramList != null)
                    {
                        foreach (Parametro param in paramList)
                            dbAvatar.AddParameter(dbCommand, param.ParameterName, param.DbType, param.Direction, param.SourceColumn, param.SourceVersion, param.Value);
                    }

                    // Returns the first column of the first row. The result is null when there are
                    // no rows and DBNull when that cell is NULL.
                    return dbAvatar.ExecuteScalar(dbCommand, transacion);
                }
                catch (Exception ex)
                {
                    throw new DataBaseException(ex, dbAvatar.ConnectionStringWithoutCredentials, nomeStoredProcedure, paramList);
                }
                finally { cn.Close(); }

            }

        }

        /// <summary>
        /// Esecuzione di più comandi all'interno di un'unica transazione
        /// </summary>
        /// <param name="_dbprovider">Tipo del database Oracle o MSSql Server</param>
        /// <param name="_transactionStatement">Lista dei comandi da eseguire con la relativa lista di parametri</param>
        /// <returns>Ritorna true se i comandi sono andati a buon fine</returns>
        public static bool ExecuteNonQueryMultipleTransaction(DBProvider _dbprovider, List<TransactionStatement> _transactionStatement)
        {
            // This is never set to false. Success returns true and any failure throws. An empty
            // list commits an empty transaction and returns true.
            bool _return = true;
            string curSqlStatement = "";//per tenere traccia del comando sql che è in errore per mettere i dati nell'eccezione
            List<Parametro> curListaParam = null;

            DbCommand dbCommand = null;
            Database dbAvatar = GetDatabaseObject(_dbprovider);

            using (DbConnection cn = dbAvatar.CreateConnection())
            {
                cn.Open();
                DbTransaction transacion = cn.BeginTransaction(IsolationLevel.Snapshot);

                try
                {
                    // Statements run in list order on one transaction, so a failure in any of them
                    // also rolls back the earlier ones.
                    foreach (TransactionStatement ts in _transactionStatement)
                    {
                        // Recorded before the command is built, so the exception names the
                        // statement that failed and its parameters.
                        curSqlStatement = ts.SqlStatement;//per tenere traccia del comando sql che è in errore per mettere i dati nell'eccezione
                        curListaParam = ts.ListaParametro;
                        if (ts.StatementType == CommandType.Text)
                            dbCommand = dbAvatar.GetSqlStringCommand(ts.SqlStatement);
                        else if (ts.StatementType == CommandType.StoredProcedure)
                            dbCommand = dbAvatar.GetStoredProcCommand(ts.SqlStatement);

                        // Unlike the single-call methods, ListaParametro must not be null. A null
                        // list throws here and the batch is rolled back.
                        foreach (Parametro param in ts.ListaParametro)
                        {
                            dbAvatar.AddParameter(dbCommand, param.ParameterName, param.DbType, param.Direction, param.SourceColumn, param.SourceVersion, param.Value);
                        }

                        dbAvatar.ExecuteNonQuery(dbCommand, transacion);

                    }


                    // Reached only after every statement has succeeded.
                    transacion.Commit();


                }
                catch (Exception ex)
                {
                    transacion.Rollback();
                    throw new DataBaseException(ex, dbAvatar.ConnectionStringWithoutCredentials, curSqlStatement, curListaParam);
                }
                finally { cn.Close(); }
            }//end using

            return _return;
        }

        /// <summary>
        /// Esecuzione della stored procedure di cui si passa il nome e la lista dei parametri e restituzione del valore restituito dalla procedura (primo parametro della prima tabella restituita)
        /// </summary>
        /// <param name="_dbprovider">Tipo del database Oracle o MSSql Server</param>
        /// <param name="nomeStoredProcedure">Nome della stored procedure</param>
        /// <param name="paramList">Lista dei parametri</param>
        /// <returns>Valore restituito dalla stored procedure, puo essere un numero,un campo, ecc.</returns>
        public static int ExecuteNonQueryStoredProcedure(DBProvider _dbprovider, string nomeStoredProcedure, List<Parametro> paramList)
        {

            Database dbAvatar = GetDatabaseObject(_dbprovider);
            int result = -1;
            using (DbConnection cn = dbAvatar.CreateConnection())
            {
                cn.Open();
                DbTransaction transacion = cn.BeginTransaction(IsolationLevel.Snapshot);

                try
                {
                    DbCommand dbCommand = dbAvatar.GetStoredProcCommand(nomeStoredProcedure);

                    if (paramList != null)
                    {
                        foreach (Parametro param in paramList)
                            dbAvatar.AddParameter(dbCommand, param.ParameterName, param.DbType, param.Direction, param.SourceColumn, param.SourceVersion, param.Value);
                    }

                    //Definizione del parametro aggiuntiivo che restituisce il return value
                    Parametro paramRetrunValue = new Parametro();
                    paramRetrunValue.ParameterName = "RETURN";
                    paramRetrunValue.DbType = DbType.Int32;
                    paramRetrunValue.Direction = ParameterDirection.ReturnValue;
                    paramRetrunValue.Value = -1;

                    dbAvatar.AddParameter(dbCommand, paramRetrunValue.ParameterName, paramRetrunValue.DbType, paramRetrunValue.Direction, paramRetrunValue.SourceColumn, paramRetrunValue.SourceVersion, paramRetrunValue.Value);

                    // This is the affected-row count, which is overwritten below by the
                    // procedure's return code.
                    result = dbAvatar.ExecuteNonQuery(dbCommand, transacion);



                    // SqlDatabase adds the "@" prefix to names given without it, so "RETURN" is
                    // read back as "@RETURN". The value comes from the procedure's RETURN
                    // statement and is 0 when it has none.
                    result = (int)dbCommand.Parameters["@RETURN"].Value;

                    // Commits whatever the return code is. A non-zero code still commits the
                    // changes.
                    transacion.Commit();

                    return result;
                }
                catch (DataBaseException ex)
                {
                    transacion.Rollback();
                    throw new DataBaseException(ex, dbAvatar.ConnectionStringWithoutCredentials, nomeStoredProcedure, paramList);
                }
                finally { cn.Close(); }
            }
        }

        /// <summary>
        /// Metodo che restituisce l'oggetto database da utilizzare per l'esecuzione delle query in base al tipo di database stabilito nel configuration
        /// </summary>
        /// <param name="_dbprovider">Valore dal quale dipende il tipo di database da utilizzare</param>
        /// <returns>Restituisce l'oggetto database da utilizzare per l'esecuzione delle query</returns>
        private static Database GetDatabaseObject(DBProvider _dbprovider)
        {

            //GESTIONE SOLO SQLSERVER
            string connectionString = WebConfigParameter.getConnectionString("SqlServerConsulenzaEvolutaConnection");
            // The provider argument is not used. Each call builds a new SqlDatabase from the
            // "SqlServerConsulenzaEvolutaConnection" entry, and a missing entry throws before any
            // connection is opened.
            return new Microsoft.Practices.EnterpriseLibrary.Data.Sql.SqlDatabase(connectionString);

        }

    }
}
