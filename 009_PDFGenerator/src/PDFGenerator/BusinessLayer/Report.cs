/*
 * Top node of the report tree: it names the report, carries cover, index and glossary flags, and
 * holds an ordered list of CapitoloReport chapters. Disegna walks those chapters in insertion
 * order and gives each a back-reference to this report before it draws.
 */
using PDFGenerator.BusinessLayer.DataSection;
using System;
using System.Collections.Generic;

namespace PDFGenerator.BusinessLayer
{
    public class Report
    {
        private int _id;
        private string _titolo;
        private string _testoIntroduttivo;
        private int _ordine;
        private Boolean _hascopertina;
        private Boolean _hasindice;
        private Boolean _hasglossario;
        private TipoReport _tipo;
        private string _nome;
        private DocumentPDF _documentPDF;
        private Boolean _checkstampaelemento;
        /// <summary>
        /// Created with the instance, so Add, Remove and Disegna never see a null list.
        /// </summary>
        List<CapitoloReport> _children = new List<CapitoloReport>();
         
        /// <summary>
        /// With this constructor CheckStampaElemento stays false and DocumentPDF stays null.
        /// </summary>
        public Report() { }
        
        /// <summary>
        /// The only constructor that sets CheckStampaElemento to true.
        /// </summary>
        public Report(DocumentPDF documentPDF) 
        {
            this._documentPDF = documentPDF;
            this._checkstampaelemento = true;
        }

        /// <summary>
        /// Maps each of the four handled types to a fixed id and name; for example MONITORAGGIO
        /// gives id 4 and name MONITORAGGIO. Any other value leaves id 0, name null and Tipo at its
        /// default. This constructor sets neither DocumentPDF nor CheckStampaElemento, so they stay
        /// null and false.
        /// </summary>
        public Report(TipoReport tipologiaReport)
        {
            switch (tipologiaReport)
            {
                case TipoReport.DIAGNOSI:
                    _id = 1;
                    _nome = "DIAGNOSI";
                    _tipo = TipoReport.DIAGNOSI;
                    break;

                case TipoReport.PIANIFICAZIONE:
                    _id = 2;
                    _nome = "PIANIFICAZIONE";
                    _tipo = TipoReport.PIANIFICAZIONE;
                    break;

                case TipoReport.PROPOSTA:
                    _id = 3;
                    _nome = "PROPOSTA";
                    _tipo = TipoReport.PROPOSTA;
                    break;

                case TipoReport.MONITORAGGIO:
                    _id = 4;
                    _nome = "MONITORAGGIO";
                    _tipo = TipoReport.MONITORAGGIO;
                    break;
            }
        }

        public int Id { 
            get { return _id; } 
            set { this._id = value; } 
        }
        public TipoReport Tipo { 
            get { return _tipo; } 
            set { this._tipo = value; } 
        }
        public string Nome { 
            get { return _nome; } 
            set { this._nome = value; } 
        }
        public DocumentPDF DocumentPDF
        {
            get { return _documentPDF; }
            set { _documentPDF = value; }
        }

        public string Titolo
        {
            get { return _titolo; }
            set { _titolo = value; }
        }
        public string TestoIntroduttivo
        {
            get { return _testoIntroduttivo; }
            set { _testoIntroduttivo = value; }
        }
        public int Ordine
        {
            get { return _ordine; }
            set { _ordine = value; }
        }
        public Boolean CheckStampaElemento
        {
            get { return _checkstampaelemento; }
            set { _checkstampaelemento = value; }
        }
        public Boolean HasCopertina
        {
            get { return _hascopertina; }
            set { _hascopertina = value; }
        }
        public Boolean HasIndice
        {
            get { return _hasindice; }
            set { _hasindice = value; }
        }
        public Boolean HasGlossario
        {
            get { return _hasglossario; }
            set { _hasglossario = value; }
        }
        
        public void Add(CapitoloReport child) 
        {
            this._children.Add(child);
        }
        /// <summary>
        /// Removes the first equal chapter; a chapter not in the list is ignored.
        /// </summary>
        public void Remove(CapitoloReport child)
        {
            this._children.Remove(child);
        }
        public void Disegna()
        {
            // CapitoloParent is set right before each chapter draws; adding or removing chapters
            // from inside a chapter's Disegna would make the foreach throw
            // InvalidOperationException.
            foreach(CapitoloReport capitolo in this._children)
            {
                capitolo.CapitoloParent = this;
                capitolo.Disegna();
            }
        }
        
    }
}
