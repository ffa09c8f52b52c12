/*
 * Turns database rows into per-client DataThread work items, fetches the stored-procedure data
 * that report generation needs, records finished PDFs, and fills placeholder tokens in template
 * text. ConstructFromDataReader maps one reader row into a DataThread and calls GetRiskArea for
 * the client's highest profile code, while obtainDataThreadsAsync fills a caller's list from
 * getDataThreads on a background task. The "Periodico" app setting is read again at each use and
 * picks between the C6Mart and C6MartPeriodico procedure schemas, adds extra parameters, and gates
 * the calculations in bg. getEndThread and setEndThread both return 0 without touching the
 * database when SavePDFtoDISK is "1", and return -1 when the procedure call throws.
 */
#region Imports
using System;
using System.Collections.Specialized;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using DataAccessLayer;
using NLog;
using GardaZa.Utilities;
using System.Data.OleDb;
using System.Collections.Generic;
using System.Globalization;
using System.Threading.Tasks;
using System.Web.SessionState;
using System.Configuration;
#endregion

namespace PDFGenerator.BusinessLayer
{
    /// <summary>
    /// UtilityBusinessLayer
    /// </summary>
    public partial class UtilityBusinessLayer : IDisposable
    {
        #region Private Fields
        /// <summary>
        /// One static logger shared by all members; it records per-row debug traces in
        /// ConstructFromDataReader and insert failures in setEndThread.
        /// </summary>
        private static Logger logger = LogManager.GetCurrentClassLogger();
        #endregion
        #region Private Method
        /// <summary>
        /// Reads the reader's current row, so the caller must already have called Read and got
        /// true. Only the logging, the flagpg parse and the risk-area lookup are guarded. Every
        /// other column is indexed or unboxed directly, so a missing column, DBNull or a different
        /// column type ends construction with an exception.
        /// </summary>
        private static DataThread ConstructFromDataReader(IDataReader reader)
        {
            // Logging is wrapped so that a problem while building the trace message cannot stop
            // the row from being built.
            try { logger.Debug("Starting getting data for {0} {1} {2}", reader["codiceFiscale"].ToString(), reader["rete"].ToString(), reader["Tip_Contratto"].ToString()); }
            catch { }
            DataThread dataThread = new DataThread(DBProvider.OLEDB);
            // The DataLotto key must exist in appSettings; calling ToString on a missing key's
            // null value throws before any column is read.
            dataThread.DataLotto = System.Configuration.ConfigurationManager.AppSettings["DataLotto"].ToString();
            dataThread.Rete = reader["Rete"].ToString();
            dataThread.NomeRete = reader["NomeRete"].ToString();
            dataThread.Agente = reader["Agente"].ToString();
            dataThread.CognomeAgente = reader["CognomeAgente"].ToString();
            dataThread.NomeAgente = reader["NomeAgente"].ToString();
            dataThread.IndirizzoAgente = reader["IndirizzoAgente"].ToString();
            dataThread.CapAgente = reader["CapAgente"].ToString();
            dataThread.CittaAgente = reader["CittaAgente"].ToString();
            dataThread.TelefonoAgente = reader["TelefonoAgente"].ToString();
            dataThread.CodiceFiscale = reader["codiceFiscale"].ToString();
            dataThread.CognomeCliente = reader["CognomeCliente"].ToString();
            dataThread.NomeCliente = reader["NomeCliente"].ToString();
            // Convert.ToBoolean accepts a bool, a number (non-zero is true) or the text
            // "True"/"False"; other text throws a FormatException.
            dataThread.profiloIsAct = Convert.ToBoolean(reader["ProfiloIsAct"]);
            // Direct unboxing casts need the column's runtime type to be exactly decimal; a
            // double, an int or DBNull throws InvalidCastException, not a conversion.
            dataThread.PatrimonioNonRappresentabile = (decimal)reader["PatrimonioNonRappresentabile"];
            dataThread.PartiteViaggiantiInvestimento = (decimal)reader["PartiteViaggiantiInv"];
            dataThread.PartiteViaggiantiDisinvestimento = (decimal)reader["PartiteViaggiantiDisinv"];
            dataThread.ContoCorrente = (decimal)reader["ContoCorrente"];
            dataThread.Patrimonioaltroctv = (decimal)reader["Patrimonioaltroctv"];
            dataThread.Patrimonioimmobiliarectv = (decimal)reader["Patrimonioimmobiliarectv"];
            dataThread.Patrimonioterzictv = (decimal)reader["Patrimonioterzictv"];
            dataThread.PatrimonioTerziContoCorrente = (decimal)reader["PatrimonioTerziContoCorrente"];
            dataThread.PatrimonioterzictvAlNettoContoCorrente = (decimal)reader["PatrimonioterzictvAlNettoContoCorrente"];
            dataThread.Patrimoniobancaeltaractv = (decimal)reader["Patrimoniobancaeltaractv"];
            dataThread.PatrimonioBancaEltaraCtvAlNettoContoCorrente = (decimal)reader["patrimoniobancaeltaractvalnettocontocorrente"];
            // Unboxed as Int32, so the column must come back as a 32-bit integer, not a smallint
            // or bigint.
            dataThread.NumeroIntermediari = (int)reader["NumeroIntermediari"];
            dataThread.RisorseNonAssociate = (decimal)reader["RisorseNonAssociate"];
            dataThread.VaRRisorseNonAssociate = (decimal)reader["VaRRisorseNonAssociate"];
            dataThread.CoperturaRisorseNonAssociate = (decimal)reader["CoperturaRisorseNonAssociate"];
            dataThread.VaRTotaleRisorseFinanziarie = (decimal)reader["VaRTotaleRisorseFinanziarie"];
            dataThread.CoperturaTotaleRisorseFinanziarie = (decimal)reader["CoperturaTotaleRisorseFinanziarie"];

            // Compares the column's text form: "2" and "1" select their own contract types, and
            // any other text, including the empty string that DBNull gives from ToString, falls to
            // the default type.
            switch (reader["Tip_Contratto"].ToString())
            {
                case "2":
                    dataThread.TipoContratto = TipoContratto.ELTARA_PREV;
                    break;
                case "1":
                    dataThread.TipoContratto = TipoContratto.ENTERPRISE;
                    break;
                default:
                    dataThread.TipoContratto = TipoContratto.ELTARA;
                    break;
            }
            // True only when the text is exactly "1"; values such as "True", "01" or DBNull all
            // give false.
            dataThread.ContrattoOld = reader["Contrattoold"].ToString() == "1" ? true : false;
            dataThread.NoMonitoraggio = reader["NoMonitoraggio"].ToString() == "1" ? true : false;
            dataThread.Flagnqp = reader["flagnqp"].ToString();
            dataThread.Flagprlrde = reader["flagprlrde"].ToString();
            dataThread.Flgprof = reader["Flgprof"].ToString();

            // If flagpg is empty or not an integer the exception is swallowed, and Flagpg keeps
            // whatever value the new DataThread already had.
            try
            {
                dataThread.Flagpg = int.Parse(reader["flagpg"].ToString());
            }
            catch
            {
            }

            // These two ids are later chosen between by setEndThread according to the report type,
            // with 0 meaning "use the id passed in".
            dataThread.IdReportPDFDiagnosi = (int)reader["IdReportPDFDiagnosi"];
            dataThread.IdReportPDFMonitoraggio = (int)reader["IdReportPDFMonitoraggio"];
            dataThread.CodiceContratto = reader["CodiceContratto"].ToString();


            // -1 marks that the client has no diagnosis report. Otherwise a ReportType is
            // appended, so ReportsType ends with zero, one or two entries, with diagnosis always
            // before monitoring.
            int id_reportdiagnosi = (int)reader["idReportDiagnosi"];
            if (id_reportdiagnosi != -1)
            {
                ReportType reportT = new ReportType();
                reportT.IdReport = (int)reader["idReportDiagnosi"];
                reportT.IdModello = (int)reader["idModelloDiagnosi"];
                reportT.Descrizione = reader["descrizioneDiagnosi"].ToString();
                reportT.TipoReport = TipoReport.DIAGNOSI;
                dataThread.ReportsType.Add(reportT);
            }

            // The same -1 rule applies to the monitoring report, which is added after the
            // diagnosis one.
            int id_reportmonitoraggio = (int)reader["idReportMonitoraggio"];
            if (id_reportmonitoraggio != -1)
            {
                ReportType reportT = new ReportType();
                reportT.IdReport = (int)reader["idReportMonitoraggio"];
                reportT.IdModello = (int)reader["idModelloMonitoraggio"];
                reportT.Descrizione = reader["descrizioneMonitoraggio"].ToString();
                reportT.TipoReport = TipoReport.MONITORAGGIO;
                dataThread.ReportsType.Add(reportT);

                // The quarter-end setting is parsed with Italian date rules, so it must be written
                // day before month. It is set only when a monitoring report exists, and otherwise
                // keeps its default.
                DateTimeFormatInfo myDTFI = new CultureInfo("it-IT", false).DateTimeFormat;
                dataThread.DataFineTrimestreCorrente = Convert.ToDateTime(UtilityManager.getAppSetting("DataFineTrimestreCorrente"), myDTFI);

            }

            // Unlike ContrattoOld above, this flag goes through Convert.ToBoolean, so the column
            // can hold a bool or a number but not the text "1".
            dataThread.AdesioneSuccessivaAvanzato = Convert.ToBoolean(reader["adesioneSuccessivaAvanzato"]);

            // Any setting value other than "0" counts as periodic here, while getMTQueries treats
            // only "1" as periodic, so a value such as "2" is handled differently by the two.
            dataThread.Periodico = UtilityManager.getAppSetting("Periodico") == "0" ? false : true;

            // A failed lookup (database error or non-numeric profile code) gives 0, the same value
            // GetRiskArea returns when the client has no rows.
            try
            {
                dataThread.RiskArea = UtilityBusinessLayer.GetRiskArea(dataThread.CodiceFiscale, dataThread.Rete);
            }
            catch (Exception)
            {
                dataThread.RiskArea = 0;
            }

            try { logger.Debug("Getting data for {0} {1} {2} finished", reader["codiceFiscale"].ToString(), reader["rete"].ToString(), reader["Tip_Contratto"].ToString()); }
            catch { }

            return dataThread;
        }

