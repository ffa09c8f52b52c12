/*
 * Renders a section as two stacked tables in the shared DocumentPDF. The first is a detail table
 * built from ContoCorrente rows. The second is a totals table from TotaleConti, drawn 25 points
 * below the first. Title and intro text must be set through setTitolo and TestoIntroduttivo before
 * writeSezione runs, which writes them as the heading. An extended property flag on ContoCorrente
 * decides whether a non-covered value column appears and how wide the other columns are. The
 * representation mode picks one detail column, and afterwards the last position is moved past both
 * tables.
 */
#region Using Directives

using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;
using ceTe.DynamicPDF;
using System;
using System.Collections.Generic;
using ceTe.DynamicPDF.PageElements;
using System.Data;
using PDFGenerator.Presentation.Section.Tables;

#endregion

namespace PDFGenerator.Presentation.Section
{
    public class S76 : ISezione
    {
        /// <summary>
        /// Set only when ContoCorrente carries the HasColumnCtvNonCoperto property, so otherwise it
        /// keeps false or the value from an earlier writeSezione call on this instance; it shapes
        /// both tables.
        /// </summary>
        bool hasColumnCtvNonCoperto = false;
        bool hasColumnCtvNonCopertoTotali=false;

        private string Titolo = " ";
        private string _testointroduttivo;
        /// <summary>
        /// Reset to 0 on every writeSezione, then filled from the first TotaleConti row's
        /// ValoreNonCoperto when present and the totals flag is true.
        /// </summary>
        private decimal totalePatNonCoperto = 0M;
        private EmodalitaRappresentazione _modalitaRappresentazione = EmodalitaRappresentazione.normale;
        private BusinessLayer.TipoReport _tipologiaReport;
      
        public EmodalitaRappresentazione modalitaRappresentazione
        {
            get { return _modalitaRappresentazione; }
            set { _modalitaRappresentazione = value; }
        }
        
        public TipoReport TipologiaReport
        {
            get { return _tipologiaReport; }
            set { _tipologiaReport = value; }
        }
       
        /// <summary>
        /// Chooses the extra detail column: normale gives Intermediario, alternativa gives
        /// AreaProgetto; not used when AreaProgetto is flagged ToRemove.
        /// </summary>
        public enum EmodalitaRappresentazione {
            normale,
            alternativa
        }

        public S76()
        {

        }

        public S76(EmodalitaRappresentazione modalitavisualizzazione)
        {
            _modalitaRappresentazione = modalitavisualizzazione;
        }

        public string TestoIntroduttivo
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

