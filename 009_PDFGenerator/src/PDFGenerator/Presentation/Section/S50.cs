/*
 * Draws a funds table from the section's Fondi data and a bold totals table from FondiTotale 25
 * units below it. Before drawing, ImpostaNote registers the document-wide VarProxato note and
 * marks flagged VaR values, and a coverage note read from the first row is added for this table.
 * Columns depend only on the number of intermediaries, and the totals widths are chosen so their
 * cells sit under the matching detail columns.
 */
using System;
using System.Data;
using System.Linq;
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.PageElements;
using ceTe.DynamicPDF.Text;
using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.Presentation.Section.Tables;

namespace PDFGenerator.Presentation.Section
{
    public class S50 : ISezione
    {
        private DataThread dsParam = null;
        /// <summary>
        /// Coverage note text from the first Fondi row; it is empty when that cell is DBNull.
        /// </summary>
        private string notaGradoCopertura = string.Empty;
        public S50()
        {
        }

        public void writeSezione(DataThread dataThread)
        {
            DocumentPDF documentPDF = dataThread.DocumentPDF;
            DatiTabella dbTable = new DatiTabella();
            DataSetS50 datiSezione = (DataSetS50)dataThread.Data.DatiSezione;
            dbTable.table = datiSezione.Tables["Fondi"];
            dsParam = dataThread;
            // Needs room for the data rows plus three more row heights, e.g. 6 funds need 9;
            // otherwise a new page starts before the title.
            if (documentPDF.checkMargin(dbTable.GetRowDim() * (dbTable.getNumRow() + 3))) documentPDF.addPage();
            documentPDF.setTitolo(dataThread.SezioneReport.Titolo);
            Tabella tabella = new Tabella(documentPDF.getMargineLeft(), documentPDF.getLastPos());
            if (dataThread.TipoReport.ToUpper() == "DIAGNOSI") tabella.HeaderFont = 8;
            tabella.Header = true;
            tabella.Datasource = dbTable.table;
            tabella.Id = "tabellaS50";
            // Runs on the DataSet's own Fondi table, so the VaR markers are written into the
            // section data itself.
            ImpostaNote(dbTable.table, tabella.Id, ref documentPDF);
            // Reads row 0, so Fondi must hold at least one row at this point.
            notaGradoCopertura = dbTable.table.Rows[0]["Copertura"] == DBNull.Value? string.Empty: dbTable.table.Rows[0]["Copertura"].ToString();
            if (notaGradoCopertura.Length > 0) 
            {
                // Keyed by the id "tabellaS50" and attached to the table through NotaTabella.
                documentPDF.Note.Add(new Nota(Nota.TipologiaNota.GradoCopertura, tabella.Id, notaGradoCopertura));
                tabella.NotaTabella.Add(documentPDF.Note.Find(Nota.TipologiaNota.GradoCopertura, tabella.Id).Testo);
            }
            if (dataThread.NumeroIntermediari > 1)
            {
                // Widths total 512 (105+55+157+80+65+50); the single-intermediary set below swaps
                // Intermediario for two payment columns and also totals 512
                // (55+97+80+85+80+65+50).
                tabella.Colonne.Add(new Colonna("Intermediario", "Intermediario", 105, TipoAllineamento.SINISTRA, false, 7, false));
                tabella.Colonne.Add(new Colonna("DataSottoscrizione", "Data sott.", 55, TipoAllineamento.SINISTRA, false, 7, false));
                tabella.Colonne.Add(new Colonna("Descrizione", "Descrizione", 157, TipoAllineamento.SINISTRA, false, 7, false));
                tabella.Colonne.Add(new Colonna("Controvalore", "Controvalore (€)", 80, TipoAllineamento.DESTRA, false, 7, false));
                tabella.Colonne.Add(new Colonna("CreditRisk", "Rischio<BR>Credito", 65, TipoAllineamento.DESTRA, false, 7, false));
                tabella.Colonne.Add(new Colonna("Var", "Rischio<BR>(VaR %)", 50, TipoAllineamento.DESTRA, false, 7, false));
            }
            else
            {
                tabella.Colonne.Add(new Colonna("DataSottoscrizione", "Data sott.", 55, TipoAllineamento.SINISTRA, false, 7, false));
                tabella.Colonne.Add(new Colonna("Descrizione", "Descrizione", 97, TipoAllineamento.SINISTRA, false, 7, false));
                tabella.Colonne.Add(new Colonna("Controvalore", "Controvalore (€)", 80, TipoAllineamento.DESTRA, false, 7, false));
                tabella.Colonne.Add(new Colonna("TipoVersamento", "Tipo di versamento", 85, TipoAllineamento.SINISTRA, false, 7, false));
                tabella.Colonne.Add(new Colonna("Ammontare", "Ammontare versamento", 80, TipoAllineamento.DESTRA, false, 7, false));
                tabella.Colonne.Add(new Colonna("CreditRisk", "Rischio<BR>Credito", 65, TipoAllineamento.DESTRA, false, 7, false));
                tabella.Colonne.Add(new Colonna("Var", "Rischio<BR>(VaR %)", 50, TipoAllineamento.DESTRA, false, 7, false));
            }
            dbTable.setCellSpace(0);
            tabella.Draw(dbTable, documentPDF, false);
            dbTable = new DatiTabella();
            dbTable.table = datiSezione.Tables["FondiTotale"];
            // Starts 25 units below the bottom of the funds table just drawn.
            Tabella tabellaT = new Tabella(documentPDF.getMargineLeft(), documentPDF.getLastPos() + tabella.AltezzaTabella + 25);
            if (dataThread.TipoReport.ToUpper() == "DIAGNOSI") tabellaT.HeaderFont = 8;
            tabellaT.SaltoPagina = false;
            tabellaT.Header = false;
            if (dataThread.NumeroIntermediari > 1)
            {
                // 317 covers the first three detail columns (105+55+157) so Controvalore aligns at
                // 80, and 115 covers the last two (65+50); below, 152 = 55+97 and 280 =
                // 85+80+65+50.
                tabellaT.Colonne.Add(new Colonna("Totale", "", 317, TipoAllineamento.SINISTRA, true, 8, true));
                tabellaT.Colonne.Add(new Colonna("Controvalore", "", 80, TipoAllineamento.DESTRA, true, 8, true));
                tabellaT.Colonne.Add(new Colonna("Var", "", 115, TipoAllineamento.DESTRA, true, 8, true));
            }
            else
            {
                tabellaT.Colonne.Add(new Colonna("Totale", "", 152, TipoAllineamento.SINISTRA, true, 8, true));
                tabellaT.Colonne.Add(new Colonna("Controvalore", "", 80, TipoAllineamento.DESTRA, true, 8, true));
                tabellaT.Colonne.Add(new Colonna("Var", "", 280, TipoAllineamento.DESTRA, true, 8, true));
            }
            tabellaT.Draw(dbTable, documentPDF, false);
            // Passes the sum of both table heights plus the 25-unit gap between them.
            documentPDF.setLastPos(tabellaT.AltezzaTabella + tabella.AltezzaTabella + 25);
        }

        private void ImpostaNote(DataTable dataTable, string idtabellaassociata, ref DocumentPDF document)
        {
            // Only rows with VarProxato=1 are touched; with none, nothing is added or changed.
            DataRow[] righe = dataTable.Select("VarProxato=1");
            if (righe.Length != 0)
            {
                // One VarProxato note per document: if another section already added it, that note
                // is reused and stays tied to its first table id.
                if (!document.Note.Exists((t) => { return t.TipoNota == Nota.TipologiaNota.VarProxato; }))
                    document.Note.Add(new Nota(Nota.TipologiaNota.VarProxato, idtabellaassociata, Resource.Nota_VarProxato));
            }
            foreach (DataRow r in righe)
            {
                // Values equal to "n.c." in any letter case are left alone; others get the note's
                // text representation appended in place.
                if (r["VaR"].ToString().ToLower() != "n.c.")
                {
                    r["VaR"] = r["VaR"] + document.Note.Find((nota) => { return nota.TipoNota == Nota.TipologiaNota.VarProxato; }).ToString();
                }
            }
        }
    }
}
