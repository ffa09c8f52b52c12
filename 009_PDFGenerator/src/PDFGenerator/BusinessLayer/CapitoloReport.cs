/*
 * Holds one report chapter: its title, introductory texts, SQL text, ordering and print flags, and
 * the ordered list of paragraphs it owns. A chapter is built either empty or from a data row, then
 * filled with paragraphs through Add. Disegna renders it by handing itself to each paragraph as
 * parent and then drawing that paragraph, in list order.
 */
using System.Collections.Generic;
using System.Data;

namespace PDFGenerator.BusinessLayer
{
    public class CapitoloReport : Report
    {
        private int _id;
        private string _titolo;
        private string _testoIntroduttivo;
        private string _testoIntroduttivoAlternativo;
        private string _querySql;
        private int _ordine;
        private Report _parent;
        /// <summary>
        /// Created here, so Add, Remove and Disegna work whichever constructor ran. Children
        /// returns this same list, so edits made through it change what Disegna draws.
        /// </summary>
        private List<ParagrafoReport> _children = new List<ParagrafoReport>();
        private bool _checkstampaelemento;
        private bool _checkstampato;
        private string _intermediario = string.Empty;
        private bool _stampainnuovapagina = false;

        /// <summary>
        /// i paragrafi figli del capitolo
        /// </summary>
        public List<ParagrafoReport> Children { get { return _children; } }

        public CapitoloReport()
        {
            _checkstampaelemento = true;
        }

        public CapitoloReport(int idCapitolo)
        {
            _id = idCapitolo;
            _checkstampaelemento = true;
        }

        public CapitoloReport(int idCapitolo, DataRow SourceDatarow)
            : this(idCapitolo)
        {
            // ToString on a DBNull column yields an empty string, so a missing query, title or
            // text becomes "" rather than null. Ordine is not read from the row and stays 0.
            _querySql = SourceDatarow["querySqlCapitolo"].ToString();
            _titolo = SourceDatarow["titoloCapitolo"].ToString();
            _testoIntroduttivo = SourceDatarow["testoCapitolo"].ToString();
            _testoIntroduttivoAlternativo = SourceDatarow["testoCapitoloAlternativo"] == System.DBNull.Value ? string.Empty : SourceDatarow["testoCapitoloAlternativo"].ToString();
            // Convert.ToBoolean throws on DBNull, so this column must hold a value, unlike the
            // alternative text above.
            _stampainnuovapagina = System.Convert.ToBoolean(SourceDatarow["nuovaPaginaCapitolo"]);
        }

        public int Id { get { return _id; } set { _id = value; } }
        public string Titolo { get { return _titolo; } set { _titolo = value; } }
        public string TestoIntroduttivo { get { return _testoIntroduttivo; } set { _testoIntroduttivo = value; } }
        public string TestoIntroduttivoAlternativo { get { return _testoIntroduttivoAlternativo; } set { _testoIntroduttivoAlternativo = value; } }
        public string QuerySql { get { return _querySql; } set { _querySql = value; } }
        public int Ordine { get { return _ordine; } set { _ordine = value; } }
        public Report CapitoloParent { get { return _parent; } set { _parent = value; } }
        public bool CheckStampaElemento { get { return _checkstampaelemento; } set { _checkstampaelemento = value; } }
        public bool CheckStampato { get { return _checkstampato; } set { _checkstampato = value; } }

        public string Intermediario { get { return _intermediario; } set { _intermediario = value; } }
        public bool StampaInNuovaPagina { get { return _stampainnuovapagina; } set { _stampainnuovapagina = value; } }

        public void Add(ParagrafoReport child)
        {
            _children.Add(child);
        }

        public void Remove(ParagrafoReport child)
        {
            // Removes only the first equal entry and does nothing if the paragraph is absent.
            _children.Remove(child);
        }

        public void Disegna()
        {
            foreach (ParagrafoReport p in _children)
            {
                // The parent is set at draw time, so paragraphs added through Add need no parent
                // beforehand.
                p.ParagrafoParent = this;
                p.Disegna();
            }
        }
    }
}
