/*
 * Renders a section of products held through intermediaries, grouped by product type, with each
 * group drawn as a detail table followed by a totals row. writeSezione casts the section data to
 * DataSetS162 and keeps it in the set field. It then walks five product types in a fixed order,
 * counting matching rows in Prodotti and calling writeArea for each non-empty group. writeArea
 * filters the rows again, chooses a column layout, attaches the VaR and coverage notes, and draws
 * both tables. When any product rows exist, a small rotated disclaimer is added to the page where
 * the section starts and again to pages opened before a group. writeSezioneOLD walks the same
 * groups but places the disclaimer once.
 */
using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.Presentation.Section.Tables;
using System;
using System.Linq;
using ceTe.DynamicPDF.PageElements;
using ceTe.DynamicPDF;
using System.Data;

namespace PDFGenerator.Presentation.Section
{
    public class S162 : ISezione
    {
        /// <summary>
        /// Section data stored by the writing methods and read again by writeArea for the Prodotti
        /// and ProdottiTotale tables, so it must be assigned before writeArea runs.
        /// </summary>
        private DataSetS162 set;
        /// <summary>
        /// Page most recently fetched from the document; every use fetches it again first, so no
        /// value carries over between steps.
        /// </summary>
        private ceTe.DynamicPDF.Merger.ImportedPage page;

        /// <summary>
        /// Coverage text taken from the first row of the group being drawn; writeArea sets it
        /// before drawing the detail table and reads it again when building the totals row, so both
        /// parts use the same value.
        /// </summary>
        private string notaGradoCopertura = string.Empty;

