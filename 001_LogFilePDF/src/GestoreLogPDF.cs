using System;
using System.Configuration;
using System.Data;

namespace LogFilePDF
{
    /// <summary>
    /// La struttura di una tabella di log dei pdf;contiene
    /// i campi che comporranno le righe della datagrid.
    /// </summary>
    public struct TabellaLog
    {
        private string evento;
        private string data;
        private string ora;
        private string utente;
        /// <summary>
        /// la tipologia dell'evento
        /// </summary>
        public string Evento
        {
            get { return evento; }
            set { evento = value; }
        }

        /// <summary>
        /// la data
        /// </summary>
        public string Data
        {
            get { return data; }
            set { data = value; }
        }

        /// <summary>
        /// l'ora
        /// </summary>
        public string Ora
        {
            get { return ora; }
            set { ora = value; }
        }
        /// <summary>
        /// Username di chi ha triggerato l’evento
        /// </summary>
        public string Utente
        {
            get { return utente; }
            set { utente = value; }
        }
    }
    /// <summary>
    /// La classe dell' applicativo che prevede l'utilizzo per la gestione
    /// del log dei pdf
    /// </summary>
    public class GestoreLogPDF
    {
        private string nome;
        private string cognome;
        private string applicativo;
        private string rete;
        private string pb;
        private string cf;
        private int identificativoPdf;

        /// <summary>
        /// Every other constructor chains here, so Applicativo is always read from the
        /// "applicativo" app setting. A missing key leaves it null.
        /// </summary>
        public GestoreLogPDF()
        {
            this.applicativo = System.Configuration.ConfigurationManager.AppSettings["applicativo"];
        }

        /// <summary>
        /// Only the PDF id is set, which is enough for reading the log by id.
        /// </summary>
        public GestoreLogPDF(int idPdf)
            : this()
        {
            this.identificativoPdf = idPdf;
        }

        public GestoreLogPDF(string nome, string cognome, string rete, string PB, string cf, int idPdf)
            :this()
        {
            this.nome = nome;
            this.cognome = cognome;
            this.rete = rete;
            this.pb = PB;
            this.cf = cf;
            this.identificativoPdf = idPdf;
        }
        /// <summary>
        /// Leaves the PDF id at 0, which scriviLog records as a null IDImage.
        /// </summary>
        public GestoreLogPDF(string nome, string cognome, string rete, string PB, string cf)
            : this(nome,cognome,rete,PB,cf,0)
        {
        }

        /// <summary>
        /// Il metodo che permette l'esecuzione della procedura
        /// di lettura del log del pdf
        /// </summary>
        /// <returns>Ritorna un vettore di tabelle che corrisponderanno
        /// alle righe della tabella del log</returns>
        public TabellaLog[] leggiLog()
        {
            // The returned table must have the columns Evento, Nome, Cognome and Data_Inserimento,
            // or the lookups below throw.
            DataTable dt = GestoreLogPDF_DAO.leggi(this);
            TabellaLog tabellaLog;
            // The array is sized from the row count, so an empty log gives an empty array, never
            // null.
            TabellaLog[] tab = new TabellaLog[dt.Rows.Count];
            int i = 0;
            foreach (DataRow dr in dt.Rows)
            {
                tabellaLog = new TabellaLog();
                tabellaLog.Evento = dr["Evento"].ToString();
                // A DBNull name part becomes an empty string. For example, "marco" and "bianchi"
                // give "marco bianchi", and two null parts give " ".
                tabellaLog.Utente = dr["Nome"].ToString() + " " + dr["Cognome"].ToString();
                // Data_Inserimento must hold a non-null DateTime, because DBNull makes the cast
                // throw. Date and time use the current culture's short formats, so the text varies
                // with the locale.
                tabellaLog.Data = ((DateTime)dr["Data_Inserimento"]).ToShortDateString();
                tabellaLog.Ora = ((DateTime)dr["Data_Inserimento"]).ToShortTimeString();
                tab[i++] = tabellaLog;
            }
            return tab;
        }
        /// <summary>
        /// Il metodo che permette l'inserimento di una traccia nel log dei pdf
        /// </summary>
        /// <param name="tipo">Il tipo dell'evento che puo' assumere i seguenti valori:
        /// 0 Generazione Automatica report da parte di PB su C6
        /// 1 Generazione automatica diagnosi iniziale su c6
        /// 2 Generazione automatica report diagnostico periodico su c6
        /// 3 Ristampa automatica (generazione su selecta)
        /// 4 Generazione lettera di accompagnamento (su selecta)
        /// 5 CambioStato dal report da “da Verificare” a “Locked”(C6)
        /// 6 Cambiostato report da “Unlocked” a “Locked”(C6)
        /// </param>
        public void scriviLog(EventLog tipo)
        {
            // The event is stored as its integer value, so the codes listed above must match the
            // numbers in EventLog.
            GestoreLogPDF_DAO.scrivi(this,tipo); 
        }

        #region Proprietà

        /// <summary>
        /// Il nome dell’utente che ha generato l’evento
        /// </summary>
        public string Nome
        {
            get { return nome; }
            set { nome = value; }
        }


        /// <summary>
        /// Il cognome dell’utente che ha generato l’evento
        /// </summary>
        public string Cognome
        {
            get { return cognome; }
            set { cognome = value; }
        }


        /// <summary>
        /// L’applicativo collegato a gardaza.CD_Applicativo
        /// </summary>
        public string Applicativo
        {
            get { return applicativo; }
            set { applicativo = value; }
        }


        /// <summary>
        /// Il nome utente nel formato di rete (e.g. Nome.Cognome)
        /// </summary>
        public string Rete
        {
            get { return rete; }
            set { rete = value; }
        }


        /// <summary>
        /// Il Partner Button
        /// </summary>
        public string Pb
        {
            get { return pb; }
            set { pb = value; }
        }

        
        /// <summary>
        /// Il Codice Fiscale del paziente nello standard AIC-SSN
        /// </summary>
        public string Cf
        {
            get { return cf; }
            set { cf = value; }
        }
        
        /// <summary>
        /// Il campo in chiave esterna alla tabella di storico documenti
        /// clinici
        /// </summary>
        public int IdentificativoPdf
        {
            get { return identificativoPdf; }
            set { identificativoPdf = value; }
        }
        #endregion
    }
}
