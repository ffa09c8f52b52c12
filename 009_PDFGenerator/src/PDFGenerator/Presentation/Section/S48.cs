/*
 * Renders a product section as up to five sub-tables, one per product type found in the Prodotti
 * table, each followed by its own bold totals row from ProdottiTotale. writeSezione tests the
 * types in a fixed order and calls writeArea only when a type has rows. writeArea filters a copy
 * of the data, registers VaR and coverage notes through ImpostaNote and the document's note list,
 * picks columns by report type and intermediary count, then draws both tables. The fields carry
 * the section data and the coverage note text from each detail table to its totals table.
 */
using System;
using System.Data;
using System.Linq;
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.PageElements;
using ceTe.DynamicPDF.Text;
using ceTe.DynamicPDF.Merger;
using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.Presentation.Section.Tables;

namespace PDFGenerator.Presentation.Section
{
    public class S48 : ISezione
    {
        /// <summary>
        /// Section data, set in writeSezione and read again by writeArea for both the detail and
        /// the totals tables.
        /// </summary>
        private DataSetS48 set;
        private ImportedPage page;
        /// <summary>
        /// Coverage note text taken from the current area's first detail row; each writeArea call
        /// overwrites it before its totals use it.
        /// </summary>
        private string notaGradoCopertura = string.Empty;
       
        public S48()
        {
        }