        public S162()
        {
        }
        #region Vecchio metodo scrivi sezioni
        /// <summary>
        /// Variant of writeSezione that adds the disclaimer only to the page current after the
        /// first space check and never to pages added for later groups; the groups, their order and
        /// their headings are the same.
        /// </summary>
        public void writeSezioneOLD(DataThread dataThread)
        {
            DocumentPDF document = dataThread.DocumentPDF;

            DatiTabella datiTabella = new DatiTabella();
            set = (DataSetS162)dataThread.Data.DatiSezione;
            datiTabella.table = set.Tables["Prodotti"];

            string notaCapoV = "";
            TextArea notaCapoVanaliticaArea = null;

            // With an empty Prodotti table no disclaimer is built, but the title is still set;
            // every group count is then zero, so no table is drawn.
            if (datiTabella.table.Rows.Count > 0)
            {
                notaCapoV = "Le eventuali informazioni riguardanti investimenti da lei detenuti presso altri intermediari vengono elaborate secondo le indicazioni da lei ";
                if (dataThread.Rete.Equals("F"))
                {
                    notaCapoV += "fornite e/ o disponibili sul mercato, per le quali Eltara non garantisce la completezza e la veridicità. ";
                    notaCapoV += "La preghiamo di comunicare a Eltara ogni successiva variazione a tali informazioni, al fine di consentire a Eltara la correzione e l’aggiornamento dei dati contenuti ";
                    notaCapoV += "nel presente report.Gli investimenti detenuti presso altri intermediari vengono utilizzati da Eltara con finalità meramente informative e secondo le indicazioni da lei fornite, ";
                    notaCapoV += "in modo da offrire una rappresentazione unitaria degli investimenti, senza con ciò formare oggetto di raccomandazioni personalizzate o di rendicontazione ufficiale.";

                }
                else
                {
                    notaCapoV += "fornite e/ o disponibili sul mercato, per le quali Galvonex Invest SIM non garantisce la completezza e la veridicità. ";
                    notaCapoV += "La preghiamo di comunicare a Galvonex Invest SIM ogni successiva variazione a tali informazioni, al fine di consentire a Galvonex Invest SIM la correzione e l’aggiornamento dei dati contenuti ";
                    notaCapoV += "nel presente report.Gli investimenti detenuti presso altri intermediari vengono utilizzati da Galvonex Invest SIM con finalità meramente informative e secondo le indicazioni da lei fornite, ";
                    notaCapoV += "in modo da offrire una rappresentazione unitaria degli investimenti, senza con ciò formare oggetto di raccomandazioni personalizzate o di rendicontazione ufficiale.";
                }

                TextArea notaCapoVanalitica = new TextArea(notaCapoV, document.getMargineLeft() - 30, 750, 620, 100);
                notaCapoVanalitica.Angle = 270;
                notaCapoVanalitica.Align = TextAlign.Justified;
                notaCapoVanalitica.FontSize = 5;
                notaCapoVanaliticaArea = notaCapoVanalitica;

                if (document.checkMargin(datiTabella.GetRowDim() * 4)) document.addPage();

                page = document.getCurrentPage();
                page.Elements.Add(notaCapoVanaliticaArea);
            }
            else
            {
                if (document.checkMargin(datiTabella.GetRowDim() * 4)) document.addPage();
            }


            if (document.checkMargin(datiTabella.GetRowDim() * 4)) document.addPage();

            document.setTitolo(dataThread.SezioneReport.Titolo);

            DataView view = new DataView(datiTabella.table);
            view.RowFilter = "TipoProdotto = 'Fondi'";
            if (view.Count > 0)
            {
                if (document.checkMargin(datiTabella.GetRowDim() * 4)) document.addPage();

                document.setSezTitoloWithoutNumber("Fondi");
                writeArea(datiTabella, document, "Fondi", dataThread);
            }

            datiTabella.table = set.Tables["Prodotti"];
            view = new DataView(datiTabella.table);
            view.RowFilter = "TipoProdotto = 'Gestioni patrimoniali'";
            if (view.Count > 0)
            {
                if (document.checkMargin(datiTabella.GetRowDim() * 4)) document.addPage();

                document.setSezTitoloWithoutNumber("Gestioni patrimoniali");
                writeArea(datiTabella, document, "Gestioni patrimoniali", dataThread);
            }


            datiTabella.table = set.Tables["Prodotti"];
            view = new DataView(datiTabella.table);
            view.RowFilter = "TipoProdotto = 'Prodotti di Tipo amministrato (escluso C/C)'";
            if (view.Count > 0)
            {
                if (document.checkMargin(datiTabella.GetRowDim() * 4)) document.addPage();

                document.setSezTitoloWithoutNumber("Titoli");
                writeArea(datiTabella, document, "Prodotti di Tipo amministrato (escluso C/C)", dataThread);
            }

            datiTabella.table = set.Tables["Prodotti"];
            view = new DataView(datiTabella.table);
            view.RowFilter = "TipoProdotto = 'Assicurativi Unit/Index Linked'";
            if (view.Count > 0)
            {
                if (document.checkMargin(datiTabella.GetRowDim() * 4)) document.addPage();

                document.setSezTitoloWithoutNumber("Assicurativi Unit/Index Linked");
                writeArea(datiTabella, document, "Assicurativi Unit/Index Linked", dataThread);
            }

            datiTabella.table = set.Tables["Prodotti"];
            view = new DataView(datiTabella.table);
            view.RowFilter = "TipoProdotto = 'Portafoglio Generico'";
            if (view.Count > 0)
            {
                if (document.checkMargin(datiTabella.GetRowDim() * 4)) document.addPage();

                document.setSezTitoloWithoutNumber("Portafoglio Generico");
                writeArea(datiTabella, document, "Portafoglio Generico", dataThread);
            }
        }
        #endregion

