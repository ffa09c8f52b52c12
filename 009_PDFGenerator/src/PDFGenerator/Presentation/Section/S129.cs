/*
 * Writes a portfolio summary section into the shared DocumentPDF held by the DataThread. It sets
 * the section title, writes an introductory paragraph, then draws a two-column totals table.
 * Unless NoMonitoraggio is set, it then adds rows for the prior-quarter value and last-quarter
 * movements, a double rule, and a profit/loss table. Every element is placed from the document's
 * position cursor, read with getLastPos and set with setLastPos, so the order of the steps decides
 * where each block lands. The data arrives as a DataSetS129 in dataThread.Data.DatiSezione and is
 * looked up by table name.
 */
using System;

using ceTe.DynamicPDF.Merger;
using ceTe.DynamicPDF.PageElements;
using Dundas.Charting.WebControl;

using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.BusinessLayer;
using PDFGenerator.Presentation.Section.Tables;

namespace PDFGenerator.Presentation.Section
{
    /// <summary>
    /// The fields only back the ISezione properties. writeSezione takes its title and intro text
    /// from dataThread.SezioneReport, not from these properties.
    /// </summary>
    class S129 : ISezione
    {
        #region Fields
        private TipoReport _tipologiaReport;  
        private String _header = "";
        private String _testoIntroduttivo=String.Empty;
        private String _testoChiusura = String.Empty;
        #endregion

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

