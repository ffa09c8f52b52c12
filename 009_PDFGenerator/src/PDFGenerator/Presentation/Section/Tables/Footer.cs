using System.Data;

namespace PDFGenerator.Presentation.Section.Tables
{
    /// <summary>
    /// classe che definisce le caratteristiche del footer di una tabella
    /// </summary>
    public class Footer
    {
        private DataTable _datasource;
        private string[] _nomecolonne;

        /// <summary>
        /// costruttore della classe
        /// </summary>
        /// <param name="Datasource">datasource contente i dati per disegnare il footer</param>
        /// <param name="Nomecolonne">lista delle colonne della tabella sulle quali disegnare e calcolare il footer</param>
        public Footer(DataTable Datasource, params string[] Nomecolonne)
        {
            // Only the table and the column names are stored; no totals are computed here, so
            // Datasource must already hold the totals to print.
            _datasource = Datasource;
            // Called with no names, params gives an empty array, not null.
            _nomecolonne = Nomecolonne;
        }

        /// <summary>
        /// datasource in cui sono contenuti i totali da disegnare nel footer
        /// </summary>
        public DataTable Datasource
        {
            get { return _datasource; }
            set { _datasource = value; }
        }

        /// <summary>
        /// elenco di nomi di colonne nella tabella sui quali calcolare il footer
        /// </summary>
        public string[] NomeColonne
        {
            get { return _nomecolonne; }
            set { _nomecolonne = value; }
        }
    }
}