        /// <summary>
        /// Writes the whole section: builds the disclaimer, makes room, sets the title, then emits
        /// each non-empty product group with a sub-heading and its tables. Before each group it
        /// asks for space for four row heights, and when a page is added there, the disclaimer is
        /// placed on the new page as well.
        /// </summary>
        public void writeSezione(DataThread dataThread)
        {
            DocumentPDF document = dataThread.DocumentPDF;

            DatiTabella datiTabella = new DatiTabella();
            // The cast assumes DatiSezione holds this section's data set; set must be assigned
            // here because writeArea reads its tables.
            set = (DataSetS162)dataThread.Data.DatiSezione;
            datiTabella.table = set.Tables["Prodotti"];

            string notaCapoV = "";
            // Guards the Fondi page-break placement so the disclaimer is not added again there
            // once set; it is set by that placement and by the Fondi overflow placement.
            bool notaCapoVDrawed = false;
            TextArea notaCapoVanaliticaArea = null;

            // The disclaimer text and TextArea exist only when Prodotti has rows; otherwise
            // notaCapoV stays empty, and every later placement is skipped because each one first
            // checks it.
            if (datiTabella.table.Rows.Count > 0)
            {
                notaCapoV = "Le eventuali informazioni riguardanti investimenti da lei detenuti presso altri intermediari vengono elaborate secondo le indicazioni da lei ";

                // Rete equal to "F" (case-sensitive) selects one firm's name for the disclaimer;
                // any other value selects the other.
                if (dataThread.Rete.Equals("F"))
                {
                    notaCapoV += "fornite e/ o disponibili sul mercato, per le quali Eltara non garantisce la completezza e la veridicità. ";
                    notaCapoV += "La preghiamo di comunicare a Eltara ogni successiva variazione a tali informazioni, al fine di consentire a Eltara la correzione e l’aggiornamento dei dati contenuti ";
                    notaCapoV += "nel presente report.Gli investimenti detenuti presso altri intermediari vengono utilizzati da Eltara con finalità meramente informative e secondo le indicazioni da lei fornite, ";
                    notaCapoV += "in modo da offrire una rappresentazione unitaria degli investimenti, senza con ciò formare oggetto di raccomandazioni personalizzate o di rendicontazione ufficiale.";
                }
                else
                {
                    notaCapoV += "fornite e/ o disponibili sul mercato, per le quali Galvonex Invest SIM non garantisce la completezza e la veridicità. ";
                    notaCapoV += "La preghiamo di comunicare a Galvonex Invest SIM ogni successiva variazione a tali informazioni, al fine di consentire a Galvonex Invest SIM la correzione e l’aggiornamento dei dati contenuti ";
                    notaCapoV += "nel presente report.Gli investimenti detenuti presso altri intermediari vengono utilizzati da Galvonex Invest SIM con finalità meramente informative e secondo le indicazioni da lei fornite, ";
                    notaCapoV += "in modo da offrire una rappresentazione unitaria degli investimenti, senza con ciò formare oggetto di raccomandazioni personalizzate o di rendicontazione ufficiale.";
                }

                // Placed 30 points left of the left margin at y 750, 620 wide and 100 high, then
                // rotated 270 degrees with a 5-point font, so the text runs as a narrow vertical
                // strip beside the content.
                TextArea notaCapoVanalitica = new TextArea(notaCapoV, document.getMargineLeft() - 30, 750, 620, 100);
                notaCapoVanalitica.Angle = 270;
                notaCapoVanalitica.Align = TextAlign.Justified;
                notaCapoVanalitica.FontSize = 5;
                notaCapoVanaliticaArea = notaCapoVanalitica;
            }

            // Needs space for four row heights before starting; otherwise a new page is opened, so
            // the title and the disclaimer that follows go onto the same fresh page.
            if (document.checkMargin(datiTabella.GetRowDim() * 4))
            {
                document.addPage();
            }

            // The disclaimer goes on the page where the section starts, before any product type
            // is written.
            if(notaCapoV != "")
            {
                page = document.getCurrentPage();
                page.Elements.Add(notaCapoVanaliticaArea);
            }

            document.setTitolo(dataThread.SezioneReport.Titolo);

            // This view only counts the group's rows to decide whether to draw it; writeArea
            // applies the same filter again to build the table it draws.
            DataView view = new DataView(datiTabella.table);
            view.RowFilter = "TipoProdotto = 'Fondi'";
            if (view.Count > 0)
            {
                // If Fondi needs a new page, the disclaimer is added to it unless notaCapoVDrawed
                // is already true.
                if (document.checkMargin(datiTabella.GetRowDim() * 4))
                {
                    document.addPage();
                    if (notaCapoV != "" && notaCapoVDrawed == false)
                    {
                        page = document.getCurrentPage();
                        page.Elements.Add(notaCapoVanaliticaArea);
                        notaCapoVDrawed = true;
                    }
                } 
                    
                document.setSezTitoloWithoutNumber("Fondi");
                writeArea(datiTabella, document, "Fondi", dataThread);

                // After a Fondi group of more than eight rows, the disclaimer is also added to
                // whichever page is current once writeArea has drawn the tables.
                if(notaCapoV != "" && view.Count > 8)
                {
                    page = document.getCurrentPage();
                    page.Elements.Add(notaCapoVanaliticaArea);
                    notaCapoVDrawed = true;
                }
            }

            // writeArea replaces datiTabella.table with a filtered copy, so the full Prodotti
            // table is restored before the next filter; otherwise the next view would see only the
            // previous group's rows.
            datiTabella.table = set.Tables["Prodotti"];
            view = new DataView(datiTabella.table);
            view.RowFilter = "TipoProdotto = 'Gestioni patrimoniali'";
            if (view.Count > 0)
            {
                // For this and the later groups, the disclaimer is added to any page opened here
                // without consulting notaCapoVDrawed.
                if (document.checkMargin(datiTabella.GetRowDim() * 4))
                {
                    document.addPage(); 
                    if (notaCapoV != "")
                    {
                        page = document.getCurrentPage();
                        page.Elements.Add(notaCapoVanaliticaArea);
                    }
                }

                document.setSezTitoloWithoutNumber("Gestioni patrimoniali");
                writeArea(datiTabella, document, "Gestioni patrimoniali", dataThread);
            }


            datiTabella.table = set.Tables["Prodotti"];
            view = new DataView(datiTabella.table);
            // The filter value must match TipoProdotto exactly; the heading printed for this group
            // is "Titoli", not the type name.
            view.RowFilter = "TipoProdotto = 'Prodotti di Tipo amministrato (escluso C/C)'";
            if (view.Count > 0)
            {
                if (document.checkMargin(datiTabella.GetRowDim() * 4))
                {
                    document.addPage(); 
                    if (notaCapoV != "")
                    {
                        page = document.getCurrentPage();
                        page.Elements.Add(notaCapoVanaliticaArea);
                    }
                }

                document.setSezTitoloWithoutNumber("Titoli");
                writeArea(datiTabella, document, "Prodotti di Tipo amministrato (escluso C/C)", dataThread);

                // With more than eight rows in this group, the same TextArea instance is added to
                // the current page and to the page returned by getPageAt(CurrentPage - 2).
                if (notaCapoV != "" && view.Count > 8)
                {
                    page = document.getCurrentPage();
                    page.Elements.Add(notaCapoVanaliticaArea);
                    page = document.getPageAt(document.CurrentPage - 2);
                    page.Elements.Add(notaCapoVanaliticaArea);
                }
            }

            datiTabella.table = set.Tables["Prodotti"];
            view = new DataView(datiTabella.table);
            view.RowFilter = "TipoProdotto = 'Assicurativi Unit/Index Linked'";
            if (view.Count > 0)
            {
                if (document.checkMargin(datiTabella.GetRowDim() * 4))
                {
                    document.addPage(); 
                    if (notaCapoV != "")
                    {
                        page = document.getCurrentPage();
                        page.Elements.Add(notaCapoVanaliticaArea);
                    }
                }

                document.setSezTitoloWithoutNumber("Assicurativi Unit/Index Linked");
                writeArea(datiTabella, document, "Assicurativi Unit/Index Linked", dataThread);
            }

            datiTabella.table = set.Tables["Prodotti"];
            view = new DataView(datiTabella.table);
            view.RowFilter = "TipoProdotto = 'Portafoglio Generico'";
            // Last group; nothing is written after it, so the document's last position is whatever
            // writeArea set.
            if (view.Count > 0)
            {
                if (document.checkMargin(datiTabella.GetRowDim() * 4))
                {
                    document.addPage();
                    if (notaCapoV != "")
                    {
                        page = document.getCurrentPage();
                        page.Elements.Add(notaCapoVanaliticaArea);
                    }
                }

                document.setSezTitoloWithoutNumber("Portafoglio Generico");
                writeArea(datiTabella, document, "Portafoglio Generico", dataThread);
            }
        }

