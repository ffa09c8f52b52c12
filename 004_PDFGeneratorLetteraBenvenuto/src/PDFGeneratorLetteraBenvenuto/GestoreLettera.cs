/*
 * Turns rows from a SQL Server stored procedure into PDF letters and returns their bytes. Each
 * compose method first calls a leggiDaDB overload. That overload picks a letter code from rete,
 * contract, report kind and letter type, sends it with cf and the report values, and copies each
 * returned row into the instance fields. The compose method then builds a LetteraBenvenuto
 * subclass from those fields, or renders each row's LetteraCommerciale, calls writePDF and returns
 * Data. The fields persist across calls until RestGestoreLettera clears them. Read errors are
 * formatted, optionally inserted into a database error table, logged, and rethrown except on
 * commercial reads.
 */
using System;
using System.Data;
using System.Collections.Generic;
using DataAccessLayer;
using System.Configuration;

namespace PDFGeneratorLetteraBenvenuto
{
    public class GestoreLettera
    {
        /// <summary>
        /// Set only by the public constructor; both leggiDaDB overloads run their query through it.
        /// </summary>
        DataAccessLayer.DataAccessDE dataAccess;

        /// <summary>
        /// Static, so one logger serves every instance; it records empty results and read errors.
        /// </summary>
        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();

        //Dati passati dal DB
        int idLettera = -1;
        /// <summary>
        /// This field and those below hold what the last leggiDaDB call read from its last row, and
        /// the single-letter compose methods pass them to the letter constructors. A read with no
        /// rows leaves them as the previous call set them.
        /// </summary>
        string testo = String.Empty;
        /// <summary>
        /// The letter last built. componiLetteraAccompagnamento builds a new one only while this is
        /// null.
        /// </summary>
        LetteraBenvenuto w = null;
        string indirizzo = String.Empty;
        string nome = String.Empty;
        string cognome = String.Empty;
        String appellativo = String.Empty;
        string oggetto = String.Empty;
        string firma = String.Empty;
        /// <summary>
        /// Chosen by leggiDaDB and sent as the codiceLettera parameter; componiLetteraBenvenuto
        /// switches on it. When no branch in leggiDaDB assigns it, it keeps its earlier value.
        /// </summary>
        int codiceLettera = 0;
        /// <summary>
        /// Exposed for callers to lock on. Every compose call rewrites the shared fields above, so
        /// two overlapping calls on one instance mix their data.
        /// </summary>
        public object objectLock = new object();