        /// <summary>
        /// Runs the GetRiskArea procedure in its own DataAccessDE, disposed by the using block, and
        /// returns the largest profiloCode. For example, rows 2, 5, 3 give 5, and no rows or only
        /// non-positive codes give 0. A non-numeric code throws FormatException.
        /// </summary>
        public static int GetRiskArea(string fiscalCode, string rete)
        {
            int riskArea = 0;
            List<Parametro> parameters = new List<Parametro>()
                {
                    new Parametro(){Value=rete, ParameterName="Rete"},
                    new Parametro(){Value=fiscalCode, ParameterName="CodiceFiscale"}
                };

            // The procedure schema is chosen at each call from the Periodico setting: exactly "0"
            // uses C6Mart, anything else C6martPeriodico.
            string spName = UtilityManager.getAppSetting("Periodico").Equals("0") ? "C6Mart.GetRiskArea" : "C6martPeriodico.GetRiskArea";
            using (DataAccessLayer.DataAccessDE dataAccess = new DataAccessLayer.DataAccessDE(DBProvider.OLEDB))
            {
                DataTable risultato = dataAccess.ExecuteDataTableStoredProcedure(DBProvider.OLEDB, spName, parameters);
                foreach (DataRow dr in risultato.Rows)
                {
                    if (int.Parse(dr["profiloCode"].ToString()) > riskArea)
                        riskArea = int.Parse(dr["profiloCode"].ToString());
                }
            }

            return riskArea;
        }

