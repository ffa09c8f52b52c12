namespace PDFGenerator.Presentation.Section.Tables
{
    /// <summary>
    /// classe che definisce gli estremi di una pagina contenente un numero di riga di tabella gia' disegnate parzialmente.
    /// </summary>
    public class PaginaDisegnata
    {
        /// <summary>
        /// A page that already holds some rows of a table. The remaining rows are drawn on it
        /// between YPartenza and YArrivo.
        /// </summary>
        private ceTe.DynamicPDF.Merger.ImportedPage _pagina;
        private float _ypartenza;
        private float _yarrivo;
        /// <summary>
        /// Count of rows already on this page, set independently of the two Y values.
        /// </summary>
        private int _numeroelementi;

        /// <summary>
        /// pagina la quale contiene alcune righe di tabella gia' disegnate parzialmente
        /// </summary>
        public ceTe.DynamicPDF.Merger.ImportedPage Pagina
        {
            get { return _pagina; }
            set { _pagina = value; }

        }        
        
        /// <summary>
        /// y di partenza per disegnare le rimanenti linee non disegnate
        /// </summary>
        public float YPartenza
        {
            get { return _ypartenza; }
            set { _ypartenza = value; }

        }   
        
        /// <summary>
        /// y di arrivo della tabella
        /// </summary>
        public float YArrivo
        {
            get { return _yarrivo; }
            set { _yarrivo = value; }

        }

        /// <summary>
        /// numero di righe disegnate in pagina (utile per calcolare la parola 'segue'
        /// </summary>
        public int NumeroElementi
        {
            get { return _numeroelementi; }
            set { _numeroelementi = value; }
        }
    }
}
