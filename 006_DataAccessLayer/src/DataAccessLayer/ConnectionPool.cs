/*
 * Keeps a static pool of pre-opened SingleConnection objects and hands them out by database.
 * InitializePool must run first; it creates the requested number of connections for each
 * (connection string, Oracle flag) record. GetDataBase resolves a DBProvider to a configured
 * connection string and an Oracle flag. It then scans the pool under a shared lock, marks the
 * first idle entry with the same string and flag as in use, and returns it. If no entry is idle it
 * retries every 20 ms. Callers hand an entry back with SingleConnection.Release, which clears the
 * in-use flag so a later scan can pick it again.
 */
using System;
using System.Collections.Generic;
using Microsoft.Practices.EnterpriseLibrary.Data;
using Microsoft.Practices.EnterpriseLibrary.Data.Sql;
using Microsoft.Practices.EnterpriseLibrary.Data.Oracle;
using System.Data.Common;
using NLog;

namespace DataAccessLayer
{
    public static class ConnectionPool
    {
        /// <summary>
        /// Shared by every caller of the class, and all its entries are created by InitializePool.
        /// GetDataBase reads the list and sets IsInUse only while holding poolAccessLock.
        /// </summary>
        static List<SingleConnection> connectionPool = new List<SingleConnection>();

        static object poolAccessLock = new object();
        /// <summary>
        /// Item1 is the connection string, Item2 the Oracle flag and Item3 how many connections to
        /// create. For example, ("A", false, 3) adds three separate entries, each opened by the
        /// SingleConnection constructor. A count of zero or less adds none, and repeated records
        /// add further entries.
        /// </summary>
        public static void InitializePool(List<Tuple<string, bool, int>> poolRecords)
       {
           
            // real initialization is done here
            for (int i = 0; i < poolRecords.Count; i++)
            {
                string connectionString = poolRecords[i].Item1;
                bool oracleDatabase = poolRecords[i].Item2;
                int connectionsCount = poolRecords[i].Item3;

                for (int scnt = 0; scnt < connectionsCount; scnt++)
                {
                    connectionPool.Add(new SingleConnection(connectionString, oracleDatabase));
                }
            }
        
        }

        /// <summary>
        /// Only the SqlServer variants listed here and Oracle pick a configuration key. Any other
        /// value, such as Periodico, leaves the string empty and the flag false, so it can only
        /// match entries created with an empty string. The pool must hold a matching entry, or the
        /// loop below waits indefinitely.
        /// </summary>
        public static SingleConnection GetDataBase(DBProvider dbProvider)
        {
            string connectionString = string.Empty;
            bool oracleDatabase = false;
            switch (dbProvider)
            {
                case DBProvider.SqlServer:
                    connectionString = WebConfigParameter.getConnectionString("SqlServerConnection");
                    break;
                case DBProvider.SqlServerStampeC6:
                    connectionString = WebConfigParameter.getConnectionString("SqlServerStampeC6Connection");
                    break;
                case DBProvider.SqlServerConsulenzaBase:
                    connectionString = WebConfigParameter.getConnectionString("SqlServerConnectionConsulenzaBase");
                    break;
                case DBProvider.SqlServerConsulenzaUnica:
                    connectionString = WebConfigParameter.getConnectionString("SqlServerConsulenzaUnicaConnection");
                    break;
                case DBProvider.SqlServerConsulenzaEvoluta:
                    connectionString = WebConfigParameter.getConnectionString("SqlServerConsulenzaEvolutaConnection");
                    break;
                case DBProvider.SqlServerCatalogoProdotti:
                    connectionString = WebConfigParameter.getConnectionString("SqlServerCatalogoProdottiConnection");
                    break;
                case DBProvider.SqlServerReportModeler:
                    connectionString = WebConfigParameter.getConnectionString("SqlServerConnectionReportModeler");
                    break;
                case DBProvider.SqlServerWebTemplateReportModeler:
                    connectionString = WebConfigParameter.getConnectionString("SqlServerConnectionWebTemplateReportModeler");
                    break;
                case DBProvider.SqlServerReportArchive:
                    connectionString = WebConfigParameter.getConnectionString("SqlServerConnectionReportArchive");
                    break;
                case DBProvider.Oracle:
                    connectionString = WebConfigParameter.getConnectionString("OracleConnection");
                    oracleDatabase = true;
                    break;

            }
    
            // Each pass scans the whole pool. If every matching entry is busy, the loop sleeps and
            // scans again until another caller releases one.
            while (true)
            {
                lock (poolAccessLock)
                {
                    foreach (SingleConnection conn in connectionPool)
                    {
                        // Both the exact connection string and the Oracle flag must match. The
                        // same string registered with the other flag is a separate set of entries.
                        if (!conn.IsInUse &&
                            conn.ConnectionString == connectionString &&
                            conn.IsOracleDb == oracleDatabase)
                        {
                            // The flag is set while the lock is still held, so two threads
                            // scanning at the same time cannot take the same entry.
                            conn.IsInUse = true;

                            return conn;
                        }
                    }

                }
                // The sleep happens outside the lock, so other callers can scan the pool during
                // the wait.
                System.Threading.Thread.Sleep(20);
            }

        }
    }
}