        /// <summary>
        /// Starts getDataThreads on a thread-pool task and fills the caller's list inside it. The
        /// caller must wait on the returned task before reading the list and must not use the list
        /// meanwhile. Exceptions from the query surface only when the task is waited on or awaited.
        /// </summary>
        public Task obtainDataThreadsAsync(List<DataThread> dataThreads, int number)
        {
            var task = Task.Factory.StartNew(() =>
           {
               var task_datathreads = getDataThreads(number);
               // The clear happens only after the query returns, so the list keeps its old
               // contents while the query runs. A null result leaves the list empty.
               dataThreads.Clear();
               if (task_datathreads != null)
               {
                   foreach (var thread in task_datathreads)
                   {
                       dataThreads.Add(thread);
                   }
               }
           });

            return task;
        }

        /// <summary>
        /// Builds the table that bg feeds to RischioRelativo_PesoPercentuale by stacking rows from
        /// three procedures on the same data access object: the area summary, the per-project
        /// summary, and a single aggregated row for products not tied to a project.
        /// </summary>
        private System.Data.DataTable recuperaDatiCalcoloPeso_Rischio(DataAccessLayer.DataAccessDE dataAccess, string rete, string codiceFiscale)
        {
            List<Parametro> parameters = new List<Parametro>()
                {
                    new Parametro(){Value=rete, ParameterName="Rete"},
                    new Parametro(){Value=codiceFiscale, ParameterName="CodiceFiscale"}
                };

            DataTable risultato = dataAccess.ExecuteDataTableStoredProcedure(
                DBProvider.OLEDB,
                "[C6MartPeriodico].[PL_S82DatiSintetici]",
                parameters);

            // ToTable with distinct=false keeps every row but only the listed columns, in this
            // order; a column absent from the result throws.
            risultato = risultato.DefaultView.ToTable(false, new string[] {
                        "NEED_AREA","CONTROVALOREATTUALE", "VAR_NEEDAREA","VAR_NEEDAREASTRING","ORDINAMENTO_PROGETTO"});


            DataTable risultatoBis = dataAccess.ExecuteDataTableStoredProcedure(
                DBProvider.OLEDB,
                "[C6MartPeriodico].[PL_S82BisDatiSintetici]",
                parameters);

            // This projection also keeps NOME_PROGETTO. When it is merged into the first table,
            // that column is added there and the first table's rows get DBNull in it.
            risultatoBis = risultatoBis.DefaultView.ToTable(false, new string[] {
                        "NEED_AREA","NOME_PROGETTO","CONTROVALOREATTUALE", "VAR_NEEDAREA","VAR_NEEDAREASTRING","ORDINAMENTO_PROGETTO"});

            DataTable risultatoProdNonAssoc = dataAccess.ExecuteDataTableStoredProcedure(DBProvider.OLEDB, "[C6MartPeriodico].[PL_Prodotti_Non_Associati_Area_Inv]",
                                                                                        parameters);
            DataTable risultatoProdNonAssocRow = new DataTable();


            // Collapses all unassociated products into one row: CONTROVALOREATTUALE is summed over
            // every row and the other fields come from the first row. For example, three rows
            // worth 100, 250 and 50 become one row worth 400 with the first row's area and
            // ordering.
            if (risultatoProdNonAssoc.Rows.Count > 0)
            {
                // Columns are declared in mixed case while the assignments below use upper case.
                // DataTable column lookup falls back to a case-insensitive match, so both forms
                // reach the same column.
                risultatoProdNonAssocRow.Columns.Add("need_area", typeof(string));
                risultatoProdNonAssocRow.Columns.Add("NOME_PROGETTO", typeof(string));
                risultatoProdNonAssocRow.Columns.Add("ControvaloreAttuale", typeof(decimal));
                risultatoProdNonAssocRow.Columns.Add("var_needarea", typeof(decimal));
                risultatoProdNonAssocRow.Columns.Add("var_needareaString", typeof(string));
                risultatoProdNonAssocRow.Columns.Add("ORDINAMENTO_PROGETTO", typeof(int));

                DataRow rw = risultatoProdNonAssocRow.NewRow();
                rw["NEED_AREA"] = risultatoProdNonAssoc.Rows[0]["NEED_AREA"];
                rw["NOME_PROGETTO"] = risultatoProdNonAssoc.Rows[0]["NOME_PROGETTO"];
                // An empty filter makes Compute sum the column over all rows of the
                // unassociated-products table.
                rw["CONTROVALOREATTUALE"] = risultatoProdNonAssoc.Compute("Sum(CONTROVALOREATTUALE)", string.Empty);
                rw["var_needarea"] = risultatoProdNonAssoc.Rows[0]["var_needarea"];
                rw["var_needareaString"] = risultatoProdNonAssoc.Rows[0]["var_needareaString"];
                // Convert.ToInt32 accepts whatever numeric type the procedure returns, so the
                // value fits the int column declared above.
                rw["ORDINAMENTO_PROGETTO"] = Convert.ToInt32(risultatoProdNonAssoc.Rows[0]["ORDINAMENTO_PROGETTO"]);
                risultatoProdNonAssocRow.Rows.Add(rw);
            }

            DataTable riris = new DataTable();
            // riris refers to the same table as risultato, so the merges below extend the first
            // summary table in place. With no primary key on these tables, Merge appends rows and
            // does not match them.
            riris = risultato;
            riris.Merge(risultatoBis);

            // The aggregate row exists only when unassociated products were found, so the stacked
            // table gets at most one such row.
            if (risultatoProdNonAssocRow.Rows.Count > 0)
                riris.Merge(risultatoProdNonAssocRow);

            return riris;
        }