         /// <summary>
         /// Metodo privato per impostazione nota tabella S48
         /// </summary>
         private void ImpostaNote(System.Data.DataTable dataTable, string idtabellaassociata, ref DocumentPDF document)
        {
            // Rows flagged VarProxato=1 get the VarProxato note marker appended to their VaR text,
            // except when it equals "n.c." in any letter case. The note is added to document.Note
            // only if none of that type exists, so all groups share a single one. The edits go
            // into the passed table, which is the filtered copy about to be drawn.
            DataRow[] rows = dataTable.Select("VarProxato=1");

            if (rows.Length != 0)
                if (!document.Note.Exists(t => t.TipoNota == Nota.TipologiaNota.VarProxato))
                    document.Note.Add(new Nota(Nota.TipologiaNota.VarProxato, idtabellaassociata, Resource.Nota_VarProxato));

           foreach (DataRow row in rows)
           {
               // Find relies on the VarProxato note added just above or by an earlier group; the
               // marker is its ToString text.
               if (row["VaR"].ToString().ToLower() != "n.c.")
               { DataRow r = row; r["VaR"] = r["VaR"] + document.Note.Find(nota => nota.TipoNota == Nota.TipologiaNota.VarProxato).ToString(); }
           }

        }

        /// <summary>
        /// Draws one product group: it filters Prodotti by TipoProdotto and lays out the detail
        /// table at the document's last position, then filters ProdottiTotale the same way and
        /// draws the totals row below. Callers invoke it only after counting at least one matching
        /// row, which the Rows[0] reads here depend on.
        /// </summary>
        private void writeArea(DatiTabella datitab, DocumentPDF document, string area, DataThread dataThread)
        {
            page = document.getCurrentPage();

            datitab.table = set.Tables["Prodotti"];
            DataView view = new DataView(datitab.table);
            view.RowFilter = "TipoProdotto = '" + area + "'";
            // ToTable copies the matching rows into a new table that replaces datitab.table, which
            // is why callers restore Prodotti before their next filter.
            datitab.table = view.ToTable();

            Tabella tab = new Tabella(document.getMargineLeft(), document.getLastPos());
            tab.HeaderFont = 8;
            tab.Header = true;
            tab.Datasource = datitab.table;
            // The id links notes to this table and includes the area name, so each group's
            // coverage note is stored and found separately.
            tab.Id = "tabellaS48_" + area;

            // Must run before Draw, because it appends note markers to the VaR cells that are
            // about to be printed.
            ImpostaNote(datitab.table, tab.Id, ref document);

            // Coverage comes only from the group's first row; a DBNull value gives an empty
            // string, and then no coverage note is made.
            notaGradoCopertura = datitab.table.Rows[0]["Copertura"] == System.DBNull.Value ? string.Empty : datitab.table.Rows[0]["Copertura"].ToString();

            if (notaGradoCopertura.Length > 0)
            {
                // Stored under this table's id, then its text is copied into the table's own notes
                // so that it prints with this table.
                document.Note.Add(new Nota(Nota.TipologiaNota.GradoCopertura, tab.Id, notaGradoCopertura));
                tab.NotaTabella.Add(document.Note.Find(Nota.TipologiaNota.GradoCopertura, tab.Id).Testo);
            }

            int dimfont = 7;

            tab.AltezzaCella = 30;
            // With more than one intermediary, an Intermediario column is added and other columns
            // narrow; both layouts total 512 points (75+65+116+80+56+60+60 and
            // 65+157+80+80+65+65).
            if (dataThread.NumeroIntermediari > 1)
            {
                tab.Colonne.Add(new Colonna("Intermediario", "Intermediario", 75,  TipoAllineamento.SINISTRA, false, dimfont,false));
                tab.Colonne.Add(new Colonna("DataSottoscrizione", "Data sott.", 65, TipoAllineamento.SINISTRA, false, dimfont, false));
                tab.Colonne.Add(new Colonna("Descrizione", "Descrizione", 116, TipoAllineamento.SINISTRA,false,dimfont, false));
                tab.Colonne.Add(new Colonna("Controvalore", "Controvalore (€)", 80, TipoAllineamento.DESTRA, false, dimfont, false));
                tab.Colonne.Add(new Colonna("Versato", "Versato netto (€)", 56, TipoAllineamento.DESTRA, false,dimfont,false));
                tab.Colonne.Add(new Colonna("CreditRisk", "Rischio<BR>Credito", 60, TipoAllineamento.DESTRA, false, dimfont,false));
                tab.Colonne.Add(new Colonna("Var", "Rischio<BR>(VaR %)", 60, TipoAllineamento.DESTRA, false, dimfont, false));
            }
            else
            {
                tab.Colonne.Add(new Colonna("DataSottoscrizione", "Data sott.", 65, TipoAllineamento.SINISTRA, false, dimfont, false));
                tab.Colonne.Add(new Colonna("Descrizione", "Descrizione", 157, TipoAllineamento.SINISTRA,false,dimfont, false));
                tab.Colonne.Add(new Colonna("Controvalore", "Controvalore (€)", 80,  TipoAllineamento.DESTRA, false, dimfont, false));
                tab.Colonne.Add(new Colonna("Versato", "Versato netto (€)", 80, TipoAllineamento.DESTRA, false, dimfont, false));
                tab.Colonne.Add(new Colonna("CreditRisk", "Rischio<BR>Credito", 65, TipoAllineamento.DESTRA, false, dimfont,false));
                tab.Colonne.Add(new Colonna("Var", "Rischio<BR>(VaR %)", 65, TipoAllineamento.DESTRA, false, dimfont, false));
            }
            datitab.setCellSpace(0);

            tab.Draw(datitab, document, false);

            //Draw Totali

            datitab = new DatiTabella();

            datitab.table = set.Tables["ProdottiTotale"];
            view = new DataView(datitab.table);
            view.RowFilter = "TipoProdotto = '" + area + "'";
            datitab.table = view.ToTable();

            // The coverage marker is appended to the Var cell of the totals' first row, matching
            // the note shown with the detail table.
            if (notaGradoCopertura.Length > 0)
                datitab.table.Rows[0]["Var"] = datitab.table.Rows[0]["Var"].ToString() + document.Note.Find(Nota.TipologiaNota.GradoCopertura, tab.Id).ToString();
            
            // Placed at the document's last position plus the detail table's drawn height plus 25
            // points.
            Tabella totali = new Tabella(document.getMargineLeft(), document.getLastPos() + tab.AltezzaTabella + 25);
            totali.HeaderFont = 8;
            totali.SaltoPagina = false;
            totali.Header = false;
            
            // The Totale cell spans the leading columns so Controvalore lines up under the detail
            // column: 256 = 75+65+116 with intermediaries, 222 = 65+157 without, and Var takes
            // most of the remaining width.
            if (dataThread.NumeroIntermediari > 1)
            {
                totali.Colonne.Add(new Colonna("Totale", "", 256, TipoAllineamento.SINISTRA, true, dimfont, true));
                totali.Colonne.Add(new Colonna("Controvalore", "", 80, TipoAllineamento.DESTRA, true, dimfont,true));
                totali.Colonne.Add(new Colonna("Var", "", 175, TipoAllineamento.DESTRA, true, dimfont, true));
            }
            else
            {
                totali.Colonne.Add(new Colonna("Totale", "", 222,  TipoAllineamento.SINISTRA, true, dimfont, true));
                totali.Colonne.Add(new Colonna("Controvalore", "", 80, TipoAllineamento.DESTRA, true, dimfont, true));
                totali.Colonne.Add(new Colonna("Var", "", 210, TipoAllineamento.DESTRA, true, dimfont, true));
            }

            totali.Draw(datitab, document, false);
            // Passed the combined heights of the two tables rather than a page coordinate.
            document.setLastPos(totali.AltezzaTabella + tab.AltezzaTabella);
        }
    }

}