        /// <summary>
        /// Questo costruttore senza parametri non deve essere mai usato
        /// </summary>
        private GestoreLettera()
        {
        }
        /// <summary>
        /// Questo costruttore che riceve in ingresso il dataAccess deve sempre essere usato
        /// </summary>
        /// <param name="dataAccess"></param>
        public GestoreLettera(DataAccessLayer.DataAccessDE dataAccess)
        {
            this.dataAccess = dataAccess;
        }
        /// <summary>
        /// Puts the per-letter fields back to their starting values so the next compose call does
        /// not inherit them. testout, dataAccess and objectLock are not touched, so testout keeps
        /// growing.
        /// </summary>
        public void RestGestoreLettera()
        {
            //Dati passati dal DB
            idLettera = -1;
            testo = string.Empty;
            w = null;
            indirizzo = string.Empty;
            nome = string.Empty;
            cognome = string.Empty;
            appellativo = string.Empty;
            oggetto = string.Empty;
            firma = string.Empty;
            codiceLettera = 0;

        }
        /// <summary>
        /// Trace text: each composed letter appends a space, cf, rete and codiceLettera, e.g. " X S
        /// 302". Nothing in this class clears it.
        /// </summary>
        public string testout = "";
        /// <summary>
        /// Reads with periodico and isCommercial false, so the non-periodic branch of leggiDaDB
        /// sets the code. It is 5 or 6 for TipoLettera.RistampaLettera, and otherwise 302/303 for
        /// Affluent or Old and 306/307 for Private, with the S value first in each pair. The list
        /// leggiDaDB returns is ignored; the letter is built from the fields, that is, from the
        /// last row read.
        /// </summary>
        public byte[] componiLetteraBenvenuto(String cf, String rete, TipoLettera tipo, TipoContratto tc, LetteraAccompagnamento.TipoReport tr, int idReport, bool isProffesional)
        {
            //Prepara la Lettera di Benvenuto

            //Legge i dati dal DB e genera una Lettera
            leggiDaDB(cf, rete, tipo, tc, tr, idReport, false, false, isProffesional);

            // Example: tc Private, rete "s", not a reprint. ToUpper gives "S", so the code is 306,
            // which lands on LetteraAccettazioneAttivazioneSeiPosticipata. A code matching no case
            // leaves w as it was before this call.
            switch (codiceLettera)
            {
                case 1:
                case 2:
                case 200:
                case 201:
                case 204:
                case 205:
                    w = new LetteraAccettazioneConAttivazioneSei(rete, idLettera, testo, nome, cognome, indirizzo, appellativo, oggetto, firma, tc); break;
                case 202:
                case 203:
                case 206:
                case 207:
                case 3:
                case 4:
                case 302:
                case 303:
                case 306:
                case 307:
                    w = new LetteraAccettazioneAttivazioneSeiPosticipata(rete, idLettera, testo, nome, cognome, indirizzo, appellativo, oggetto, firma, tc); break;
                case 5:
                case 6:
                    w = new LetteraRistampa(rete, idLettera, testo, nome, cognome, indirizzo, appellativo, oggetto, firma, tc); break;
                default: break;
            }

            testout += " " + cf + " " + rete + " " + codiceLettera;

            //Stampa la Lettera
            w.writePDF();

            //Restituisce il PDF della Lettera in formato Byte[]
            return w.Data;
        }

        /// <summary>
        /// Reads with periodico and isCommercial both true, so the periodic schema is queried and
        /// every row becomes its own LetteraCommerciale. Each one is rendered in order, so the
        /// result holds one byte array per row. A commercial read does not rethrow, so a failure
        /// returns the letters read before it, possibly none, instead of an exception.
        /// </summary>
        public List<byte[]> componiLetteraCommerciale(String cf, String rete, TipoLettera tipo, TipoContratto tc, LetteraAccompagnamento.TipoReport tr, int idReport, bool isProffesional)
        {
            var returnValue = new List<byte[]>();

            //Legge i dati dal DB e genera una Lettera
            List<LetteraCommerciale> letterValues = leggiDaDB(cf, rete, tipo, tc, tr, idReport, true, true, isProffesional);

            foreach (var item in letterValues)
            {
                //Pdf da Produrre
                LetteraBenvenuto pdfGenerator = item;

                // There is one code for the whole read, so every letter appends the same
                // codiceLettera.
                testout += " " + cf + " " + rete + " " + codiceLettera;

                //Stampa la Lettera
                pdfGenerator.writePDF();

                //Restituisce il PDF della Lettera in formato Byte[]
                returnValue.Add(pdfGenerator.Data);
            }

            return returnValue;
        }

        /// <summary>
        /// Same as the overload above, with idReport -1.
        /// </summary>
        public byte[] componiLetteraBenvenuto(String cf, String rete, TipoLettera tipo, TipoContratto tc, LetteraAccompagnamento.TipoReport tr, bool isProffesional)
        {
            //Prepara la Lettera di Benvenuto
            return componiLetteraBenvenuto(cf, rete, tipo, tc, tr, -1, isProffesional);
        }
        /// <summary>
        /// Same as the overload above, with idReport -1.
        /// </summary>
        public List<byte[]> componiLetteraCommerciale(String cf, String rete, TipoLettera tipo, TipoContratto tc, LetteraAccompagnamento.TipoReport tr, bool isProffesional)
        {
            return componiLetteraCommerciale(cf, rete, tipo, tc, tr, -1, isProffesional);
        }

