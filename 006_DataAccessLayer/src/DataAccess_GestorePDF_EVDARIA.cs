/*
 * Executes one stored procedure with GestorePDF_EVDARIA_Parametro parameters and returns its first
 * result table under the fixed name TABLENAME. The public method gets a Database from the private
 * GetDatabaseObject, adds each parameter through the library, and wraps any execution failure in
 * DataBaseException_GestorePDF_EVDARIA together with the credential-free connection string, the
 * procedure name and the parameters.
 */
using System;
using System.Collections.Generic;

using System.Data.Common;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Microsoft.Practices.EnterpriseLibrary.Data.Oracle;
using System.Data;

using DataAccessLayer;


    /// <summary>
    /// Standalone variant for GestorePDF_EVDARIA parameters. It builds a new Database object on each
    /// call instead of using the connection pool, so there is nothing to release or dispose.
    /// </summary>
    public class DataAccess_GestorePDF_EVDARIA
    {
        

        /// <summary>
        /// A null paramList runs the procedure with no parameters; a provider that
        /// GetDatabaseObject does not map leaves db null, so the next line throws before the try
        /// and the error is not wrapped.
        /// </summary>
        public static DataTable ExecuteDataTableStoredProcedure(DBProvider _dbprovider, string nomeStoredProcedure, List<GestorePDF_EVDARIA_Parametro> paramList)
        {
            Database db = GetDatabaseObject(_dbprovider);

            DbCommand dbCommand = db.GetStoredProcCommand(nomeStoredProcedure);

            if (paramList != null)
            {
                foreach (GestorePDF_EVDARIA_Parametro p in paramList)
                {

                    db.AddParameter(dbCommand, p.ParameterName, p.DbType, p.Direction, p.SourceColumn, p.SourceVersion, p.Value);
                }
            }



            try
            {



                // Only the first result set is kept; a procedure that returns none makes Tables[0]
                // throw, which is wrapped below.
                DataTable dt = db.ExecuteDataSet(dbCommand).Tables[0];

                dt.TableName = "TABLENAME";

                return dt;
            }
            catch (Exception ex)
            {
                
                DataBaseException_GestorePDF_EVDARIA databasE = new DataBaseException_GestorePDF_EVDARIA(ex, db.ConnectionStringWithoutCredentials, nomeStoredProcedure, paramList);
                throw databasE;
            }


        }




        /// <summary>
        /// Recognises five providers: SqlServer, SqlServerStampeC6, SqlServerConsulenzaBase and
        /// SqlServerReportModeler become SqlDatabase, Oracle becomes OracleDatabase, and every
        /// other value returns null.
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
            else if (_dbprovider == DBProvider.SqlServerReportModeler)
            {
                myConnectionString = WebConfigParameter.getConnectionString("SqlServerConnectionReportModeler");

                db = new SqlDatabase(myConnectionString);
            }
            else if (_dbprovider == DBProvider.Oracle)
            {
                myConnectionString = WebConfigParameter.getConnectionString("OracleConnection");
                db = new OracleDatabase(myConnectionString);
            }

            return db;
        }

    }
