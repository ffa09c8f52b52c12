/*
 * Fetches the data behind a PDF section by running a stored procedure and caching each result
 * table in a list of SessionStruct entries that the caller owns. GetDataSection uses the procedure
 * name to choose how to build the parameter list from the Agente, CodiceFiscale and Rete fields of
 * a DataThread, then passes that list to getDataTable. getDataTable turns the procedure name and
 * parameter values into a cache key. On a hit it returns the stored table; on a miss it runs the
 * procedure through the DataThread's DataAccessDE and appends the new table to the list. The
 * overloaded builders start from three base lists and append extra name, value and type triples in
 * argument order.
 */
using System;
using System.Collections.Generic;
using DataAccessLayer;
using System.Data;
using System.Data.Common;
using NLog;

namespace PDFGenerator.BusinessLayer
{
    public class SectionManager
    {
        private static Logger logger = LogManager.GetCurrentClassLogger();

        /// <summary>
        /// Caching only works if callers pass the same tabelleSessione list across calls; a fresh
        /// list means every call goes to the database. storedProcedure must not be null, since
        /// ToUpper is called on it.
        /// </summary>
        public static DataTable GetDataSection(List<SessionStruct> tabelleSessione, string storedProcedure, DataThread dataThread)
        {
            List<Parametro> parameterList = null;
              
            // Matching ignores case because the name is upper-cased here. The cache key built
            // later uses the name as passed, so the same procedure written in two casings is
            // cached twice.
            switch (storedProcedure.ToUpper())
            {
                // Both schema variants of this procedure take only rete and codiceCliente.
                case "[C6MART].[GESTIONE_S_INTERMEDIARI]":
                case "[C6MARTPERIODICO].[GESTIONE_S_INTERMEDIARI]":
                    parameterList = GetParameterListSeparateReteCodiceFiscale(dataThread.Rete, dataThread.CodiceFiscale);
                    break;
                // This procedure also takes reteAgente, which is Rete and Agente joined together.
                case "[C6MART].[PL_DSS1PATRIMONIOCOMPLESSIVO]":
                    parameterList = GetParameterListSeparateReteAgente(dataThread.Agente, dataThread.CodiceFiscale, dataThread.Rete);
                    break;
                // With no parameters the cache key is just the procedure name, so one table serves
                // every client and network that share the same list.
                case "[C6MARTPERIODICO].[PL_S80ALTERNATIVA_DIDASCALIENOTE]":
                    parameterList = new List<Parametro>();
                    break;
                    
                // Any other procedure gets Rete and CodiceFiscale, with capitalised names unlike
                // the lower-case ones above; Agente is accepted by this builder but does not go
                // into the list.
                default:
                    parameterList = GetParameterList(dataThread.Agente, dataThread.CodiceFiscale, dataThread.Rete);
                    break;
            }

            return getDataTable(tabelleSessione, storedProcedure, parameterList, dataThread.DataAccess);
        } 

        /// <summary>
        /// Builds the Rete and CodiceFiscale base list and appends one extra parameter after it, so
        /// the extra always sits in third position.
        /// </summary>
        private static List<Parametro> GetParameterList(string codicePB, string codiceCliente, string codiceRete, string parameterName, object _value, System.Data.DbType _dbtype)
        {
            
            List<Parametro> listaParametri = GetParameterList(codicePB, codiceCliente, codiceRete);

            Parametro param = new Parametro
                                 {
                                     ParameterName = parameterName,
                                     Value = _value,
                                     DbType = _dbtype
                                 };

            listaParametri.Add(param);

            return listaParametri;
        }

        /// <summary>
        /// Same as the one-extra overload, with two extras appended in argument order at positions
        /// three and four.
        /// </summary>
        private static List<Parametro> GetParameterList(string codicePB, string codiceCliente, string codiceRete, 
            string parameterName, object _value, System.Data.DbType _dbtype, 
            string parameterName1, object _value1, System.Data.DbType _dbtype1)
        {
            
            List<Parametro> listaParametri = GetParameterList(codicePB, codiceCliente, codiceRete);

            Parametro param = new Parametro
            {
                ParameterName = parameterName,
                Value = _value,
                DbType = _dbtype
            };

            listaParametri.Add(param);

            Parametro param1 = new Parametro
            {
                ParameterName = parameterName1,
                Value = _value1,
                DbType = _dbtype1
            };

            listaParametri.Add(param1);
            return listaParametri;
        }