        /// <summary>
        /// Without errataCorrige, this call resolves to the first leggiDaDB overload, because C#
        /// prefers a candidate that needs no default argument filled in. periodico is true, so the
        /// code comes from the periodic table, and a read error is rethrown. The letter is built
        /// from the fields holding the last row.
        /// </summary>
        public byte[] componiLetteraAccompagnamento(String cf, String rete, TipoContratto tc, LetteraAccompagnamento.TipoReport tipo, bool isProffesional)
        {
            //Legge i dati dal DB e genera una Lettera
            leggiDaDB(cf, rene: rete, typeLetter: TipoLettera.ReportPeriodico, typeContract: tc, tr: tipo, idReport: -1, periodico: true, isCommercial: false, isProffesional: isProffesional);

            // The body runs at most once, and only when w is null. A letter left in w by an
            // earlier call on this instance is therefore rendered again instead of a new one.
            while (w == null)
            {
                if (rete == "S")
                    w = new LetteraAccompagnamentoPeriodico(rete, idLettera, testo, nome, cognome, indirizzo, appellativo, oggetto, firma, tc);
                else
                    w = new LetteraAccompagnamentoPeriodico(rete, idLettera, testo, nome, cognome, indirizzo, appellativo, oggetto, firma, tc);
            }

            //Stampa la Lettera
            w.writePDF();

            return w.Data;
        }

        /// <summary>
        /// Naming errataCorrige selects the second leggiDaDB overload, which sets code 601 for rete
        /// F and 602 otherwise. Unlike componiLetteraAccompagnamento, w is always replaced here.
        /// </summary>
        public byte[] componiLetteraErrataCorrige(String cf, String rete, TipoContratto tc, LetteraAccompagnamento.TipoReport tipo, bool isProffesional)
        {
            //Legge i dati dal DB e genera una Lettera
            leggiDaDB(cf, rene: rete, typeLetter: TipoLettera.ReportPeriodico, typeContract: tc, tr: tipo, idReport: -1, periodico: true, isProffesional: isProffesional, errataCorrige: true);

            w = new LetteraErrataCorrige(rete, idLettera, testo, nome, cognome, indirizzo, appellativo, oggetto, firma, tc);

            testout += " " + cf + " " + rete + " " + codiceLettera;

            //Stampa la Lettera
            w.writePDF();

            return w.Data;
        }

