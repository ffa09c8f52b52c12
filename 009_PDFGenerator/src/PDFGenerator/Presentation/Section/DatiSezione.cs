/*
 * Holds one report section's settings and data: a DataSet, the DocumentPDF passed to the
 * constructor, string fields for section, title, type, text and SQL query, a list of filter
 * parameters and a code stored through setCodiceRete. Every member is plain storage with no
 * checks. Clear empties the five string fields but leaves the data set, document, code and filter
 * list as they are.
 */
using System;
using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;
using System.Data;


namespace PDFGenerator.Presentation.Section
{
    using PDFGenerator.BusinessLayer;
    using System;
    using System.Collections;
    using System.Data;


    public class DatiSezione
    {
        DataSet data;
        DocumentPDF pdf;
        string _sezione;
        string _titolo;
        string _tipo;
        string _querySql;
        /// <summary>
        /// Created in the constructor, so AddParametriFiltro works on a new instance; assigning
        /// null through ParametriFiltro makes later AddParametriFiltro calls throw.
        /// </summary>
        ArrayList _parametriFiltro;
        public ArrayList ParametriFiltro
        {
            get { return _parametriFiltro; }
            set { _parametriFiltro = value; }
        }
        public void AddParametriFiltro(string val)
        {
            _parametriFiltro.Add(val);
        }
        /// <summary>
        /// _testo starts as an empty string, while the other string fields stay null until they are
        /// set or Clear runs.
        /// </summary>
        string _testo = "";
        string CodiceRete;

        public DatiSezione(DocumentPDF doc)
        {
            this._parametriFiltro = new ArrayList();
            this.pdf = doc;
        }

        public DocumentPDF getPDF()
        {
            return pdf;
        }

        public DataSet getDataSet()
        {
            return data;
        }

        public void SetDataSet(DataSet _set)
        {
            data = _set;
        }

        public void setCodiceRete(string codiceRete)
        {
            this.CodiceRete = codiceRete;
        }

        public String getCodiceRete()
        {
            return this.CodiceRete;
        }

        public string Sezione
        {
            get { return _sezione; }
            set { _sezione = value; }
        }
        public string Titolo
        {
            get { return _titolo; }
            set { _titolo = value; }
        }

        public string Testo
        {
            get { return _testo; }
            set { _testo = value; }
        }
        public string Tipo
        {
            get { return _tipo; }
            set { _tipo = value; }
        }
        public string QuerySql
        {
            get { return _querySql; }
            set { _querySql = value; }
        }
        public void Clear()
        {
            _tipo = "";     //tipo
            _titolo = "";   //titolo
            _sezione = "";  //tabella
            _testo = "";
            _querySql = "";  //query
        }
    }
}