        /// <summary>
        /// Returns the procedure's scalar parsed as decimal with the current culture, or zero when
        /// the call returns null (no row). The schema is chosen by Periodico exactly "0".
        /// </summary>
        private static decimal getClientSelfNegCurrentAccountValue(DataAccessLayer.DataAccessDE dataAccess, string rete, string codiceFiscale)
        {
            List<Parametro> parameters = new List<Parametro>()
                {
                    new Parametro(){Value=rete, ParameterName="Rete"},
                    new Parametro(){Value=codiceFiscale, ParameterName="CodiceFiscale"}
                };

            object result;

            if (UtilityManager.getAppSetting("Periodico") == "0")
            {
                result = dataAccess.ExecuteScalarStoredProcedure(
                                    DBProvider.OLEDB,
                                    "[C6Mart].[PL_GetClientSelfNegCurrentAccountValue]",
                                    parameters);
            }
            else
            {
                result = dataAccess.ExecuteScalarStoredProcedure(
                                    DBProvider.OLEDB,
                                    "[C6MartPeriodico].[PL_GetClientSelfNegCurrentAccountValue]",
                                    parameters);
            }

            if (result != null)
                return decimal.Parse(result.ToString());
            else
                return decimal.Zero;
        }

        /// <summary>
        /// Maps each returned row to (CodInterno, Descrizione, CTV) in the procedure's row order.
        /// An empty result gives an empty list, never null.
        /// </summary>
        private static List<Tuple<string, string, decimal>> getClientSelfNegative(DataAccessLayer.DataAccessDE dataAccess, string rete, string codiceFiscale)
        {
            List<Parametro> parameters = new List<Parametro>()
                {
                    new Parametro(){Value=rete, ParameterName="Rete"},
                    new Parametro(){Value=codiceFiscale, ParameterName="CodiceFiscale"}
                };

            List<Tuple<string, string, decimal>> result = new List<Tuple<string, string, decimal>>();
            DataTable dataTable;

            if (UtilityManager.getAppSetting("Periodico") == "0")
            {
                dataTable = dataAccess.ExecuteDataTableStoredProcedure(
                                    DBProvider.OLEDB,
                                    "[C6Mart].[PL_GetClientSelfNegative]",
                                    parameters);
            }
            else
            {
                dataTable = dataAccess.ExecuteDataTableStoredProcedure(
                                    DBProvider.OLEDB,
                                    "[C6MartPeriodico].[PL_GetClientSelfNegative]",
                                    parameters);
            }
            foreach (DataRow row in dataTable.Rows)
            {
                result.Add(new Tuple<string, string, decimal>(row["CodInterno"].ToString(), row["Descrizione"].ToString(), Convert.ToDecimal(row["CTV"])));
            }
            return result;
        }