        /// <summary>
        /// Sends rete, cf, idReport, tipoReport and codiceLettera to the stored procedure of the
        /// schema chosen by periodico. It sets codiceLettera on the instance, and each row
        /// overwrites testo, indirizzo and the name fields, so afterwards they hold the last row.
        /// Exceptions are logged. A commercial read does not pass them on and returns the letters
        /// read before the failure; any other read rethrows them.
        /// </summary>
        private List<LetteraCommerciale> leggiDaDB(String cf, String rene, TipoLettera typeLetter, TipoContratto typeContract, LetteraAccompagnamento.TipoReport tr, int idReport, bool periodico, bool isCommercial = false, bool isProffesional = false)
        {
            string nomeStoredProcedure = "";
            var returnValue = new List<LetteraCommerciale>();

            Parametro pWorkArea;

            try
            {
                List<Parametro> parameters = new List<Parametro>();

                pWorkArea = new Parametro();
                pWorkArea.DbType = System.Data.DbType.AnsiString;
                pWorkArea.Value = rene;
                pWorkArea.ParameterName = "rete";
                parameters.Add(pWorkArea);

                //Cerca la lettera da spedire

                pWorkArea = new Parametro();
                pWorkArea.DbType = DbType.AnsiString;
                pWorkArea.Value = cf;
                pWorkArea.ParameterName = "cf";
                parameters.Add(pWorkArea);

                pWorkArea = new Parametro();
                pWorkArea.DbType = DbType.AnsiString;
                // idReport is an int sent under AnsiString; the compose overloads without idReport
                // send -1.
                pWorkArea.Value = idReport;
                pWorkArea.ParameterName = "idReport";
                parameters.Add(pWorkArea);

                pWorkArea = new Parametro();
                pWorkArea.DbType = DbType.AnsiString;
                // Any report kind other than Diagnosi is sent as "Monitoraggio".
                pWorkArea.Value = tr == LetteraAccompagnamento.TipoReport.Diagnosi ? "Diagnosi" : "Monitoraggio";
                pWorkArea.ParameterName = "tipoReport";
                parameters.Add(pWorkArea);

                // Periodic code table. Example: Affluent, not Diagnosi, rete "S" gives 104; the
                // same with rete "X" gives 101. rene is upper-cased before each test, so "s"
                // counts as "S", and a null rene throws inside the try.
                if (periodico)
                {
                    nomeStoredProcedure = "[C6MartPeriodico].[GESTIONE_SELECT_LETTERE_DA_INVIARE]";

                    if (typeContract == TipoContratto.Old)
                    {
                        if (tr == LetteraAccompagnamento.TipoReport.Diagnosi)
                        {
                            if (rene.ToUpper() == "S") codiceLettera = 109;
                            else codiceLettera = 106;
                        }
                        else
                        {
                            if (rene.ToUpper() == "S") codiceLettera = 103;
                            else codiceLettera = 100;
                        }
                    }
                    if (typeContract == TipoContratto.Affluent)
                    {
                        if (tr == LetteraAccompagnamento.TipoReport.Diagnosi)
                        {
                            if (rene.ToUpper() == "S") codiceLettera = 110;
                            else codiceLettera = 107;
                        }
                        else
                        {
                            if (rene.ToUpper() == "S") codiceLettera = 104;
                            else codiceLettera = 101;
                        }
                    }
                    if (typeContract == TipoContratto.Private)
                    {
                        // A commercial Private read sets 301 only for rete F. For any other rete,
                        // codiceLettera keeps the value it already held. Old and Affluent ignore
                        // isCommercial.
                        if (isCommercial)
                        {
                            if (rene.ToUpper() == "F")
                            {

                                codiceLettera = 301;
                            }
                        }
                        else
                        {
                            if (tr == LetteraAccompagnamento.TipoReport.Diagnosi)
                            {
                                if (rene.ToUpper() == "S") codiceLettera = 111;
                                else codiceLettera = 118;
                            }
                            else
                            {
                                if (rene.ToUpper() == "S") codiceLettera = 105;
                                else codiceLettera = 102;
                            }
                        }
                    }
                }
                else
                {
                    // A contract that matches neither test below leaves codiceLettera unchanged.
                    // RistampaLettera is tested first, so a reprint gets 5 or 6 whatever its
                    // contract.
                    nomeStoredProcedure = "[C6Mart].[GESTIONE_SELECT_LETTERE_DA_INVIARE]";

                    if (typeLetter == TipoLettera.RistampaLettera)
                    {
                        if (rene.ToUpper() == "S")
                            codiceLettera = 5;
                        else
                            codiceLettera = 6;
                    }
                    else
                    {
                        if (typeContract == TipoContratto.Affluent || typeContract == TipoContratto.Old)
                        {
                            if (rene.ToUpper().Equals("S"))
                                codiceLettera = 302;
                            else
                                codiceLettera = 303;
                        }
                        if (typeContract == TipoContratto.Private)
                        {
                            if (rene.ToUpper().Equals("S"))
                                codiceLettera = 306;
                            else
                                codiceLettera = 307;
                        }
                    }
                }

                // Added after the branches because its value comes from them. It is declared
                // Int16, and every code set above fits.
                pWorkArea = new Parametro();
                pWorkArea.DbType = DbType.Int16;
                pWorkArea.Value = codiceLettera;
                pWorkArea.ParameterName = "codiceLettera";
                parameters.Add(pWorkArea);

                // Each LetteraCommerciale is constructed right after its row's values are read, so
                // each one carries its own row even though the shared fields are overwritten.
                using (IDataReader reader = dataAccess.ExecuteDataReaderStoredProcedure(DBProvider.SQLServer, nomeStoredProcedure, parameters))
                {
                    while (reader.Read())
                    {
                        testo = reader["testo"].ToString();

                        if (isProffesional)
                        {
                            // Only this exact phrase is extended; text without it passes
                            // unchanged. The second leggiDaDB overload makes no such change.
                            testo = testo.Replace("investimenti, di collocamento e di distribuzione", "investimenti, di collocamento e di distribuzione per i clienti professionali");
                        }


                        // Address block: via, then CRLF, then cap and a space when cap is
                        // non-empty, then localita, then " (provincia)" when provincia is
                        // non-empty. Example: via V, cap C, localita L, provincia P gives "V\r\nC
                        // L (P)"; an empty cap and provincia give "V\r\nL".
                        indirizzo = reader["via"].ToString() + "\r\n";

                        if (!String.IsNullOrEmpty(reader["cap"].ToString()))
                            indirizzo += reader["cap"].ToString() + " ";
                        else
                            indirizzo += reader["cap"].ToString();

                        indirizzo += reader["localita"].ToString();

                        if (!String.IsNullOrEmpty(reader["provincia"].ToString()))
                            indirizzo += " (" + reader["provincia"].ToString() + ")";

                        nome = reader["nome"].ToString();

                        cognome = reader["cognome"].ToString();

                        appellativo = reader["appellativo"].ToString();

                        oggetto = reader["oggetto"].ToString();

                        firma = reader["firma"].ToString();

                        // The unboxing cast needs "pagina" to be a non-null int. DBNull or another
                        // type throws InvalidCastException, which the catch below handles; a
                        // commercial read keeps the letters already added.
                        int pageNumber = (int)reader["pagina"];

                        // The id passed is the instance field idLettera, not a column of the row.
                        LetteraCommerciale newLetter = new LetteraCommerciale(rene, idLettera, testo, nome, cognome,
                                                                              indirizzo, appellativo, oggetto, firma,
                                                                              typeContract, pageNumber);

                        returnValue.Add(newLetter);
                    }

                    // An empty result is only logged. The list comes back empty and the fields
                    // keep their earlier values.
                    if (returnValue.Count == 0)
                    {
                        logger.Error("DataReader vuoto dopo l'esecuzione della stored procedure:" + rene + cf);
                    }
                    if (!reader.IsClosed)
                    {
                        reader.Close();
                        reader.Dispose();
                    }
                }
            }
            catch (Exception e)
            {
                // cf, rete and the code reached so far are appended to the flattened exception
                // text for context.
                string errore = "Errore nel Generatore della Lettera di Benvenuto: " + getException(e)
                    + " codfiscale " + cf + " rete " + rene + " lettera " + codiceLettera;
                // ScriviErroreNelDB parses its app setting outside its own try. A missing or
                // non-numeric scriviErroreNelDB value therefore throws from this catch, before the
                // console and log lines run, and even on a commercial read.
                ScriviErroreNelDB(-292929, errore, -292929, "Generatore Lettera Benvenuto", "Generatore Lettera Benvenuto");

                Console.WriteLine(errore);
                logger.Error(errore);
                // A bare throw rethrows the caught exception with its stack trace intact.
                if (!isCommercial)
                    throw;
            }
            return returnValue;
        }

