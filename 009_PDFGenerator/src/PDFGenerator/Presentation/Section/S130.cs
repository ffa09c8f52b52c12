/*
 * Writes a section listing the principal positions. It sets the title and intro paragraph, then
 * draws a three-column table (product, value, relative weight) from the "PrincipaliPosizioni"
 * table of a DataSetS130. It then sets the document's position cursor from the row count and
 * header height. Rendering and placement all go through the DocumentPDF carried by the DataThread.
 */
using System;

using ceTe.DynamicPDF.Merger;
using ceTe.DynamicPDF.PageElements;
using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.Presentation.Section.Tables;

namespace PDFGenerator.Presentation.Section
{
    /// <summary>
    /// The fields back the ISezione properties. writeSezione reads its title and intro from
    /// dataThread.SezioneReport instead.
    /// </summary>
    class S130 : ISezione
    {
        #region Fields
        private TipoReport _tipologiaReport;  
        private String _header = "";
        #endregion 
        
        private String _testoIntroduttivo=String.Empty;
        private String _testoChiusura = String.Empty;
        #region ISezione Membri di

        public String Header
        {
            get
            {
                 return _header ;
            }
            set
            {
                _header = value;
            }
        }

        public TipoReport TipologiaReport
        {
            get
            {
                return _tipologiaReport;
            }
            set
            {
                _tipologiaReport = value;
            }

        }

        public string TestoIntroduttivo
        {
            get
            {
                return _testoIntroduttivo;
            }
            set
            {
                _testoIntroduttivo = value;
            }
        }

        public String TestoChiusura
        {
            get
            {
                
                return _testoChiusura;
            }
            set
            {
                _testoChiusura = value;
            }
        }
        #endregion

        public void writeSezione(DataThread dataThread)
        {
            DocumentPDF document = dataThread.DocumentPDF;
            // Throws InvalidCastException if the section data is not a DataSetS130.
            DataSetS130 datasource = (DataSetS130)dataThread.Data.DatiSezione;
            document.setSezTitolo(dataThread.SezioneReport.Titolo);

            String testoIntroduttivo = dataThread.SezioneReport.TestoIntroduttivo;
            String Note = "(*) L’informazione relativa al Controvalore fa riferimento alla data di consolidamento (per i Conti Correnti al saldo contabile). Per alcuni prodotti la valorizzazione del Controvalore può risultare non perfettamente allineata alle rendicontazioni effettuate da SGR / Compagnie Assicurative, in seguito a differenti modalità di consolidamento dati.";
            document.setChapterHeader(testoIntroduttivo, 0, 520, 8);

            // Read after the intro is written, so the table starts below it.
            Single tabHeight = document.getLastPos();
            Single X = document.getMargineLeft();

            //definizione tabella
            DatiTabella tableDef = new DatiTabella();
            tableDef.SetRowDim(15);
            tableDef.table = datasource.Tables["PrincipaliPosizioni"];

            Tabella Tabella = new Tabella(X,tabHeight);
            Tabella.LineaFineTabella = true;
            Tabella.Header = true;
            Tabella.AltezzaCella = 15;
            // Datasource and tableDef.table refer to the same DataTable, which Draw receives
            // through tableDef.
            Tabella.Datasource = tableDef.table;
            // Widths 312 + 100 + 100 = 512, the same total width used by the other sections.
            Tabella.Colonne.Add(new Colonna("Prodotto", "Prodotto", 312, TipoAllineamento.SINISTRA, false, 9, false));
            Tabella.Colonne.Add(new Colonna ("Controvalore", "Controvalore (€)", 100, TipoAllineamento.DESTRA, false, 9, false));
            Tabella.Colonne.Add(new Colonna ("PesoRelativo", "Peso Relativo (%)", 100, TipoAllineamento.DESTRA, false, 9, false));
            Tabella.Draw(tableDef, document);

            // Unlike S129, the header is counted with getHeaderDim rather than an extra row. With
            // 4 rows of 15 and a header height H, the cursor becomes 60 + H - 20.
            document.setLastPos(((tableDef.getNumRow()) * tableDef.GetRowDim()) + tableDef.getHeaderDim() - 20);
        }
    }
}