        /// <summary>
        /// Same pattern as getClientSelfNegCurrentAccountValue with another procedure: a null
        /// scalar gives zero, anything else is parsed as decimal.
        /// </summary>
        private static decimal getClientNegativeCurrentAccountsValue(DataAccessLayer.DataAccessDE dataAccess, string rete, string codiceFiscale)
        {
            List<Parametro> parameters = new List<Parametro>()
                {
                    new Parametro(){Value=rete, ParameterName="Rete"},
                    new Parametro(){Value=codiceFiscale, ParameterName="CodiceFiscale"}
                };

            object result;

            if (UtilityManager.getAppSetting("Periodico") == "0")
            {
                result = dataAccess.ExecuteScalarStoredProcedure(
                                    DBProvider.OLEDB,
                                    "[C6Mart].[PL_GetClientNegativeCurrentAccountsValue]",
                                    parameters);
            }
            else
            {
                result = dataAccess.ExecuteScalarStoredProcedure(
                                    DBProvider.OLEDB,
                                    "[C6MartPeriodico].[PL_GetClientNegativeCurrentAccountsValue]",
                                    parameters);
            }

            if (result != null)
            {
                return decimal.Parse(result.ToString());
            }
            else
            {
                return decimal.Zero;
            }
        }

        #endregion

        /// <summary>
        /// Gets MT queries to execute for each tag
        /// </summary>
        /// <returns>StringCollection with all queries</returns>
        public static StringCollection getMTQueries(ReportType reportType, DataAccessLayer.DataAccessDE dataAccess)
        {
            // Collects the SQL text for each report section from the generator procedure in the
            // order the reader returns it. The procedure is always called in the C6MartPeriodico
            // schema; the setting only decides whether the periodicita parameter is sent.
            StringCollection stringCollection = new StringCollection();
            List<Parametro> parameters = new List<Parametro>();

            Parametro parameter = new Parametro();
            parameter.ParameterName = "idReport";
            parameter.DbType = DbType.Int32;
            parameter.Value = reportType.IdReport;
            parameters.Add(parameter);

            parameter = new Parametro();
            parameter.ParameterName = "idModello";
            parameter.DbType = DbType.Int32;
            parameter.Value = reportType.IdModello;
            parameters.Add(parameter);

            // Only the exact value "1" adds the periodicita parameter.
            bool isPeriodico = UtilityManager.getAppSetting("Periodico") == "1" ? true : false;
            if (isPeriodico)
            {
                parameter = new Parametro();
                parameter.ParameterName = "periodicita";
                parameter.DbType = DbType.String;
                // The value is the char 'T', not a string, and the parameter's DbType is String.
                parameter.Value = 'T';
                parameters.Add(parameter);
            }
            // The reader is disposed by the using block even if reading a row throws, so the
            // connection it holds is not left open.
            using (IDataReader reader = dataAccess.ExecuteDataReaderStoredProcedure(DBProvider.OLEDB, "[C6MartPeriodico].[GESTIONE_C6_S_Generator]", parameters))
            {
                while (reader.Read())
                {
                    string query = reader["querySqlSezione"].ToString();
                    // Sections with null or empty query text are skipped, because DBNull's
                    // ToString is empty, so the collection can have fewer entries than rows.
                    if (!string.IsNullOrEmpty(query))
                        stringCollection.Add(reader["querySqlSezione"].ToString());
                }
            }
            return stringCollection;
        }

        /// <summary>
        /// getEndThread
        /// </summary>
        public static int getEndThread(DataThread dataThread, int idReport, int docPage)
        {
            // In save-to-disk mode no database record is looked up and 0 is returned, which
            // callers must not read as a real id.
            if (UtilityManager.getAppSetting("SavePDFtoDISK") == "1")
                return 0;

            // The lookup is keyed by network, fiscal code and report type only.
            List<Parametro> parameters = new List<Parametro>();

            Parametro parameter = new Parametro();
            parameter.ParameterName = "Rete";
            parameter.DbType = DbType.AnsiStringFixedLength;
            parameter.Value = dataThread.Rete;
            parameters.Add(parameter);

            parameter = new Parametro();
            parameter.ParameterName = "CodiceFiscale";
            parameter.DbType = DbType.String;
            parameter.Value = dataThread.CodiceFiscale;
            parameters.Add(parameter);

            parameter = new Parametro();
            parameter.ParameterName = "TipoReport";
            parameter.DbType = DbType.String;
            parameter.Value = dataThread.TipoReport;
            parameters.Add(parameter);

            // The procedure name comes from configuration, so changing the lookup needs no code
            // change.
            string storedProcedureName = UtilityManager.getAppSetting("SP_GESTIONE_INSERT_PDF_FTP_GET_ID");

            try
            {
                // A null scalar converts to 0, and any exception becomes -1, so 0 can mean disk
                // mode or no id found, while -1 means failure.
                return Convert.ToInt32(dataThread.DataAccess.ExecuteScalarStoredProcedure(DBProvider.OLEDB, storedProcedureName, parameters));
            }
            catch (Exception)
            {
                return -1;
            }
        }