        public void writeSezione(DataThread dataThread)
        {
            DocumentPDF documentPDF = dataThread.DocumentPDF;
            DatiTabella dbTable = new DatiTabella();
            set = (DataSetS48)dataThread.Data.DatiSezione;
            dbTable.table = set.Tables["Prodotti"];
            // Requires space for four row heights before the section title is written; otherwise a
            // new page is started.
            if (documentPDF.checkMargin(dbTable.GetRowDim() * 4)) documentPDF.addPage();
            page = documentPDF.getCurrentPage();
            // DIAGNOSI reports, compared case-insensitively, use a different section-title call
            // from every other report type.
            if (dataThread.TipoReport.ToUpper() == "DIAGNOSI")
                dataThread.DocumentPDF.setSezTitoloDiagnosi(dataThread.SezioneReport.Titolo);
            else
            {
                dataThread.DocumentPDF.setSezTitolo(dataThread.SezioneReport.Titolo);
            }
            DataView dv = new DataView(dbTable.table);
            // Each product type is tested in this fixed order; a type with no rows gets no
            // subtitle and no table.
            dv.RowFilter = "TipoProdotto = 'Fondi'";
            if (dv.Count > 0)
            {
                if (documentPDF.checkMargin(dbTable.GetRowDim() * 4)) documentPDF.addPage();
                documentPDF.setTitolo("Fondi");
                writeArea(dbTable, documentPDF, "Fondi", dataThread);
            }
            // Reset because writeArea replaced dbTable.table with its filtered copy; without this
            // the next filter would run on the previous area's rows and find nothing.
            dbTable.table = set.Tables["Prodotti"];
            dv = new DataView(dbTable.table);
            dv.RowFilter = "TipoProdotto = 'Gestioni patrimoniali'";
            if (dv.Count > 0)
            {
                if (documentPDF.checkMargin(dbTable.GetRowDim() * 4)) documentPDF.addPage();
                documentPDF.setTitolo("Gestioni patrimoniali");
                writeArea(dbTable, documentPDF, "Gestioni patrimoniali", dataThread);
            }
            dbTable.table = set.Tables["Prodotti"];
            dv = new DataView(dbTable.table);
            dv.RowFilter = "TipoProdotto = 'Prodotti di Tipo amministrato (escluso C/C)'";
            if (dv.Count > 0)
            {
                if (documentPDF.checkMargin(dbTable.GetRowDim() * 4)) documentPDF.addPage();
                // The subtitle here is "Titoli", while the filter value and the area key stay the
                // full product-type string.
                documentPDF.setTitolo("Titoli");
                writeArea(dbTable, documentPDF, "Prodotti di Tipo amministrato (escluso C/C)", dataThread);
            }
            dbTable.table = set.Tables["Prodotti"];
            dv = new DataView(dbTable.table);
            dv.RowFilter = "TipoProdotto = 'Assicurativi Unit/Index Linked'";
            if (dv.Count > 0)
            {
                if (documentPDF.checkMargin(dbTable.GetRowDim() * 4)) documentPDF.addPage();
                documentPDF.setTitolo("Assicurativi Unit/Index Linked");
                writeArea(dbTable, documentPDF, "Assicurativi Unit/Index Linked", dataThread);
            }
            dbTable.table = set.Tables["Prodotti"];
            dv = new DataView(dbTable.table);
            dv.RowFilter = "TipoProdotto = 'Portafoglio Generico'";
            if (dv.Count > 0)
            {
                if (documentPDF.checkMargin(dbTable.GetRowDim() * 4)) documentPDF.addPage();
                documentPDF.setTitolo("Portafoglio Generico");
                writeArea(dbTable, documentPDF, "Portafoglio Generico", dataThread);
            }
        }
        private void ImpostaNote(DataTable dataTable, string idtabellaassociata, ref DocumentPDF document)
        {
            // Only rows flagged VarProxato=1 are affected; with none, no note is added and the
            // loop below does nothing.
            DataRow[] righe = dataTable.Select("VarProxato=1");
            if (righe.Length != 0)
            {
                // At most one VarProxato note exists in the whole document, so it stays tied to
                // the first table that needed it, and later tables reuse that same note.
                if (!document.Note.Exists((t) => { return t.TipoNota == Nota.TipologiaNota.VarProxato; }))
                    document.Note.Add(new Nota(Nota.TipologiaNota.VarProxato, idtabellaassociata, Resource.Nota_VarProxato));
            }
            foreach (DataRow r1 in righe)
            {
                // Values equal to "n.c." in any letter case get no marker; every other flagged VaR
                // has the note's text representation appended, changing the row in place.
                if (r1["VaR"].ToString().ToLower() != "n.c.")
                {
                    r1["VaR"] = r1["VaR"] + document.Note.Find((nota) => { return nota.TipoNota == Nota.TipologiaNota.VarProxato; }).ToString();
                }
            }
        }
        /// <summary>
        /// Precondition: at least one Prodotti row has TipoProdotto equal to area, which
        /// writeSezione checks before each call.
        /// </summary>
        private void writeArea(DatiTabella datitab, DocumentPDF document, string area, DataThread dataThread)
        {
            page = document.getCurrentPage();                        
            datitab.table = set.Tables["Prodotti"];
            DataView dv = new DataView(datitab.table);
            dv.RowFilter = "TipoProdotto = '" + area + "'";
            // ToTable returns a new table, so the note markers written into it later leave the
            // Prodotti table in set unchanged for the next area.
            datitab.table = dv.ToTable();

            Tabella tab = new Tabella(document.getMargineLeft(), document.getLastPos());
            if (dataThread.TipoReport.ToUpper() == "DIAGNOSI") tab.HeaderFont = 8;
            tab.Header = true;
            tab.Datasource = datitab.table;
            // The id, e.g. "tabellaS48_Fondi", keys this table's coverage note in the document's
            // note list.
            tab.Id = "tabellaS48_" + area;
            ImpostaNote(datitab.table, tab.Id, ref document);
            // Row 0 exists by the precondition; DBNull becomes an empty string, which means no
            // coverage note.
            notaGradoCopertura = datitab.table.Rows[0]["Copertura"] == DBNull.Value ? string.Empty : datitab.table.Rows[0]["Copertura"].ToString();
            if (notaGradoCopertura.Length > 0)
            {
                // Unlike the VarProxato note, a coverage note is added for every area that has
                // one, and its text is then attached to this table.
                document.Note.Add(new Nota(Nota.TipologiaNota.GradoCopertura, tab.Id, notaGradoCopertura));
                tab.NotaTabella.Add(document.Note.Find(Nota.TipologiaNota.GradoCopertura, tab.Id).Testo);
            }
            // Only DIAGNOSI and MONITORAGGIO add columns; any other report type leaves the column
            // list empty.
            switch (dataThread.ReportType().TipoReport)
            {
                case TipoReport.DIAGNOSI:
                case TipoReport.MONITORAGGIO:
                    if (dataThread.NumeroIntermediari > 1)
                    {
                        // Widths total 512 (65+75+116+70+56+65+65); without the intermediary
                        // column the six widths below also total 512 (65+157+80+80+65+65).
                        tab.Colonne.Add(new Colonna("Intermediario", "Intermediario", 65, TipoAllineamento.SINISTRA, false, 7, false));
                        tab.Colonne.Add(new Colonna("DataSottoscrizione", "Data sott.", 75, TipoAllineamento.SINISTRA, false, 7, false));
                        tab.Colonne.Add(new Colonna("Descrizione", "Descrizione", 116, TipoAllineamento.SINISTRA, false, 7, false));
                        tab.Colonne.Add(new Colonna("Controvalore", "Controvalore (€)", 70, TipoAllineamento.DESTRA, false, 7, false));
                        tab.Colonne.Add(new Colonna("Versato", "Versato netto (€)", 56, TipoAllineamento.DESTRA, false, 7, false));
                        tab.Colonne.Add(new Colonna("CreditRisk", "Rischio<BR>Credito", 65, TipoAllineamento.DESTRA, false, 7, false));
                        tab.Colonne.Add(new Colonna("Var", "Rischio<BR>(VaR %)", 65, TipoAllineamento.DESTRA, false, 7, false));
                    }
                    else
                    {
                        tab.Colonne.Add(new Colonna("DataSottoscrizione", "Data sott.", 65, TipoAllineamento.SINISTRA, false, 7, false));
                        tab.Colonne.Add(new Colonna("Descrizione", "Descrizione", 157, TipoAllineamento.SINISTRA, false, 7, false));
                        tab.Colonne.Add(new Colonna("Controvalore", "Controvalore (€)", 80, TipoAllineamento.DESTRA, false, 7, false));
                        tab.Colonne.Add(new Colonna("Versato", "Versato netto (€)", 80, TipoAllineamento.DESTRA, false, 7, false));
                        tab.Colonne.Add(new Colonna("CreditRisk", "Rischio<BR>Credito", 65, TipoAllineamento.DESTRA, false, 7, false));
                        tab.Colonne.Add(new Colonna("Var", "Rischio<BR>(VaR %)", 65, TipoAllineamento.DESTRA, false, 7, false));
                    }
                    break;
            }
            datitab.setCellSpace(0);
            tab.Draw(datitab, document, false);
            // TOTALI
            datitab = new DatiTabella();
            // The totals are filtered by the same area and row 0 is taken as that area's total, so
            // one ProdottiTotale row per area is expected.
            datitab.table = set.Tables["ProdottiTotale"];
            DataView dv2 = new DataView(datitab.table);
            dv2.RowFilter = "TipoProdotto = '" + area + "'";
            datitab.table = dv2.ToTable();
            // The same coverage note marker is appended to the total VaR, matching the detail
            // table's note.
            if (notaGradoCopertura.Length > 0)
                datitab.table.Rows[0]["Var"] = datitab.table.Rows[0]["Var"].ToString() + document.Note.Find(Nota.TipologiaNota.GradoCopertura, tab.Id).ToString();
            // Placed 25 units below the bottom of the detail table just drawn.
            Tabella tabT = new Tabella(document.getMargineLeft(), document.getLastPos() + tab.AltezzaTabella + 25);
            if (dataThread.TipoReport.ToUpper() == "DIAGNOSI") tabT.HeaderFont = 8;
            tabT.SaltoPagina = false;
            tabT.Header = false;
            switch (dataThread.ReportType().TipoReport)
            {
                case TipoReport.DIAGNOSI:
                case TipoReport.MONITORAGGIO:
                    if (dataThread.NumeroIntermediari > 1)
                    {
                        // 256 spans the first three detail columns (65+75+116) so Controvalore
                        // aligns at 70, and 186 covers the last three (56+65+65); in the
                        // single-intermediary case 222 = 65+157 and 210 = 80+65+65.
                        tabT.Colonne.Add(new Colonna("Totale", "", 256, TipoAllineamento.SINISTRA, true, 8, true));
                        tabT.Colonne.Add(new Colonna("Controvalore", "", 70, TipoAllineamento.DESTRA, true, 8, true));
                        tabT.Colonne.Add(new Colonna("Var", "", 186, TipoAllineamento.DESTRA, true, 8, true));
                    }
                    else
                    {
                        tabT.Colonne.Add(new Colonna("Totale", "", 222, TipoAllineamento.SINISTRA, true, 8, true));
                        tabT.Colonne.Add(new Colonna("Controvalore", "", 80, TipoAllineamento.DESTRA, true, 8, true));
                        tabT.Colonne.Add(new Colonna("Var", "", 210, TipoAllineamento.DESTRA, true, 8, true));
                    }
                    break;
            }
            tabT.Draw(datitab, document, false);
            // Passes the sum of both table heights plus the 25-unit gap between them.
            document.setLastPos(tabT.AltezzaTabella + tab.AltezzaTabella + 25);
        }

    }

}