        /// <summary>
        /// Sends the same rete, cf, idReport and tipoReport parameters as the first overload, plus
        /// nomeTipoReport (the enum name), with code 601 for rete F and 602 otherwise. It runs the
        /// procedure as SQL text into a DataTable and builds one LetteraCommerciale per row, as the
        /// first overload does. Errors are handled as there. A call selects this overload by naming
        /// errataCorrige.
        /// </summary>
        private List<LetteraCommerciale> leggiDaDB(String cf, String rene, TipoLettera typeLetter, TipoContratto typeContract, LetteraAccompagnamento.TipoReport tr, int idReport, bool periodico, bool isCommercial = false, bool isProffesional = false, bool errataCorrige = true)
        {
            string nomeStoredProcedure = "";
            var returnValue = new List<LetteraCommerciale>();

            Parametro pWorkArea;

            try
            {
                List<Parametro> parameters = new List<Parametro>();

                pWorkArea = new Parametro();
                pWorkArea.DbType = System.Data.DbType.AnsiString;
                pWorkArea.Value = rene;
                pWorkArea.ParameterName = "rete";
                parameters.Add(pWorkArea);

                //Cerca la lettera da spedire

                pWorkArea = new Parametro();
                pWorkArea.DbType = DbType.AnsiString;
                pWorkArea.Value = cf;
                pWorkArea.ParameterName = "cf";
                parameters.Add(pWorkArea);

                pWorkArea = new Parametro();
                pWorkArea.DbType = DbType.AnsiString;
                pWorkArea.Value = idReport;
                pWorkArea.ParameterName = "idReport";
                parameters.Add(pWorkArea);

                pWorkArea = new Parametro();
                pWorkArea.DbType = DbType.AnsiString;
                pWorkArea.Value = tr == LetteraAccompagnamento.TipoReport.Diagnosi ? "Diagnosi" : "Monitoraggio";
                pWorkArea.ParameterName = "tipoReport";
                parameters.Add(pWorkArea);

                if (periodico)
                {
                    nomeStoredProcedure = "[C6MartPeriodico].[GESTIONE_SELECT_LETTERE_DA_INVIARE]";

                    // Both branches set the same code; periodico only chooses the schema.
                    codiceLettera = rene.ToUpper().Equals("F") ? 601 : 602;
                }
                else
                {
                    nomeStoredProcedure = "[C6Mart].[GESTIONE_SELECT_LETTERE_DA_INVIARE]";
                    codiceLettera = rene.ToUpper().Equals("F") ? 601 : 602;
                }

                pWorkArea = new Parametro();
                pWorkArea.DbType = DbType.Int16;
                pWorkArea.Value = codiceLettera;
                pWorkArea.ParameterName = "codiceLettera";
                parameters.Add(pWorkArea);

                pWorkArea = new Parametro();
                pWorkArea.DbType = DbType.AnsiString;
                pWorkArea.Value = tr.ToString();
                pWorkArea.ParameterName = "nomeTipoReport";
                parameters.Add(pWorkArea);

                // The procedure is called as SQL text, so its arguments go by position in this
                // order. This sequence, not the order of the parameter list, must match the
                // procedure's signature.
                string query = nomeStoredProcedure + " @rete, @cf, @codiceLettera, @idReport, @nomeTipoReport";

                DataTable result = dataAccess.ExecuteDataTableSqlStatement(DBProvider.SQLServer, query, parameters);


                // The rows come from an in-memory DataTable, so no reader stays open while the
                // fields are built.
                foreach (DataRow row in result.Rows)
                {
                    testo = row["testo"].ToString();

                    indirizzo = row["via"].ToString() + "\r\n";

                    if (!String.IsNullOrEmpty(row["cap"].ToString()))
                        indirizzo += row["cap"].ToString() + " ";
                    else
                        indirizzo += row["cap"].ToString();

                    indirizzo += row["localita"].ToString();

                    if (!String.IsNullOrEmpty(row["provincia"].ToString()))
                        indirizzo += " (" + row["provincia"].ToString() + ")";

                    nome = row["nome"].ToString();

                    cognome = row["cognome"].ToString();

                    appellativo = row["appellativo"].ToString();

                    oggetto = row["oggetto"].ToString();

                    firma = row["firma"].ToString();

                    // Same requirement as in the other overload: pagina must unbox as a non-null
                    // int.
                    int pageNumber = (int)row["pagina"];

                    LetteraCommerciale newLetter = new LetteraCommerciale(rene, idLettera, testo, nome, cognome,
                                                                          indirizzo, appellativo, oggetto, firma,
                                                                          typeContract, pageNumber);

                    returnValue.Add(newLetter);
                }

                if (returnValue.Count == 0)
                {
                    logger.Error("DataTable vuota dopo l'esecuzione della stored procedure:" + rene + cf);
                }
            }
            catch (Exception e)
            {
                string errore = "Errore nel Generatore della Lettera di Benvenuto: " + getException(e)
                    + " codfiscale " + cf + " rete " + rene + " lettera " + codiceLettera;
                ScriviErroreNelDB(-292929, errore, -292929, "Generatore Lettera Benvenuto", "Generatore Lettera Benvenuto");

                Console.WriteLine(errore);
                logger.Error(errore);
                if (!isCommercial)
                    throw;
            }
            return returnValue;
        }
        /// <summary>
        /// Builds a text dump of a DataBaseException: command file, the connection string without
        /// credentials, each parameter's name, size, direction, type and value, then message,
        /// source and formatted trace. "#/n#" marks each line break. A null value prints as null,
        /// and when Size exceeds 500 only the first 500 characters of the value text are kept.
        /// </summary>
        private String getDataBaseException(DataBaseException ecc)
        {
            String ret = "";

            ret += "#/n#";
            ret += "  Informazioni Comando SQL:#/n#";
            ret += "    sql file name: " + ecc.SqlFileName + "#/n#";
            ret += "    connection string: " + ecc.ConnectionStringWithoutCredentials + "#/n#";

            if (ecc.Parameters != null)
            {
                foreach (Parametro tmpParam in ecc.Parameters)
                {
                    ret += "#/n#";
                    ret += "     parametro: " + tmpParam.ParameterName + "#/n#";
                    ret += "     dimensione: " + tmpParam.Size + "#/n#";
                    ret += "     direzione: " + tmpParam.Direction + "#/n#";
                    ret += "     tipo: " + tmpParam.DbType + "#/n#";
                    if (tmpParam.Value == null)
                        ret += "     valore: null#/n#";
                    else
                    {
                        String val = "";
                        if (tmpParam.Size > 500)
                        {
                            val = "     valore: null(sono visualizzati solo i primi 500 bytes): " + tmpParam.Value.ToString().Substring(0, 500);
                        }
                        else
                        {
                            val = "     valore: " + tmpParam.Value.ToString();
                        }
                        ret += val + "#/n#";
                    }
                }
            }

            ret += "#/n#";
            ret += "    tipo: " + "DataBaseException" + "#/n#";
            ret += "    descrizione: " + ecc.Eccezione.Message + "#/n#";
            ret += "    sorgente: " + ecc.Eccezione.Source + "#/n#";
            ret += "    traccia: " + FormattaErrore(ecc.StackTrace) + "#/n#";
            return ret;
        }