        /// <summary>
        /// setEndThread
        /// </summary>
        public static int setEndThread(DataThread dataThread, int idReport, int docPage)
        {
            // Mirrors getEndThread: in save-to-disk mode nothing is inserted and 0 is returned.
            if (UtilityManager.getAppSetting("SavePDFtoDISK") == "1")
                return 0;

            List<Parametro> parameters = new List<Parametro>();

            Parametro parameter = new Parametro();
            parameter.ParameterName = "Rete";
            parameter.DbType = DbType.AnsiStringFixedLength;
            parameter.Value = dataThread.Rete;
            parameters.Add(parameter);

            parameter = new Parametro();
            parameter.ParameterName = "CodiceFiscale";
            parameter.DbType = DbType.String;
            parameter.Value = dataThread.CodiceFiscale;
            parameters.Add(parameter);

            // The report type is compared as text with DIAGNOSI's name; any other type, not just
            // MONITORAGGIO, uses the monitoring PDF id.
            int idReportPDF = dataThread.TipoReport == TipoReport.DIAGNOSI.ToString() ? dataThread.IdReportPDFDiagnosi : dataThread.IdReportPDFMonitoraggio;
            // An id of 0 falls back to the idReport argument. For example, type DIAGNOSI with
            // IdReportPDFDiagnosi 0 and idReport 42 sends 42.
            idReportPDF = idReportPDF == 0 ? idReport : idReportPDF;

            parameter = new Parametro();
            parameter.ParameterName = "idReport";
            parameter.DbType = DbType.Int32;
            parameter.Value = idReportPDF;
            parameters.Add(parameter);

            parameter = new Parametro();
            parameter.ParameterName = "NomeFile";
            parameter.DbType = DbType.String;
            parameter.Value = dataThread.NomeFileReport;
            parameters.Add(parameter);

            parameter = new Parametro();
            parameter.ParameterName = "TipoReport";
            parameter.DbType = DbType.String;
            parameter.Value = dataThread.TipoReport;
            parameters.Add(parameter);

            parameter = new Parametro();
            parameter.ParameterName = "NumeroPagine";
            parameter.DbType = DbType.Int32;
            parameter.Value = docPage;
            parameters.Add(parameter);

            // Periodic threads also send the bank-side value and the contract code, so the
            // configured procedure must accept these two extra parameters in that mode.
            if (dataThread.Periodico)
            {
                parameter = new Parametro();
                parameter.ParameterName = "RFA";
                parameter.DbType = DbType.Decimal;
                parameter.Value = dataThread.Patrimoniobancaeltaractv;
                parameters.Add(parameter);

                parameter = new Parametro();
                parameter.ParameterName = "CodiceContratto";
                parameter.DbType = DbType.String;
                parameter.Value = dataThread.CodiceContratto;
                parameters.Add(parameter);
            }

            string storedProcedureName = UtilityManager.getAppSetting("QueryInserimentoPDF_FTP");
            
            // id starts as a non-null object so the error log can call ToString even when the
            // procedure call throws before assigning it.
            object id = new object();
            try
            {
                id = dataThread.DataAccess.ExecuteScalarStoredProcedure(DBProvider.OLEDB, storedProcedureName, parameters);
                // A null scalar converts to 0 without throwing; only a value that cannot convert,
                // or a failed call, reaches the catch and returns -1.
                return Convert.ToInt32(id);
            }
            catch (Exception ex)
            {
                // The scalar's text is appended directly after the report type with no separator.
                logger.Error(ex.Message + "::" + idReportPDF.ToString() + " " + dataThread.CodiceFiscale + " " + dataThread.TipoReport + id.ToString());
                return -1;
            }

        }

