/*
 * Reads the batch settings from appSettings once, in the constructor, into public fields; every
 * key has the same name as its field. isTableTest and the two counters are not read from
 * configuration.
 */
using System;
using System.Configuration;

namespace PelriNix
{
    // Parametri del batch, letti dagli appSettings alla creazione; una chiave assente vale ""
    public class ParamConfig
    {
        public string PathDirLog;
        public string codiceApplicazione;
        public string codicePortaleAutorizzazioni;
        public string nomeUtente;
        public string password;
        public string proxy;
        public string wsUrlRol;
        public string wsUrlAnagrafica;
        public string wsUrlRicercaCliente;
        public string wsUrlAdeguatezza;
        public string wsUrlGlobalPosition;
        public string wsUrlProfilazione;
        // Tabella dei clienti da elaborare
        public string tabellaClienti;
        // Suffisso delle tabelle di test, "" per le tabelle reali
        public string isTableTest = "";
        /// <summary>
        /// Both start at zero; the constructor leaves them untouched.
        /// </summary>
        public int tokenF = 0;
        public int tokenS = 0;

        /// <summary>
        /// Example: the key tabellaClienti fills tabellaClienti; keys are matched exactly by the
        /// field's own spelling.
        /// </summary>
        public ParamConfig()
        {
            PathDirLog = Valore("PathDirLog");
            codiceApplicazione = Valore("codiceApplicazione");
            codicePortaleAutorizzazioni = Valore("codicePortaleAutorizzazioni");
            nomeUtente = Valore("nomeUtente");
            password = Valore("password");
            proxy = Valore("proxy");
            wsUrlRol = Valore("wsUrlRol");
            wsUrlAnagrafica = Valore("wsUrlAnagrafica");
            wsUrlRicercaCliente = Valore("wsUrlRicercaCliente");
            wsUrlAdeguatezza = Valore("wsUrlAdeguatezza");
            wsUrlGlobalPosition = Valore("wsUrlGlobalPosition");
            wsUrlProfilazione = Valore("wsUrlProfilazione");
            tabellaClienti = Valore("tabellaClienti");
        }

        /// <summary>
        /// A missing key gives "" through ??, and a key with an empty value also gives "". After
        /// construction, none of these fields is null.
        /// </summary>
        static string Valore(string chiave)
        {
            return ConfigurationManager.AppSettings[chiave] ?? "";
        }
    }
}