        public void writeSezione(DataThread dataThread)
        {
            DocumentPDF oDocumentPDF = dataThread.DocumentPDF;
            DatiTabella oDatiTabella = new DatiTabella();
            // The section data must be a DataSetS76 holding ContoCorrente and TotaleConti tables,
            // or the cast or later table lookups fail.
            DataSetS76 oDatiS76 = (DataSetS76)dataThread.Data.DatiSezione;
            int HEADER_FONT_SIZE = 7;
            int BODY_FONT_SIZE = 8;
             totalePatNonCoperto = 0M;
            DataTable oCtvNonCopertoTable = oDatiS76.Tables["TotaleConti"];
            if (oCtvNonCopertoTable.ExtendedProperties.Contains("HasColumnCtvNonCoperto"))
                hasColumnCtvNonCopertoTotali = Convert.ToBoolean(oCtvNonCopertoTable.ExtendedProperties["HasColumnCtvNonCoperto"]);
            // The order of the checks matters: the row count is tested before Rows[0] is read, and
            // DBNull is tested before the decimal cast, which would otherwise throw.
            if (oCtvNonCopertoTable.Rows.Count > 0 && oCtvNonCopertoTable.Rows[0]["ValoreNonCoperto"] != DBNull.Value && hasColumnCtvNonCopertoTotali)
                totalePatNonCoperto = (decimal)oCtvNonCopertoTable.Rows[0]["ValoreNonCoperto"];
            

            /********************************** INIZIO CONTO ANALITICO **********************************/
            oDatiTabella.table = oDatiS76.Tables["ContoCorrente"];
             
            if (oDatiTabella.table.ExtendedProperties.Contains("HasColumnCtvNonCoperto"))
                hasColumnCtvNonCoperto = Convert.ToBoolean(oDatiTabella.table.ExtendedProperties["HasColumnCtvNonCoperto"]);
                
            DataView oDataView = new DataView(oDatiTabella.table);

            // An empty filter keeps every row, so ToTable below yields a new table holding all
            // ContoCorrente rows.
            oDataView.RowFilter = "";

            // The check against three rows' height happens before the heading is written, so any
            // new page starts ahead of the title.
            if (oDocumentPDF.checkMargin(oDatiTabella.GetRowDim() * 3f))
                oDocumentPDF.addPage();

            string TipologiaR = dataThread.TipoReport;
            // The report type is compared case-insensitively. DIAGNOSI uses the diagnosis title
            // and the default chapter header. Any other value uses the standard title and the
            // header overload with explicit arguments.
            if (TipologiaR.ToUpper() == "DIAGNOSI")
            {
                oDocumentPDF.setSezTitoloDiagnosi(this.Titolo);
                oDocumentPDF.setChapterHeader(this._testointroduttivo);
            }
            else
            {
                oDocumentPDF.setSezTitolo(this.Titolo);
                oDocumentPDF.setChapterHeader(this._testointroduttivo, 0, 520, 8);
            }

            Tabella oTabella = new Tabella(oDocumentPDF.getMargineLeft(),
                     oDocumentPDF.getLastPos());

            oTabella.HeaderFont = 8;
            oTabella.Header = true;
            
            oDatiTabella.table = oDataView.ToTable();

            oTabella.Datasource = oDatiTabella.table;
            // Convert.ToBoolean gives false when the ToRemove property is absent, so the layout
            // with the extra column is the default. The AreaProgetto column itself must exist or
            // this line throws.
            if (Convert.ToBoolean(oDatiTabella.table.Columns["AreaProgetto"].ExtendedProperties["ToRemove"]))
            {
                // Widths here are 80+80+5+267+80 = 512, or 66+66+5+197+90+90 = 514 with the
                // non-covered column.
                oTabella.Colonne.Add(new Colonna("DataSottoscrizione", "Data sott.", (hasColumnCtvNonCoperto ? 66 : 80), TipoAllineamento.SINISTRA, false, HEADER_FONT_SIZE, false));
                oTabella.Colonne.Add(new Colonna("Contratto", "Contratto/<BR>Dossier", (hasColumnCtvNonCoperto ? 66 : 80), TipoAllineamento.SINISTRA, false, HEADER_FONT_SIZE, false));
                oTabella.Colonne.Add(new Colonna("<IMAGE>", " ", 5, TipoAllineamento.SINISTRA, false, 7, false));
                oTabella.Colonne.Add(new Colonna("Descrizione", "Descrizione", (hasColumnCtvNonCoperto ? 197 : 267), TipoAllineamento.SINISTRA, false, HEADER_FONT_SIZE, false));
                oTabella.Colonne.Add(new Colonna("Controvalore", "Controvalore €", (hasColumnCtvNonCoperto ? 90 : 80), TipoAllineamento.DESTRA, false, HEADER_FONT_SIZE, false));
                if (hasColumnCtvNonCoperto)
                    oTabella.Colonne.Add(new Colonna("ControvaloreNonCoperto", "Controvalore<BR>non coperto €", 90, TipoAllineamento.DESTRA, false, HEADER_FONT_SIZE, false));
            }
            else
            {
                // Widths here are 80+80+5+181+86+80 = 512, or 60+66+5+115+86+90+90 = 512 with the
                // non-covered column.
                oTabella.Colonne.Add(new Colonna("DataSottoscrizione", "Data sott.", (hasColumnCtvNonCoperto ? 60 : 80), TipoAllineamento.SINISTRA, false, HEADER_FONT_SIZE, false));
                oTabella.Colonne.Add(new Colonna("Contratto", "Contratto/<BR>Dossier", (hasColumnCtvNonCoperto ? 66 : 80), TipoAllineamento.SINISTRA, false, HEADER_FONT_SIZE, false));
                oTabella.Colonne.Add(new Colonna("<IMAGE>", " ", 5, TipoAllineamento.SINISTRA, false, HEADER_FONT_SIZE, false));
                oTabella.Colonne.Add(new Colonna("Descrizione", "Descrizione", (hasColumnCtvNonCoperto ? 115 : 181), TipoAllineamento.SINISTRA, false, HEADER_FONT_SIZE, false));
                switch (_modalitaRappresentazione)
                {
                    case EmodalitaRappresentazione.normale:
                        oTabella.Colonne.Add(new Colonna("Intermediario", "Intermediario", 86, TipoAllineamento.SINISTRA, false, HEADER_FONT_SIZE, false));
                        break;
                    case EmodalitaRappresentazione.alternativa:
                        oTabella.Colonne.Add(new Colonna("AreaProgetto", "Area/<BR>Progetto", 86, TipoAllineamento.SINISTRA, false, HEADER_FONT_SIZE, false));
                        break;
                }//fine switch modalità visualizzazione prodotti
                oTabella.Colonne.Add(new Colonna("Controvalore", "Controvalore €", (hasColumnCtvNonCoperto ? 90 : 80), TipoAllineamento.DESTRA, false, HEADER_FONT_SIZE, false));
                if (hasColumnCtvNonCoperto)
                    oTabella.Colonne.Add(new Colonna("ControvaloreNonCoperto", "Controvalore<BR>non coperto €", 90, TipoAllineamento.DESTRA, false, HEADER_FONT_SIZE, false));
            }
            oTabella.Draw(oDatiTabella, oDocumentPDF, false);

            /********************************* FINE CONTO ANALITICO *********************************/

            /******************************** INIZIO TABELLA TOTALE *********************************/
            oDatiTabella = new DatiTabella();
            oDatiTabella.table = oDatiS76.Tables["TotaleConti"];

            int FONT_SIZE_TOTAL_ROW = BODY_FONT_SIZE;

            // Y is the last position plus the detail table's drawn height plus 25.
            Tabella oTabella2 = new Tabella(oDocumentPDF.getMargineLeft(),
                oDocumentPDF.getLastPos() + oTabella.AltezzaTabella + 25);

            oTabella2.HeaderFont = 8;
            oTabella2.Header = false;
            oTabella2.SaltoPagina = false;

            oTabella2.Datasource = oDatiTabella.table;

            // This tests the detail table's flag, not the TotaleConti one. With it, 332 equals
            // 60+66+5+115+86, the columns before the values in the second detail layout.
            if (hasColumnCtvNonCoperto)
            {
                oTabella2.Colonne.Add(new Colonna("Descrizione", "", 332, TipoAllineamento.SINISTRA, true, FONT_SIZE_TOTAL_ROW, true));
                oTabella2.Colonne.Add(new Colonna("Valore", "", 90, TipoAllineamento.DESTRA, true, FONT_SIZE_TOTAL_ROW, true));
                oTabella2.Colonne.Add(new Colonna("ValoreNonCoperto", "", 90, TipoAllineamento.DESTRA, true, FONT_SIZE_TOTAL_ROW, true));
            }
            else 
            {
                // Removes the column from the DataSet's own TotaleConti table, so later readers no
                // longer see it; Contains keeps a repeat call from throwing.
                if (oDatiTabella.table.Columns.Contains("ValoreNonCoperto"))
                    oDatiTabella.table.Columns.Remove("ValoreNonCoperto");
                oTabella2.Colonne.Add(new Colonna("Descrizione", "", 420, TipoAllineamento.SINISTRA, true, FONT_SIZE_TOTAL_ROW, true));
                oTabella2.Colonne.Add(new Colonna("Valore", "", 92, TipoAllineamento.DESTRA, true, FONT_SIZE_TOTAL_ROW, true));
            }
            oTabella2.Draw(oDatiTabella, oDocumentPDF, false);
            /******************************* FINE TABELLA TOTALE ************************************/

            oDocumentPDF.setLastPos(oTabella2.AltezzaTabella + oTabella.AltezzaTabella + 5);
        }

        public void setTitolo(String label)
        {
            this.Titolo = label;
        }
    }
}