        /// <summary>
        /// Three extras follow the Rete and CodiceFiscale pair, in positions three to five.
        /// </summary>
        private static List<Parametro> GetParameterList(string codicePB, string codiceCliente, string codiceRete,
          string parameterName, object _value, System.Data.DbType _dbtype,
          string parameterName1, object _value1, System.Data.DbType _dbtype1,
            string parameterName2, object _value2, System.Data.DbType _dbtype2)
        {

            List<Parametro> listaParametri = GetParameterList(codicePB, codiceCliente, codiceRete);

            Parametro param = new Parametro
            {
                ParameterName = parameterName,
                Value = _value,
                DbType = _dbtype
            };

            listaParametri.Add(param);

            Parametro param1 = new Parametro
            {
                ParameterName = parameterName1,
                Value = _value1,
                DbType = _dbtype1
            };

            listaParametri.Add(param1);

            Parametro param2 = new Parametro
            {
                ParameterName = parameterName2,
                Value = _value2,
                DbType = _dbtype2
            };

            listaParametri.Add(param2);

            return listaParametri;
        }

        /// <summary>
        /// Appends two extras after the three-entry base list of rete, reteAgente and
        /// codiceCliente, so they land at positions four and five.
        /// </summary>
        private static List<Parametro> GetParameterListSeparateReteAgente(string codicePB, string codiceCliente, string codiceRete,
            string parameterName, object _value, System.Data.DbType _dbtype, 
            string parameterName1, object _value1, System.Data.DbType _dbtype1)
        {
            
            List<Parametro> listaParametri = GetParameterListSeparateReteAgente(codicePB, codiceCliente, codiceRete);

            Parametro param = new Parametro
            {
                ParameterName = parameterName,
                Value = _value,
                DbType = _dbtype
            };

            listaParametri.Add(param);

            Parametro param1 = new Parametro
            {
                ParameterName = parameterName1,
                Value = _value1,
                DbType = _dbtype1
            };

            listaParametri.Add(param1);
            return listaParametri;
        }

        /// <summary>
        /// One extra is appended after the three-entry rete, reteAgente, codiceCliente list, at
        /// position four.
        /// </summary>
        private static List<Parametro> GetParameterListSeparateReteAgente(string codicePB, string codiceCliente, string codiceRete,
          string parameterName, object _value, System.Data.DbType _dbtype)
        {

            List<Parametro> listaParametri = GetParameterListSeparateReteAgente(codicePB, codiceCliente, codiceRete);

            Parametro param = new Parametro
            {
                ParameterName = parameterName,
                Value = _value,
                DbType = _dbtype
            };

            listaParametri.Add(param);
         
            return listaParametri;
        }


        /// <summary>
        /// Sends rete, then codiceCliente. Unlike the other builders, which take the agent code
        /// first, this one takes the network code as its first argument.
        /// </summary>
        private static List<Parametro> GetParameterListSeparateReteCodiceFiscale(string codiceRete, string codiceCliente)
        {
            List<Parametro> parameterList = new List<Parametro>();

                Parametro parameterReteAgente = new Parametro()
                    {
                        ParameterName = "rete",
                        Value = codiceRete,
                        DbType = DbType.String
                    };
                parameterList.Add(parameterReteAgente);

                parameterReteAgente = new Parametro()
                    {
                        ParameterName = "codiceCliente",
                        Value = codiceCliente,
                        DbType = DbType.String
                    };
                parameterList.Add(parameterReteAgente);

            return parameterList;
        }

        /// <summary>
        /// codicePB is never sent on its own; it only appears inside reteAgente.
        /// </summary>
        private static List<Parametro> GetParameterListSeparateReteAgente(string codicePB, string codiceCliente, string codiceRete)
        {
            List<Parametro> parameterList = new List<Parametro>();

            Parametro parameterReteAgente = new Parametro()
                {
                    ParameterName = "rete",
                    Value = codiceRete,
                    DbType = DbType.String
                };
            parameterList.Add(parameterReteAgente);

            // Example: codiceRete "R1" and codicePB "0042" give "R10042". String concatenation
            // treats a null part as empty, so a null codicePB yields just the network code.
            parameterReteAgente = new Parametro()
                {
                    ParameterName = "reteAgente",
                    Value = codiceRete + codicePB,
                    DbType = DbType.String
                };
            parameterList.Add(parameterReteAgente);

            parameterReteAgente = new Parametro()
                {
                    ParameterName = "codiceCliente",
                    Value = codiceCliente,
                    DbType = DbType.String
                };
            parameterList.Add(parameterReteAgente);
          
            return parameterList;
        }