        /// <summary>
        /// ReplaceVariables
        /// </summary>
        /// <returns>'$/Area/$' corrisponde a AreaEstesa, '$/Progetto/$' corrisponde alla descrizione progetto '$/Intermediario/$' corrisponde all'intermediario della sezione</returns>
        public static string ReplaceVariables(string testodarimpiazzare, DataThread _dataThread)
        {
            // Tokens are replaced one after another on the whole string. Each token ends in "/$"
            // straight after its name, so replacing $/Area/$ first cannot alter $/AreaProgetto/$.
            // A null replacement value removes the token, because String.Replace treats null as
            // empty.
            string returnString = testodarimpiazzare;

            returnString = returnString.Replace("$/Area/$", _dataThread.AreaEstesa);
            // The check is case-sensitive on "Inv". For example, Area "Inv" with Progetto "Casa"
            // turns $/AreaProgettoA/$ into "al progetto Casa", while any other area gives
            // "all’area di " followed by AreaEstesa.
            if (_dataThread.Area != "Inv")
                returnString = returnString.Replace("$/AreaProgetto/$", _dataThread.AreaEstesa);
            else
                returnString = returnString.Replace("$/AreaProgetto/$", _dataThread.Progetto);

            if (_dataThread.Area != "Inv")
                returnString = returnString.Replace("$/AreaProgettoA/$", "all’area di " + _dataThread.AreaEstesa);
            else
                returnString = returnString.Replace("$/AreaProgettoA/$", "al progetto " + _dataThread.Progetto);

            if (_dataThread.Area != "Inv")
                returnString = returnString.Replace("$/AreaProgettoD/$", "dell’area di " + _dataThread.AreaEstesa);
            else
                returnString = returnString.Replace("$/AreaProgettoD/$", "del progetto " + _dataThread.Progetto);

            returnString = returnString.Replace("$/Progetto/$", _dataThread.Progetto);

            // Only the exact value "Altro" is expanded; every other intermediary name is inserted
            // as it is.
            if (_dataThread.Intermediario == "Altro")
                returnString = returnString.Replace("$/Intermediario/$", "Altro intermediario");
            else
                returnString = returnString.Replace("$/Intermediario/$", _dataThread.Intermediario);

            // Network "F" selects one bank name and every other network selects the other.
            if (_dataThread.Rete == "F")
                returnString = returnString.Replace("$/Banca/$", "Eltara");
            else
                returnString = returnString.Replace("$/Banca/$", "Galvonex Invest");

            // The replacement closes the open font element and opens a 6-point one, so the
            // template must have an enclosing font element around this token.
            returnString = returnString.Replace("$/FontSize/$", "</font><font pointSize='6'>font size, </font>");

            return returnString;
        }

        /// <summary>
        /// Splits the text on spaces and strips '$', '/', ',' and '.' from both ends of each word.
        /// Only a word that reduces to exactly "Area" or "AreaProgetto" triggers a Replace over the
        /// whole string. For example, "del $/AreaProgetto/$." reduces to "AreaProgetto" and is
        /// replaced, while a token joined to other text, as in "(x$/Area/$", is missed unless
        /// another word triggers it.
        /// </summary>
        public static string ReplaceVariables(string testodarimpiazzare, SezioneReport sezione)
        {
            string returnString = testodarimpiazzare;

            #region Sostituzioni Progetto & Area
            var delimitatoriSpazio = new[] { ' ' };
            var delimitatori = new[] { '$', '/', ',', '.' };

            // A single space is returned unchanged. An empty string splits into one empty word,
            // which matches nothing.
            if (testodarimpiazzare != " ")
            {
                string[] splitStrings = testodarimpiazzare.Split(delimitatoriSpazio);

                foreach (var element in splitStrings)
                {
                    var keyWord = element.TrimStart(delimitatori).TrimEnd(delimitatori);

                    switch (keyWord.TrimEnd(delimitatori))
                    {
                        case "Area":
                            returnString = returnString.Replace("$/Area/$", sezione.AreaProgettoDescrizione);
                            break;
                        case "AreaProgetto":
                            // The area code is compared case-insensitively here, unlike the
                            // DataThread overload, which matches "Inv" exactly.
                            if (sezione.AreaProgettoCodice.ToLower() != "inv")
                                returnString = returnString.Replace("$/AreaProgetto/$", sezione.AreaProgettoDescrizione);
                            else
                                returnString = returnString.Replace("$/AreaProgetto/$", sezione.NomeProgetto);
                            break;
                    }
                }
            }
            #endregion
            return returnString;
        }

        /// <summary>
        /// Same word scan as the previous overload, but when aggiuntaapici is true the project name
        /// is wrapped in two single quotes on each side, for example Casa becomes ''Casa''.
        /// </summary>
        public static string ReplaceVariables(string testodarimpiazzare, SezioneReport sezione, bool aggiuntaapici)
        {
            string returnString = testodarimpiazzare;

            #region Sostituzioni Progetto
            var delimitatoriSpazio = new[] { ' ' };
            var delimitatori = new[] { '$', '/', ',', '.' };

            if (testodarimpiazzare != " ")
            {
                string[] splitStrings = testodarimpiazzare.Split(delimitatoriSpazio);

                foreach (var element in splitStrings)
                {
                    var keyWord = element.TrimStart(delimitatori).TrimEnd(delimitatori);

                    switch (keyWord.TrimEnd(delimitatori))
                    {
                        case "Area":
                            returnString = returnString.Replace("$/Area/$", sezione.AreaProgettoDescrizione);
                            break;
                        case "AreaProgetto":
                            // The nested else belongs to the inner if, so the quoting flag matters
                            // only for the "inv" code; other codes always get the area
                            // description.
                            if (sezione.AreaProgettoCodice.ToLower() != "inv")
                                returnString = returnString.Replace("$/AreaProgetto/$", sezione.AreaProgettoDescrizione);
                            else
                                if (aggiuntaapici)
                                returnString = returnString.Replace("$/AreaProgetto/$", "''" + sezione.NomeProgetto + "''");
                            else
                                returnString = returnString.Replace("$/AreaProgetto/$", sezione.NomeProgetto);
                            break;
                    }
                }
            }
            #endregion
            return returnString;
        }