        public void writeSezione(BusinessLayer.DataThread dataThread)
        {
            DocumentPDF document = dataThread.DocumentPDF;
            // A direct cast, so DatiSezione must be a DataSetS129 or an InvalidCastException is
            // thrown.
            DataSetS129 datasource = (DataSetS129)dataThread.Data.DatiSezione;

            //****CAPITOLO A DUE COLONNE
            ImportedPage page = document.getCurrentPage();
            
            document.setSezTitolo(dataThread.SezioneReport.Titolo);
            
            String testoIntroduttivo = dataThread.SezioneReport.TestoIntroduttivo;
            // For professional clients the configured intro is discarded and this fixed text is
            // used instead.
            if (dataThread.IsProffesionalClient) testoIntroduttivo = "Di seguito è riportato il dettaglio del patrimonio che lei detiene presso Eltara, con indicazione del controvalore nel trimestre precedente, dell‘ammontare dei movimenti effettuati e dell’utile / perdita realizzato / a nel trimestre di riferimento";
            // The name replacement runs after the professional-client choice, so it applies to
            // both the configured and the fixed text. The comparison ignores case.
            if (dataThread.Rete.ToUpper() == "S") testoIntroduttivo = testoIntroduttivo.Replace("Eltara", "Galvonex Invest");
            document.setChapterHeader(testoIntroduttivo, 0, 520, 8); 

            // Read after setChapterHeader so that the totals table starts below the intro
            // paragraph.
            Single tabHeight = document.getLastPos();
            Single X = document.getMargineLeft();

            String TitoloSezioneControvalore = "Patrimonio " + dataThread.NomeRete;
            // The date is formatted with the current culture's short date pattern.
            String TitoloColonnaControvalore = "Situazione al " + dataThread.DataFineTrimestreCorrente.ToShortDateString();

            //definizione tabella
            DatiTabella BCOtableDef = new DatiTabella();
            BCOtableDef.table = datasource.Tables["Totali"];
            BCOtableDef.SetRowDim(15);

            Tabella BCOTabella = new Tabella(X,tabHeight);
            BCOTabella.LineaFineTabella = true;
            BCOTabella.AltezzaCella = 15;
            BCOTabella.SaltoPagina = false;
            BCOTabella.Header = true; 
            BCOTabella.Colonne.Add(new Colonna("Descrizione", TitoloSezioneControvalore, 312, TipoAllineamento.SINISTRA, true, 9, false));
            BCOTabella.Colonne.Add (new Colonna("Controvalore", TitoloColonnaControvalore, 200, TipoAllineamento.DESTRA, true, 9, false));
            BCOTabella.Draw(BCOtableDef, document);

            // Cursor value derived from the row count: with 3 rows of height 15 this gives (3 + 1)
            // * 15 - 30 = 30.
            document.setLastPos(((BCOtableDef.getNumRow() + 1) * BCOtableDef.GetRowDim())-30);
            //****CAPITOLO A DUE COLONNE

            DatiTabella Table1def = new DatiTabella();
            Table1def.table = datasource.Tables["ControvaloreTrimPrec"];
            Table1def.SetRowDim(15);
            Table1def.setIsLinee(1);
            Table1def.setCell(312);
            // The 312 and 200 cell widths equal the totals table's column widths, so these rows
            // line up under it.
            Table1def.setCell(200, ceTe.DynamicPDF.TextAlign.Right);
            Table1def.setX(X);

            // TableLordo gets no columns. It only converts Table1def via getTabella into an
            // element for document.InsertTable, using the cells, X and Y set on the DatiTabella.
            Tabella TableLordo = new Tabella();

            DatiTabella Table3def = new DatiTabella();
            Table3def.table = datasource.Tables["MovimentiUltTrim"];
            Table3def.SetRowDim(15);
            Table3def.setIsLinee(1);
            Table3def.setCell(312);
            Table3def.setCell(200, ceTe.DynamicPDF.TextAlign.Right);
            Table3def.setX(X);
            
            Tabella TablePrestiti = new Tabella();
            TablePrestiti.AltezzaCella = 15;

            //tabella utile perdita
            DatiTabella Table4def = new DatiTabella();
            Table4def.table = datasource.Tables["UtilePerdita"];
            Table4def.SetRowDim(15);
            Table4def.setIsLinee(1);
            Tabella TableUtilePerdita = new Tabella();
            TableUtilePerdita.X = X;

            TableUtilePerdita.AltezzaCella = 15;
            TableUtilePerdita.LineaFineTabella = true;
            // Column widths 312 + 200 match the tables above, keeping all blocks of this section
            // the same total width.
            TableUtilePerdita.Colonne.Add(new Colonna("Descrizione", "Descrizione", 312, TipoAllineamento.SINISTRA, true, 9, false));
            TableUtilePerdita.Colonne.Add(new Colonna("valore", "valore", 200, TipoAllineamento.DESTRA, true, 9, false));
            //popolamento tabelle e grafici
            if (!dataThread.NoMonitoraggio)
            {
                // This block runs only when NoMonitoraggio is false; otherwise the cursor is
                // simply set to 0. tabHeight is re-read here because setLastPos above moved the
                // cursor after the totals table.
                tabHeight = document.getLastPos();
                Table1def.setY(tabHeight);
                document.InsertTable(TableLordo.getTabella(Table1def));
                // Each block moves tabHeight down by one row height (15), so the movements row
                // sits right under the prior-quarter row.
                tabHeight += Table1def.GetRowDim();
                Table3def.setY(tabHeight);
                document.InsertTable(TablePrestiti.getTabella(Table3def));
                tabHeight += Table3def.GetRowDim();
                Line l;
                l = new Line(document.getMargineLeft(), tabHeight, 555, tabHeight, new ceTe.DynamicPDF.RgbColor(235, 235, 236));
                page.Elements.Add(l);
                tabHeight += 2;
                l = new Line(document.getMargineLeft(), tabHeight, 555, tabHeight, new ceTe.DynamicPDF.RgbColor(235, 235, 236));
                page.Elements.Add(l);
            
            
                tabHeight += 34; //30 + 4
                // With a cursor of 100 on entry, the rows land at 100 and 115, the rules at 130
                // and 132, and this table at 166.
                TableUtilePerdita.Y = tabHeight;
                TableUtilePerdita.Draw(Table4def, document);

                // The cursor is set from row heights, not from where the profit/loss table ended:
                // 15 + 15 + 13 = 43.
                document.setLastPos(Table1def.GetRowDim() + Table3def.GetRowDim() + 13);
            }
            else
                document.setLastPos(0);
        }
    }
}
