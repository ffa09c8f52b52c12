/*
 * Writes the section on products contributing most to market risk (VaR). It starts a new page if
 * checkMargin(100) reports true, then sets the title and intro text. For professional clients the
 * intro is replaced by a fixed text, and the institution name is swapped when Rete is "S". It then
 * draws a four-column table from the "Prodotti" table of a DataSetS131. Every call ends by adding
 * a page, so whatever follows starts on a fresh page.
 */
using System;

using ceTe.DynamicPDF.PageElements;
using ceTe.DynamicPDF.Merger;

using PDFGenerator.Presentation.Section.Tables;
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.BusinessLayer;

namespace PDFGenerator.Presentation.Section
{
    /// <summary>
    /// Unlike the sibling sections, this class exposes only Titolo and TestoIntroduttivo.
    /// writeSezione reads both values from dataThread.SezioneReport.
    /// </summary>
    public class S131 : ISezione
    {
        #region ISezione Membri di

        private String _titolo = String.Empty;
        public String Titolo
        {
            get
            {
                return _titolo;
            }
            set
            {
                _titolo = value;
            }
        }

        private String _testointroduttivo = String.Empty;
        public String TestoIntroduttivo
        {
            get
            {
                return _testointroduttivo;
            }
            set
            {
                _testointroduttivo = value;
            }
        }
        #endregion

        public void writeSezione(DataThread dataThread)
        {
            DocumentPDF document = dataThread.DocumentPDF;
            DataSetS131 datasource = (DataSetS131)dataThread.Data.DatiSezione;
            
            // When checkMargin(100) is true, the page break comes before the title, so the title
            // and table start together on the new page.
            if(document.checkMargin(100))
                document.addPage();
            document.setSezTitolo(dataThread.SezioneReport.Titolo);
            String testoIntroduttivo = dataThread.SezioneReport.TestoIntroduttivo;
            // The fixed professional-client text replaces the configured one before the name
            // substitution below, so the substitution covers both.
            if (dataThread.IsProffesionalClient) testoIntroduttivo = "Di seguito sono riportati i prodotti che contribuiscono maggiormente alla determinazione del livello di Rischio Mercato (VaR) del patrimonio che lei detiene presso Eltara, con indicazione del controvalore, del Rischio Mercato (VaR) e del relativo contributo percentuale alla determinazione del Rischio Mercato (VaR) dell’intero patrimonio (“rischio relativo”).";
            if (dataThread.Rete.ToUpper() == "S") testoIntroduttivo = testoIntroduttivo.Replace("Eltara", "Galvonex Invest");
            document.setChapterHeader(testoIntroduttivo, 0, 520, 8);  
            

            // Taken after the intro so the table starts beneath it. The note label below is also
            // positioned relative to this value.
            Single tabHeight = document.getLastPos();
            Single X = document.getMargineLeft();

            //definizione tabella
            DatiTabella tableDef = new DatiTabella();
            tableDef.table = datasource.Tables["Prodotti"];
            tableDef.SetRowDim(15);
            Tabella Tabella1 = new Tabella(X, tabHeight);
            Tabella1.LineaFineTabella = true; 
            Tabella1.Header = true;
            Tabella1.AltezzaCella = 15;
            Tabella1.Datasource = tableDef.table;
            // Widths 242 + 85 + 100 + 85 = 512, matching the total width of the other sections.
            Tabella1.Colonne.Add(new Colonna("Prodotto", "Prodotto", 242, TipoAllineamento.SINISTRA, false, 9, false));
            Tabella1.Colonne.Add (new Colonna ("Controvalore", "Controvalore (€)", 85, TipoAllineamento.DESTRA, false, 9, false));
            Tabella1.Colonne.Add (new Colonna ("RischioMercato", "Rischio Mercato (VAR %)", 100, TipoAllineamento.DESTRA, false, 9, false));
            Tabella1.Colonne.Add (new Colonna ("RischioRelativo", "Rischio Relativo (%)", 85, TipoAllineamento.DESTRA, false, 9, false));
            Tabella1.IgnoreLimitYOffset = 50F;
            Tabella1.Draw(tableDef, document);



            Boolean mostraNotaTabellaEmittenti =false;
            if (mostraNotaTabellaEmittenti)
            {
                // The note would sit directly under the table: its start Y plus the table's drawn
                // height.
                document.getCurrentPage().Elements.Add(new Label(Resource.Nota_TabellaEmittenti, X,
                       tabHeight + Tabella1.AltezzaTabella, 500, 30, Globals.OpenTypeFontVerdana, 8));
            }
           // Runs unconditionally, so the next section always begins on a new page.
           document.addPage();
        }
    }


}