        /// <summary>
        /// Parses the class with the current culture's number rules and rounds it with
        /// Convert.ToInt32, which rounds halves to even (2.5 gives 2, 3.5 gives 4). For example,
        /// "3.6" becomes 4 and returns the beyond-class-3 text. Text that parses as neither number
        /// leaves value 0 and returns empty, as does any number outside 1 to 4.
        /// </summary>
        public static string GetRiskCreditClassName(string riskCreditClass)
        {
            float valueFromString;
            int value = 0;
            string message = string.Empty;

            // Whether "3,6" reads as 3.6 or 36 depends on the thread's culture, because float
            // parsing also allows thousands separators.
            if (float.TryParse(riskCreditClass, out valueFromString))
            {
                value = Convert.ToInt32(valueFromString);
            }
            else if (int.TryParse(riskCreditClass, out value)) { }

            if (value != 0)
            {
                switch (value)
                {
                    case 1:
                        message = Resource.RiskCreditClass1;
                        break;
                    case 2:
                        message = Resource.RiskCreditClass2;
                        break;
                    case 3:
                        message = Resource.RiskCreditClass3;
                        break;
                    case 4:
                        message = Resource.RiskCreditOltreClasse3;
                        break;
                    default:
                        message = string.Empty;
                        break;
                }
                return message;
            }
            return string.Empty;
        }

        /// <summary>
        /// Same parsing and rounding as GetRiskCreditClassName, mapping classes 1 to 10 to their
        /// issuer texts; 0, unparseable text or values above 10 give an empty string.
        /// </summary>
        public static string GetRiskCreditEmitClassName(string riskCreditClass)
        {
            float valueFromString;
            int value = 0;
            string message = string.Empty;

            if (float.TryParse(riskCreditClass, out valueFromString))
            {
                value = Convert.ToInt32(valueFromString);
            }
            else if (int.TryParse(riskCreditClass, out value)) { }

            if (value != 0)
            {
                switch (value)
                {
                    case 1:
                        message = Resource.RiskCreditClassEmit1;
                        break;
                    case 2:
                        message = Resource.RiskCreditClassEmit2;
                        break;
                    case 3:
                        message = Resource.RiskCreditClassEmit3;
                        break;
                    case 4:
                        message = Resource.RiskCreditClassEmit4;
                        break;
                    case 5:
                        message = Resource.RiskCreditClassEmit5;
                        break;
                    case 6:
                        message = Resource.RiskCreditClassEmit6;
                        break;
                    case 7:
                        message = Resource.RiskCreditClassEmit7;
                        break;
                    case 8:
                        message = Resource.RiskCreditClassEmit8;
                        break;
                    case 9:
                        message = Resource.RiskCreditClassEmit9;
                        break;
                    case 10:
                        message = Resource.RiskCreditClassEmit10;
                        break;
                    default:
                        message = string.Empty;
                        break;
                }
                return message;
            }
            return string.Empty;
        }

        #region IDisposable Members

        /// <summary>
        /// The instance holds nothing to release; Dispose exists so the class can be used in a
        /// using block.
        /// </summary>
        public void Dispose()
        {

        }

        #endregion

        /// <summary>
        /// Runs only for periodic threads and leaves the others untouched. The calculator's
        /// DataSource must be set before the three calcola calls. The three account values are then
        /// read through the thread's own data access object, so that object must be open when this
        /// runs.
        /// </summary>
        void bg(DataThread t)
        {
            if (t.Periodico)
            {
                RischioRelativo_PesoPercentuale calcoloPR = new RischioRelativo_PesoPercentuale();
                calcoloPR.DataSource = recuperaDatiCalcoloPeso_Rischio(t.DataAccess, t.Rete, t.CodiceFiscale);

                t.PesoPercentuale = calcoloPR.calcolaPeso();
                t.RischioRelativo = calcoloPR.calcolaRischio();
                t.ControvaloriTotali = calcoloPR.calcolaControvaloriAttuali();
                t.TotalNegativeCurrentAccountValue = getClientNegativeCurrentAccountsValue(t.DataAccess, t.Rete, t.CodiceFiscale);
                t.TotalSelfNegCurrentAccountValue = getClientSelfNegCurrentAccountValue(t.DataAccess, t.Rete, t.CodiceFiscale);
                t.SelfNegativeValue = getClientSelfNegative(t.DataAccess, t.Rete, t.CodiceFiscale);
            }
        }
    }
}