        /// <summary>
        /// Three extras follow the rete, reteAgente, codiceCliente base list, at positions four to
        /// six.
        /// </summary>
        private static List<Parametro> GetParameterListSeparateReteAgente(string codicePB, string codiceCliente, string codiceRete,
                                                string parameterName, object _value, System.Data.DbType _dbtype, 
                                                string parameterName1, object _value1, System.Data.DbType _dbtype1,
                                                string parameterName2, object _value2, System.Data.DbType _dbtype2)
        {
            List<Parametro> parameterList = GetParameterListSeparateReteAgente(codicePB, codiceCliente, codiceRete);
                      
                Parametro param = new Parametro
                {
                    ParameterName = parameterName,
                    Value = _value,
                    DbType = _dbtype
                };

                parameterList.Add(param);

                Parametro param1 = new Parametro
                {
                    ParameterName = parameterName1,
                    Value = _value1,
                    DbType = _dbtype1
                };

                parameterList.Add(param1);

                Parametro param2 = new Parametro
                {
                    ParameterName = parameterName2,
                    Value = _value2,
                    DbType = _dbtype2
                };

                parameterList.Add(param2);
           

            return parameterList;
        }

        // crea la lista di parametri da passare alla SP
        private static List<Parametro> GetParameterList(string codicePB, string codiceCliente, string codiceRete)
        {
            // The order of entries matters for the cache key in getDataTable: the Rete value comes
            // first, then CodiceFiscale.
            List<Parametro> parameterList = new List<Parametro>();
               Parametro parameterRete = new Parametro()
                    {
                        ParameterName = "Rete",
                        Value = codiceRete,
                        DbType = DbType.String
                    };
                parameterList.Add(parameterRete);
           
            Parametro parameterCodiceCliente = new Parametro()
                    {
                        ParameterName = "CodiceFiscale",
                        Value = codiceCliente,
                        DbType = DbType.String
                    };
                parameterList.Add(parameterCodiceCliente);
            
            return parameterList;
        }

        // crea la lista di parametri da passare alla SP
        private static List<Parametro> GetParameterList(string reteAgente, string codiceCliente)
        {
            // Unlike the three-argument builders, this one takes a reteAgente value that is
            // already combined instead of joining the network and agent codes itself.
            List<Parametro> parameterList = new List<Parametro>();
            Parametro parameterReteAgente = new Parametro()
            {
                ParameterName = "reteAgente",
                Value = reteAgente,
                DbType = DbType.String
            };
            parameterList.Add(parameterReteAgente);

            Parametro parameterCodiceCliente = new Parametro()
                    {
                        ParameterName = "codiceCliente",
                        Value = codiceCliente,
                        DbType = DbType.String
                    };
                parameterList.Add(parameterCodiceCliente);
            
            return parameterList;
        }

        /// <summary>
        /// Builds a list holding only the client code, under the lower-case name codiceCliente.
        /// </summary>
        private static List<Parametro> GetParameterList(string codiceCliente)
        {
            List<Parametro> parameterList = new List<Parametro>();

            Parametro parameterCodiceCliente = new Parametro()
            {
                ParameterName = "codiceCliente",
                Value = codiceCliente,
                DbType = DbType.String
            };
            parameterList.Add(parameterCodiceCliente);

            return parameterList;
        }

      
      
        private static DataTable getDataTable(List<SessionStruct> tabelleSessione, string storedProcedure, List<Parametro> listaParametri,DataAccessDE dataAccess)
        {
            // The key is the procedure name followed by each parameter value in list order, each
            // prefixed by a pipe. For example, "[C6Mart].[X]" with values "R1" and "ABC" gives
            // "[C6Mart].[X]|R1|ABC". Parameter names are not part of the key.
            string chiave = storedProcedure;

            foreach (Parametro par in listaParametri)
            {
                // A null value adds just the separator, so null and an empty string produce the
                // same key.
                if (par.Value != null)
                    chiave += "|" + par.Value.ToString();
                else
                    chiave += "|" + string.Empty;
            }

            // Searches the list in order using exact, case-sensitive string equality; Find returns
            // null when no entry matches.
            SessionStruct elementoTabellaSessione = tabelleSessione.Find(s => s.Chiave == chiave);

            if (elementoTabellaSessione != null)
            {
                // A hit returns the same DataTable instance stored earlier, so changes one section
                // makes to it are seen by later sections reading that key.
                return elementoTabellaSessione.Tabella;

            }
            else
            {
                DataTable dataTable =null;
                try
                {
                    // Runs against SQL Server through the DataThread's data access object. If this
                    // throws, nothing is added to the list, and a later call with the same key
                    // runs the query again.
                    dataTable = dataAccess.ExecuteDataTableStoredProcedure(DBProvider.SqlServer, storedProcedure, listaParametri);
                    // The table name is set to the procedure string exactly as passed, not the
                    // upper-cased form.
                    dataTable.TableName = storedProcedure;
                    // The entry is added only after a successful query. A hit returns before this
                    // point, so this method never adds a second entry with the same key.
                    tabelleSessione.Add(new SessionStruct(chiave, dataTable));
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                return dataTable;
            }
        }
    }

}
