using System.Collections.Generic;
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.PageElements;
using System.Data;
using PDFGenerator.Presentation.Section.Grafici;
using ceTe.DynamicPDF.Text;
using ceTe.DynamicPDF.ReportWriter.Data;

namespace PDFGenerator.Presentation.Section.Tables
{
    /// <summary>
    /// Builds a DynamicPDF Table from a DataTable and hands it to the document. Cells come from
    /// every DataTable column in the DataTable's own order; from Colonne only the widths are read.
    /// </summary>
    internal class TabellaPDF
    {
        #region variabili di classe

        private float _x;
        private float _y;
        private float _width;
        private float _height;
        private DataTable _datasource;
        private List<ColonnaPDF> _colonne = new List<ColonnaPDF>();
        private float _altezzariga = 23;
        private float _dimensionecarattere = 12;
        private DocumentPDF _document;
        /// <summary>
        /// This starting size does not last: the constructor replaces X and Y, and Draw replaces
        /// Height.
        /// </summary>
        private Table _table = new Table(0, 0, 512, 100);

        private OpenTypeFont _verdana;
        private OpenTypeFont _verdanaBold;
        private OpenTypeFont _verdanaItalic;
        private OpenTypeFont _verdanaBoldItalic;


        #endregion

        /// <summary>
        /// costruttore principale della classe
        /// </summary>
        /// <param name="x">posizione x della stampa tabellare</param>
        /// <param name="y">posozioe y della stampa tabellare</param>
        /// <param name="documentPDF">documento nel quale inserirla</param>
        public TabellaPDF(float x,float y,DocumentPDF documentPDF)
        {            
            _x = x;
            _y = y;
            _document = documentPDF;
            // The table takes its position here only. Setting X or Y later changes the stored
            // values but not where the table is drawn.
            _table.X = x;
            _table.Y = y;
            _table.BorderWidth = 0;
            _table.BorderColor  = CmykColor.Silver;
            _verdana = Globals.OpenTypeFontVerdana;
            _verdanaBold = Globals.OpenTypeFontVerdanaB;
            _verdanaItalic = Globals.OpenTypeFontVerdanaZ;
            _verdanaBoldItalic = Globals.OpenTypeFontVerdanaZ;
            
        }

        /// <summary>
        /// costruttore della classe
        /// </summary>
        /// <param name="x">posizione x della stampa tabellare</param>
        /// <param name="y">posozioe y della stampa tabellare</param>
        /// <param name="documentPDF">documento nel quale inserirla</param>
        /// <param name="width">larghezza della tabella</param>
        public TabellaPDF(float x, float y, float width,DocumentPDF documentPDF)
            : this(x, y, documentPDF)
        {            
        }

        /// <summary>
        /// metodo utilizzato per disegnare la tabella
        /// </summary>
        public void Draw()
        {   
            // The widths are appended to the same table on each call, so calling Draw twice adds
            // the columns again.
            foreach (ColonnaPDF c in Colonne)
            {
                _table.Columns.Add(c.Larghezza);
            }

            // Height is row height times row count, for example 10 rows at 23 give 230. An empty
            // DataTable gives height 0 and no rows. Datasource must be set before Draw.
            _table.Height = _altezzariga * _datasource.Rows.Count;
            _height = _altezzariga * _datasource.Rows.Count;

            foreach (System.Data.DataRow dr in _datasource.Rows)
            {
                // Every row uses regular Verdana at DimensioneCarattere; the bold and size of each
                // column are not read here.
                Row row = _table.Rows.Add(_altezzariga, _verdana, _dimensionecarattere);
                foreach (System.Data.DataColumn dc in _datasource.Columns)
                {
                    // A DBNull value prints as an empty cell, because its ToString returns an
                    // empty string.
                    row.Cells.Add(dr[dc].ToString());
                    row.BackgroundColor = CmykColor.Salmon;
                }
            }

            _document.InsertTable(_table);

        }


        #region proprieta' di classe

        /// <summary>
        /// posizione x della stampa tabellare
        /// </summary>
        public float X
        {
            get { return _x; }
            set { _x = value; }
        }

        /// <summary>
        /// posizione y della stampa tabellare
        /// </summary>
        public float Y
        {
            get { return _y; }
            set { _y = value; }
        }

        /// <summary>
        /// larghezza della tabella
        /// </summary>
        public float Width
        {
            get { return _width; }
            set { _width = value; }
        }

        /// <summary>
        /// altezza della tabella
        /// </summary>
        public float Height
        {
            get { return _height; }
            set { _height = value; }
        }

       

        /// <summary>
        /// lista delle colonne da disegnare nella tabella
        /// </summary>
        public List<ColonnaPDF> Colonne
        {
            get { return _colonne; }
            set { _colonne = value; }
        }

        /// <summary>
        /// datasource della stampa tabellare
        /// </summary>
        public DataTable Datasource
        {
            get { return _datasource; }
            set { _datasource = value; }
        }

        /// <summary>
        /// altezza delle righe (valore predefinito 23)
        /// </summary>
        public float AltezzaRiga
        {
            get { return _altezzariga; }
            set { _altezzariga = value; }
        }

        /// <summary>
        /// dimensione del carattere da usare nella tabella (valore predefinito 12)
        /// </summary>
        public float DimensioneCarattere
        {
            get { return _dimensionecarattere; }
            set { _dimensionecarattere = value; }
        }


        #endregion
    }
}
