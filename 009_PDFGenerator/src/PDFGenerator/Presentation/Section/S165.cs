/*
 * Renders the funds section of the report: a detail table from the "Fondi" table of the section's
 * data set, a totals table from "FondiTotale" below it, and a rotated disclaimer along the left
 * edge of the current page. writeSezione first decides on a page break. It then marks proxied VaR
 * values and the coverage note through the document's shared note list. Finally it picks one of
 * two column layouts, depending on whether more than one intermediary is shown. Both layouts total
 * 512 points, so the totals columns line up under the detail columns, and the document's last
 * position is updated at the end.
 */
using System;
using System.Linq;
using System.Data;
using ceTe.DynamicPDF;
using PDFGenerator.Presentation.Section.Tables;
using System.Data.SqlClient;
using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;
using ceTe.DynamicPDF.Merger;
using ceTe.DynamicPDF.PageElements;

namespace PDFGenerator.Presentation.Section
{
    public class S165 : ISezione
    {
        private ImportedPage page;
        private DataThread dsParam = null;
        private string notaGradoCopertura = string.Empty;
        public S165()
        {

        }

        public void writeSezione(DataThread dataThread)
        {
            DocumentPDF dc = dataThread.DocumentPDF;
            DatiTabella datiTabella = new DatiTabella();
            DataSetS165 ds165 = (DataSetS165)dataThread.Data.DatiSezione;
            datiTabella.table = ds165.Tables["Fondi"];
            dsParam = dataThread;

            // Reserves space for every row plus three more row heights; if the page can't hold
            // that, a new page is started before the title is written.
            if (dc.checkMargin((datiTabella.GetRowDim()) * (datiTabella.getNumRow() + 3)))
                dc.addPage();
            
            dc.setTitolo(dataThread.SezioneReport.Titolo);

            Tabella tab1 = new Tabella(dc.getMargineLeft(), dc.getLastPos());
             
            if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                tab1.HeaderFont = 8;

            tab1.Header = true;
            tab1.Datasource = datiTabella.table;
            tab1.Id = "tabellaS50";
            tab1.AltezzaCella = 30;

            // Must run before the table is drawn, because it rewrites VaR cells in the same
            // DataTable the table uses as its data source.
            ImpostaNote(datiTabella.table, tab1.Id, ref dc);

            // The coverage text comes from the first row only, so "Fondi" needs at least one row;
            // a null or empty value adds no note.
            notaGradoCopertura = datiTabella.table.Rows[0]["Copertura"] != DBNull.Value ? datiTabella.table.Rows[0]["Copertura"].ToString() : string.Empty;
            if (notaGradoCopertura.Length > 0)
            {
                dc.Note.Add(new Nota(Nota.TipologiaNota.GradoCopertura, tab1.Id, notaGradoCopertura));
                // The note is read back from the document's list by type and table id, so the text
                // shown under the table is the one stored with the document.
                tab1.NotaTabella.Add(dc.Note.Find(Nota.TipologiaNota.GradoCopertura, tab1.Id).Testo);
            }
             

            // With several intermediaries, an Intermediario column replaces the payment type and
            // amount columns; the widths 105+55+157+80+65+50 and 55+97+80+85+80+65+50 both total
            // 512.
            if (dataThread.NumeroIntermediari > 1)
            {
                tab1.Colonne.Add(new Colonna("Intermediario", "Intermediario", 105, TipoAllineamento.SINISTRA, false, 7, false));
                tab1.Colonne.Add(new Colonna("DataSottoscrizione", "Data sott.", 55, TipoAllineamento.SINISTRA, false, 7, false));
                tab1.Colonne.Add(new Colonna("Descrizione", "Descrizione", 157, TipoAllineamento.SINISTRA, false, 7, false));
                tab1.Colonne.Add(new Colonna("Controvalore", "Controvalore (€)", 80, TipoAllineamento.DESTRA, false, 7, false));
                tab1.Colonne.Add(new Colonna("CreditRisk", "Rischio<BR>Credito", 65, TipoAllineamento.DESTRA, false, 7, false));
                tab1.Colonne.Add(new Colonna("Var", "Rischio<BR>(VaR %)", 50, TipoAllineamento.DESTRA, false, 7, false));
            }
            else
            {
                tab1.Colonne.Add(new Colonna("DataSottoscrizione", "Data sott.", 55, TipoAllineamento.SINISTRA, false, 7, false));
                tab1.Colonne.Add(new Colonna("Descrizione", "Descrizione", 97, TipoAllineamento.SINISTRA, false, 7, false));
                tab1.Colonne.Add(new Colonna("Controvalore", "Controvalore (€)", 80, TipoAllineamento.DESTRA, false, 7, false));
                tab1.Colonne.Add(new Colonna("TipoVersamento", "Tipo di versamento", 85, TipoAllineamento.SINISTRA, false, 7, false));
                tab1.Colonne.Add(new Colonna("Ammontare", "Ammontare versamento", 80, TipoAllineamento.DESTRA, false, 7, false));
                tab1.Colonne.Add(new Colonna("CreditRisk", "Rischio<BR>Credito", 65, TipoAllineamento.DESTRA, false, 7, false));
                tab1.Colonne.Add(new Colonna("Var", "Rischio<BR>(VaR %)", 50, TipoAllineamento.DESTRA, false, 7, false));
            }

            datiTabella.setCellSpace(0);
            tab1.Draw(datiTabella, dc, false);

            datiTabella = new DatiTabella();

            datiTabella.table = ds165.Tables["FondiTotale"];

            // Adds the detail table's drawn height and a 25-point gap to the last position, so the
            // totals start below the detail rows.
            Tabella tab2 = new Tabella(dc.getMargineLeft(), dc.getLastPos() + tab1.AltezzaTabella + 25);

            if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                tab2.HeaderFont = 8;

            tab2.SaltoPagina = false;

            tab2.Header = false;
             
            // Totals columns span detail columns: with several intermediaries 317 = 105+55+157 and
            // 115 = 65+50 (the two risk columns); otherwise 152 = 55+97 and 280 = 85+80+65+50.
            if (dataThread.NumeroIntermediari > 1)
            {
                tab2.Colonne.Add(new Colonna("Totale", "", 317, TipoAllineamento.SINISTRA, true, 8, true));
                tab2.Colonne.Add(new Colonna("Controvalore", "", 80, TipoAllineamento.DESTRA, true, 8, true));
                tab2.Colonne.Add(new Colonna("Var", "", 115, TipoAllineamento.DESTRA, true, 8, true));
            }
            else
            {
                tab2.Colonne.Add(new Colonna("Totale", "", 152, TipoAllineamento.SINISTRA, true, 8, true));
                tab2.Colonne.Add(new Colonna("Controvalore", "", 80, TipoAllineamento.DESTRA, true, 8, true));
                tab2.Colonne.Add(new Colonna("Var", "", 280, TipoAllineamento.DESTRA, true, 8, true));
            }

            string txt = "";
            TextArea ta1 = null;

            #region Annotazioni laterali
            txt = "Le eventuali informazioni riguardanti investimenti da lei detenuti presso altri intermediari vengono elaborate secondo le indicazioni da lei ";
            // Rete "F" selects one firm name for the disclaimer and any other value selects the
            // SIM name; the sentences around the name are otherwise the same.
            if (dataThread.Rete.Equals("F"))
            {
                txt += "fornite e/ o disponibili sul mercato, per le quali Eltara non garantisce la completezza e la veridicità. ";
                txt += "La preghiamo di comunicare a Eltara ogni successiva variazione a tali informazioni, al fine di consentire a Eltara la correzione e l’aggiornamento dei dati contenuti ";
                txt += "nel presente report.Gli investimenti detenuti presso altri intermediari vengono utilizzati da Eltara con finalità meramente informative e secondo le indicazioni da lei fornite, ";
                txt += "in modo da offrire una rappresentazione unitaria degli investimenti, senza con ciò formare oggetto di raccomandazioni personalizzate o di rendicontazione ufficiale.";
            }
            else //SIM
            {
                txt += "fornite e/ o disponibili sul mercato, per le quali Galvonex Invest SIM non garantisce la completezza e la veridicità. ";
                txt += "La preghiamo di comunicare a Galvonex Invest SIM ogni successiva variazione a tali informazioni, al fine di consentire a Galvonex Invest SIM la correzione e l’aggiornamento dei dati contenuti ";
                txt += "nel presente report.Gli investimenti detenuti presso altri intermediari vengono utilizzati da Galvonex Invest SIM con finalità meramente informative e secondo le indicazioni da lei fornite, ";
                txt += "in modo da offrire una rappresentazione unitaria degli investimenti, senza con ciò formare oggetto di raccomandazioni personalizzate o di rendicontazione ufficiale.";
            }

            // Placed 30 points left of the margin at y 750; turned by 270 degrees, the 620-point
            // box runs along the page edge in 5-point justified text.
            ta1 = new TextArea(txt, (dc.getMargineLeft() - 30), 750, 620, 100);
            ta1.Angle = 270;
            ta1.Align = TextAlign.Justify;
            ta1.FontSize = 5;
            #endregion

            // Taken after tab1 is drawn and before tab2, so the disclaimer goes on the page that
            // is current once the detail table is done.
            page = dc.getCurrentPage();
            page.Elements.Add(ta1);

            tab2.Draw(datiTabella, dc, false);
            // Passes the combined heights of both tables; the 25-point gap used to place tab2 is
            // not included.
            dc.setLastPos(tab2.AltezzaTabella + tab1.AltezzaTabella);
         
        }

        /// <summary>
        /// Marks rows whose VaR is proxied. If any row has VarProxato=1 and the document has no
        /// VarProxato note yet, one note tied to this table id is added. That note's text form is
        /// then appended to each such row's VaR value, except values equal to "n.c." in any letter
        /// case. Find returns the first VarProxato note, so a note created earlier by another
        /// section is reused and keeps its own table id. With no matching rows, nothing changes.
        /// </summary>
        private void ImpostaNote(DataTable dataTable, string idtabellaassociata, ref DocumentPDF document)
        {
            DataRow[] rows = dataTable.Select("VarProxato=1");

            if (rows.Length != 0)
                if (!document.Note.Exists(t => t.TipoNota == Nota.TipologiaNota.VarProxato))
                    document.Note.Add(new Nota(Nota.TipologiaNota.VarProxato, idtabellaassociata, Resource.Nota_VarProxato));

            foreach (DataRow dr in rows)
            {
                if (dr["VaR"].ToString().ToLower() != "n.c.")
                    dr["VaR"] = dr["VaR"] + document.Note.Find(nota => nota.TipoNota == Nota.TipologiaNota.VarProxato).ToString();
            }
        }
    }
}
