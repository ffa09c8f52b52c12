/*
 * Pulls client, contract, profiling and hierarchy data from several SOAP services and copies each
 * answer into a staging table through DataAccess, recording what happened on every call for a
 * closing report. Each public fetch method pushes a fresh LogWrapper, builds the service client it
 * needs on first use, gets a per-network token, calls the service, turns the answer into rows of a
 * table from DataAccess.GetNewTable and saves them with Update. Failures never leave those
 * methods: they are stored on the current log entry, and callers read them later through isError
 * or Stampa. Stampa runs after the fetches, because it walks every entry to write error, warning
 * and summary lines into day, month and year log files. The service clients, the token cache in
 * pConf and the XML document are shared by all calls on one instance.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;
using System.Xml;
using PelriNix.WsAnag;
using PelriNix.WsRicCli;
using PelriNix.WsGp;
using PelriNix.WsAdeg;
using PelriNix.WsProf;
using System.Net;
using System.IO;
using PelriNix.wsRol;

namespace PelriNix
{
    /// <summary>
    /// One instance runs a sequence of fetches followed by Stampa, which reports on all of them;
    /// each fetch adds exactly one log entry, and ListaCliente adds one more when VarAdeguatezza
    /// calls it.
    /// </summary>
    public class Wrapper
    {
        /// <summary>
        /// Log entries in call order. The last one is the current entry that LogW reads and writes,
        /// and Stampa and isError scan them all.
        /// </summary>
        List<LogWrapper> _logW = new List<LogWrapper>();
        /// <summary>
        /// Stack-like access to the log: assigning appends a new entry and reading returns the most
        /// recent one, so every "LogW.x = ..." after "LogW = new LogWrapper()" writes into that
        /// call's entry. Reading before any entry exists throws, because the index would be -1. The
        /// Setws methods and FormatData therefore rely on a caller having pushed an entry first.
        /// </summary>
        public LogWrapper LogW
        {
            get { return _logW[_logW.Count - 1]; }
            set { _logW.Add(value); }
        }
        /// <summary>
        /// Drops the most recent entry so that a caller can take a call out of the report; on an
        /// empty list it does nothing.
        /// </summary>
        public void RemoveLogW() {
            if (_logW.Count > 0)
            {
                _logW.RemoveAt(_logW.Count - 1);
            }
        }
        /// <summary>
        /// Supplies empty staging tables by name and writes them back; the value Update returns is
        /// taken as the number of rows saved.
        /// </summary>
        DataAccess dataAccess = null;
        /// <summary>
        /// Holds the "root" elements of the last document loaded by Rol; only the first one is
        /// read.
        /// </summary>
        XmlNodeList ulrol;
        /// <summary>
        /// Holds endpoints, proxy, credentials, application and portal codes, the log directory,
        /// the table suffix and the cached F and S tokens. It is public so the caller can fill it
        /// before the first fetch.
        /// </summary>
        public ParamConfig pConf = new ParamConfig();
        /// <summary>
        /// Each service client starts null and is built on first use by its Setws method. A failed
        /// setup sets it back to null, so the next call tries again.
        /// </summary>
        EltaraOnLineWSSessionService wsrol = null;
        Anagrafica wsanagrafica = null;
        RicercaCliente wsRicercaCliente = null;
        Adeguatezza wsAdeguatezza = null;
        GlobalPosition wsglobalposition = null;
        Profilazione wsprofilazione = null;
        /// <summary>
        /// Reused by every Rol call; LoadXml replaces whatever the previous call loaded.
        /// </summary>
        XmlDocument xm = new XmlDocument();
        #region inizio
        /// <summary>
        /// Only stores the data access object. Clients are built lazily, so the settings in pConf
        /// can still be changed after construction, up to the first fetch that needs each client.
        /// </summary>
        public Wrapper(DataAccess dataAccess)
        {
            this.dataAccess = dataAccess;
        }
        /// <summary>
        /// Writes the run report and returns how many log entries carry an exception, plus one if
        /// the report itself could not be written. Error lines go to one of three files picked by
        /// each entry's tipofile, ordinary warnings go to a per-day warning file, and a summary
        /// line with the totals always goes to the yearly file. Example: one entry with an
        /// exception and tipofile "M" and one with a warning from PartiteViaggiantiInv give one
        /// line in the month file, a line "PartiteViaggiantiDisInv=0 PartiteViaggiantiInv=1", and a
        /// summary with Err=1 Warn=1.
        /// </summary>
        public int Stampa()
        {
            System.IO.StreamWriter logError = null;
            System.IO.StreamWriter logErrorMese = null;
            System.IO.StreamWriter logErroreGiorno = null;
            System.IO.StreamWriter logGiornoWarning = null;
            // These counters add up over all entries. The row totals, errors and warnings always
            // appear in the summary; the per-service request counts appear only when they are not
            // zero.
            int nerr = 0;
            int nwarn = 0;
            int nwsAnag = 0;
            int nwsProf = 0;
            int nwsGp = 0;
            int nwsAdeg = 0;
            int nwsRicCli = 0;
            int nwsRol = 0;
            int nDb = 0;
            int nWs = 0;
            int nRip = 0;
            int nViagg = 0;
            int nVigg = 0;
            try
            {
                bool append = true;
                // The yearly file is named after the year and is always appended, so it collects
                // every run of that year.
                logError = new System.IO.StreamWriter(pConf.PathDirLog + DateTime.Now.Year + ".txt", true);
                // Index 0 is a filler, so DateTime.Month, which runs from 1 to 12, picks the month
                // name directly.
                string[] mese = { "null", "Gennaio", "Febbraio", "Marzo", "Aprile", "Maggio", "Giugno", "Luglio", "Agosto", "Settembre", "Ottobre", "Novembre", "Dicembre" };
                System.IO.FileInfo file = new System.IO.FileInfo(pConf.PathDirLog + mese[DateTime.Now.Month] + ".txt");
                // A month file last written in an earlier year holds that year's data for the same
                // month, so it is started fresh instead of appended. On a March run, a "Marzo"
                // file last touched the year before is truncated.
                if (file.Exists && file.LastWriteTime.Year != DateTime.Now.Year) append = false; else append = true;
                logErrorMese = new System.IO.StreamWriter(file.FullName, append);
                file = new System.IO.FileInfo(pConf.PathDirLog + DateTime.Now.Day + ".txt");
                // Day files reuse the day number every month, so a file last written in another
                // month is overwritten. On 5 April, "5.txt" last touched on 5 March starts empty.
                if (file.Exists && file.LastWriteTime.Month != DateTime.Now.Month) append = false; else append = true;
                logErroreGiorno = new System.IO.StreamWriter(file.FullName, append);
                // The warning file uses the same daily rotation under a "Warning_" prefix.
                file = new System.IO.FileInfo(pConf.PathDirLog + "Warning_" + DateTime.Now.Day + ".txt");
                if (file.Exists && file.LastWriteTime.Month != DateTime.Now.Month) append = false; else append = true;
                logGiornoWarning = new System.IO.StreamWriter(file.FullName, append);
                // Every entry adds its row and request counts whether or not it failed.
                foreach (LogWrapper it in _logW)
                {
                    nDb += it.RigheDb;
                    nWs += it.RigheWs;
                    nRip += it.RigheRp;
                    nwsAnag += it.RichWsAnag;
                    nwsProf += it.RichWsProf;
                    nwsGp += it.RichWsGp;
                    nwsAdeg += it.RichWsAdeg;
                    nwsRicCli += it.RichWsRicCli;
                    nwsRol += it.RichWsRol;
                    // An entry counts as an error only through its exception. A warning on the
                    // same entry is counted separately below.
                    if (it.exception != null)
                    {
                        nerr++;
                        string N1 = it.Nome;
                        // Pads the name with spaces to 30 characters so the times that follow line
                        // up in columns. "Clienti" has 7 characters and gets 23 spaces.
                        N1 += new string(' ', 30 - it.Nome.Length);
                        // The line then carries the start, end-of-service and end-of-insert times,
                        // the rows received and saved, the message, and the client keys in
                        // brackets.
                        string N = N1 + " " + it.dtInizio.ToLongTimeString();
                        N = N + " " + it.dtFineWs.ToLongTimeString();
                        N = N + " " + it.dtFineInsert.ToLongTimeString();
                        N = N + " " + it.RigheWs + " " + it.RigheDb;
                        N = N + " " + it.exception.Message;
                        N += "[";
                        N = N + " codiceAgente=" + it.codiceAgente;
                        N = N + " codicefiscale=" + it.codicefiscale;
                        N = N + " pivafiduciaria=" + it.pivafiduciaria;
                        N = N + " codiceRete=" + it.codiceRete;
                        N += it.altroVal.Equals("") ? "" : " altroVal=" + it.altroVal;
                        N += "]";
                        // tipofile picks the file: "A" the yearly file, "M" the month file, and
                        // any other value the day file.
                        switch (it.tipofile)
                        {
                            case "A":
                                logError.WriteLine(N);
                                break;
                            case "M":
                                logErrorMese.WriteLine(N);
                                break;
                            default:
                                logErroreGiorno.WriteLine(N);
                                break;
                        }
                    }
                    // A warning counts once per entry, however much text has been appended to it.
                    if (!it.warning.Equals(""))
                    {
                        nwarn++;
                        // Warnings from the two pending-item methods are only counted by kind and
                        // summed up after the loop, instead of getting a line each. nVigg counts
                        // the Inv entries and nViagg the DisInv ones.
                        if (it.Nome.Equals("PartiteViaggiantiInv")) { nVigg++; }
                        else
                            if (it.Nome.Equals("PartiteViaggiantiDisInv")) { nViagg++; }
                            else
                            {
                                string N1 = it.Nome;
                                N1 += new string(' ', 30 - it.Nome.Length);
                                string N = N1 + " " + it.warning;
                                N += "[";
                                N = N + " codiceAgente=" + it.codiceAgente;
                                N = N + " codicefiscale=" + it.codicefiscale;
                                N = N + " pivafiduciaria=" + it.pivafiduciaria;
                                N = N + " codiceRete=" + it.codiceRete;
                                N += it.altroVal.Equals("") ? "" : " altroVal=" + it.altroVal;
                                N += "]";
                                logGiornoWarning.WriteLine(N);
                            }
                    }
                }
                // The summary of those counted warnings is written only when there is at least
                // one.
                if (nVigg + nViagg > 0)
                {
                    string N = "PartiteViaggiantiDisInv=" + nViagg + " PartiteViaggiantiInv=" + nVigg;
                    logGiornoWarning.WriteLine(N);
                }
                // Summary line: the start time of the first entry (or now, when there are none),
                // the current time, " su TabTest" when the table suffix is "_TEST", the totals,
                // and the per-service request counts that are not zero.
                string line = (_logW.Count > 0 ? _logW[0].dtInizio.ToString() : DateTime.Now.ToString()) + " " + DateTime.Now.ToString() + (pConf.isTableTest.Equals("_TEST") ? " su TabTest" : "") + " RigheWs=" + nWs + " RigheDb=" + nDb + " RigheRip=" + nRip + " Err=" + nerr + " Warn=" + nwarn + (nwsAnag == 0 ? "" : " WsAnag=" + nwsAnag) + (nwsProf == 0 ? "" : " WsProf=" + nwsProf) + (nwsGp == 0 ? "" : " WsGp=" + nwsGp) + (nwsAdeg == 0 ? "" : " WsAdeg=" + nwsAdeg) + (nwsRicCli == 0 ? "" : " WsRicCli=" + nwsRicCli) + (nwsRol == 0 ? "" : " WsRol=" + nwsRol);
                // The summary is written last, so it follows every error line of this run that
                // went to the yearly file.
                logError.WriteLine(line);
            }
            catch (Exception)
            {
                // Any failure while opening or writing the logs counts as one more error in the
                // returned value; the files may then hold only part of the report.
                nerr++;
            }
            finally
            {
                // Each writer is closed in its own try, so a writer that was never opened and is
                // still null does not stop the others from being closed and flushed.
                try { logError.Close(); }
                catch { }
                try { logErrorMese.Close(); }
                catch { }
                try { logErroreGiorno.Close(); }
                catch { }
                try { logGiornoWarning.Close(); }
                catch { }
            }
            return nerr;
        }
       
        public void UltimoTentativo() {
        }
        /// <summary>
        /// Builds the client for the ROL session service. Unlike the other setups it sets only the
        /// URL and proxy, with no credentials and no certificate callback.
        /// </summary>
        void Setwsrol()
        {
            try
            {
                wsrol = new EltaraOnLineWSSessionService();
                // An empty configured URL keeps the address built into the proxy class.
                if (!pConf.wsUrlRol.Equals("")) wsrol.Url = pConf.wsUrlRol;
                if (this.pConf.proxy.Trim() != "")
                    wsrol.Proxy = new WebProxy(this.pConf.proxy);
            }
            catch (Exception e1)
            {
                // Both cached tokens are reset, so the next GetToken asks the service again. The
                // error goes on the current log entry, where the caller's check right after this
                // call finds it.
                pConf.tokenS = 0;
                pConf.tokenF = 0;
                wsrol = null;
                LogW.exception = e1;
            }
        }
        /// <summary>
        /// Builds the registry client used for client data and for token requests. PreAuthenticate
        /// sends the credentials with the first request, and a proxy is set only when one is
        /// configured.
        /// </summary>
        void Setwsanagrafica()
        {
            try
            {
                wsanagrafica = new Anagrafica();
                wsanagrafica.PreAuthenticate = true;
                if (!pConf.wsUrlAnagrafica.Equals("")) wsanagrafica.Url = pConf.wsUrlAnagrafica;
                wsanagrafica.Credentials = Credentials();
                if (this.pConf.proxy.Trim() != "")
                    wsanagrafica.Proxy = new WebProxy(this.pConf.proxy);
                // The callback is static on ServicePointManager, so this assignment applies to
                // every HTTPS connection in the process. Each Setws method that uses HTTPS assigns
                // the same handler again.
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    new System.Net.Security.RemoteCertificateValidationCallback(VerifyServerCertificate);
            }
            catch (Exception e1)
            {
                pConf.tokenS = 0;
                pConf.tokenF = 0;
                wsanagrafica = null;
                LogW.exception = e1;
            }
        }
        /// <summary>
        /// Same setup as Setwsanagrafica, for the client-search service that ListaCliente uses.
        /// </summary>
        void SetwsRicercaCliente()
        {
            try
            {
                wsRicercaCliente = new RicercaCliente();
                wsRicercaCliente.PreAuthenticate = true;
                if (!pConf.wsUrlRicercaCliente.Equals("")) wsRicercaCliente.Url = pConf.wsUrlRicercaCliente;
                wsRicercaCliente.Credentials = Credentials();
                if (this.pConf.proxy.Trim() != "")
                    wsRicercaCliente.Proxy = new WebProxy(this.pConf.proxy);
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    new System.Net.Security.RemoteCertificateValidationCallback(VerifyServerCertificate);
            }
            catch (Exception e1)
            {
                pConf.tokenS = 0;
                pConf.tokenF = 0;
                wsRicercaCliente = null;
                LogW.exception = e1;
            }
        }
        /// <summary>
        /// Same setup for the suitability service, used only by VarAdeguatezza.
        /// </summary>
        void SetwsAdeguatezza() {
            try
            {
                wsAdeguatezza = new Adeguatezza();
                wsAdeguatezza.PreAuthenticate = true;
                if (!pConf.wsUrlAdeguatezza.Equals("")) wsAdeguatezza.Url = pConf.wsUrlAdeguatezza;
                wsAdeguatezza.Credentials = Credentials();
                if (this.pConf.proxy.Trim() != "")
                    wsAdeguatezza.Proxy = new WebProxy(this.pConf.proxy);
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    new System.Net.Security.RemoteCertificateValidationCallback(VerifyServerCertificate);
            }
            catch (Exception e1)
            {
                pConf.tokenS = 0;
                pConf.tokenF = 0;
                wsAdeguatezza = null;
                LogW.exception = e1;
            }
        }

        /// <summary>
        /// Same setup for the global-position service, shared by ContrattoSintesi, both
        /// pending-item methods, ClienteContrattiAsul and ContoCorrente.
        /// </summary>
        void Setwsglobalposition()
        {
            try
            {
                wsglobalposition = new GlobalPosition();
                wsglobalposition.PreAuthenticate = true;
                if (!pConf.wsUrlGlobalPosition.Equals("")) wsglobalposition.Url = pConf.wsUrlGlobalPosition;
                wsglobalposition.Credentials = Credentials();
                if (this.pConf.proxy.Trim() != "")
                    wsglobalposition.Proxy = new WebProxy(this.pConf.proxy);
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    new System.Net.Security.RemoteCertificateValidationCallback(VerifyServerCertificate);
            }
            catch (Exception e1)
            {
                pConf.tokenS = 0;
                pConf.tokenF = 0;
                wsglobalposition = null;
                LogW.exception = e1;
            }
        }
        /// <summary>
        /// Same setup for the profiling service used by ProfiloMifid and ProfilazioneRischio.
        /// </summary>
        void Setwsprofilazione()
        {
            try
            {
                wsprofilazione = new Profilazione();
                wsprofilazione.PreAuthenticate = true;
                if (!pConf.wsUrlProfilazione.Equals("")) wsprofilazione.Url = pConf.wsUrlProfilazione;
                wsprofilazione.Credentials = Credentials();
                if (this.pConf.proxy.Trim() != "")
                    wsprofilazione.Proxy = new WebProxy(this.pConf.proxy);
                System.Net.ServicePointManager.ServerCertificateValidationCallback =
                    new System.Net.Security.RemoteCertificateValidationCallback(VerifyServerCertificate);
            }
            catch (Exception e1)
            {
                pConf.tokenS = 0;
                pConf.tokenF = 0;
                wsprofilazione = null;
                LogW.exception = e1;
            }
        }
        /// <summary>
        /// Builds a new credential from the user name and password in pConf at the moment of setup.
        /// Changing pConf afterwards does not affect clients that are already built.
        /// </summary>
        NetworkCredential Credentials()
        {
            NetworkCredential networkCredential = new NetworkCredential(pConf.nomeUtente, pConf.password);
            return networkCredential;
        }
        /// <summary>
        /// Returns the token sent as versioneDatabaseJALDANEX for network "F" or "S". It fetches
        /// the token once per network and caches it in pConf. The name is trimmed, so "F " counts
        /// as "F"; any other network gets 0 without a service call. A cached 0 means not yet
        /// fetched, so if the service answers 0 it is asked again on every call. Example: the first
        /// call for "S" finds tokenS at 0, asks the registry, and stores say 42; later calls return
        /// 42 directly.
        /// </summary>
        int GetToken(string rete)
        {
            int token=0 ;
            if (rete.Trim().Equals("F"))
            {
                if (pConf.tokenF != 0)
                {
                    token = pConf.tokenF;
                }
                else
                {
                    // The token request itself sends version 0 and reads the token back from the
                    // same field in the answer's info.
                    PelriNix.WsAnag.InfoClient infof = new PelriNix.WsAnag.InfoClient();
                    infof.codiceApplicazione = pConf.codiceApplicazione;
                    infof.codiceRete = "F";
                    infof.versioneDatabaseJALDANEX = 0;
                    PBRes rpb = GetToken(infof);
                    pConf.tokenF = rpb.info.versioneDatabaseJALDANEX;
                    token = pConf.tokenF;
                }
            }
            else
            {
                if (rete.Trim().Equals("S"))
                {
                    if (pConf.tokenS != 0)
                    {
                        token = pConf.tokenS;
                    }
                    else
                    {
                        PelriNix.WsAnag.InfoClient infos = new PelriNix.WsAnag.InfoClient();
                        infos.codiceApplicazione = pConf.codiceApplicazione;
                        infos.codiceRete = "S";
                        infos.versioneDatabaseJALDANEX = 0;
                        PBRes rpb = GetToken(infos);
                        pConf.tokenS = rpb.info.versioneDatabaseJALDANEX;
                        token = pConf.tokenS;
                    }
                }
            }
            return token;
        }
        /// <summary>
        /// Builds the registry client if needed and asks it for the user hierarchy. Any exception
        /// propagates to the caller; in the fetch methods that caller is inside their try, so the
        /// failure is recorded as the call's exception.
        /// </summary>
        PelriNix.WsAnag.PBRes GetToken(PelriNix.WsAnag.InfoClient info)
        {
            if (wsanagrafica == null) Setwsanagrafica();
            return wsanagrafica.getUtenteNac(pConf.codicePortaleAutorizzazioni, info);
        }
        /// <summary>
        /// Accepts a server certificate only when the TLS checks reported no error of any kind.
        /// </summary>
        bool VerifyServerCertificate(object sender, System.Security.Cryptography.X509Certificates.X509Certificate certificate, System.Security.Cryptography.X509Certificates.X509Chain chain, System.Net.Security.SslPolicyErrors sslPolicyErrors)
        {
            return sslPolicyErrors == System.Net.Security.SslPolicyErrors.None;
        }
        #endregion
        #region Utility
        /// <summary>
        /// Turns a service date string into a DateTime for a row, reading it as day, month and year
        /// once the slashes are removed: "05/03/2021" becomes "05032021", which gives 5 March 2021.
        /// Only the first eight characters count, so a trailing time is ignored. An empty string
        /// gives DBNull. A short or unparseable value also gives DBNull and overwrites the current
        /// entry's warning with the input and the error.
        /// </summary>
        object FormatData(string dts)
        {
            try
            {
                if (dts.Equals(""))
                    return DBNull.Value;
                // The slashes are removed before the eight characters are taken, so "05/03/2021"
                // and "05032021" both work. A two-digit year such as "05/03/21" leaves six
                // characters and ends in the catch.
                dts = dts.Trim().Replace("/", "").Substring(0, 8);
                int dd = int.Parse((dts[0]) + "" + dts[1]);
                int mm = int.Parse((dts[2]) + "" + dts[3]);
                int aaaa = int.Parse((dts[4]) + "" + dts[5] + "" + dts[6] + dts[7]);
                return new DateTime(aaaa, mm, dd);
            }
            catch (Exception e)
            {
                LogW.warning = "FormatData(" + dts + ") " + e.Message;
            }
            return DBNull.Value;
        }
        /// <summary>
        /// Maps experience level 1, 2 and 3 to Bassa, Media and Alta. Any other value, including 0,
        /// gives "Non Impostata".
        /// </summary>
        private String getComplessita(int codiceProfiloEsperienzaConoscenza)
        {
            switch (codiceProfiloEsperienzaConoscenza)
            {
                case 1: return "Bassa";
                case 2: return "Media";
                case 3: return "Alta";
                default: return "Non Impostata";
            }
        }
        #endregion
        #region Metodi invocati WS ADEG
        /// <summary>
        /// Looks up one client by agent, mandate and trust VAT number and returns a table holding
        /// at most one row, the first match; nothing is saved to the database. The entry logs the
        /// fiscal code as "FF@" plus the mandate, the same form that the other methods split back
        /// into mandate and VAT number. On any failure, or on code 20, the table comes back empty
        /// and the reason stays on the log entry.
        /// </summary>
        public DataTable ListaCliente(string codiceAgente, string codiceMandato, string pivafiduciaria, string codiceRete)
        {
            LogW = new LogWrapper();
            LogW.Nome = "ListaCliente";
            LogW.dtInizio = DateTime.Now;
            // These keys are printed in brackets by Stampa next to any error or warning of this
            // call.
            LogW.codiceAgente = codiceAgente;
            LogW.codicefiscale = "FF@" + codiceMandato;
            LogW.pivafiduciaria = pivafiduciaria;
            LogW.codiceRete = codiceRete;
            DataTable dt = new DataTable();
            #region inizializza DataTable
            // Columns added without a type hold strings, so callers compare the values as text,
            // for example fiducianteMonoMandatario against "S".
            dt.Columns.Add("cittadiResidenza");
            dt.Columns.Add("codiceAgente");
            dt.Columns.Add("codiceFiscale");
            dt.Columns.Add("codiceMandato");
            dt.Columns.Add("codiceRete");
            dt.Columns.Add("cognome");
            dt.Columns.Add("datadinascita");
            dt.Columns.Add("dataFirma");
            dt.Columns.Add("fiducianteMonoMandatario");
            dt.Columns.Add("flagOKey");
            dt.Columns.Add("nome");
            dt.Columns.Add("profiloDiRischio");
            dt.Columns.Add("RFATotale");
            dt.Columns.Add("tipoCliente");
            #endregion
            // A setup failure is written on the new entry, so checking it right after the call is
            // enough to skip the service request.
            if (wsRicercaCliente == null) SetwsRicercaCliente();
            if (LogW.exception != null) return dt;
            PelriNix.WsRicCli.ListaClienteRes rcrout = null;
            try
            {
                // A single search key, with the VAT number in its fiscal-code slot.
                PelriNix.WsRicCli.ChiaveCliente[] chiavi = new PelriNix.WsRicCli.ChiaveCliente[1];
                {
                    PelriNix.WsRicCli.ChiaveCliente chiave = new PelriNix.WsRicCli.ChiaveCliente();
                    chiave.codiceAgente = codiceAgente;
                    chiave.codicefiscale = pivafiduciaria;
                    chiave.codiceMandato = codiceMandato;
                    chiave.codiceRete = codiceRete;
                    chiave.potenzialeClienteNAC = false;
                    chiavi[0] = chiave;
                }

                // The request is counted before the call, so the report shows attempts, including
                // failed ones.
                LogW.RichWsRicCli++;
                // The token is fetched while the arguments are built, so a token failure is caught
                // below like a service failure.
                rcrout = wsRicercaCliente.getListaClienti(new PelriNix.WsRicCli.ChiavePB() { codiceAgente = codiceAgente, codiceRete = codiceRete }, chiavi, "", new PelriNix.WsRicCli.InfoClient() { codiceApplicazione = pConf.codiceApplicazione, codiceRete = codiceRete, versioneDatabaseJALDANEX = GetToken(codiceRete) });
                // Only the first error entry is examined. Code 0 means success, 20 becomes a
                // warning that ends the lookup with an empty table, and any other code becomes the
                // exception. Here the array length is checked first, so an empty errors array
                // counts as success.
                if (rcrout.info.errors.Length > 0)
                {
                    if (rcrout.info.errors[0].codiceErrore != 0)
                    {
                        if (rcrout.info.errors[0].codiceErrore == 20)
                        {
                            LogW.warning = rcrout.info.errors[0].descrizioneInterna;
                            return dt;
                        }
                        else
                            throw new Exception(rcrout.info.errors[0].descrizioneInterna);
                    }
                }
            }
            catch (Exception e)
            {
                LogW.exception = e;
            }
            finally
            {
                // The finally block also runs on the code-20 return, so the end-of-service time is
                // always recorded.
                LogW.dtFineWs = DateTime.Now;
            }
            if (LogW.exception != null) return dt;
            int i = 0;
            try
            {
                // Only the first client is copied, even when several match.
                if (rcrout.allListaCliente.Length > 0)
                {
                    PelriNix.WsRicCli.ListaCliente cl = rcrout.allListaCliente.First();
                    dt.Rows.Add(dt.NewRow());
                    dt.Rows[0]["cittadiResidenza"] = cl.cittadiResidenza;
                    dt.Rows[0]["codiceAgente"] = cl.codiceAgente;
                    dt.Rows[0]["codiceFiscale"] = cl.codiceFiscale;
                    dt.Rows[0]["codiceMandato"] = cl.codiceMandato;
                    dt.Rows[0]["codiceRete"] = cl.codiceRete;
                    dt.Rows[0]["cognome"] = cl.cognome;
                    dt.Rows[0]["datadinascita"] = cl.datadinascita;
                    dt.Rows[0]["dataFirma"] = cl.dataFirma;
                    dt.Rows[0]["fiducianteMonoMandatario"] = cl.fiducianteMonoMandatario;
                    dt.Rows[0]["flagOKey"] = cl.flagOKey;
                    dt.Rows[0]["nome"] = cl.nome;
                    dt.Rows[0]["profiloDiRischio"] = cl.profiloDiRischio;
                    dt.Rows[0]["RFATotale"] = cl.RFATotale;
                    dt.Rows[0]["tipoCliente"] = cl.tipoCliente;
                }
            }
            catch (Exception e)
            {
                LogW.exception = new Exception("Riga:" + i + " " + e.Message);
            }
            finally
            {
                LogW.dtFineInsert = DateTime.Now;
            }
            if (LogW.exception == null && LogW.RigheWs != LogW.RigheDb)
                LogW.exception = new Exception("Record letti " + LogW.RigheDb + " su " + LogW.RigheWs);
            return dt;
        }

        /// <summary>
        /// Runs a suitability simulation for one client and saves the initial VaR of the result,
        /// plus a single- or multi-mandate flag, as one VAR_ADEGUATEZZA row. The request always
        /// carries the same single hard-coded contract line, so only the client key changes between
        /// calls. A code-20 answer or an empty result ends with a warning and no row.
        /// </summary>
        public void VarAdeguatezza(string codiceAgente, string codicefiscale, string pivafiduciaria, string codiceRete)
        {
            LogW = new LogWrapper();
            LogW.Nome = "VarAdeguatezza";
            LogW.dtInizio = DateTime.Now;
            LogW.codiceAgente = codiceAgente;
            LogW.codicefiscale = codicefiscale;
            LogW.pivafiduciaria = pivafiduciaria;
            LogW.codiceRete = codiceRete;
            string codicemandante = "";
            string fsc = codicefiscale;
            // The suitability client is built on first use. A setup error is already on this
            // entry, so the method stops before contacting the service.
            if (wsAdeguatezza == null) SetwsAdeguatezza();
            if (LogW.exception != null) return;
            PelriNix.WsAdeg.SimulazioneRes res = null;
            try
            {
                // A fiscal code containing '@' marks a trust mandate: the VAT number is sent as
                // the fiscal code and the text after "FF@" as the mandate. Example: "FF@M7" with
                // VAT "0123" sends CodiceFiscale "0123" and CodiceMandato "M7", while the saved
                // row keeps "FF@M7".
                if (fsc.IndexOf('@') != -1)
                {
                    fsc = pivafiduciaria;
                    codicemandante = codicefiscale.Replace("FF@", "");
                }
                // The contract line below is fixed, with all three amounts set to 100.
                PelriNix.WsAdeg.TipoDettaglioContratto[] ListaContratti = new PelriNix.WsAdeg.TipoDettaglioContratto[1];
                {
                    PelriNix.WsAdeg.TipoDettaglioContratto dc = new PelriNix.WsAdeg.TipoDettaglioContratto();
                    dc.CodiceContratto = "NUOVO101000";
                    dc.TipologiaContratto = "";
                    dc.CodiceProdotto = "01";
                    dc.CodiceSottoProdotto = "F29";
                    dc.DescrizioneSottoProdotto = "PELRATRA CORE 3 R";
                    dc.TipoProdotto = "FI";
                    dc.CodiceISIN = "LU0349158815";
                    dc.CodiceISINProxy = "LU0349158815";
                    dc.CodiceTitolo = "";
                    dc.CodiceTipoAsset = "";
                    dc.Conto = "";
                    dc.CustodiaGaranzia = "";
                    dc.FlagPCT = "";
                    dc.CodiceTipoOperazione = 1;
                    dc.DescrizioneTipoOperazione = "1";
                    dc.ValoreCTV = 100;
                    dc.ValorePluri = 100;
                    dc.QuantitaOValoreNominale = 100;
                    dc.CodiceDivisa = "";
                    dc.FlagCoveredWarrant = "0";
                    ListaContratti[0] = dc;
                }
                // Counted before the call, so a failed simulation still shows in the WsAdeg total.
                LogW.RichWsAdeg++;
                res = wsAdeguatezza.Simulazione(ListaContratti,
                    new PelriNix.WsAdeg.ChiaveCliente()
                    {
                        CodiceAgente = codiceAgente,
                        CodiceFiscale = fsc,
                        CodiceMandato = codicemandante,
                        CodiceAgenteReale = "",
                        CognomeAgenteReale = "",
                        NomeAgenteReale = ""
                    },
                    new PelriNix.WsAdeg.InfoClient()
                    {
                        CodiceApplicazione = pConf.codiceApplicazione,
                        CodiceRete = codiceRete,
                        VersioneDatabaseJALDANEX = GetToken(codiceRete)
                    });
                // Same rule as in ListaCliente: only the first error code is checked, and 20
                // records a warning and ends the method without a row.
                if (res.info.Errors.Length > 0)
                {
                    if (res.info.Errors[0].CodiceErrore != 0)
                    {
                        if (res.info.Errors[0].CodiceErrore == 20)
                        {
                            LogW.warning = res.info.Errors[0].DescrizioneInterna;
                            return;
                        }
                        else
                            throw new Exception(res.info.Errors[0].DescrizioneInterna);
                    }
                }
            }
            catch (Exception e)
            {
                LogW.exception = e;
            }
            finally
            {
                LogW.dtFineWs = DateTime.Now;
            }
            if (LogW.exception != null) return;
            DataTable dt = null;
            try
            {
                // The suffix from pConf is appended to every table name, so one setting sends all
                // writes to the test tables.
                dt = dataAccess.GetNewTable("C6staging.VAR_ADEGUATEZZA" + pConf.isTableTest);

            }
            catch (Exception e)
            {
                LogW.exception = e;
            }
            if (LogW.exception != null) return;
            int i = 0;
            try
            {
                // Defaults: "-1" is always replaced when there is a result, and "N" stays unless
                // the mandate lookup confirms a single mandate.
                string varmax = "-1";
                string FiduMulitMand = "N";
                if (res.ValoriSimulazione.Length > 0)
                {
                    // Only trust mandates need the flag. ListaCliente pushes its own log entry, so
                    // from here on LogW returns that entry: the reset below clears its exception,
                    // and the later warnings, counts and times of this method are written to it.
                    if (!codicemandante.Equals(""))
                    {
                        try
                        {
                            DataTable dtlf = ListaCliente(codiceAgente, codicemandante, pivafiduciaria, codiceRete);

                            LogW.exception = null;
                            // "S" needs exactly one client row whose flag is "S". Any other
                            // result, including an empty table, leaves "N" and adds a warning. A
                            // failed lookup is ignored and also leaves "N".
                            if (dtlf.Rows.Count == 1 && dtlf.Rows[0]["fiducianteMonoMandatario"].ToString().Equals("S"))
                            {
                                FiduMulitMand = "S";
                            }
                            else
                            {
                                LogW.warning += " FiduMulitMand campo non trovato ";
                            }
                        }
                        catch (Exception)
                        {

                        }
                    }
                    // When there are several simulation values, all of them are listed in the
                    // warning, separated by ';', but only the first is saved.
                    if (res.ValoriSimulazione.Length > 1)
                    {
                        LogW.warning += " ValoriSimulazione.Length =" + res.ValoriSimulazione.Length + " (";
                        string sep = "";
                        foreach (PelriNix.WsAdeg.ValoriSimulazione vc in res.ValoriSimulazione)
                        {
                            LogW.warning += sep + vc.VARIniziale.ToString();
                            sep = ";";
                        }
                        LogW.warning += ")";
                    }
                    // The initial VaR of the first value is stored in its text form.
                    varmax = res.ValoriSimulazione.First().VARIniziale.ToString();
                    // Exactly one row is expected, so Update must report 1 saved row or the check
                    // at the end turns the mismatch into an exception.
                    LogW.RigheWs = 1;
                    i = 1;
                    DataRow dr = dt.NewRow();
                    dr["rete"] = codiceRete;
                    dr["cod_fiscale"] = codicefiscale;
                    dr["var_complessivo_bf"] = varmax;
                    dr["FiduMulitMand"] = FiduMulitMand;
                    dt.Rows.Add(dr);
                    LogW.RigheDb = dataAccess.Update(dt);
                }
                else
                {
                    // With no values nothing is written and RigheWs stays 0, so the final count
                    // check passes.
                    LogW.warning = "res.ValoriSimulazione.Length == 0";
                }
            }
            catch (Exception e)
            {
                // i becomes 1 once the row is being built, so "Riga:1" means the failure came
                // while filling or saving that row, and "Riga:0" means it came before.
                LogW.exception = new Exception("Riga:" + i + " " + e.Message);
            }
            finally
            {
                LogW.dtFineInsert = DateTime.Now;
            }
            // A difference between rows received and rows saved is reported as an exception even
            // when nothing threw.
            if (LogW.exception == null && LogW.RigheWs != LogW.RigheDb)
                LogW.exception = new Exception("Record inseriti " + LogW.RigheDb + " su " + LogW.RigheWs);
        }

        /// <summary>
        /// Copies all contract summaries of one client into SPB_CONTR_SINTESI, one row per
        /// contract, each tagged with the network, fiscal code, VAT number and agent passed in.
        /// </summary>
        public void ContrattoSintesi(string codiceAgente, string codicefiscale, string pivafiduciaria, string codiceRete)
        {
            LogW = new LogWrapper();
            LogW.Nome = "ContrattoSintesi";
            LogW.dtInizio = DateTime.Now;
            LogW.codiceAgente = codiceAgente;
            LogW.codicefiscale = codicefiscale;
            LogW.pivafiduciaria = pivafiduciaria;
            LogW.codiceRete = codiceRete;
            string codicemandante = "";
            string fsc = codicefiscale;
            // The global-position client is shared with the other position methods, so whichever
            // of them runs first builds it for all.
            if (wsglobalposition == null) Setwsglobalposition();
            if (LogW.exception != null) return;
            PelriNix.WsGp.ContrattoSintesiperClienteRes contrattoSintesi = null;
            try
            {
                // The same "FF@" split as in VarAdeguatezza: the service gets the VAT number and
                // the mandate, and the rows keep the code as passed in.
                if (fsc.IndexOf('@') != -1)
                {
                    fsc = pivafiduciaria;
                    codicemandante = codicefiscale.Replace("FF@", "");
                }
                LogW.RichWsGp++;
                contrattoSintesi = wsglobalposition.getContrattoSintesiperCliente
                    (
                    new PelriNix.WsGp.ChiaveCliente()
                    {
                        codiceAgente = codiceAgente,
                        codicefiscale = fsc,
                        codiceMandato = codicemandante,
                        codiceRete = codiceRete,
                        potenzialeClienteNAC = true
                    }
                    , new PelriNix.WsGp.InfoClient()
                    {
                        codiceApplicazione = pConf.codiceApplicazione,
                        codiceRete = codiceRete,
                        versioneDatabaseJALDANEX = GetToken(codiceRete)
                    }
                    );
                // The first error entry decides, as in the other fetches: 20 records a warning and
                // skips the insert, and other non-zero codes become the exception.
                if (contrattoSintesi.info.errors[0].codiceErrore != 0)
                {
                    if (contrattoSintesi.info.errors[0].codiceErrore == 20)
                    {
                        LogW.warning = contrattoSintesi.info.errors[0].descrizioneInterna;
                        return;
                    }
                    else
                        throw new Exception(contrattoSintesi.info.errors[0].descrizioneInterna);
                }
            }
            catch (Exception e)
            {
                LogW.exception = e;
            }
            finally
            {
                LogW.dtFineWs = DateTime.Now;
            }
            // A code-20 warning returns from inside the try, so this point is reached only after
            // success or an exception.
            if (LogW.exception != null) return;
            DataTable dt = null;
            try
            {
                dt = dataAccess.GetNewTable("C6staging.SPB_CONTR_SINTESI" + pConf.isTableTest);
            }
            catch (Exception e)
            {
                LogW.exception = e;
            }
            if (LogW.exception != null) return;
            int i = 0;
            try
            {
                // RigheWs is the number of contracts received; after Update, RigheDb has to match
                // it.
                LogW.RigheWs = contrattoSintesi.tuttiContrattiSintesi.Count();
                foreach (PelriNix.WsGp.ContrattoSintesiperCliente res in contrattoSintesi.tuttiContrattiSintesi)
                {
                    // i counts the rows started, so "Riga:4" in a failure message points at the
                    // fourth contract, or at Update when it equals the total.
                    i++;
                    DataRow dr = dt.NewRow();
                    dr["RETE"] = codiceRete;
                    dr["CODICEFISCALE"] = codicefiscale;
                    // An empty VAT number is stored as null instead of an empty string.
                    dr["PIVAFIDUCIARIA"] = pivafiduciaria.Equals("") ? null : pivafiduciaria;
                    dr["CODAGENTE"] = codiceAgente;
                    dr["ISIN"] = res.isin;
                    dr["CODICECONTRATTO"] = res.codiceContratto;
                    dr["NUMEROPOLIZZA"] = res.numeroPolizza;
                    dr["RUBRICATO"] = res.Rubricato;
                    dr["CUSTODIAGARANZIA"] = res.CustodiaGaranzia;
                    dr["TIPOPRODOTTO"] = res.tipoProdotto;
                    // Empty internal, sub-product and MAF codes are replaced by "$". A null value
                    // does not equal "" and passes through unchanged.
                    dr["CODICEINTERNO"] = (res.codiceInterno != "" ? res.codiceInterno : "$");
                    dr["CONTO"] = res.Conto;
                    dr["CODICESOTTOPRODOTTO"] = (res.codicesottoProdotto != "" ? res.codicesottoProdotto : "$");
                    dr["CODICEMAF"] = (res.codiceMAF != "" ? res.codiceMAF : "$");
                    dr["PCTKEY"] = res.pctKey;
                    dr["PCTTITOLOCOLLEGATO"] = res.pctTitoloCollegato;
                    dr["PCTDESCRIZIONTETITOLOCOLLEGATO"] = res.pctDescrizionteTitoloCollegato;
                    dr["QUOTE"] = res.quote;
                    dr["PREZZO"] = res.prezzo;
                    dr["CTV"] = res.ctv;
                    dr["PARTVIA"] = res.partvia;
                    // Date strings go through FormatData, which gives DBNull for empty or
                    // malformed values and leaves a warning instead of failing the row.
                    dr["PARTVIAAL"] = FormatData(res.partviaal);
                    dr["DATADIRIFERIMENTO"] = FormatData(res.datadiRiferimento);
                    dr["DATADISOTTOSCRIZIONE"] = FormatData(res.datadiSottoscrizione);
                    dr["DATAVALNAVAL"] = FormatData(res.dataValNavAl);
                    dr["CODICESTATO"] = res.codiceStato;
                    dr["DATAINIZIORENDIMENTO"] = FormatData(res.dataInizioRendimento);
                    dr["DATATRIMESTRERENDIMENTO"] = FormatData(res.dataTrimestreRendimento);
                    dr["RENDIMENTODASOTTOSCRIZIONE"] = res.rendimentoDaSottoscrizione;
                    dr["RENDIMENTODAINIZIOTRIMESTRE"] = res.rendimentoDaInizioTrimestre;
                    dr["DATAANNORENDIMENTO"] = FormatData(res.dataAnnoRendimento);
                    dr["RENDIMENTODAINIZIOANNO"] = res.rendimentoDaInizioAnno;
                    dr["VALORE"] = res.valore;
                    dr["CVN"] = res.CVN;
                    dt.Rows.Add(dr);
                }
                // All rows are saved in one Update call after the loop, so a failure there is
                // reported with i equal to the number of contracts.
                LogW.RigheDb = dataAccess.Update(dt);
            }
            catch (Exception e)
            {
                LogW.exception = new Exception("Riga:" + i + " " + e.Message);
            }
            finally
            {
                LogW.dtFineInsert = DateTime.Now;
            }
            if (LogW.exception == null && LogW.RigheWs != LogW.RigheDb)
                LogW.exception = new Exception("Record inseriti " + LogW.RigheDb + " su " + LogW.RigheWs);
        }

        /// <summary>
        /// Copies the MiFID questionnaires of one client into SPB_MIFID, one row per questionnaire,
        /// with the same key handling and error rules as ContrattoSintesi.
        /// </summary>
        public void ProfiloMifid(string codiceAgente, string codicefiscale, string pivafiduciaria, string codiceRete)
        {
            LogW = new LogWrapper();
            LogW.Nome = "ProfiloMifid";
            LogW.dtInizio = DateTime.Now;
            LogW.codiceAgente = codiceAgente;
            LogW.codicefiscale = codicefiscale;
            LogW.pivafiduciaria = pivafiduciaria;
            LogW.codiceRete = codiceRete;
            string codicemandante = "";
            string fsc = codicefiscale;
            if (wsprofilazione == null) Setwsprofilazione();
            if (LogW.exception != null) return;
            PelriNix.WsProf.QuestionariMiFIDRes profiloMifid = null;
            try
            {
                if (fsc.IndexOf('@') != -1)
                {
                    fsc = pivafiduciaria;
                    codicemandante = codicefiscale.Replace("FF@", "");
                }
                // The request counts toward the WsProf total whether or not the service answers.
                LogW.RichWsProf++;
                profiloMifid = wsprofilazione.getQuestionariClienteMiFID
                    (
                    new PelriNix.WsProf.ChiaveCliente()
                    {
                        codiceAgente = codiceAgente,
                        codicefiscale = fsc,
                        codiceMandato = codicemandante,
                        codiceRete = codiceRete,
                        potenzialeClienteNAC = true
                    }
                    , new PelriNix.WsProf.InfoClient()
                    {
                        codiceApplicazione = pConf.codiceApplicazione,
                        codiceRete = codiceRete,
                        versioneDatabaseJALDANEX = GetToken(codiceRete)
                    }
                    );
                if (profiloMifid.info.errors[0].codiceErrore != 0)
                {
                    if (profiloMifid.info.errors[0].codiceErrore == 20)
                    {
                        LogW.warning = profiloMifid.info.errors[0].descrizioneInterna;
                        return;
                    }
                    else
                        throw new Exception(profiloMifid.info.errors[0].descrizioneInterna);
                }
            }
            catch (Exception e)
            {
                LogW.exception = e;
            }
            finally
            {
                LogW.dtFineWs = DateTime.Now;
            }
            if (LogW.exception != null) return;
            DataTable dt = null;
            try
            {
                dt = dataAccess.GetNewTable("C6staging.SPB_MIFID" + pConf.isTableTest);
            }
            catch (Exception e)
            {
                LogW.exception = e;
            }
            if (LogW.exception != null) return;
            int i = 0;
            try
            {
                // RigheWs is the number of questionnaires received and must match the rows saved.
                LogW.RigheWs = profiloMifid.allQuestionariCliente.Count();
                foreach (PelriNix.WsProf.QuestionarioMiFID res in profiloMifid.allQuestionariCliente)
                {
                    i++;
                    DataRow dr = dt.NewRow();
                    dr["CODICEFISCALE"] = codicefiscale;
                    dr["RETE"] = codiceRete;
                    dr["CODAGENTE"] = codiceAgente;
                    dr["ACCETTACOMPILAZIONE"] = res.accettaCompilazione;
                    dr["CODICEPROFILOASSEGNATO"] = res.codiceProfiloAssegnato;
                    dr["CODICEPROFILOCALCOLATO"] = res.codiceProfiloCalcolato;
                    dr["CODICEQUESTIONARIO"] = res.codiceQuestionario;
                    // Validity dates go through FormatData; a malformed one leaves a warning, but
                    // the row is still saved with DBNull there.
                    dr["DATAFINEVALIDITA"] = FormatData(res.dataFineValidita);
                    dr["DATAINIZIOVALIDITA"] = FormatData(res.dataInizioValidita);
                    dr["CODICEAGENTE"] = res.codiceAgente;
                    dr["CODICEAGENTERESPONSABILE"] = res.codiceAgenteResponsabile;
                    dr["CODICEAGENTEREALE"] = res.codiceAgenteReale;
                    dr["TIPOQUESTIONARIO"] = res.TipoQuestionario;
                    dr["STATUS"] = res.status;
                    // Both the raw experience code and its label from getComplessita are stored,
                    // so 2 gives EXPERIENCE 2 and COMPLESSITA "Media".
                    dr["EXPERIENCE"] = res.profiloEsperienzaConoscenza;
                    dr["COMPLESSITA"] = getComplessita(res.profiloEsperienzaConoscenza);
                    dt.Rows.Add(dr);
                }
                LogW.RigheDb = dataAccess.Update(dt);
            }
            catch (Exception e)
            {
                LogW.exception = new Exception("Riga:" + i + " " + e.Message);
            }
            finally
            {
                LogW.dtFineInsert = DateTime.Now;
            }
            if (LogW.exception == null && LogW.RigheWs != LogW.RigheDb)
                LogW.exception = new Exception("Record inseriti " + LogW.RigheDb + " su " + LogW.RigheWs);
        }

        /// <summary>
        /// Copies the client's pending investment items into SPB_PARTITE_VIAGG. Stampa counts this
        /// method's warnings instead of printing them one by one.
        /// </summary>
        public void PartiteViaggiantiInv(string codiceAgente, string codicefiscale, string pivafiduciaria, string codiceRete)
        {
            LogW = new LogWrapper();
            LogW.Nome = "PartiteViaggiantiInv";
            LogW.dtInizio = DateTime.Now;
            LogW.codiceAgente = codiceAgente;
            LogW.codicefiscale = codicefiscale;
            LogW.pivafiduciaria = pivafiduciaria;
            LogW.codiceRete = codiceRete;
            string codicemandante = "";
            string fsc = codicefiscale;
            if (wsglobalposition == null) Setwsglobalposition();
            if (LogW.exception != null) return;
            PelriNix.WsGp.PartiteViaggiantiInvRes partiteViaggiantiInv = null;
            try
            {
                if (fsc.IndexOf('@') != -1)
                {
                    fsc = pivafiduciaria;
                    codicemandante = codicefiscale.Replace("FF@", "");
                }
                LogW.RichWsGp++;
                // The token is looked up from the network stored on the log entry, which holds the
                // same value as codiceRete.
                partiteViaggiantiInv = wsglobalposition.getPartiteViaggiantiInv
                    (
                    new PelriNix.WsGp.ChiaveCliente()
                    {
                        codiceAgente = codiceAgente,
                        codicefiscale = fsc,
                        codiceMandato = codicemandante,
                        codiceRete = codiceRete,
                        potenzialeClienteNAC = true
                    }
                    , new PelriNix.WsGp.InfoClient()
                    {
                        codiceApplicazione = pConf.codiceApplicazione,
                        codiceRete = codiceRete,
                        versioneDatabaseJALDANEX = GetToken(LogW.codiceRete)
                    }
                    );
                if (partiteViaggiantiInv.info.errors[0].codiceErrore != 0)
                {
                    if (partiteViaggiantiInv.info.errors[0].codiceErrore == 20)
                    {
                        LogW.warning = partiteViaggiantiInv.info.errors[0].descrizioneInterna;
                        return;
                    }
                    else
                        throw new Exception(partiteViaggiantiInv.info.errors[0].descrizioneInterna);
                }
            }
            catch (Exception e)
            {
                LogW.exception = e;
            }
            finally
            {
                LogW.dtFineWs = DateTime.Now;
            }
            if (LogW.exception != null) return;
            DataTable dt = null;
            try
            {
                dt = dataAccess.GetNewTable("C6staging.SPB_PARTITE_VIAGG" + pConf.isTableTest);
            }
            catch (Exception e)
            {
                LogW.exception = e;
            }
            if (LogW.exception != null) return;
            int i = 0;
            try
            {
                // One row per item. The client keys come from the call and the dates go through
                // FormatData.
                LogW.RigheWs = partiteViaggiantiInv.PartiteViaggiantiInv.Count();
                foreach (PelriNix.WsGp.PartiteViaggiantiInv res in partiteViaggiantiInv.PartiteViaggiantiInv)
                {
                    i++;
                    DataRow dr = dt.NewRow();
                    dr["rete"] = codiceRete;
                    dr["codagente"] = codiceAgente;
                    dr["codicefiscale"] = codicefiscale;
                    dr["codiceConferimento"] = res.codiceConferimento;
                    dr["descrprodotto"] = res.descrProdotto;
                    dr["importoversato"] = res.importoVersato;
                    dr["dataacquisizione"] = FormatData(res.dataAcquisizione);
                    dr["dataincasso"] = FormatData(res.dataIncasso);
                    dr["datavalutafondo"] = FormatData(res.dataValutaFondo);
                    dr["nota"] = res.nota;
                    dt.Rows.Add(dr);
                }
                LogW.RigheDb = dataAccess.Update(dt);
            }
            catch (Exception e)
            {
                LogW.exception = new Exception("Riga:" + i + " " + e.Message);
            }
            finally
            {
                LogW.dtFineInsert = DateTime.Now;
            }
            if (LogW.exception == null && LogW.RigheWs != LogW.RigheDb)
                LogW.exception = new Exception("Record inseriti " + LogW.RigheDb + " su " + LogW.RigheWs);
        }

        /// <summary>
        /// Same flow as PartiteViaggiantiInv for divestment items, saved into
        /// SPB_PARTITE_VIAGG_DISINV. Its warnings are also only counted by Stampa.
        /// </summary>
        public void PartiteViaggiantiDisInv(string codiceAgente, string codicefiscale, string pivafiduciaria, string codiceRete)
        {
            LogW = new LogWrapper();
            LogW.Nome = "PartiteViaggiantiDisInv";
            LogW.dtInizio = DateTime.Now;
            LogW.codiceAgente = codiceAgente;
            LogW.codicefiscale = codicefiscale;
            LogW.pivafiduciaria = pivafiduciaria;
            LogW.codiceRete = codiceRete;
            string codicemandante = "";
            string fsc = codicefiscale;
            if (wsglobalposition == null) Setwsglobalposition();
            if (LogW.exception != null) return;
            PelriNix.WsGp.PartiteViaggiantiDisInvRes partiteViaggiantiDisInv = null;
            try
            {
                if (fsc.IndexOf('@') != -1)
                {
                    fsc = pivafiduciaria;
                    codicemandante = codicefiscale.Replace("FF@", "");
                }
                LogW.RichWsGp++;
                partiteViaggiantiDisInv = wsglobalposition.getPartiteViaggiantiDisInv
                    (
                    new PelriNix.WsGp.ChiaveCliente()
                    {
                        codiceAgente = codiceAgente,
                        codicefiscale = fsc,
                        codiceMandato = codicemandante,
                        codiceRete = codiceRete,
                        potenzialeClienteNAC = true
                    }
                    , new PelriNix.WsGp.InfoClient()
                    {
                        codiceApplicazione = pConf.codiceApplicazione,
                        codiceRete = codiceRete,
                        versioneDatabaseJALDANEX = GetToken(codiceRete)
                    }
                    );
                if (partiteViaggiantiDisInv.info.errors[0].codiceErrore != 0)
                {
                    if (partiteViaggiantiDisInv.info.errors[0].codiceErrore == 20)
                    {
                        LogW.warning = partiteViaggiantiDisInv.info.errors[0].descrizioneInterna;
                        return;
                    }
                    else
                        throw new Exception(partiteViaggiantiDisInv.info.errors[0].descrizioneInterna);
                }
            }
            catch (Exception e)
            {
                LogW.exception = e;
            }
            finally
            {
                LogW.dtFineWs = DateTime.Now;
            }
            if (LogW.exception != null) return;
            DataTable dt = null;
            try
            {
                dt = dataAccess.GetNewTable("C6staging.SPB_PARTITE_VIAGG_DISINV" + pConf.isTableTest);
            }
            catch (Exception e)
            {
                LogW.exception = e;
            }
            if (LogW.exception != null) return;
            int i = 0;
            try
            {
                // RigheWs is the number of items received and must match the rows saved.
                LogW.RigheWs = partiteViaggiantiDisInv.PartiteViaggiantiDisInv.Count();
                foreach (PelriNix.WsGp.PartiteViaggiantiDisInv res in partiteViaggiantiDisInv.PartiteViaggiantiDisInv)
                {
                    i++;
                    DataRow dr = dt.NewRow();
                    dr["Rete"] = codiceRete;
                    dr["codagente"] = codiceAgente;
                    dr["codicefiscale"] = codicefiscale;
                    dr["codiceConferimento"] = res.codiceConferimento;
                    dr["DESCRPRODOTTO"] = res.descrProdotto;
                    dr["IMPORTOVERSATO"] = res.importoVersato;
                    dr["DATAACQUISIZIONE"] = FormatData(res.dataAcquisizione);
                    dr["DATAINCASSO"] = FormatData(res.dataIncasso);
                    dr["DATAVALUTAFONDO"] = FormatData(res.dataValutaFondo);
                    dr["nota"] = res.nota;
                    dt.Rows.Add(dr);
                }
                LogW.RigheDb = dataAccess.Update(dt);
            }
            catch (Exception e)
            {
                LogW.exception = new Exception("Riga:" + i + " " + e.Message);
            }
            finally
            {
                LogW.dtFineInsert = DateTime.Now;
            }
            if (LogW.exception == null && LogW.RigheWs != LogW.RigheDb)
                LogW.exception = new Exception("Record inseriti " + LogW.RigheDb + " su " + LogW.RigheWs);
        }

        /// <summary>
        /// Copies the unit-linked balance lines of one contract into SPB_ASS_UNIT. The contract
        /// code is kept in altroVal, so Stampa prints it with any error or warning of this call.
        /// </summary>
        public void ClienteContrattiAsul(string codiceAgente, string codicefiscale, string pivafiduciaria, string codiceRete, string codiceContratto)
        {
            LogW = new LogWrapper();
            LogW.Nome = "ClienteContrattiAsul";
            LogW.dtInizio = DateTime.Now;
            LogW.codiceAgente = codiceAgente;
            LogW.codicefiscale = codicefiscale;
            LogW.pivafiduciaria = pivafiduciaria;
            LogW.codiceRete = codiceRete;
            LogW.altroVal = codiceContratto;
            string codicemandante = "";
            string fsc = codicefiscale;
            if (wsglobalposition == null) Setwsglobalposition();
            if (LogW.exception != null) return;
            PelriNix.WsGp.ContrattoUnitLinkedSaldoRes contrattoUnitLinkedSaldo = null;
            try
            {
                if (fsc.IndexOf('@') != -1)
                {
                    fsc = pivafiduciaria;
                    codicemandante = codicefiscale.Replace("FF@", "");
                }
                LogW.RichWsGp++;
                // The contract code is passed as its own argument, between the client key and the
                // client info.
                contrattoUnitLinkedSaldo = wsglobalposition.getContrattoUnitLinkedSaldo
                    (
                    new PelriNix.WsGp.ChiaveCliente()
                    {
                        codiceAgente = codiceAgente,
                        codicefiscale = fsc,
                        codiceMandato = codicemandante,
                        codiceRete = codiceRete,
                        potenzialeClienteNAC = true
                    }
                    , codiceContratto
                    , new PelriNix.WsGp.InfoClient()
                    {
                        codiceApplicazione = pConf.codiceApplicazione,
                        codiceRete = codiceRete,
                        versioneDatabaseJALDANEX = GetToken(codiceRete)
                    }
                    );
                if (contrattoUnitLinkedSaldo.info.errors[0].codiceErrore != 0)
                {
                    if (contrattoUnitLinkedSaldo.info.errors[0].codiceErrore == 20)
                    {
                        LogW.warning = contrattoUnitLinkedSaldo.info.errors[0].descrizioneInterna;
                        return;
                    }
                    else
                        throw new Exception(contrattoUnitLinkedSaldo.info.errors[0].descrizioneInterna);
                }
            }
            catch (Exception e)
            {
                LogW.exception = e;
            }
            finally
            {
                LogW.dtFineWs = DateTime.Now;
            }
            if (LogW.exception != null) return;
            DataTable dt = null;
            try
            {
                dt = dataAccess.GetNewTable("C6staging.SPB_ASS_UNIT" + pConf.isTableTest);
            }
            catch (Exception e)
            {
                LogW.exception = e;
            }
            if (LogW.exception != null) return;
            int i = 0;
            try
            {
                // RigheWs is the number of balance lines received and must match the rows saved.
                LogW.RigheWs = contrattoUnitLinkedSaldo.tuttiContrattiUnitLinkedSaldo.Count();
                foreach (PelriNix.WsGp.ContrattoUnitLinkedSaldo res in contrattoUnitLinkedSaldo.tuttiContrattiUnitLinkedSaldo)
                {
                    i++;
                    // These rows hold only what the service returns; unlike the other tables, no
                    // network or fiscal code from the call is added.
                    DataRow dr = dt.NewRow();
                    dr["CODICECONTRATTO"] = res.codiceContratto;
                    dr["CODICEINTERNO"] = res.codiceInterno;
                    dr["CODICESOTTOPRODOTTO"] = res.codicesottoProdotto;
                    dr["CONTROVALORE"] = res.controvalore;
                    dr["DATADIRIFERIMENTO"] = FormatData(res.datadiRiferimento);
                    dr["ISINFITTIZIO"] = res.isinFittizio;
                    dr["CODICEISINSOTTOSTANTE"] = res.codiceISINsottostante;
                    dr["CODICEMAFSOTTOSTANTE"] = res.codiceMAFsottostante;
                    dt.Rows.Add(dr);
                }
                LogW.RigheDb = dataAccess.Update(dt);
            }
            catch (Exception e)
            {
                LogW.exception = new Exception("Riga:" + i + " " + e.Message);
            }
            finally
            {
                LogW.dtFineInsert = DateTime.Now;
            }
            if (LogW.exception == null && LogW.RigheWs != LogW.RigheDb)
                LogW.exception = new Exception("Record inseriti " + LogW.RigheDb + " su " + LogW.RigheWs);
        }

        /// <summary>
        /// Saves the balance of one current account into SPB_CONTOCORRENTE. The account number goes
        /// in altroVal for the report and is also passed to the service as its own argument.
        /// </summary>
        public void ContoCorrente(string codiceAgente, string codicefiscale, string pivafiduciaria, string codiceRete, string numConto)
        {
            LogW = new LogWrapper();
            LogW.Nome = "ContoCorrente";
            LogW.dtInizio = DateTime.Now;
            LogW.codiceAgente = codiceAgente;
            LogW.codicefiscale = codicefiscale;
            LogW.pivafiduciaria = pivafiduciaria;
            LogW.codiceRete = codiceRete;
            LogW.altroVal = numConto;
            string codicemandante = "";
            string fsc = codicefiscale;
            if (wsglobalposition == null) Setwsglobalposition();
            if (LogW.exception != null) return;
            PelriNix.WsGp.ContrattoContoCorrenteSaldoRes contrattoContoCorrenteSaldo = null;
            try
            {
                if (fsc.IndexOf('@') != -1)
                {
                    fsc = pivafiduciaria;
                    codicemandante = codicefiscale.Replace("FF@", "");
                }
                LogW.RichWsGp++;
                contrattoContoCorrenteSaldo = wsglobalposition.getContrattoContoCorrenteSaldo
                    (
                    new PelriNix.WsGp.ChiaveCliente()
                    {
                        codiceAgente = codiceAgente,
                        codicefiscale = fsc,
                        codiceMandato = codicemandante,
                        codiceRete = codiceRete,
                        potenzialeClienteNAC = true
                    }
                    , numConto
                    , new PelriNix.WsGp.InfoClient()
                    {
                        codiceApplicazione = pConf.codiceApplicazione,
                        codiceRete = codiceRete,
                        versioneDatabaseJALDANEX = GetToken(codiceRete)
                    }
                    );
                if (contrattoContoCorrenteSaldo.info.errors[0].codiceErrore != 0)
                {
                    if (contrattoContoCorrenteSaldo.info.errors[0].codiceErrore == 20)
                    {
                        LogW.warning = contrattoContoCorrenteSaldo.info.errors[0].descrizioneInterna;
                        return;
                    }
                    else
                        throw new Exception(contrattoContoCorrenteSaldo.info.errors[0].descrizioneInterna);
                }
            }
            catch (Exception e)
            {
                LogW.exception = e;
            }
            finally
            {
                LogW.dtFineWs = DateTime.Now;
            }
            if (LogW.exception != null) return;
            DataTable dt = null;
            try
            {
                dt = dataAccess.GetNewTable("C6staging.SPB_CONTOCORRENTE" + pConf.isTableTest);
            }
            catch (Exception e)
            {
                LogW.exception = e;
            }
            if (LogW.exception != null) return;
            int i = 0;
            try
            {
                // The answer holds one balance object instead of an array, so exactly one row is
                // expected and RigheWs is fixed at 1.
                LogW.RigheWs = 1;
                PelriNix.WsGp.ContrattoContoCorrenteSaldo res = contrattoContoCorrenteSaldo.contrattoContoCorrenteSaldo;
                i = 1;
                DataRow dr = dt.NewRow();
                dr["Rete"] = codiceRete;
                dr["codicefiscale"] = codicefiscale;
                dr["CodiceContratto"] = res.codiceContratto;
                dr["Conto"] = res.conto;
                dr["SaldoContabile"] = res.saldoContabile;
                dr["SaldoDisponibile"] = res.saldoDisponibile;
                dt.Rows.Add(dr);
                LogW.RigheDb = dataAccess.Update(dt);
            }
            catch (Exception e)
            {
                LogW.exception = new Exception("Riga:" + i + " " + e.Message);
            }
            finally
            {
                LogW.dtFineInsert = DateTime.Now;
            }
            if (LogW.exception == null && LogW.RigheWs != LogW.RigheDb)
                LogW.exception = new Exception("Record inseriti " + LogW.RigheDb + " su " + LogW.RigheWs);
        }

        /// <summary>
        /// Saves the registry record of one client into SPB_CLIENTI as a single row.
        /// </summary>
        public void Clienti(string codiceAgente, string codicefiscale, string pivafiduciaria, string codiceRete)
        {
            LogW = new LogWrapper();
            LogW.Nome = "Clienti";
            LogW.dtInizio = DateTime.Now;
            LogW.codiceAgente = codiceAgente;
            LogW.codicefiscale = codicefiscale;
            LogW.pivafiduciaria = pivafiduciaria;
            LogW.codiceRete = codiceRete;
            string codicemandante = "";
            string fsc = codicefiscale;
            // The registry client may already exist, because GetToken builds it for token
            // requests.
            if (wsanagrafica == null) Setwsanagrafica();
            if (LogW.exception != null) return;
            PelriNix.WsAnag.ClienteRes clienteRes = null;
            try
            {
                if (fsc.IndexOf('@') != -1)
                {
                    fsc = pivafiduciaria;
                    codicemandante = codicefiscale.Replace("FF@", "");
                }
                LogW.RichWsAnag++;
                clienteRes = wsanagrafica.getCliente
                    (new PelriNix.WsAnag.ChiaveCliente()
                    {
                        codiceAgente = codiceAgente,
                        codicefiscale = fsc,
                        codiceMandato = codicemandante,
                        codiceRete = codiceRete,
                        potenzialeClienteNAC = true
                    }
                    , new PelriNix.WsAnag.InfoClient()
                    {
                        codiceApplicazione = pConf.codiceApplicazione,
                        codiceRete = codiceRete,
                        versioneDatabaseJALDANEX = GetToken(codiceRete)
                    }
                    );
                if (clienteRes.info.errors[0].codiceErrore != 0)
                {
                    if (clienteRes.info.errors[0].codiceErrore == 20)
                    {
                        LogW.warning = clienteRes.info.errors[0].descrizioneInterna;
                        return;
                    }
                    else
                        throw new Exception(clienteRes.info.errors[0].descrizioneInterna);
                }
            }
            catch (Exception e)
            {
                LogW.exception = e;
            }
            finally
            {
                LogW.dtFineWs = DateTime.Now;
            }
            if (LogW.exception != null) return;
            DataTable dt = null;
            try
            {
                dt = dataAccess.GetNewTable("C6staging.SPB_CLIENTI" + pConf.isTableTest);
            }
            catch (Exception e)
            {
                LogW.exception = e;
            }
            if (LogW.exception != null) return;
            int i = 0;
            try
            {
                // The answer holds one client object, so one row is expected.
                LogW.RigheWs = 1;
                PelriNix.WsAnag.Cliente cl = clienteRes.cliente;
                i = 1;
                DataRow dr = dt.NewRow();
                dr["CODICERETE"] = cl.codiceRete;
                dr["CODICEAGENTE"] = cl.codiceAgente;
                // The stored fiscal code is the one passed in, including the "FF@" form, while
                // network and agent come from the service record.
                dr["CODICEFISCALE"] = codicefiscale;
                dr["NOME"] = cl.nome;
                dr["COGNOME"] = cl.cognome;
                // Birth and activation dates arrive as strings and go through FormatData like the
                // other dates.
                dr["DATADINASCITA"] = FormatData(cl.datadinascita);
                dr["NAZIONEDINASCITA"] = cl.nazionediNascita;
                dr["COMUNEDINASCITA"] = cl.comunediNascita;
                dr["SESSO"] = cl.Sesso;
                dr["CITTADINANZA"] = cl.cittadinanza;
                dr["TITOLODISTUDIOCODICE"] = cl.titolodiStudioCodice;
                dr["TITOLODISTUDIODESCRIZIONE"] = cl.titolodiStudioDescrizione;
                dr["TIPOCLIENTE"] = cl.tipoCliente;
                dr["DATAATTIVAZIONECLIENTE"] = FormatData(cl.dataAttivazioneCliente);
                dt.Rows.Add(dr);
                LogW.RigheDb = dataAccess.Update(dt);
            }
            catch (Exception e)
            {
                LogW.exception = new Exception("Riga:" + i + " " + e.Message);
            }
            finally
            {
                LogW.dtFineInsert = DateTime.Now;
            }
            if (LogW.exception == null && LogW.RigheWs != LogW.RigheDb)
                LogW.exception = new Exception("Record inseriti " + LogW.RigheDb + " su " + LogW.RigheWs);
        }

        /// <summary>
        /// Fetches ROL data for one contract as an XML string and stores email, alert and status in
        /// datiROL2. Unlike the other fetches, the whole call, including entry creation, sits
        /// inside the try. No token is requested; the service gets only fiscal code, network and
        /// contract.
        /// </summary>
        public void Rol(string codicefiscale, string codiceRete, string codicecontratto)
        {
            try
            {
                LogW = new LogWrapper();
                LogW.Nome = "Rol";
                LogW.dtInizio = DateTime.Now;
                LogW.codicefiscale = codicefiscale;
                LogW.codiceRete = codiceRete;
                if (wsrol == null) Setwsrol();
                // Returning here from inside the try still runs the finally, so the end-of-service
                // time is recorded.
                if (LogW.exception != null) return;
                LogW.RichWsRol++;
                string res = wsrol.getDatiRol(codicefiscale, codiceRete, codicecontratto);
                // With no resolver, LoadXml fetches none of the external DTDs or entities the
                // answer might reference.
                xm.XmlResolver = null;
                xm.LoadXml(res);
                ulrol = xm.GetElementsByTagName("root");
            }
            catch (Exception e)
            {
                LogW.exception = e;
            }
            finally
            {
                LogW.dtFineWs = DateTime.Now;
            }
            if (LogW.exception != null) return;
            DataTable dtrol = null;
            try
            {
                // This table lives in a different schema from the others, but it takes the same
                // test suffix.
                dtrol = dataAccess.GetNewTable("c6stagingperiodico.datiROL2" + pConf.isTableTest);
            }
            catch (Exception e)
            {
                LogW.exception = e;
            }
            if (LogW.exception != null) return;
            int i = 0;
            try
            {
                LogW.RigheWs = 1;
                i = 1;
                DataRow drrol = dtrol.NewRow();
                drrol["CODFIS"] = codicefiscale;
                drrol["RETE"] = codiceRete;
                drrol["CODCONTRATTO"] = codicecontratto;
                // The "errore" element must exist. When its text is empty, the optional nested
                // elements are read, and each level is checked for presence first. In every other
                // case a row with only the keys is saved, so every successful call writes exactly
                // one row.
                if (ulrol[0]["errore"].InnerText.Equals(""))
                {
                    if (ulrol[0]["datiRolBean"] != null && ulrol[0]["datiRolBean"]["mandante"] != null)
                    {
                        drrol["EMAIL"] = ulrol[0]["datiRolBean"]["mandante"]["email"].InnerText;
                        drrol["ALERTROL"] = ulrol[0]["datiRolBean"]["mandante"]["alertRol"].InnerText;
                        if (ulrol[0]["datiRolBean"]["mandante"]["listaContratti"] != null && ulrol[0]["datiRolBean"]["mandante"]["listaContratti"]["contratto"] != null)
                            drrol["STATOROL"] = ulrol[0]["datiRolBean"]["mandante"]["listaContratti"]["contratto"]["statoRol"].InnerText;
                    }
                }
                dtrol.Rows.Add(drrol);
                // Update must report one saved row to match the fixed RigheWs of 1.
                LogW.RigheDb = dataAccess.Update(dtrol);
            }
            catch (Exception e)
            {
                LogW.exception = new Exception("Riga:" + i + " " + e.Message);
            }
            finally
            {
                LogW.dtFineInsert = DateTime.Now;
            }
            if (LogW.exception == null && LogW.RigheWs != LogW.RigheDb)
                LogW.exception = new Exception("Record inseriti " + LogW.RigheDb + " su " + LogW.RigheWs);
        }
        #endregion
        #region metodi invocati non WS
        /// <summary>
        /// Loads the agent hierarchy of a network into SPB_NAC by walking the tree that the token
        /// request returns. The root itself is not stored, only every node below it.
        /// </summary>
        public void UtentiNac(string codiceRete)
        {
            LogW = new LogWrapper();
            LogW.Nome = "UtentiNac";
            LogW.dtInizio = DateTime.Now;
            LogW.codiceRete = codiceRete;
            if (wsanagrafica == null) Setwsanagrafica();
            if (LogW.exception != null) return;
            PelriNix.WsAnag.PBRes res = null;
            try
            {
                LogW.RichWsAnag++;
                // This is the same request GetToken makes, but it sends the real token, and the
                // full hierarchy in the answer is what gets stored.
                res = wsanagrafica.getUtenteNac(
                    pConf.codicePortaleAutorizzazioni,
                    new PelriNix.WsAnag.InfoClient()
                    {
                        codiceApplicazione = pConf.codiceApplicazione,
                        codiceRete = codiceRete,
                        versioneDatabaseJALDANEX = GetToken(codiceRete)
                    }
                    );
                if (res.info.errors[0].codiceErrore != 0)
                {
                    if (res.info.errors[0].codiceErrore == 20)
                    {
                        LogW.warning = res.info.errors[0].descrizioneInterna;
                        return;
                    }
                    else
                        throw new Exception(res.info.errors[0].descrizioneInterna);
                }
            }
            catch (Exception e)
            {
                LogW.exception = e;
            }
            finally
            {
                LogW.dtFineWs = DateTime.Now;
            }
            if (LogW.exception != null) return;
            DataTable dt = null;
            try
            {
                dt = dataAccess.GetNewTable("C6staging.SPB_NAC" + pConf.isTableTest);
            }
            catch (Exception e)
            {
                LogW.exception = e;
            }
            if (LogW.exception != null) return;
            int i = 0;
            try
            {
                // i and RigheWs both end as the number of nodes written, because Subordinati adds
                // one to each per node.
                foreach (PB sb in res.pb.subordinati)
                {
                    i += Subordinati(dt, sb);
                }
                // All the rows of the tree are saved in a single Update.
                LogW.RigheDb = dataAccess.Update(dt);
            }
            catch (Exception e)
            {
                LogW.exception = new Exception("Riga:" + i + " " + e.Message);
            }
            finally
            {
                LogW.dtFineInsert = DateTime.Now;
            }
            if (LogW.exception == null && LogW.RigheWs != LogW.RigheDb)
                LogW.exception = new Exception("Record inseriti " + LogW.RigheDb + " su " + LogW.RigheWs);
        }
        /// <summary>
        /// Adds a row for pb and then, depth first, one for each of its subordinates, and returns
        /// how many rows it added. Example: a node with two children, the first of which has one
        /// child, returns 4: itself, the first child, that child's child and the second child.
        /// </summary>
        int Subordinati(DataTable dt, PB pb)
        {

            int numSub = 0;
            {
                // RigheWs grows with every node, so the count check at the end of UtentiNac
                // compares the tree size with the saved rows.
                LogW.RigheWs++;
                numSub++;
                DataRow dr = dt.NewRow();
                dr["COGNOMENOME"] = pb.cognomenome;
                dr["CODICEAGENTE"] = pb.codiceAgente;
                dr["RETE"] = pb.rete;
                dr["CODICERETE"] = pb.codiceRete;
                dr["CODICEMANAGER"] = pb.codiceManager;
                dr["LIVELLONELLAGERARCHIA"] = pb.livelloNellaGerarchia;
                // SUBORDINATI is true when the node has a subordinate array, even an empty one.
                dr["SUBORDINATI"] = (pb.subordinati == null ? 0 : 1) != 0;
                dt.Rows.Add(dr);

            }
            if (pb.subordinati != null)
            {
                foreach (PB sb in pb.subordinati)
                    numSub += Subordinati(dt, sb);
            }
            return numSub;
        }

        /// <summary>
        /// Saves the full list of risk profiles of a network into SPB_PROF_RISCHIO. No client key
        /// is involved, so the entry records only the network.
        /// </summary>
        public void ProfilazioneRischio(string codiceRete)
        {
            LogW = new LogWrapper();
            LogW.Nome = "ProfilazioneRischio";
            LogW.dtInizio = DateTime.Now;
            LogW.codiceRete = codiceRete;
            if (wsprofilazione == null) Setwsprofilazione();
            if (LogW.exception != null) return;
            PelriNix.WsProf.ProfiliDiRischioRes res = null;
            try
            {
                LogW.RichWsProf++;
                res = wsprofilazione.getProfili(
                    new PelriNix.WsProf.InfoClient()
                    {
                        codiceApplicazione = pConf.codiceApplicazione,
                        codiceRete = codiceRete,
                        versioneDatabaseJALDANEX = GetToken(codiceRete)
                    }
                    );
                if (res.info.errors[0].codiceErrore != 0)
                {
                    if (res.info.errors[0].codiceErrore == 20)
                    {
                        LogW.warning = res.info.errors[0].descrizioneInterna;
                        return;
                    }
                    else
                        throw new Exception(res.info.errors[0].descrizioneInterna);
                }
            }
            catch (Exception e)
            {
                LogW.exception = e;
            }
            finally
            {
                LogW.dtFineWs = DateTime.Now;
            }
            if (LogW.exception != null) return;
            DataTable dt = null;
            try
            {
                dt = dataAccess.GetNewTable("C6staging.SPB_PROF_RISCHIO" + pConf.isTableTest);
            }
            catch (Exception e)
            {
                LogW.exception = e;
            }
            if (LogW.exception != null) return;
            int i = 0;
            try
            {
                // RigheWs is the number of profiles received and must match the rows saved.
                LogW.RigheWs = res.tuttiProfili.Count();
                foreach (PelriNix.WsProf.ProfiliDiRischio np in res.tuttiProfili)
                {
                    i++;
                    DataRow dr = dt.NewRow();
                    dr["CODICEPROFILO"] = np.codiceProfilo;
                    dr["DESCRIZIONEPROFILO"] = np.descrizioneProfilo;
                    dr["DESCRIZIONEPROFILOESTESA"] = np.descrizioneProfiloEstesa;
                    dr["PERCENTUALEASSETAZIONARIO"] = np.percentualeAssetAzionario;
                    dr["PERCENTUALEASSETOBBLIGAZIONARIO"] = np.percentualeAssetObbligazionario;
                    dr["PERCENTUALEASSETMONETARIO"] = np.percentualeAssetMonetario;
                    dr["VOLATILITADA"] = np.volatilitaDa;
                    dr["VOLATILITAA"] = np.volatilitaA;
                    dr["RENDIMENTOATTESO"] = np.rendimentoAtteso;
                    dr["VARTRIMESTRALE"] = np.varTrimastrale;
                    dr["CODICECLASSERC"] = np.codiceClasseRC;
                    dt.Rows.Add(dr);
                }
                LogW.RigheDb = dataAccess.Update(dt);
            }
            catch (Exception e)
            {
                LogW.exception = new Exception("Riga:" + i + " " + e.Message);
            }
            finally
            {
                LogW.dtFineInsert = DateTime.Now;
            }

            // A difference between profiles received and saved becomes the entry's exception,
            // which Stampa reports as an error.
            if (LogW.exception == null && LogW.RigheWs != LogW.RigheDb)
                LogW.exception = new Exception("Record inseriti " + LogW.RigheDb + " su " + LogW.RigheWs);
        }
        #endregion
        /// <summary>
        /// True when any entry recorded so far has an exception; warnings alone do not count.
        /// </summary>
        public bool isError
        {
            get
            {
                foreach (LogWrapper w in _logW)
                {
                    if (w.exception != null) return true;
                }
                return false;
            }
        }
    }
}