        /// <summary>
        /// Gives the type, message and source, then the message and source of one level of
        /// InnerException when present, then the trace split by FormattaErrore. Deeper inner
        /// exceptions are not included.
        /// </summary>
        private String getException(Exception ecc)
        {
            String ret = "";
            ret += "#/n#";
            ret += "    tipo: " + ecc.GetType().ToString() + "#/n#";
            ret += "    descrizione: " + ecc.Message + "#/n#";
            ret += "    sorgente: " + ecc.Source + "#/n#";
            if (ecc.InnerException != null)
            {
                ret += "    descrizione Inner: " + ecc.InnerException.Message + "#/n#";
                ret += "    sorgente Inner: " + ecc.InnerException.Source + "#/n#";
            }
            ret += "    traccia: " + FormattaErrore(ecc.StackTrace) + "#/n#";
            return ret;

        }

        private String FormattaErrore(String errore)
        {
            String result = "#/n#";

            /* parametri di formattazione */
            String start = " at ";
            String removing = " in ";
            String removingPhysicalPath = ":line ";

            /* in input */
            String originalError = errore;
            /* nel ciclo*/
            String replacedError = "";
            String[] lines = new String[0];
            String pezzo = "";
            String[] messageLines = new String[0];

            replacedError = originalError.Replace(start, "@");
            lines = replacedError.Split('@');

            foreach (String line_tmp in lines)
            {
                // Trim drops the line break that ends each frame, so linea holds only the number.
                pezzo = line_tmp.Trim();
                if (pezzo != "")
                {
                    pezzo = pezzo.Replace(removing, "@");
                    messageLines = pezzo.Split('@');
                    // Exactly two pieces with a ":line " means the frame has file information;
                    // frames without it (Mono writes "in <module>:0") print only the method.
                    if (messageLines.GetUpperBound(0) == 1 && messageLines[1].Contains(removingPhysicalPath))
                    {
                        result += "      metodo: " + messageLines[0] + "#/n#";
                        String tempLine = messageLines[1].Replace(removingPhysicalPath, "@");
                        String[] lineeInterne = tempLine.Split('@');
                        result += "      percorsoFile: " + lineeInterne[0] + "#/n#";
                        result += "      linea: " + lineeInterne[1] + "#/n#";
                        result += "#/n#";
                    }
                    else
                    {
                        result += "      metodo: " + messageLines[0] + "#/n#";
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Inserts one error row through [C6Mart].[UT_INSERT_ERROR] only when the scriviErroreNelDB
        /// setting parses to 1; any other number skips the insert. The time sent is the local
        /// DateTime.Now, and a localeId of 0 is sent as DBNull. Failures raised as
        /// DataBaseException print their message and are not rethrown.
        /// </summary>
        private void ScriviErroreNelDB(Int32 codiceErrore, String descrizioErrore, Int32 localeId, String nomePackage, String descrizionePackage)
        {

            // Int32.Parse throws on a missing or non-numeric setting, and it sits outside the try
            // below.
            Int32 scrivierroreneldb = Int32.Parse(ConfigurationManager.AppSettings["scriviErroreNelDB"]);
            if (scrivierroreneldb == 1)
            {
                try
                {
                    List<Parametro> parameters = new List<Parametro>();
                    Parametro pWorkArea = new Parametro();
                    pWorkArea.DbType = DbType.Int32;
                    pWorkArea.ParameterName = "codiceErrore";
                    pWorkArea.Value = codiceErrore;
                    parameters.Add(pWorkArea);
                    pWorkArea = new Parametro();
                    pWorkArea.DbType = DbType.String;
                    pWorkArea.ParameterName = "descrizioErrore";
                    pWorkArea.Value = descrizioErrore;
                    parameters.Add(pWorkArea);
                    pWorkArea = new Parametro();
                    pWorkArea.DbType = DbType.DateTime;
                    pWorkArea.ParameterName = "dataTime";
                    pWorkArea.Value = DateTime.Now;
                    parameters.Add(pWorkArea);
                    pWorkArea = new Parametro();
                    pWorkArea.DbType = DbType.String;
                    pWorkArea.ParameterName = "localeID";
                    if (localeId == 0)
                        pWorkArea.Value = DBNull.Value; else
                        pWorkArea.Value = localeId;
                    parameters.Add(pWorkArea);
                    pWorkArea = new Parametro();
                    pWorkArea.DbType = DbType.String;
                    pWorkArea.ParameterName = "descrizionePackage";
                    pWorkArea.Value = descrizionePackage;
                    parameters.Add(pWorkArea);
                    pWorkArea = new Parametro();
                    pWorkArea.DbType = DbType.String;
                    pWorkArea.ParameterName = "nomePackage";
                    pWorkArea.Value = nomePackage;
                    parameters.Add(pWorkArea);

                    DataAccess.ExecuteNonQueryStoredProcedure(DBProvider.SQLServer, "[C6Mart].[UT_INSERT_ERROR]", parameters);
                }
                catch (Exception dbex)
                {
                    DataBaseException ex = (DataBaseException)dbex;
                    Console.WriteLine(ex.Message);
                }
            }
        }
    }
}
