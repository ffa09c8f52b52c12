/*
 * Renders a report section as an accounts table followed by a separate totals table, both taken
 * from the section's data set and drawn from the current page position. The column layout depends
 * on two flags read from the data. One is an extended property saying whether a non-covered value
 * column exists. The other is a ToRemove flag on the AreaProgetto column. When that column is
 * kept, the representation mode picks whether Intermediario or AreaProgetto is shown. Title and
 * intro text come from setTitolo and TestoIntroduttivo, so they are set before writeSezione runs.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Data;

using NLog;

using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.Presentation.Section.Tables;

namespace PDFGenerator.Presentation.Section
{
    public class S171 : ISezione
    {

        /// <summary>
        /// Chooses the fifth column when AreaProgetto is not removed: normale shows Intermediario,
        /// alternativa shows AreaProgetto.
        /// </summary>
        public enum EmodalitaRappresentazione
        {
            normale,
            alternativa
        }

        /// <summary>
        /// Instance fields, set only when the matching table carries the HasColumnCtvNonCoperto
        /// extended property; otherwise they keep false or the value from an earlier call on the
        /// same instance.
        /// </summary>
        bool hasColumnCtvNonCoperto = false;
        bool hasColumnCtvNonCopertoTotali = false;

        

        #region Property

        EmodalitaRappresentazione _modalitaRappresentazione = EmodalitaRappresentazione.normale;
        public EmodalitaRappresentazione modalitaRappresentazione
        {
            get { return _modalitaRappresentazione; }
            set { _modalitaRappresentazione = value; }
        }


        private string _testointroduttivo;
        private TipoReport _tipologiaReport;
        public TipoReport TipologiaReport
        {
            get { return _tipologiaReport; }
            set { _tipologiaReport = value; }
        }
        public string TestoIntroduttivo
        {
            get { return _testointroduttivo; }
            set { _testointroduttivo = value; }
        }

        private string Titolo = " ";

        decimal totalePatNonCoperto = 0;
        #endregion

        public S171()
        {

        }

        /// <summary>
        /// Lets the caller fix the representation mode at construction; the parameterless
        /// constructor leaves it at normale.
        /// </summary>
        public S171(EmodalitaRappresentazione modalitavisualizzazione)
        {
            _modalitaRappresentazione = modalitavisualizzazione;
        }

        /// <summary>
        /// Draws the detail table first, then places the totals table below it using the detail
        /// table's measured height, so the two Draw calls must stay in this order.
        /// </summary>
        public void writeSezione(DataThread dataThread)
        {
            DocumentPDF pdf = dataThread.DocumentPDF;

            DatiTabella dati = new DatiTabella();
            DataSetS76 dataSegment = (DataSetS76)(dataThread.Data.DatiSezione);

            int font = 7;
            int footerfont = 8;

            DataTable totalconto = dataSegment.Tables["TotaleConti"];

            //inizializzazione delle variaibli relative ai valori non coperti                        
            totalePatNonCoperto = 0;
            if (totalconto.ExtendedProperties.Contains("HasColumnCtvNonCoperto"))
                hasColumnCtvNonCopertoTotali = Convert.ToBoolean(totalconto.ExtendedProperties["HasColumnCtvNonCoperto"]);
            // The non-covered total is read only when the row exists, the cell is not null and the
            // totals table declares the column.
            if (totalconto.Rows.Count > 0 && totalconto.Rows[0]["ValoreNonCoperto"] != DBNull.Value && hasColumnCtvNonCopertoTotali == true)
                totalePatNonCoperto = (Decimal)totalconto.Rows[0]["ValoreNonCoperto"];

            dati.table = dataSegment.Tables["ContoCorrente"];
            if (dati.table.ExtendedProperties.Contains("HasColumnCtvNonCoperto"))
                hasColumnCtvNonCoperto = Convert.ToBoolean(dati.table.ExtendedProperties["HasColumnCtvNonCoperto"]);

            // An empty RowFilter keeps every row; ToTable later copies the view into a new table,
            // so the Datasource is not the data set's own table.
            DataView dt = new DataView(dati.table);
            dt.RowFilter = "";


            // Moves to a new page when fewer than three rows' height remains, so the title and
            // intro are never left alone at the page bottom.
            if (pdf.checkMargin(dati.GetRowDim() * 3))
                pdf.addPage();

            // Diagnosi reports use their own title style and the default chapter header; other
            // report types get a 520-wide header at size 8.
            if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
            {
                pdf.setSezTitoloDiagnosi(Titolo);
                pdf.setChapterHeader(_testointroduttivo);
            }
            else {
                pdf.setSezTitolo(Titolo);
                pdf.setChapterHeader(_testointroduttivo, 0, 520, 8);
            }

            Tabella table = new Tabella(pdf.getMargineLeft(), pdf.getLastPos());
            table.HeaderFont = footerfont;
            table.Header = true;
            dati.table = dt.ToTable();
            table.Datasource = dati.table;
            // When AreaProgetto is flagged for removal, no Intermediario or AreaProgetto column is
            // drawn and the freed width goes to Descrizione. Widths stay near 512 points:
            // 80+80+5+267+80 = 512 without the non-covered column, and 66+66+5+197+90+90 = 514
            // with it.
            if (Convert.ToBoolean(dati.table.Columns["AreaProgetto"].ExtendedProperties["ToRemove"]))
            {
                table.Colonne.Add(new Colonna("DataSottoscrizione", "Data sott.", hasColumnCtvNonCoperto ? 66 : 80, TipoAllineamento.SINISTRA, false, (font), false));
                table.Colonne.Add(new Colonna("Contratto", "Contratto/<BR>Dossier", hasColumnCtvNonCoperto ? 66 : 80, TipoAllineamento.SINISTRA, false, (font), false));
                table.Colonne.Add(new Colonna("<IMAGE>", " ", 5, TipoAllineamento.SINISTRA, false, font, false));
                table.Colonne.Add(new Colonna("Descrizione", "Descrizione", hasColumnCtvNonCoperto? 197 : 267, TipoAllineamento.SINISTRA, false, (font), false));
                table.Colonne.Add(new Colonna("Controvalore", "Controvalore €", hasColumnCtvNonCoperto? 90 : 80, TipoAllineamento.DESTRA, false, (font), false));

                if (hasColumnCtvNonCoperto)
                    table.Colonne.Add(new Colonna("ControvaloreNonCoperto", "Controvalore<BR>non coperto €", 90, TipoAllineamento.DESTRA, false, (font), false));
            }
            else
            {
                // With the extra column the widths add up to 60+66+5+115+86+90+90 = 512. The first
                // five add to 332, which is the width given to the totals label, so the total
                // values line up under the two value columns.
                table.Colonne.Add(new Colonna("DataSottoscrizione", "Data sott.", hasColumnCtvNonCoperto ? 60 : 80, TipoAllineamento.SINISTRA, false, (font), false));
                table.Colonne.Add(new Colonna("Contratto", "Contratto/<BR>Dossier", hasColumnCtvNonCoperto ? 66 : 80, TipoAllineamento.SINISTRA, false, (font), false));
                table.Colonne.Add(new Colonna("<IMAGE>", " ", 5, TipoAllineamento.SINISTRA, false, font, false));
                table.Colonne.Add(new Colonna("Descrizione", "Descrizione", hasColumnCtvNonCoperto ? 115 : 181  , TipoAllineamento.SINISTRA, false, (font), false));
                switch (_modalitaRappresentazione)
                {
                    case EmodalitaRappresentazione.normale:
                        table.Colonne.Add(new Colonna("Intermediario", "Intermediario", 86, TipoAllineamento.SINISTRA, false, (font), false));
                        break;
                    case EmodalitaRappresentazione.alternativa:
                        table.Colonne.Add(new Colonna("AreaProgetto", "Area/<BR>Progetto", 86, TipoAllineamento.SINISTRA, false, (font), false));
                        break;
                }

                table.Colonne.Add(new Colonna("Controvalore", "Controvalore €", hasColumnCtvNonCoperto? 90 : 80, TipoAllineamento.DESTRA, false, (font), false));
                
                if (hasColumnCtvNonCoperto)
                    table.Colonne.Add(new Colonna("ControvaloreNonCoperto", "Controvalore<BR>non coperto €", 90, TipoAllineamento.DESTRA, false, (font), false));
            }


            table.Draw(dati, pdf, false);

            dati = new DatiTabella();
            dati.table = dataSegment.Tables["TotaleConti"];
            // The totals table is placed 25 points below the end of the detail table. SaltoPagina
            // is off, so it is not split across pages.
            Tabella tableTotali = new Tabella(pdf.getMargineLeft(), pdf.getLastPos() + table.AltezzaTabella + 25);
            tableTotali.HeaderFont = footerfont;
            tableTotali.Header = false;
            tableTotali.SaltoPagina = false;
            tableTotali.Datasource = dati.table;
            if (hasColumnCtvNonCoperto)
            {
                tableTotali.Colonne.Add(new Colonna("Descrizione", "", 332, TipoAllineamento.SINISTRA, true, footerfont, true));
                tableTotali.Colonne.Add(new Colonna("Valore", "", 90, TipoAllineamento.DESTRA, true, footerfont, true));
                tableTotali.Colonne.Add(new Colonna("ValoreNonCoperto", "", 90, TipoAllineamento.DESTRA, true, footerfont, true));
            }
            else {
                // This removes the column from the data set's own TotaleConti table, not from a
                // copy, so later readers of that table no longer see it.
                if(dati.table.Columns.Contains("ValoreNonCoperto"))
                    dati.table.Columns.Remove("ValoreNonCoperto");

                // 420 + 92 = 512 points, so the single total keeps the same right edge as the
                // detail table's Controvalore column.
                tableTotali.Colonne.Add(new Colonna("Descrizione", "", 420, TipoAllineamento.SINISTRA, true, footerfont, true));
                tableTotali.Colonne.Add(new Colonna("Valore", "", 92, TipoAllineamento.DESTRA, true, footerfont, true));
            }

            
            tableTotali.Draw(dati, pdf, false);
            // Passes both table heights plus the 25-point gap and 5 more, so the next section
            // starts below the totals.
            pdf.setLastPos(tableTotali.AltezzaTabella + table.AltezzaTabella + 25 + 5);
        }

        public void setTitolo(string label)
        {
            Titolo = label;
        }
    }
}
