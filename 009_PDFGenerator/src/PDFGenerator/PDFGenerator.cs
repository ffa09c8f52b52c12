/*
 * Builds one customer's PDF report and stores it. The constructor pins the thread culture and
 * records the report kind and model from the shared DataThread. Create then runs the steps in a
 * fixed order: customer data, the report body from createReport, the cover letter and an optional
 * commercial letter, the database insert, and finally the file write. createReport reads the model
 * rows from stored procedures and turns them into a tree of chapters, paragraphs and sections,
 * which is then drawn. The DataThread and the session table list are shared with every DocumentPDF
 * and SezioneReport built here. Any failure is logged, written to the error table when enabled,
 * and rethrown as a plain Exception that names the customer.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Configuration;
using System.Data;
using System.Diagnostics;
using System.Globalization;
using System.Linq;
using System.Threading;
using Amib.Threading;
using GardaZa.Utilities;
using LogFilePDF;
using NLog;
using PDFGenerator.BusinessLayer;

namespace PDFGenerator
{
    public class GeneratorePDF
    {
        private SmartThreadPool _smartThreadPool;
        private DataThread _dataThread;
        private ReportType _reportType;
        private string _tipoReport;
        private int _maxPDFGeneratorThreads;
        /// <summary>
        /// Session tables handed unchanged to every SezioneReport and to each
        /// SectionManager.GetDataSection call, so all sections and the side queries read the same
        /// session data.
        /// </summary>
        private List<SessionStruct> _tabelleSessione;

        /// <summary>
        /// Takes the session tables and the per-customer DataThread. It reads the generic report
        /// kind (TipoReport string) and the specific ReportType once, and later steps reuse both,
        /// so the DataThread must already know its report before this runs.
        /// </summary>
        public GeneratorePDF(List<SessionStruct> tabelleSessione,DataThread dataThread)
        {
            var culture = UtilityManager.getAppSetting("CultureToUse");
            // CurrentCulture and CurrentUICulture are per thread, so the culture from
            // "CultureToUse" only affects formatting done on the thread that ran this constructor.
            // Create should run on the same thread. A missing or unknown culture name makes the
            // CultureInfo constructor throw before any field is set.
            Thread.CurrentThread.CurrentCulture = new CultureInfo(culture);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(culture);
            
                _dataThread = dataThread;
                //il tipo generico di rapporto (monitoraggio o diagnosi)
                _tipoReport = dataThread.TipoReport;

                //il tipo specifico di rapporto: personal, con/altezza, dispos/progetto
                _reportType = dataThread.ReportType();
                
                _tabelleSessione = tabelleSessione;
            }


        /// <summary>
        /// Returns 0 when the PDF was written to the file system and -1 when it was not, either
        /// because the write failed or because the report identity lookup returned a negative id.
        /// Any exception is rethrown after logging, so callers see either a code or an exception,
        /// never both.
        /// </summary>
        public int Create()
        {
            var ambiente = ConfigurationManager.AppSettings["ambiente"];
            var cawTo_Bin = ConfigurationManager.AppSettings["cawTo_Bin"];
            var periodico = ConfigurationManager.AppSettings["Periodico"];
            // Only the exact string "1" enables the commercial letter. A missing key gives null
            // and leaves it out.
            var includeCommercialLetter = ConfigurationManager.AppSettings["IncludeCommercialLetter"];

            DocumentPDF docPDF = null;

            try
            {
                docPDF = new DocumentPDF(_dataThread, _tipoReport);
                // The document is published on the shared DataThread before any content is built,
                // so sections created later through the same DataThread can reach it.
                _dataThread.DocumentPDF = docPDF;
                //inserisco i dati del cliente e i dati dell'intermediario 
                docPDF.insertCliente();

                // The report body is drawn into docPDF before the letters are inserted. The
                // returned flag is always true, so only an exception from createReport stops the
                // flow here.
                var statusReport = createReport(docPDF);

                //inserire la lettera di accompagnamento
                docPDF.inserisciLettera();


                if (includeCommercialLetter == "1")
                {
                    docPDF.inserisciCommercialeLettera();
                }

                //inserizione sul DB seguente il merge delle lettere e del report;
                //restituisce l'id del pdf_report
                int idReport = docPDF.insertIntoDB();

                // The insert log is written only for a positive report id and when the DataThread
                // itself is not periodic. This test uses the DataThread property, not the
                // "Periodico" app setting read above.
                if (idReport > 0 && !_dataThread.Periodico)
                {
                    //INSERIMENTO LOG
                    GestoreLogPDF gestLog = new GestoreLogPDF(idReport);
                    gestLog.scriviLog(LogFilePDF.EventLog.Inserimento);
                }

                //gestisco il check sulla eliminazione del file all'interno del file system
                int retIdReport = 0;

                // When the "Periodico" setting is "1", the existing report identity for this
                // network and fiscal code is looked up and its file is deleted before the new one
                // is written. In any other case retIdReport stays 0 and the write below always
                // happens.
                if (periodico == "1")
                {
                    // Only the first letter of the report kind is passed, for example "DIAGNOSI"
                    // gives "D". An empty TipoReport makes Substring throw, and the generic
                    // handler below catches it.
                    retIdReport = docPDF.getIdentityReport(_dataThread.Rete,
                        _dataThread.CodiceFiscale,
                        _dataThread.TipoReport.Substring(0, 1));
                    docPDF.deleteReportSuFileSystem(retIdReport, _dataThread.NomeFileReport);
                }

                // Stays false on the negative-id path, so that path always ends with a return of
                // -1.
                bool fileScritto = false;
                //scrivo il file fuori in modo da sganciare il pdf from DB; con regola di nommaggio c6_prodotto_dataOra del DB
                idReport =
                    BusinessLayer.UtilityBusinessLayer.setEndThread(_dataThread, idReport, docPDF.NumPage);

                // A negative identity skips the file write. Instead, the fiscal-code revert
                // procedure named in configuration is called with the fiscal code and network. Any
                // error in that call is only logged, so the method still returns -1 normally.
                if (retIdReport < 0)
                {
                    try
                    {
                        logger.Error(retIdReport.ToString());
                        // The revert procedure gets just two named parameters with no DbType set,
                        // unlike the typed parameters used elsewhere in this class.
                        var parameters = new List<Parametro>
                        {
                            new Parametro {ParameterName = "FiscalCode", Value = _dataThread.CodiceFiscale},
                            new Parametro {ParameterName = "Rete", Value = _dataThread.Rete}
                        };

                        using (var dataAccessDe = new DataAccessLayer.DataAccessDE(DBProvider.Oracle))
                        {
                            dataAccessDe.ExecuteNonQueryStoredProcedure(DBProvider.Oracle,
                                ConfigurationManager.AppSettings.Get("SP_GESTIONE_PDF_REVERT_FISCAL_CODE"), parameters);
                        }
                    }
                    catch (Exception ex)
                    {
                        logger.Error(ex.Message);
                    }
                    
                }
                else
                {
                    // The id written here is the value returned by setEndThread, which replaced
                    // the one from insertIntoDB, so the file name follows whatever setEndThread
                    // returns.
                    fileScritto = docPDF.scriviSuFileSystem(idReport);
                }

                // Any write failure maps to -1. Success is the only way to reach 0.
                if (!fileScritto)
                    return -1;

                return 0;
            }
            catch (DataBaseException ex)
            {
                // C# requires the DataBaseException handler to come before the general Exception
                // handler. The empty catch around logging keeps a logging failure from skipping
                // the database error write and the rethrow.
                try
                {
                    logger.Error(ex.Message + _dataThread.CodiceFiscale + _dataThread.Rete);
                    logger.Error(getException(ex));

                }
                catch
                {
                }
                
                Console.WriteLine(ex.Message);
                // The same value is passed as both the error code and the locale id. Because it is
                // non-zero, the locale parameter is sent as a number and not as DBNull.
                ScriviErroreNelDB(_dataThread.DataAccess, -292929,
                   "Errore nel PDFGeneretor: " + getDataBaseException(ex), -292929, "Gestore PDF", "Gestore PDF");
                //in caso di DataBaseException cmq verrò ripreso dall'osservatore e avrò il dettaglio sql in caso di poco.
                var message = ex.Message;
                // The customer's fiscal code, network and agent are appended straight after the
                // original message, with no separator before "Cliente:".
                message += "Cliente: " + _dataThread.CodiceFiscale + "; PB_Rete: " + _dataThread.Rete + _dataThread.Agente;
                var newEx = new Exception(message);
                // The new Exception carries only the text. Callers get neither the
                // DataBaseException type nor its SQL details, which are kept only in the log and
                // the error table.
                throw newEx;
            }
            catch (Exception ex)
            {
                try
                {
                    logger.Error(ex.Message + _dataThread.CodiceFiscale + _dataThread.Rete);
                    logger.Error(getException(ex));
                }
                catch
                {
                }
                
                Console.WriteLine(ex.Message);
                // Unlike the branch above, this one records the general exception layout, with
                // type, inner exception and frames, but no SQL parameters.
                ScriviErroreNelDB(_dataThread.DataAccess, -292929,
                    "Errore nel PDFGeneretor: " + getException(ex), -292929, "Gestore PDF", "Gestore PDF");
                var message = ex.Message;
                message += "Cliente: " + _dataThread.CodiceFiscale + "; PB_Rete: " + _dataThread.Rete + _dataThread.Agente;
                var newEx = new Exception(message);
                // Wraps every other exception type the same way. The original stack trace survives
                // only in the log and the error table.
                throw newEx;
            }
            finally
            {
                docPDF = null;
            }
        }

        /// <summary>
        /// Flattens a DataBaseException into one string made of labelled pieces, each ending with
        /// the "#/n#" marker. It covers the SQL file, the connection string without credentials,
        /// each parameter, the wrapped exception's message and source, and the formatted stack
        /// trace.
        /// </summary>
        private static string getDataBaseException(DataBaseException ecc)
        {
            var sDestinazione = "";
            sDestinazione += "#/n#";
            sDestinazione += "  Informazioni Comando SQL:#/n#";
            sDestinazione = sDestinazione + "    sql file name: " + ecc.SqlFileName + "#/n#";
            sDestinazione = sDestinazione + "    connection string: " + ecc.ConnectionStringWithoutCredentials + "#/n#";
            if (ecc.Parameters != null)
            {
                foreach (var o in ecc.Parameters)
                {
                    sDestinazione += "#/n#";
                    sDestinazione = sDestinazione + "     parametro: " + o.ParameterName + "#/n#";
                    sDestinazione = sDestinazione + "     dimensione: " + o.Size + "#/n#";
                    sDestinazione = sDestinazione + "     direzione: " + o.Direction + "#/n#";
                    sDestinazione = sDestinazione + "     tipo: " + o.DbType + "#/n#";
                    if (o.Value == null)
                        sDestinazione += "     valore: null#/n#";
                    else
                    {
                        var valore = "";
                        // The cut depends on the declared Size, not the value's length. For
                        // example, Size 1000 with a 300-character value prints all 300 characters,
                        // while Size 200 prints the whole value however long it is.
                        if (o.Size > 500)
                        {
                            valore = "     valore: null(sono visualizzati solo i primi 500 bytes): " +
                                     o.Value.ToString().Substring(0, Math.Min(500, o.Value.ToString().Length));
                        }
                        else
                        {
                            valore = "     valore: " + o.Value;
                        }
                        sDestinazione = sDestinazione + valore + "#/n#";
                    }
                }
            }
            sDestinazione += "#/n#";
            sDestinazione += "    tipo: DataBaseException#/n#";
            sDestinazione = sDestinazione + "    descrizione: " + ecc.Eccezione.Message + "#/n#";
            sDestinazione = sDestinazione + "    sorgente: " + ecc.Eccezione.Source + "#/n#";
            // The trace comes from the DataBaseException itself, while the description and source
            // come from its Eccezione property.
            sDestinazione = sDestinazione + "    traccia: " + FormattaErrore(ecc.StackTrace) + "#/n#";
            return sDestinazione;
        }

        /// <summary>
        /// Same layout as getDataBaseException for an ordinary exception. Only one level of
        /// InnerException is reported, so deeper nested causes are not included.
        /// </summary>
        private static string getException(Exception ecc)
        {
            var sDestinazione = "";
            sDestinazione += "#/n#";
            sDestinazione = sDestinazione + "    tipo: " + ecc.GetType() + "#/n#";
            sDestinazione = sDestinazione + "    descrizione: " + ecc.Message + "#/n#";
            sDestinazione = sDestinazione + "    sorgente: " + ecc.Source + "#/n#";
            // Only the first inner exception's message and source are added, and its stack trace
            // is not.
            if (ecc.InnerException != null)
            {
                sDestinazione = sDestinazione + "    descrizione Inner: " + ecc.InnerException.Message + "#/n#";
                sDestinazione = sDestinazione + "    sorgente Inner: " + ecc.InnerException.Source + "#/n#";
            }
            sDestinazione = sDestinazione + "    traccia: " + FormattaErrore(ecc.StackTrace) + "#/n#";
            return sDestinazione;
        }

        private static string FormattaErrore(string errore)
        {
            const string METODO = " at ";
            const string PATH_FILE = " in ";
            const string LINEA = ":line ";
            // Every " at " becomes "@", so a " at " inside a method name or path would also split
            // a frame there.
            var sDestinazione = errore.Replace(METODO, "@");
            var degistro = "#/n#";
            // The text before the first " at " is usually only whitespace, and the empty-check
            // below skips it.
            var arrErrore = sDestinazione.Split('@');
            foreach (var s in arrErrore)
            {
                var oc = s.Trim();
                // Pieces that are empty after trimming produce no output.
                if (oc != "")
                {
                    oc = oc.Replace(PATH_FILE, "@");
                    var a = oc.Split('@');
                    // Exactly one " in " with a ":line " is expected per frame. A frame with more
                    // pieces, or without a line (Mono writes "in <module>:0"), is reported with its
                    // method text only.
                    if (a.GetUpperBound(0) == 1 && a[1].Contains(LINEA))
                    {
                        degistro = degistro + "      metodo: " + a[0] + "#/n#";
                        // Only the first ":line " is used. cc[1] is the text after it up to the
                        // next "@", which is the line number in the usual layout.
                        var ordineB = a[1].Replace(LINEA, "@");
                        var cc = ordineB.Split('@');
                        degistro = degistro + "      percorsoFile: " + cc[0] + "#/n#";
                        degistro = degistro + "      linea: " + cc[1] + "#/n#";
                        degistro += "#/n#";
                    }
                    else
                    {
                        degistro = degistro + "      metodo: " + a[0] + "#/n#";
                    }
                }
            }
            return degistro;
        }


        // scrive l'errore nel DB
        private void ScriviErroreNelDB(DataAccessLayer.DataAccessDE dataAccess,int codiceErrore, string descrizioErrore, 
            int localeId, string nomePackage, string descrizionePackage)
        {
            // Int32.Parse runs outside the try, so a missing or non-numeric "scriviErroreNelDB"
            // setting throws from inside the caller's catch block and replaces the exception being
            // handled. Any number other than 1 turns the write off.
            var scriviErroreNelDB = Int32.Parse(ConfigurationManager.AppSettings["scriviErroreNelDB"]);
            if (scriviErroreNelDB == 1)
            {
                try
                {
                    var parameters = new List<Parametro>();

                    var param = new Parametro();
                    param.DbType = DbType.Int32;
                    param.ParameterName = "codiceErrore";
                    param.Value = codiceErrore;
                    parameters.Add(param);

                    param = new Parametro();
                    param.DbType = DbType.String;
                    param.ParameterName = "descrizioErrore";
                    param.Value = descrizioErrore;
                    parameters.Add(param);

                    param = new Parametro();
                    param.DbType = DbType.DateTime;
                    param.ParameterName = "dataTime";
                    param.Value = DateTime.Now;
                    parameters.Add(param);

                    param = new Parametro();
                    param.DbType = DbType.String;
                    param.ParameterName = "localeID";
                    // A locale id of 0 is sent as DBNull. Any other value is sent as a number,
                    // even though the parameter is typed as String.
                    if (localeId == 0)
                        param.Value = DBNull.Value;
                    else
                        param.Value = localeId;
                    parameters.Add(param);

                    param = new Parametro();
                    param.DbType = DbType.String;
                    param.ParameterName = "descrizionePackage";
                    param.Value = descrizionePackage;
                    parameters.Add(param);

                    param = new Parametro();
                    param.DbType = DbType.String;
                    param.ParameterName = "nomePackage";
                    param.Value = nomePackage;
                    parameters.Add(param);

                    // The six parameters go to the error-insert procedure in this fixed order:
                    // code, description, timestamp, locale, package description, package name.
                    DataAccess.ExecuteNonQueryStoredProcedure(DBProvider.Oracle, "[C6Mart].[UT_INSERT_ERROR]",
                        parameters);
                }

                catch (Exception ex)
                {
                    // A failure to record the error is only printed to the console. It never
                    // reaches the caller, so Create still rethrows the original problem.
                    Console.WriteLine(ex.Message);
                }
            }
        }
        

        /// <summary>
        /// Runs an external program and waits for it, unless the environment name is exactly
        /// "SVILUPPO", which is case-sensitive. A start or wait failure is rethrown as an Exception
        /// that names the program and the machine.
        /// </summary>
        private static void StartTng(string ambiente, string cawTo_Bin, string argomentiCaw)
        {
            if (!ambiente.Equals("SVILUPPO"))
            {
                // This placeholder means the finally block has an instance to close when
                // Process.Start throws before assigning one.
                Process process = new Process();
                try
                {
                    process = Process.Start(cawTo_Bin, argomentiCaw);
                    // Polls HasExited until the process ends, so the calling thread is held for
                    // the program's whole run.
                    while (!process.HasExited)
                    {
                    }
                }
                catch (Exception ex)
                {
                    // The original exception is kept only as message text, not as InnerException.
                    throw new Exception("cawTo_Bin: Non riesco ad eseguire " + cawTo_Bin + " sulla macchina " + System.Environment.MachineName + ":" + ex.Message);
                }
                finally
                {
                    process.Close();
                    process.Dispose();
                }//try
            }//if(!ambiente.Equals("SVILUPPO"))
        }


        //funzione che crea il pdf all'interno del documento
        private bool createReport(DocumentPDF doc)
        {
            // Builds the chapter, paragraph and section tree for one report and draws it into doc.
            // The side tables are loaded first because chapter and paragraph choices depend on
            // their row counts. Report.Disegna runs only after every chapter has been added.
            var report = new Report(_reportType.TipoReport);
            DataTable dtIntermediari = new DataTable();

            // Intermediaries are loaded for every report kind. The count decides how the
            // "intermediario" chapter is titled.
            dtIntermediari = GetIntermediari();
            DataSet dsProdottiProtetti = new DataSet();

            // Protected products, bonus and monitored areas are loaded only for MONITORAGGIO
            // reports. For other kinds these DataSets stay empty, with no tables at all.
            if (report.Tipo == TipoReport.MONITORAGGIO)
            {
                var dtPP = GetProdottiProtetti();
                dtPP.TableName = "ProdottiProtetti";
                // The copy is stored under a fixed table name, and AddParagrafiToCapitolo looks
                // tables up by that name ("ProdottiProtetti", "AreeMonitorate").
                dsProdottiProtetti.Tables.Add(dtPP.Copy());
            }

            DataSet dsBonus = new DataSet();
            if (report.Tipo == TipoReport.MONITORAGGIO)
            {
                var dtBonus = GetBonus();
                dtBonus.TableName = "Bonus";
                dsBonus.Tables.Add(dtBonus.Copy());
            }

            DataSet dsAreeBisognoProgetto = new DataSet();
            if (report.Tipo == TipoReport.MONITORAGGIO)
            {
                var dtAreeMonitorate = GetAreeMonitorate();
                dtAreeMonitorate.TableName = "AreeMonitorate";
                // The document keeps the original monitored-area table and its row count, while
                // the DataSet passed to the paragraphs holds a separate copy.
                doc.AreasCount = dtAreeMonitorate.Rows.Count;
                doc.Areas = dtAreeMonitorate;
                dsAreeBisognoProgetto.Tables.Add(dtAreeMonitorate.Copy());
            }
            
            // One flat result set describes the whole model: chapter, paragraph and section
            // columns repeated on every row. It is also published on the DataThread as Schema for
            // the sections built later.
            DataTable tabellaDati = getData(_reportType.IdReport, _reportType.IdModello);
            _dataThread.Schema = tabellaDati;
            
            // Constraint rows depend only on the model. AddSezioniToParagrafo filters them per
            // section code.
            var tabellaVincoli = getDataVincoli(_reportType.IdModello);
            report.DocumentPDF = doc;

            #region Associazione dati agli oggetti della struttura
            //creo un dataView con l'elenco distinto dei capitoli
            DataView dv = new DataView(tabellaDati);
            // Passing true to ToTable keeps one row per distinct combination of these chapter
            // columns. A chapter whose texts differ between model rows would therefore appear more
            // than once.
            var dtCapitoli = dv.ToTable(true, "idCapitolo", "titoloCapitolo", "testoCapitolo",
                 "testoCapitoloAlternativo", "querySqlCapitolo",
                 "nuovaPaginaCapitolo");

            

            // per ogni capitolo dovrò prendere l'associazione dei dati sul DB con i relativi dati e
            // impostarli nella classe del Model, la quale poi verrà disegnata e trasformata in un documento 
            foreach (DataRow dr in dtCapitoli.Rows)
            {
                CapitoloReport capitolo;
                // querySqlCapitolo decides the chapter kind, ignoring case. A DBNull value turns
                // into "" through ToString and takes the empty-query branch, and any other
                // unrecognised value produces no chapter at all.
                if (dr["querySqlCapitolo"].ToString().ToLower() == "intermediario")
                {
                    // With exactly one intermediary the chapter is named after it. With none or
                    // several, the title from the model is kept.
                    if (dtIntermediari.Rows.Count == 1)
                    {
                        capitolo = new CapitoloReport(Convert.ToInt32(dr["idCapitolo"]), dr);
                        capitolo.Intermediario = dtIntermediari.Rows[0]["Intermediario"].ToString();
                        // For "altro" in any case only the title changes, and the introduction
                        // from the model is kept.
                        if (capitolo.Intermediario.ToLower() == "altro")
                            capitolo.Titolo = "Dettaglio Altro intermediario";
                        else
                        {
                            capitolo.Titolo = "Dettaglio " + capitolo.Intermediario;
                            capitolo.TestoIntroduttivo = "Questo capitolo fornisce una rappresentazione del patrimonio finanziario che Lei detiene presso " +
                                                      capitolo.Intermediario + ".";
                        }
                        AddParagrafiToCapitolo(capitolo, tabellaDati, tabellaVincoli, null);
                        report.Add(capitolo);
                    }
                    else
                    {
                        capitolo = new CapitoloReport(Convert.ToInt32(dr["idCapitolo"]), dr);
                        AddParagrafiToCapitolo(capitolo, tabellaDati, tabellaVincoli, null);
                        report.Add(capitolo);
                    }
                }
                else if (dr["querySqlCapitolo"].ToString().ToLower().Equals("prodottiprotetti"))
                {
                    // Tables[0] exists only when the MONITORAGGIO branch above filled this set.
                    // With zero product rows the chapter is left out.
                    if (dsProdottiProtetti.Tables[0].Rows.Count > 0)
                    {
                        capitolo = new CapitoloReport(Convert.ToInt32(dr["idCapitolo"]), dr);
                        capitolo.Intermediario = string.Empty;
                        AddParagrafiToCapitolo(capitolo, tabellaDati, tabellaVincoli, dsProdottiProtetti);
                        report.Add(capitolo);
                    }
                }
                else if (dr["querySqlCapitolo"].ToString().ToLower().Equals("bonus"))
                {
                    // Same rule as protected products. The bonus chapter appears only when the
                    // bonus table has rows.
                    if (dsBonus.Tables[0].Rows.Count > 0)
                    {
                        capitolo = new CapitoloReport(Convert.ToInt32(dr["idCapitolo"]), dr);
                        capitolo.Intermediario = string.Empty;
                        AddParagrafiToCapitolo(capitolo, tabellaDati, tabellaVincoli, dsBonus);
                        report.Add(capitolo);
                    }
                }
                else if (dr["querySqlCapitolo"].ToString() == String.Empty)
                {
                    // Chapters without a query receive the monitored-area set, which is empty
                    // outside MONITORAGGIO reports.
                    capitolo = new CapitoloReport(Convert.ToInt32(dr["idCapitolo"]), dr);
                    capitolo.Intermediario = string.Empty;
                    AddParagrafiToCapitolo(capitolo, tabellaDati, tabellaVincoli, dsAreeBisognoProgetto);
                    report.Add(capitolo);
                }
            }//for
            #endregion

            // Drawing happens once, after the whole tree is built, so chapters added after this
            // call would not appear.
            report.Disegna();

            return true;
        }

        /// <summary>
        /// Adds one or more paragraphs to the chapter for each distinct paragraph row in the model.
        /// Special query names expand a single model row into several paragraphs that share the
        /// same Id, each with its own context. That context (intermediary, area, project or
        /// product) is later copied into the sections.
        /// </summary>
        private void AddParagrafiToCapitolo(CapitoloReport capitolo, DataTable tabellaDati, DataTable tabellaVincoli,
            DataSet dsAreeBisognoProgetto)
        {
            //ricerco il riferimento del dtAssociazCapitolo ad un dato capitolo
            //in modo da selezionare tutti i paragrafi associati
            DataView dvp = new DataView(tabellaDati);
            // The filter is built by concatenating text. This works because capitolo.Id is an int
            // taken from the model.
            dvp.RowFilter = "idCapitolo = " + capitolo.Id;
            var dtParagrafi = dvp.ToTable(true, "idParagrafo", "ordineParagrafo", "titoloParagrafo",
                 "sottoTitoloParagrafo", "testoParagrafo", "querySqlParagrafo",
                 "indicizzatoParagrafo", "SpazioNecessarioSezioneSuccessiva");

            ParagrafoReport paragrafo = null;
            var idParagrafoCorrente = -1;
            foreach (DataRow dp in dtParagrafi.Rows)
            {
                idParagrafoCorrente = Convert.ToInt32(dp["idParagrafo"]);

                // This default paragraph is used by the final else branch and by the fallback
                // branches of the credit-risk cases.
                paragrafo = new ParagrafoReport(Convert.ToInt32(dp["idParagrafo"]), dp);
                paragrafo.SpazioNecessarioSezioneSuccessiva = dp["SpazioNecessarioSezioneSuccessiva"] == DBNull.Value
                    ? 0
                    : Convert.ToInt32(dp["SpazioNecessarioSezioneSuccessiva"]);

                // For a DIAGNOSI report with at least one intermediary, the order is Complessivo
                // (with the title), then BF, then one paragraph per intermediary. For example,
                // intermediaries A and B produce four paragraphs: Complessivo, BF, A, B.
                if (dp["querySqlParagrafo"].ToString().ToLower() == "rischiocredito")
                {
                    // ToUpper makes the kind check case-insensitive. Any kind other than DIAGNOSI
                    // gets a single titled paragraph with no intermediary set.
                    if (_tipoReport.ToUpper() == "DIAGNOSI")
                    {
                        var dtIntermediari = new DataTable();
                        dtIntermediari = GetIntermediari();
                        // The intermediaries are queried again here for each credit-risk
                        // paragraph. No result from createReport is reused.
                        if (dtIntermediari.Rows.Count >= 1)
                        {
                            paragrafo = new ParagrafoReport(Convert.ToInt32(dp["idParagrafo"]), dp);
                            paragrafo.Titolo = "Approfondimento Rischio Credito";
                            paragrafo.SpazioNecessarioSezioneSuccessiva = dp["SpazioNecessarioSezioneSuccessiva"] ==
                                                                          DBNull.Value
                                ? 0
                                : Convert.ToInt32(dp["SpazioNecessarioSezioneSuccessiva"]);
                            paragrafo.IntermediarioPar = "Complessivo";
                            AddSezioniToParagrafo(capitolo, paragrafo, tabellaDati, tabellaVincoli);
                            capitolo.Add(paragrafo);

                            paragrafo = new ParagrafoReport(Convert.ToInt32(dp["idParagrafo"]), dp);
                            paragrafo.SpazioNecessarioSezioneSuccessiva = dp["SpazioNecessarioSezioneSuccessiva"] ==
                                                                          DBNull.Value
                                ? 0
                                : Convert.ToInt32(dp["SpazioNecessarioSezioneSuccessiva"]);
                            paragrafo.IntermediarioPar = "BF";
                            AddSezioniToParagrafo(capitolo, paragrafo, tabellaDati, tabellaVincoli);
                            capitolo.Add(paragrafo);


                            // Each intermediary row adds another paragraph with the same Id,
                            // labelled with that intermediary's name.
                            foreach (DataRow dr in dtIntermediari.Rows)
                            {
                                paragrafo = new ParagrafoReport(Convert.ToInt32(dp["idParagrafo"]), dp);
                                paragrafo.SpazioNecessarioSezioneSuccessiva =
                                    dp["SpazioNecessarioSezioneSuccessiva"] == DBNull.Value
                                        ? 0
                                        : Convert.ToInt32(dp["SpazioNecessarioSezioneSuccessiva"]);
                                paragrafo.IntermediarioPar = dr["Intermediario"].ToString();
                                AddSezioniToParagrafo(capitolo, paragrafo, tabellaDati, tabellaVincoli);
                                capitolo.Add(paragrafo);
                            }
                        }
                        else
                        {
                            // With no intermediaries only the BF paragraph remains, reusing the
                            // default paragraph built above.
                            paragrafo.Titolo = "Approfondimento Rischio Credito";
                            paragrafo.IntermediarioPar = "BF";
                            AddSezioniToParagrafo(capitolo, paragrafo, tabellaDati, tabellaVincoli);
                            capitolo.Add(paragrafo);
                        }
                    }
                    else
                    {
                        // IntermediarioPar stays unset here, so AddSezioniToParagrafo does not
                        // overwrite the sections' IntermediarioSez.
                        paragrafo.Titolo = "Approfondimento Rischio Credito";
                        AddSezioniToParagrafo(capitolo, paragrafo, tabellaDati, tabellaVincoli);
                        capitolo.Add(paragrafo);
                    }
                }

                else if (dp["querySqlParagrafo"].ToString().ToLower() == "rischiocreditonew")
                {
                    // The new variant has a fixed order: BF, then "Altri Istituti", then
                    // Complessivo, which is the only one given the title. Intermediaries are not
                    // listed one by one.
                    if (_tipoReport.ToUpper() == "DIAGNOSI")
                    {
                        var dtIntermediari = new DataTable();
                        dtIntermediari = GetIntermediari();
                        if (dtIntermediari.Rows.Count >= 1)
                        {
                            paragrafo = new ParagrafoReport(Convert.ToInt32(dp["idParagrafo"]), dp);
                            paragrafo.SpazioNecessarioSezioneSuccessiva = dp["SpazioNecessarioSezioneSuccessiva"] ==
                                                                          DBNull.Value
                                ? 0
                                : Convert.ToInt32(dp["SpazioNecessarioSezioneSuccessiva"]);
                            paragrafo.IntermediarioPar = "BF";
                            AddSezioniToParagrafo(capitolo, paragrafo, tabellaDati, tabellaVincoli);
                            capitolo.Add(paragrafo);

                            paragrafo = new ParagrafoReport(Convert.ToInt32(dp["idParagrafo"]), dp);
                            paragrafo.SpazioNecessarioSezioneSuccessiva = dp["SpazioNecessarioSezioneSuccessiva"] ==
                                                                          DBNull.Value
                                ? 0
                                : Convert.ToInt32(dp["SpazioNecessarioSezioneSuccessiva"]);
                            paragrafo.IntermediarioPar = "Altri Istituti";
                            AddSezioniToParagrafo(capitolo, paragrafo, tabellaDati, tabellaVincoli);
                            capitolo.Add(paragrafo);

                            // The titled Complessivo paragraph comes last here, the reverse of the
                            // older credit-risk layout above.
                            paragrafo = new ParagrafoReport(Convert.ToInt32(dp["idParagrafo"]), dp);
                            paragrafo.Titolo = "Approfondimento Rischio Credito";
                            paragrafo.SpazioNecessarioSezioneSuccessiva = dp["SpazioNecessarioSezioneSuccessiva"] ==
                                                                          DBNull.Value
                                ? 0
                                : Convert.ToInt32(dp["SpazioNecessarioSezioneSuccessiva"]);
                            paragrafo.IntermediarioPar = "Complessivo";
                            AddSezioniToParagrafo(capitolo, paragrafo, tabellaDati, tabellaVincoli);
                            capitolo.Add(paragrafo);
                        }
                        else
                        {
                            paragrafo.Titolo = "Approfondimento Rischio Credito";
                            paragrafo.IntermediarioPar = "BF";
                            AddSezioniToParagrafo(capitolo, paragrafo, tabellaDati, tabellaVincoli);
                            capitolo.Add(paragrafo);
                        }
                    }
                    else
                    {
                        paragrafo.Titolo = "Approfondimento Rischio Credito";
                        AddSezioniToParagrafo(capitolo, paragrafo, tabellaDati, tabellaVincoli);
                        capitolo.Add(paragrafo);
                    }
                }
                    //se il paragrafo è areeMonitorate aggiungo tanti paragrafi quante sono le aree monitorate
                else if (dp["querySqlParagrafo"].ToString().ToLower() == "areemonitorate")
                {
                    // Counts the investment areas handled so far. Only the first one counted stays
                    // indexed.
                    int numInvestimenti = 0;
                    // Requires a DataSet holding an "AreeMonitorate" table, which createReport
                    // fills only for MONITORAGGIO reports. The filtered rows give the number of
                    // investment areas used for the subtitle rule and for
                    // NumeroProgettiInvestimento.
                    DataRow[] dataRowInvestimenti =
                        dsAreeBisognoProgetto.Tables["AreeMonitorate"].Select(" Need_Area = 'Inv'");
                    int numAreeAppartenentiTipologiaBds = dataRowInvestimenti.Length;

                    // Each monitored-area row becomes its own paragraph under the same paragraph
                    // Id. For example, three area rows give three paragraphs.
                    foreach (DataRow dr in dsAreeBisognoProgetto.Tables["AreeMonitorate"].Rows)
                    {
                        paragrafo = new ParagrafoReport(idParagrafoCorrente, dp);
                        paragrafo.Titolo = dr["Need_Estesa"].ToString();
                        paragrafo.AreaProgettoDescrizione = dr["Need_Estesa"].ToString();

                        if (dr["Nome_Progetto"].ToString() != null)
                        { paragrafo.CodiceAreaSelf = dr["Nome_Progetto"].ToString(); }
                        else paragrafo.CodiceAreaSelf = "";

                        paragrafo.AreaProgettoCodice = dr["Need_Area"].ToString();
                        paragrafo.AreaProgettoSottoMonitoraggio = dr["areaprogettosottomonitoraggio"] != DBNull.Value &&
                                                                  Convert.ToBoolean(dr["areaprogettosottomonitoraggio"]);
                        if (dr["Ordinamento_Progetto"] != null && !dr["Ordinamento_Progetto"].Equals(DBNull.Value))
                            paragrafo.OrdinamentoProgettoPerAreeMonitorate =
                                Convert.ToInt32(dr["Ordinamento_Progetto"]);
                        


                        // Every area other than investment gets the project name "Default". The
                        // sections later use NomeProgetto to pick their content.
                        if (dr["Need_Area"].ToString().ToLower() != "inv")
                            paragrafo.NomeProgetto = "Default";
                        else
                        {
                            paragrafo.NomeProgetto = dr["Nome_Progetto"].ToString();
                            // A single investment area with the generic project name gets no
                            // subtitle. Any other case shows the project name as the subtitle.
                            if (numAreeAppartenentiTipologiaBds == 1 &&
                                dr["Nome_Progetto"].ToString().ToLower() == "progetto investimento")
                                paragrafo.SottoTitolo = string.Empty;
                            else paragrafo.SottoTitolo = dr["Nome_Progetto"].ToString();

                            paragrafo.NumeroProgettiInvestimento = dataRowInvestimenti.Length;
                            //imposto tutti i protetti non indicizzati a partire dal secondo
                            //protetto in poi in modo da riportare parte dei dati nell'indice
                            if (numInvestimenti > 0)
                                paragrafo.Indicizzato = false;

                            //il paragrafo che fa riferimento al progetto non associato ad alcuna area
                            //viene contato solo se sotto monitoraggio
                            if (paragrafo.Id == 61)
                            {
                                // Worked example: if paragraph 61's first investment row is not
                                // monitored, the counter stays 0, so the next investment row still
                                // stays indexed.
                                if (paragrafo.AreaProgettoSottoMonitoraggio)
                                {
                                    numInvestimenti++;
                                }
                            }
                            else
                            {
                                numInvestimenti++;
                            }
                        }
                        AddSezioniToParagrafo(capitolo, paragrafo, tabellaDati, tabellaVincoli);
                        capitolo.Add(paragrafo);
                    }
                }
                else //siccome i valori mi possono arrivare da due SP differenti
                //riporto il paragrafo prodottiProtetti legato alla lista delle tipologie di prodotti associati al cliente
                //e non alla tabella piuttosto che alla view (BusinessLayer.Comp.Prodotti)
                {
                    // Requires a "ProdottiProtetti" table, which only the protected-products
                    // chapter passes in.
                    if (dp["querySqlParagrafo"].ToString().ToLower() == "prodottiprotetti")
                    {
                        foreach (DataRow dr in
                            dsAreeBisognoProgetto.Tables["ProdottiProtetti"].Rows)
                        {
                            // Only product rows whose TipoParagrafo equals this paragraph's
                            // subtitle produce paragraphs. If no row matches, this model paragraph
                            // adds nothing.
                            if (dp["SottoTitoloParagrafo"].ToString().Equals(dr["TipoParagrafo"]))
                            {
                                paragrafo = new ParagrafoReport(idParagrafoCorrente, dp);
                                // For example, "Polizza" with contract "123" gives "Polizza -
                                // contratto 123". Without a contract, only the description is
                                // used.
                                paragrafo.Titolo = !string.IsNullOrEmpty(dr["Contratto"].ToString())
                                    ? dr["DescrizioneProdotto"] + " - contratto " + dr["Contratto"]
                                    : dr["DescrizioneProdotto"].ToString();
                                paragrafo.AreaProgettoCodice = dr["TipoProdotto"].ToString();
                                // The "$/Prodotto/$" placeholder in the model text is replaced
                                // with the computed title.
                                paragrafo.TestoIntroduttivo = paragrafo.TestoIntroduttivo.Replace("$/Prodotto/$",
                                    paragrafo.Titolo);
                                paragrafo.AreaProgettoDescrizione = dr["Contratto"].ToString();
                                AddSezioniToParagrafo(capitolo, paragrafo, tabellaDati, tabellaVincoli);
                                capitolo.Add(paragrafo);
                            }
                        }
                    }
                    else
                    {
                        // Every other query name adds the model paragraph as it is, with its
                        // sections.
                        AddSezioniToParagrafo(capitolo, paragrafo, tabellaDati, tabellaVincoli);
                        capitolo.Add(paragrafo);
                    }
                }
            }
        }

        /// <summary>
        /// Creates the sections of one paragraph from the model rows matching both the paragraph
        /// and chapter ids. It copies the paragraph's context into each section, applies the
        /// section's constraints, and then, depending on the area or product code, keeps all
        /// sections or only S43BIS.
        /// </summary>
        private void AddSezioniToParagrafo(CapitoloReport capitolo, ParagrafoReport paragrafo, DataTable tabellaDati, DataTable tabellaVincoli)
        {
            //per ogni paragrafo devo prendere tutte le sezioni associate nel DB          
            DataView dvs = new DataView(tabellaDati);
            // Filtering on both ids is needed because the same paragraph id can occur under more
            // than one chapter.
            dvs.RowFilter = "idParagrafo = " + paragrafo.Id + " AND idCapitolo= " + capitolo.Id;
            var dtSezioni = dvs.ToTable(true, "idSezione", "codiceSezione", "titoloSezione",
                 "testoSezione", "testoSezioneAlternativo",
                 "notaSezione", "notaSezioneAlternativo",
                 "querySqlSezione", "indicizzatoSezione", "filtroSezione", "nuovaPaginaDopo");

            foreach (DataRow dSez in dtSezioni.Rows)
            {
                SezioneReport sezione;
                {
                    var codiceSezione = dSez["codiceSezione"].ToString();
                    // Every section shares the DataThread and the session tables, so the queries
                    // it runs later read the same customer session.
                    sezione = new SezioneReport(_dataThread, _tabelleSessione, dSez["codiceSezione"].ToString(), dSez);
                    sezione.FiltroSezione = dSez["filtroSezione"].ToString();
                    if (paragrafo.IntermediarioPar != null)
                        sezione.IntermediarioSez = paragrafo.IntermediarioPar;
                    sezione.AreaProgettoDescrizione = paragrafo.AreaProgettoDescrizione;
                    sezione.AreaProgettoCodice = paragrafo.AreaProgettoCodice;
                    sezione.NomeProgetto = paragrafo.NomeProgetto;
                    sezione.AreaProgettoSottoMonitoraggio = paragrafo.AreaProgettoSottoMonitoraggio;
                    sezione.NumeroProgettiInvestimento = paragrafo.NumeroProgettiInvestimento;
                    sezione.OrdinamentoProgettoPerAreeMonitorate = paragrafo.OrdinamentoProgettoPerAreeMonitorate;
                    // The direct cast requires a non-null boolean in nuovaPaginaDopo. DBNull would
                    // throw InvalidCastException.
                    sezione.NuovaPaginaDopo = (bool) dSez["nuovaPaginaDopo"];

                    sezione.CodiceAreaSelf = paragrafo.CodiceAreaSelf;

                    if (tabellaVincoli != null)
                    {
                        DataView dvVincoli = new DataView(tabellaVincoli);
                        // Single quotes are doubled so the code can sit inside a RowFilter string
                        // literal. For example, a code O'X becomes 'O''X'.
                        dvVincoli.RowFilter = "SezioneFisica = '" + sezione.Codice.Replace("'", "''") + "'";
                        DataTable datatableVincoli = dvVincoli.ToTable("datatableVincoli");
                        sezione.ImpostaVincoli(datatableVincoli);
                    }

                    // For "cc" and "na" areas only the S43BIS section is kept, without a title.
                    // The other sections of the model are dropped.
                    if (paragrafo.AreaProgettoCodice.ToLower() == "cc")
                    {
                        if (sezione.Codice == "S43BIS")
                        {
                            sezione.Titolo = string.Empty;
                            paragrafo.Add(sezione);
                        }
                    }
                    else if (paragrafo.AreaProgettoCodice.ToLower() == "na")
                    {
                        // These fixed texts are set again on each section pass and replace the
                        // paragraph's title and introduction from the model.
                        paragrafo.Titolo = "Risorse non allocate";
                        paragrafo.TestoIntroduttivo = "Nella tabella sono elencati i prodotti non ancora allocati sulle aree di bisogno.";
                        if (sezione.Codice == "S43BIS")
                        {
                            sezione.Titolo = string.Empty;
                            // Turns off the page break after the last section of the chapter's
                            // last paragraph, so this table is not pushed onto a new page by that
                            // break.
                            if (capitolo.Children.Count > 0)
                            {
                                var p = capitolo.Children[capitolo.Children.Count - 1];
                                var s = p.Children[p.Children.Count - 1];
                                s.NuovaPaginaDopo = false;
                            }
                            paragrafo.Add(sezione);
                        }
                    }
                    else if (sezione.AreaProgettoCodice.ToLower() == "inv" &&
                             sezione.NomeProgetto.ToLower() == "prodotti non associati a progetti")
                    {
                        // For the investment paragraph of products not linked to projects, only
                        // S43BIS is kept.
                        if (sezione.Codice == "S43BIS") paragrafo.Add(sezione);
                    }
                    else
                    {
                        //SOLO PER carico i prodotti protetti
                        if (paragrafo.QuerySql.ToLower().Equals("prodottiprotetti"))
                        {
                            // The product type decides the section query code. Types 2 and 3 also
                            // filter by the contract that AddParagrafiToCapitolo stored in
                            // AreaProgettoDescrizione. Any other type keeps the query from the
                            // model.
                            switch (paragrafo.AreaProgettoCodice)
                            {
                                case "TipoProdotto1":
                                    sezione.QuerySql = "1";
                                    break;
                                case "TipoProdotto2":
                                    sezione.QuerySql = "2";
                                    sezione.FiltroSezione = paragrafo.AreaProgettoDescrizione;
                                    break;
                                case "TipoProdotto3":
                                    sezione.QuerySql = "3";
                                    sezione.FiltroSezione = paragrafo.AreaProgettoDescrizione;
                                    break;
                            }

                            paragrafo.Add(sezione);
                            
                        }
                        else
                        {
                            paragrafo.Add(sezione);
                        }
                    }
                }
            }
        }

        private DataTable GetProdottiProtetti()
        {
            // All of these helpers pass the session tables and the DataThread so the named
            // procedure runs in the customer's context.
            return SectionManager.GetDataSection(_tabelleSessione,
                "[C6MartPeriodico].[Gestione_ProdottiProtetti]", _dataThread);
        }

        private DataTable GetBonus()
        {
            return SectionManager.GetDataSection(_tabelleSessione,
                "[C6MartPeriodico].[Gestione_Bonus]", _dataThread);
        }

        private DataTable GetIntermediari()
        {
            // Only the exact value "0" selects the non-periodic procedure. Anything else,
            // including a missing setting, uses the periodic one, whereas getData switches only on
            // "1".
            if (UtilityManager.getAppSetting("Periodico") == "0")
                return SectionManager.GetDataSection(_tabelleSessione,
                "[C6Mart].[GESTIONE_S_Intermediari]", _dataThread);
            else
                return SectionManager.GetDataSection(_tabelleSessione,
                "[C6MartPeriodico].[GESTIONE_S_Intermediari]", _dataThread);
        }

        private DataTable GetAreeMonitorate()
        {
            return SectionManager.GetDataSection(_tabelleSessione,
                "[C6MartPeriodico].[PL_AreeMonitorate]", _dataThread);
        }

        /// <summary>
        /// Returns the flat model rows for a report and model id. The periodic procedure also gets
        /// the periodicita parameter with the char 'T'.
        /// </summary>
        private DataTable getData(int IdReport, int IdModello)
        {
            const string NOMEPROCEDURA = @"C6Mart.GESTIONE_C6_S_Generator";
            var parameters = new List<Parametro>();
            var param = new Parametro();
            param.ParameterName = "idReport";
            param.DbType = DbType.Int32;
            param.Value = IdReport;
            parameters.Add(param);

            param = new Parametro();
            param.ParameterName = "idModello";
            param.DbType = DbType.Int32;
            param.Value = IdModello;
            parameters.Add(param);

            // The periodic procedure is chosen only when the setting is exactly "1". In every
            // other case the base procedure runs with just the two ids.
            if (UtilityManager.getAppSetting("Periodico") == "1")
            {
                param = new Parametro();
                param.ParameterName = "periodicita";
                param.DbType = DbType.String;
                param.Value = 'T';
                parameters.Add(param);
                const string NOMEPROCEDURA2 = @"C6MartPeriodico.GESTIONE_C6_S_Generator";
                return _dataThread.DataAccess.ExecuteDataTableStoredProcedure(DBProvider.Oracle, NOMEPROCEDURA2, parameters);
            }
            // Both procedures run through the DataThread's own data access, not a new connection.
            return _dataThread.DataAccess.ExecuteDataTableStoredProcedure(DBProvider.Oracle, NOMEPROCEDURA, parameters);

        }

        private DataTable getDataVincoli(int IdModello)
        {
            // Constraint rows are keyed only by model id. AddSezioniToParagrafo matches them to
            // sections by the SezioneFisica column.
            const string NOMEPROCEDURA = @"[C6Mart].[GESTIONE_C6_S_Vincoli]";
            var parameters = new List<Parametro>();
            var param = new Parametro();
            param.ParameterName = "idModello";
            param.DbType = DbType.Int32;
            param.Value = IdModello;
            parameters.Add(param);

            return _dataThread.DataAccess.ExecuteDataTableStoredProcedure(DBProvider.Oracle, NOMEPROCEDURA, parameters);

        }

        /// <summary>
        /// Packs at most 32 bits into an int, with bit index 0 as the least significant bit. For
        /// example, bits true, false, true give 5.
        /// </summary>
        private int getIntFromBitArray(BitArray bitArray)
        {
            if (bitArray.Length > 32)
                throw new ArgumentException("Argument length shall be at most 32 bits.");

            // BitArray.CopyTo fills the int from the low bit upward, and any unused high bits stay
            // 0.
            var array = new int[1];
            bitArray.CopyTo(array, 0);
            return array[0];
        }
        /// <summary>
        /// A single static NLog logger named after this class, used by Create's handlers.
        /// </summary>
        private static readonly Logger logger = LogManager.GetCurrentClassLogger();
    }
        //class

}
