/*
 * Holds a second copy of SectionManager's section-loading logic: the same procedure switch, the
 * same three base parameter builders and the same pipe-joined cache key over a caller-owned
 * SessionStruct list. GetDataSection picks a builder from the upper-cased procedure name.
 * getDataTable then returns a cached table, or runs the procedure on SQL Server and stores the
 * result. Only the three base builders exist here, without the overloads that append extra
 * parameters.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using DataAccessLayer;

namespace PDFGenerator.BusinessLayer
{
    public class SectionManager_GestorePDF_EVDARIA
    {
        /// <summary>
        /// Sends rete then codiceCliente, and takes the network code as its first argument.
        /// </summary>
        private static List<Parametro> GetParameterListSeparateReteCodiceFiscale(string codiceRete, string codiceCliente)
        {
            var parameterList = new List<Parametro>();

            var parameterReteAgente = new Parametro
                {
                    ParameterName = "rete",
                    Value = codiceRete,
                    DbType = DbType.String
                };
            parameterList.Add(parameterReteAgente);

            parameterReteAgente = new Parametro
                {
                    ParameterName = "codiceCliente",
                    Value = codiceCliente,
                    DbType = DbType.String
                };
            parameterList.Add(parameterReteAgente);

            return parameterList;
        }

        private static List<Parametro> GetParameterListSeparateReteAgente(string codicePB, string codiceCliente, string codiceRete)
        {
            var parameterList = new List<Parametro>();

            var parameterReteAgente = new Parametro
                {
                    ParameterName = "rete",
                    Value = codiceRete,
                    DbType = DbType.String
                };
            parameterList.Add(parameterReteAgente);

            // reteAgente is the network code followed directly by the agent code; for example,
            // "R1" and "0042" give "R10042".
            parameterReteAgente = new Parametro
                {
                    ParameterName = "reteAgente",
                    Value = codiceRete + codicePB,
                    DbType = DbType.String
                };
            parameterList.Add(parameterReteAgente);

            parameterReteAgente = new Parametro
                {
                    ParameterName = "codiceCliente",
                    Value = codiceCliente,
                    DbType = DbType.String
                };
            parameterList.Add(parameterReteAgente);

            return parameterList;
        }

        // crea la lista di parametri da passare alla SP
        private static List<Parametro> GetParameterList(string codicePB, string codiceCliente, string codiceRete)
        {
            // Uses the capitalised names Rete and CodiceFiscale; codicePB never reaches the list.
            var parameterList = new List<Parametro>();
            var parameterRete = new Parametro
                {
                    ParameterName = "Rete",
                    Value = codiceRete,
                    DbType = DbType.String
                };
            parameterList.Add(parameterRete);

            var parameterCodiceCliente = new Parametro
                {
                    ParameterName = "CodiceFiscale",
                    Value = codiceCliente,
                    DbType = DbType.String
                };
            parameterList.Add(parameterCodiceCliente);

            return parameterList;
        }

        private static DataTable getDataTable(List<SessionStruct> tabelleSessione, string storedProcedure, List<Parametro> listaParametri,
                                              DataAccessDE dataAccess)
        {
            string chiave = storedProcedure;

            // Concatenating par.Value converts it with ToString, so for the same procedure and
            // values the keys match those built by SectionManager.
            foreach (Parametro par in listaParametri)
            {
                if (par.Value != null)
                    chiave += "|" + par.Value;
                else
                    chiave += "|" + string.Empty;
            }

            SessionStruct elementoTabellaSessione = tabelleSessione.Find(s => s.Chiave == chiave);

            if (elementoTabellaSessione != null)
            {
                return elementoTabellaSessione.Tabella;
            }
            {
                // This unnamed block acts as the else branch: it is reached only on a miss,
                // because a hit returns above.
                DataTable dataTable = null;
                try
                {
                    // A failing query propagates to the caller and leaves the list unchanged.
                    dataTable = dataAccess.ExecuteDataTableStoredProcedure(DBProvider.SqlServer, storedProcedure, listaParametri);
                    dataTable.TableName = storedProcedure;
                    tabelleSessione.Add(new SessionStruct(chiave, dataTable));
                }
                catch (Exception ex)
                {
                    throw ex;
                }

                return dataTable;
            }
        }

        public static DataTable GetDataSection(List<SessionStruct> tabelleSessione, string storedProcedure, DataThread dataThread)
        {
            List<Parametro> parameterList;

            // Uses the same case-insensitive dispatch as SectionManager, while the cache key still
            // uses the name as passed.
            switch (storedProcedure.ToUpper())
            {
                case "[C6MART].[GESTIONE_S_INTERMEDIARI]":
                case "[C6MARTPERIODICO].[GESTIONE_S_INTERMEDIARI]":
                    parameterList = GetParameterListSeparateReteCodiceFiscale(dataThread.Rete, dataThread.CodiceFiscale);
                    break;
                case "[C6MART].[PL_DSS1PATRIMONIOCOMPLESSIVO]":
                    parameterList = GetParameterListSeparateReteAgente(dataThread.Agente, dataThread.CodiceFiscale, dataThread.Rete);
                    break;
                // An empty list makes the cache key the bare procedure name.
                case "[C6MARTPERIODICO].[PL_S80ALTERNATIVA_DIDASCALIENOTE]":
                    parameterList = new List<Parametro>();
                    break;

                default:
                    parameterList = GetParameterList(dataThread.Agente, dataThread.CodiceFiscale, dataThread.Rete);
                    break;
            }

            return getDataTable(tabelleSessione, storedProcedure, parameterList, dataThread.DataAccess);
        }
    }
}
