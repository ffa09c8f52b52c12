/*
 * Renders one report section into the shared DocumentPDF as a series of per-area product tables,
 * each usually followed by a bold totals row, drawn from the DataSetS43 carried by the DataThread.
 * writeSezione narrows the product rows, then checks the area codes in a fixed order. For each
 * code that has rows it may start a new page and then hands off to writeArea, or, for Inv, to
 * writeAreaProgetto or writeAreaProgetto_Monitoraggio. The writers share the set field, the
 * section note text and the notaSezioneStampata flag. They advance the document's vertical
 * position, and most of them register a named entry in DocumentNotes for their note. In monitoring
 * reports, writeArea and writeAreaProgetto_Monitoraggio remove the areas they draw from
 * document.Areas, and the section note is written at the end once that table is empty.
 */
#region
using System;
using System.Data;
using System.Linq;
using ceTe.DynamicPDF.Merger;
using GardaZa.Utilities;
using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.Presentation.Section.Tables;
#endregion

namespace PDFGenerator.Presentation.Section
{
    /// <summary>
    /// OrdinamentoProgetto and Progetto feed the row filters and the project selection, so they
    /// need their values before writeSezione runs.
    /// </summary>
    public class S43 : ISezione
    {
        #region Private Variables

        /// <summary>
        /// Dataset for the section, taken from dataThread.Data.DatiSezione at the start of
        /// writeSezione. Every writer re-reads its tables (ProdottiAreeBisogno, ProdottiTotale,
        /// ContoCorrente, lineaself, DettaglioProgetti) from here, so the writers can only run
        /// after writeSezione has set it.
        /// </summary>
        private DataSetS43 set;
        private ImportedPage page;
        private string _Area;
        private string _Progetto;
        /// <summary>
        /// Counter decremented once per writeArea call. Its comparison with zero is passed to every
        /// DrawMonitoraggio call and decides whether writeArea ends with setLastPos(0).
        /// </summary>
        private int tableCount;

        #endregion

        #region Public Attribute

        /// <summary>
        /// Project ordering key matched against the OrdinamentoProgetto column. writeSezione adds
        /// it to the product filter when an area other than NA is requested.
        /// writeAreaProgetto_Monitoraggio uses it in periodic reports for both the product rows and
        /// the DettaglioProgetti totals row.
        /// </summary>
        public string OrdinamentoProgetto
        {
            get { return _ordinamentoProgetto; }
            set { _ordinamentoProgetto = value; }
        }
        #endregion

        #region Properties

        /// <summary>
        /// Defaults returned by MostraTitoloSezione and TitoloSezione until the caller assigns
        /// them.
        /// </summary>
        private bool _mostratitolosezione = true;
        private string _titolosezione = string.Empty;
        private string _ordinamentoProgetto = string.Empty;
        /// <summary>
        /// Section note text copied from SezioneReport.Nota. It becomes the document's footer note
        /// and is handed to every DrawMonitoraggio call.
        /// </summary>
        private string notaSezione = string.Empty;
        /// <summary>
        /// Whether the section note counts as printed on the current page. DrawMonitoraggio
        /// receives it by reference, so its changes persist here. writeSezione clears it whenever
        /// it adds a page, and writeArea and writeAreaProgetto set it to true when they finish.
        /// </summary>
        bool notaSezioneStampata = false;
        bool moreTables = false;

        public S43()
        {
        }

        /// <summary>
        /// Loads the dataset and section note and narrows the product rows when an area or project
        /// is requested. It then checks the area codes in the fixed order Liq, Ris, Pre, Inv, Ext,
        /// Cc, Self, Na, so areas appear in the PDF in that order whatever the row order in the
        /// data.
        /// </summary>
        public void writeSezione(DataThread dataThread)
        {
            // Collects a quoted, comma-separated list of the area codes found; for example,
            // finding Liq and then Inv gives 'Liq' , 'Inv'.
            string areaBisogno = string.Empty;
            DocumentPDF document = dataThread.DocumentPDF;
            DatiTabella data = new DatiTabella();
            set = (DataSetS43)dataThread.Data.DatiSezione;

            notaSezione = dataThread.SezioneReport.Nota;

            document.NotaPieDiPagina = notaSezione;
            // ToTable(true, ...) keeps only distinct CodiceAreaBisogno values, so rows Liq, Liq,
            // Inv give two rows and moreTables becomes true.
            DataView fff = new DataView(set.Tables["ProdottiAreeBisogno"]);
            DataTable areeBisogno = fff.ToTable(true, new[] { "CodiceAreaBisogno" });
            moreTables = areeBisogno.Rows.Count > 1;
            dataThread.UltimaSezioneStampata = "";
            page = document.getCurrentPage();
            DataRow[] drc;
            DataTable tableseldeselect = new DataTable();
            DataTable tableDisinvestimenti = new DataTable();
           
            // tableseldeselect and tableDisinvestimenti start as references to the dataset table
            // itself, not copies. The filter below replaces tableseldeselect with a filtered copy
            // made by ToTable, leaving the dataset table unchanged.
            data.table = set.Tables["ProdottiAreeBisogno"];

            tableseldeselect = data.table;
            tableDisinvestimenti = data.table;

            DataView view = new DataView(data.table);
            
            // Narrowing applies when either Area or Progetto is set; with both empty, every area
            // in ProdottiAreeBisogno is checked below. An area of NA, in any case, drops the
            // OrdinamentoProgetto condition and filters by area and project only.
            if (!string.IsNullOrEmpty(dataThread.Area) || !string.IsNullOrEmpty(dataThread.Progetto))
                if (dataThread.Area.ToUpper() != "NA")
                {
                    // Apostrophes in the project name are doubled so the DataView filter reads
                    // them as part of the literal; for example, Casa d'Arte becomes 'Casa
                    // d''Arte'.
                    view.RowFilter = "OrdinamentoProgetto ='" + _ordinamentoProgetto + "' and CodiceAreaBisogno = '" +
                                     dataThread.Area + "' and progetto='" + dataThread.Progetto.Replace("'", "''") + "'";
                    data.table = view.ToTable();
                    tableseldeselect = data.table;
                }
                else
                {
                    view.RowFilter = "CodiceAreaBisogno = '" +
                                     dataThread.Area + "' and progetto='" + dataThread.Progetto.Replace("'", "''") + "'";
                    data.table = view.ToTable();
                    tableseldeselect = data.table;
                }
            // Each block looks for rows of one area code in the narrowed table. If any exist, the
            // code is appended to areaBisogno, a page is added when checkMargin returns true for
            // four row heights, and the area is drawn. Adding a page clears notaSezioneStampata so
            // the section note can be printed again on that page.
            drc = tableseldeselect.Select(" CodiceAreaBisogno  = 'Liq'");
            if (drc.Length != 0)
            { 
                if (string.IsNullOrEmpty(areaBisogno))
                    areaBisogno += "'Liq'";
                else
                    areaBisogno += " , 'Liq'";
                if (document.checkMargin(data.GetRowDim() * 4))
                {
                    document.addPage();
                    notaSezioneStampata = false;
                }
                writeArea(dataThread, data, document, "Liq");
            }
            drc = tableseldeselect.Select(" CodiceAreaBisogno  = 'Ris'");
            if (drc.Length != 0)
            {
                if (string.IsNullOrEmpty(areaBisogno))
                    areaBisogno += "'Ris'";
                else
                    areaBisogno += " , 'Ris'";
                if (document.checkMargin(data.GetRowDim() * 4))
                {
                    document.addPage();
                    notaSezioneStampata = false;
                }
                writeArea(dataThread, data, document, "Ris");
            }
            drc = tableseldeselect.Select(" CodiceAreaBisogno  = 'Pre'");
            if (drc.Length != 0)
            {
                if (string.IsNullOrEmpty(areaBisogno))
                    areaBisogno += "'Pre'";
                else
                    areaBisogno += " , 'Pre'";
                if (document.checkMargin(data.GetRowDim() * 4))
                {
                    document.addPage();
                    notaSezioneStampata = false;
                }
                writeArea(dataThread, data, document, "Pre");
            }
            drc = tableseldeselect.Select(" CodiceAreaBisogno  = 'Inv'");
            if (drc.Length != 0)
            {
                if (string.IsNullOrEmpty(areaBisogno))
                    areaBisogno += "'Inv'";
                else
                    areaBisogno += " , 'Inv'";
                if (document.checkMargin(data.GetRowDim() * 4))
                {
                    document.addPage();
                    notaSezioneStampata = false;
                }

                // Inv is drawn per project. With an area or project requested,
                // writeAreaProgetto_Monitoraggio draws only that project. Otherwise
                // writeAreaProgetto draws the projects of DettaglioProgetti: all of them when
                // Progetto is empty, otherwise the one it names.
                if (!string.IsNullOrEmpty(dataThread.Area) || !string.IsNullOrEmpty(dataThread.Progetto))
                    writeAreaProgetto_Monitoraggio(dataThread, data, document, "Inv");
                else
                    writeAreaProgetto(dataThread, data, document, "Inv");
            }
            drc = tableseldeselect.Select(" CodiceAreaBisogno  = 'Ext'");
            if (drc.Length != 0)
            {
                if (string.IsNullOrEmpty(areaBisogno))
                    areaBisogno += "'Ext'";
                else
                    areaBisogno += " , 'Ext'";
                if (document.checkMargin(data.GetRowDim() * 4))
                {
                    document.addPage();
                    notaSezioneStampata = false;
                }
                writeArea(dataThread, data, document, "Ext");
            }
            // Cc and Self are drawn without the margin check. Cc is passed as CC, and writeArea
            // compares area codes after ToUpper, so either spelling selects the current-account
            // branch.
            drc = tableseldeselect.Select(" CodiceAreaBisogno  = 'Cc'");
            if (drc.Length != 0)
            {
                if (string.IsNullOrEmpty(areaBisogno))
                    areaBisogno += "'Cc'";
                else
                    areaBisogno += " , 'Cc'";
                writeArea(dataThread, data, document, "CC");
            }
            drc = tableseldeselect.Select(" CodiceAreaBisogno  = 'Self'");
            if (drc.Length != 0)
            {
                if (string.IsNullOrEmpty(areaBisogno))
                    areaBisogno += "'Self'";
                else
                    areaBisogno += " , 'Self'";
                writeArea(dataThread, data, document, "Self");
            }
            drc = tableseldeselect.Select(" CodiceAreaBisogno  = 'Na'");
            if (drc.Length != 0)
            {
                if (string.IsNullOrEmpty(areaBisogno))
                    areaBisogno += "'Na'";
                else
                    areaBisogno += " , 'Na'";
                if (document.checkMargin(data.GetRowDim() * 4))
                {
                    document.addPage();
                    notaSezioneStampata = false;
                }
                writeArea(dataThread, data, document, "Na");
            }
            // The section note is written here only when document.Areas is empty and at least one
            // entry has been registered in DocumentNotes. In monitoring reports the writers empty
            // Areas by deleting each area they draw.
            if (document.Areas.Rows.Count == 0)
            {
                if( document.DocumentNotes.Rows.Count>0)
                    document.WriteNote(notaSezione);
            }
            document.setLastPos(10);
        }

        /// <summary>
        /// Draws one area. Regular areas get a product table from ProdottiAreeBisogno plus a totals
        /// row from ProdottiTotale. CC gets the current-account table from ContoCorrente, and SELF
        /// gets the lineaself rows. The branch tests compare area codes after ToUpper.
        /// </summary>
        private void writeArea(DataThread dataThread, DatiTabella datitab, DocumentPDF document, string area)
        {
            tableCount--;
            // In monitoring reports, the first Areas row whose NEED_AREA matches this area
            // ignoring case is deleted. The break stops after one deletion, and AcceptChanges
            // commits it so Areas.Rows.Count drops for the final check in writeSezione.
            if (dataThread.TipoReport.ToUpper().Equals("MONITORAGGIO"))
            {
                foreach (DataRow dr in document.Areas.Rows)
                {
                    if (dr.Field<string>("NEED_AREA").ToUpper().Equals(area.ToUpper()))
                    {
                        dr.Delete();
                        break;
                    }
                }
                document.Areas.AcceptChanges();
            }
            
            float lastY = 0;
            page = document.getCurrentPage();
            FormatNum num = new FormatNum();
            string notacopertura = string.Empty;
            // Re-reads the full ProdottiAreeBisogno table rather than the narrowed copy
            // writeSezione passed in, so rows here are selected by area code only, not by project.
            datitab.table = set.Tables["ProdottiAreeBisogno"];
            Tabella tabella = new Tabella(document.getMargineLeft(), document.getLastPos());
            tabella.HeaderFont = 8;
            tabella.Header = true;
            tabella.Datasource = datitab.table;
            tabella.Id = "tabella_" + area;
            tabella.LineaFineTabella = true;
            // datitab.table becomes a filtered copy holding just this area's rows, while
            // tabella.Datasource still points at the full table.
            DataView view = new DataView(datitab.table);
            view.RowFilter = "CodiceAreaBisogno = '" + area + "'";
            datitab.table = view.ToTable();
            // The placeholder guarantees Note has at least one entry, so the unconditional
            // RemoveAt(0) calls in the branches below never meet an empty list.
            if (document.Note.Count == 0)
                document.Note.Add(new Nota(Nota.TipologiaNota.NonImpostato, tabella.Id, ""));
            // CC and SELF use their own layouts further down. This branch also needs at least one
            // row of the area, since it reads Rows[0].
            if (area.ToUpper() != "CC" && area.ToUpper() != "SELF" && datitab.table.Rows.Count > 0)
            {
                // Coverage text comes from the first row's Copertura column; DBNull counts as no
                // coverage.
                notacopertura = datitab.table.Rows[0]["Copertura"] == System.DBNull.Value ? string.Empty : datitab.table.Rows[0]["Copertura"].ToString();
                if (notacopertura.Length > 0)
                {
                    // After clearing, a placeholder sits at index 0 ahead of the coverage note, so
                    // RemoveAt(0) drops the placeholder and the coverage note stays for the totals.
                    document.Note.Clear();
                    document.Note.Add(new Nota(Nota.TipologiaNota.NonImpostato, tabella.Id, ""));
                    document.Note.Add(new Nota(Nota.TipologiaNota.GradoCopertura, tabella.Id, notacopertura));
                    tabella.NotaTabella.Add(document.Note.Find(Nota.TipologiaNota.GradoCopertura,tabella.Id).Testo);
                }
                // Without coverage nothing was cleared, so this drops whichever note is first.
                // That is the placeholder when Note was empty on entry.
                document.Note.RemoveAt(0);
                // Six columns with widths 60+5+227+90+65+65 = 512. The totals table below spans
                // the same width, 272+110+130 = 512.
                tabella.Colonne.Add(new Colonna("DataSottoscrizione", "Data sott.",
                    60, TipoAllineamento.SINISTRA, false, 7, false));
                tabella.Colonne.Add(new Colonna("<IMAGE>", " ",
                    5, TipoAllineamento.DESTRA, false, 7, false,
                    TipoColonna.IMMAGINE));
                tabella.Colonne.Add(new Colonna("Descrizione", "Descrizione",
                    227, TipoAllineamento.SINISTRA, false, 7, false));
                tabella.Colonne.Add(new Colonna("Controvalore",
                    "Controvalore (€)*", 90, TipoAllineamento.DESTRA, false, 7, false));
                tabella.Colonne.Add(new Colonna("CreditRisk", "Rischio<BR>Credito",
                    65, TipoAllineamento.DESTRA, false, 7, false));
                tabella.Colonne.Add(new Colonna("Var", "Rischio<BR>(VaR %)", 65,
                    TipoAllineamento.DESTRA, false, 7, false));
 
                // notaName pairs the area with the first row's project; for example, Liq and
                // project Alfa give Liq-Alfa. It is registered in DocumentNotes with position 0 on
                // the current page, and AddDocumentNote is called below with the same name and the
                // computed position.
                string notaName = string.Format("{0}-{1}", area, datitab.table.Rows[0]["Progetto"]);
                document.DocumentNotes.Rows.Add(new object[] { notaName, 0, document.CurrentPage });
                
                // notaSezioneStampata is passed by reference, so whatever DrawMonitoraggio sets is
                // kept for the next area.
                tabella.DrawMonitoraggio(datitab, document, notaSezione,(tableCount == 0) , ref notaSezioneStampata, false);

                // Totals come from ProdottiTotale filtered to this area. With a coverage note, the
                // note's ToString() text is appended to the first row's Var cell.
                datitab = new DatiTabella();
                datitab.table = set.Tables["ProdottiTotale"];
                datitab.CellClear();
                DataView view1 = new DataView(datitab.table);
                view1.RowFilter = "CodiceAreaBisogno = '" + area + "'";
                datitab.table = view1.ToTable();
                if(notacopertura.Length>0)
                    datitab.table.Rows[0]["Var"] = datitab.table.Rows[0]["Var"] + document.Note.Find(Nota.TipologiaNota.GradoCopertura, tabella.Id).ToString();
                // The totals table starts 25 units below the product table, measured from the same
                // last position.
                Tabella tabellatot = new Tabella(document.getMargineLeft(), document.getLastPos() + tabella.AltezzaTabella +25);
                tabellatot.HeaderFont = 8;
                tabellatot.Header = false;
                tabellatot.SaltoPagina = false;
                tabellatot.Colonne.Add(new Colonna("Totale", "", 272,
                    TipoAllineamento.SINISTRA, true, 8, true));
                tabellatot.Colonne.Add(new Colonna("Controvalore", "", 110,
                    TipoAllineamento.DESTRA, true, 8, true));
                tabellatot.Colonne.Add(new Colonna("Var", "", 130, TipoAllineamento.DESTRA, true, 8, true));
                tabellatot.Draw(datitab, document, false);
                // lastY sums both table heights. With a coverage note the anchor sits 10 below
                // that and setLastPos gets lastY; without one the anchor sits at lastY and
                // setLastPos gets lastY + 10. For example, heights 120 and 20 give lastY 140;
                // without coverage the anchor is at getLastPos() + 140 and setLastPos receives
                // 150.
                lastY = tabellatot.AltezzaTabella + tabella.AltezzaTabella;
                if(!string.IsNullOrEmpty(notacopertura))
                {
                    document.AddDocumentNote(notaName, document.getLastPos() + lastY + 10, document.CurrentPage);
                    document.setLastPos(lastY);
                }
                else
                {
                    document.AddDocumentNote(notaName, document.getLastPos() + lastY, document.CurrentPage);
                    document.setLastPos(lastY + 10);
                }
            }
            // ContoCorrente is copied through an unfiltered DataView, so the ConvertNum formatting
            // of Var below edits the copy, not the dataset table.
            if (area.ToUpper() == "CC")
            {
                datitab = new DatiTabella();
                datitab.table = set.Tables["ContoCorrente"];
                datitab.CellClear();
                DataView vv = new DataView(datitab.table);                                
                datitab.table = vv.ToTable();

                for (int i = 0; i < datitab.table.Rows.Count; i++)
                    datitab.table.Rows[i]["Var"] = num.ConvertNum(datitab.table.Rows[i]["Var"]);
                if (notacopertura.Length > 0)
                    datitab.table.Rows[0]["Var"] = datitab.table.Rows[0]["Var"] + document.Note.Find(Nota.TipologiaNota.GradoCopertura, tabella.Id).ToString();
                document.Note.RemoveAt(0);
                Tabella tabellaCc = new Tabella(document.getMargineLeft(),
                    document.getLastPos());
                tabellaCc.HeaderFont = 8;
                tabellaCc.Header = true;
                tabellaCc.SaltoPagina = false;
                tabellaCc.LineaFineTabella = true;
                // Seven columns summing to 495 and no totals row; only this table's height goes to
                // setLastPos.
                tabellaCc.Colonne.Add(new Colonna("Data", "Data di apertura", 60, TipoAllineamento.SINISTRA
                    , false, 7, false));
                tabellaCc.Colonne.Add(new Colonna("Numero", "Numero di c/c", 150, TipoAllineamento.SINISTRA
                    , false, 7, false));
                tabellaCc.Colonne.Add(new Colonna("<IMAGE>", " ", 5, TipoAllineamento.DESTRA, false,
                    7, false, TipoColonna.IMMAGINE));
                tabellaCc.Colonne.Add(new Colonna("SaldoContabile", "&nbsp;&nbsp;&nbsp;Saldo<BR>Contabile", 80,
                    TipoAllineamento.DESTRA, false, 7, false));
                tabellaCc.Colonne.Add(new Colonna("SaldoDisponibile", "&nbsp;&nbsp;&nbsp;&nbsp;Saldo<BR>Disponibile", 80,
                    TipoAllineamento.DESTRA, false, 7, false));
                tabellaCc.Colonne.Add(new Colonna("CreditRisk", "Rischio<BR>Credito", 60,
                    TipoAllineamento.DESTRA, false, 7, false));
                tabellaCc.Colonne.Add(new Colonna("Var", "Rischio<BR>(VaR%)", 60,
                    TipoAllineamento.DESTRA, false, 7, false));
                tabellaCc.Draw(datitab, document, false);
                lastY = tabellaCc.AltezzaTabella;
                document.setLastPos(lastY);
            }
            // CodiceAreaSelf chooses the lineaself rows: XY keeps rows with CodInterno XY, and any
            // other value keeps FO. CopyToDataTable throws InvalidOperationException when no row
            // matches, so at least one row of the chosen code must exist.
            if (area.ToUpper() == "SELF")
            {
                if (document.Note.Count > 0)
                    document.Note.RemoveAt(0);
                datitab = new DatiTabella();
                if (dataThread.SezioneReport.CodiceAreaSelf.Equals("XY"))
                    datitab.table =
                        set.Tables["lineaself"].AsEnumerable().Where(x => x.Field<string>("CodInterno").Equals("XY"))
                            .CopyToDataTable();
                else
                    datitab.table =
                        set.Tables["lineaself"].AsEnumerable().Where(x => x.Field<string>("CodInterno").Equals("FO"))
                            .CopyToDataTable();
                datitab.CellClear();
                DataView view1 = new DataView(datitab.table);
                datitab.table = view1.ToTable();

                for (int i = 0; i < datitab.table.Rows.Count; i++)
                    datitab.table.Rows[i]["Var"] = num.ConvertNum(datitab.table.Rows[i]["Var"]);
                if (notacopertura.Length > 0)
                    datitab.table.Rows[0]["Var"] = datitab.table.Rows[0]["Var"] + document.Note.Find(Nota.TipologiaNota.GradoCopertura, tabella.Id).ToString();
                Tabella tabellaCc = new Tabella(document.getMargineLeft(),
                    document.getLastPos());
                tabellaCc.HeaderFont = 8;
                tabellaCc.Header = true;
                tabellaCc.SaltoPagina = false;
                tabellaCc.LineaFineTabella = true;
                // Four columns summing to 512, the same width as the regular product tables.
                tabellaCc.Colonne.Add(new Colonna("Data", "Data Sott.", 80, TipoAllineamento.SINISTRA
                    , false, 7, false));
                tabellaCc.Colonne.Add(new Colonna("Numero", "Num. Contratto", 170, TipoAllineamento.SINISTRA
                    , false, 7, false));
                tabellaCc.Colonne.Add(new Colonna("NomeProdotto", "Nome", 162, TipoAllineamento.SINISTRA, false,
                    7, false));
                tabellaCc.Colonne.Add(new Colonna("SaldoContabile", "Controvalore (€)*", 100,
                    TipoAllineamento.DESTRA, false, 7, false));
 
                // The note name uses the first row's CodInterno, for example Self-FO. Positioning
                // then follows the same 10-unit rule as the regular branch.
                string notaName = string.Format("{0}-{1}", area, datitab.table.Rows[0]["CodInterno"]);
                document.DocumentNotes.Rows.Add(new object[] { notaName, 0, document.CurrentPage });                                                     
                tabellaCc.DrawMonitoraggio(datitab, document, notaSezione,(tableCount == 0), ref notaSezioneStampata, false);
                lastY = tabellaCc.AltezzaTabella;
                if (!string.IsNullOrEmpty(notacopertura))
                {
                    document.AddDocumentNote(notaName, document.getLastPos() + lastY + 10, document.CurrentPage);
                    document.setLastPos(lastY);
                }
                else
                {
                    document.AddDocumentNote(notaName, document.getLastPos() + lastY, document.CurrentPage);
                    document.setLastPos(lastY + 10);
                }
            }
            // Marks the section note as handled for the following areas; it returns to false only
            // when writeSezione adds a page.
            notaSezioneStampata = true;
            if (tableCount == 0)
                document.setLastPos(0);
        }

        /// <summary>
        /// Draws Inv grouped by project when no area or project was requested. It draws a
        /// header-only table, then, for each selected project, a heading row and that project's
        /// products, then one totals row. Vertical offsets accumulate in spazio, measured from the
        /// last position on entry.
        /// </summary>
        private void writeAreaProgetto(DataThread dataThread, DatiTabella datitab, DocumentPDF document, string area)
        {
            bool simage = false;
            page = document.getCurrentPage();
            float lastY = 0;
            decimal totcont = new decimal();
            string totvar = " ";
            bool saltopagina = false;
            float spazio = 0;
            string notacopertura = string.Empty;
            
            Tabella table = null;
            Tabella table1 = null;
            Tabella table2 = null;
            Tabella table3 = null;
            datitab.table = set.Tables["ProdottiAreeBisogno"];
            DataTable progetti = set.Tables["DettaglioProgetti"];
            DataView VwProdotti = new DataView(datitab.table);
            DataView VwProgetti = new DataView(progetti);
            VwProdotti.RowFilter = "CodiceAreaBisogno = '" + area + "'";
            table = new Tabella(document.getMargineLeft(), document.getLastPos());
            table.HeaderFont = 8;
            table.AltezzaCella = 30;
            table.Header = true;
            table.SaltoPagina = false;
            // The filter on code 'xxx' copies the column schema. With no row of that code, the
            // copy holds only the blank row added next, so drawing it gives the column header over
            // an empty row.
            DataView Vw1Prodotti = new DataView(datitab.table);
            Vw1Prodotti.RowFilter = "CodiceAreaBisogno = 'xxx'";
            datitab.table = Vw1Prodotti.ToTable();
            datitab.table.Rows.Add(datitab.table.NewRow());

            // With only the blank row, Progetto is DBNull, which formats as an empty string, so
            // notaName is Inv-.
            string notaName = string.Format("{0}-{1}", area, datitab.table.Rows[0]["Progetto"]);
            document.DocumentNotes.Rows.Add(new object[] { notaName, 0, document.CurrentPage });

            table.Colonne.Add(new Colonna("DataSottoscrizione", "Data sott.",
                60, TipoAllineamento.SINISTRA, false, 7, false));
            table.Colonne.Add(new Colonna("<IMAGE>", " ",
                5, TipoAllineamento.DESTRA, false, 7, false,
                TipoColonna.IMMAGINE));
            table.Colonne.Add(new Colonna("Descrizione", "Descrizione",
                 227, TipoAllineamento.SINISTRA, false, 7, false));
            table.Colonne.Add(new Colonna("Controvalore",
                "Controvalore (€)", 90, TipoAllineamento.DESTRA, false, 7, false));
            table.Colonne.Add(new Colonna("CreditRisk", "Rischio<BR>Credito",
                65, TipoAllineamento.DESTRA, false, 7, false));
            table.Colonne.Add(new Colonna("Var", "Rischio<BR>(VaR %)", 65,
                TipoAllineamento.DESTRA, false, 7, false));
            datitab.setCellSpace(0);
            table.Draw(datitab, document, false);
            spazio = spazio + table.AltezzaTabella;

            int ancoramenti = progetti.Rows.Count;

            int cc = 0;
            if (document.Note.Count == 0)
                document.Note.Add(new Nota(Nota.TipologiaNota.NonImpostato, "tabella_" + area, ""));

            // Coverage is read from the first Inv row of the whole ProdottiAreeBisogno table, not
            // per project, and the resulting GradoCopertura note is attached to every project
            // table.
            System.Data.DataView externVw = new DataView(set.Tables["ProdottiAreeBisogno"]);
            externVw.RowFilter = "CodiceAreaBisogno= 'Inv'";
            if (externVw.Count > 0)
                notacopertura = externVw.ToTable().Rows[0]["Copertura"] == System.DBNull.Value ? "" : externVw.ToTable().Rows[0]["Copertura"].ToString();
            if (notacopertura.Length>0)
                document.Note.Add(new Nota(Nota.TipologiaNota.GradoCopertura, "tabella_" + area, notacopertura));
            // Drops the first note. With Note empty on entry, that is the placeholder, which
            // leaves the coverage note first.
            document.Note.RemoveAt(0);
            // A project is drawn when Progetto is empty or equals NomeProgetto exactly. totcont
            // and totvar keep the values of the last drawn project, and these fill the totals row
            // when Progetto is set.
            foreach (DataRow r in progetti.Rows)
            {
                if (string.IsNullOrEmpty(_Progetto) || _Progetto == r["NomeProgetto"].ToString())
                {
                    totcont = Convert.ToDecimal(r["Controvalore"]);
                    totvar = r["Var"].ToString();
                    if (ancoramenti > 0) ancoramenti--;
                    datitab.CellClear();
                    datitab.table = set.Tables["ProdottiAreeBisogno"];
                    // The second RowFilter assignment replaces the area filter, so VwProdotti
                    // selects product rows by project name alone.
                    VwProdotti = new DataView(datitab.table);
                    VwProdotti.RowFilter = "CodiceAreaBisogno = '" + area + "'";
                    VwProgetti.RowFilter = "NomeProgetto = '" + r["NomeProgetto"].ToString().Replace("'","''") + "'";
                    VwProdotti.RowFilter = "Progetto = '" + r["NomeProgetto"].ToString().Replace("'", "''") + "'"; 
                    // datitab now holds this project's DettaglioProgetti rows, which are drawn as
                    // the heading row below.
                    datitab.table = VwProgetti.ToTable();
                    
                    decimal controvalore1 = Convert.ToDecimal(datitab.table.Compute("Sum(Controvalore)", "nomeProgetto = '" + r["nomeprogetto"].ToString().Replace("'","''") + "'"));

                    // Without a named project, each project gets a heading row. From then on
                    // saltopagina stays true, so every product table from the first heading onward
                    // is drawn with SaltoPaginaForzato set.
                    if (string.IsNullOrEmpty(_Progetto))
                    {
                        table1 = new Tabella(document.getMargineLeft(), document.getLastPos() + spazio);
                        table1.HeaderFont = 8;
                        table1.Header = false;
                        table1.SaltoPagina = false;
                        table1.Datasource = datitab.table;
                        datitab.setCellSpace(0);
                        datitab.setAlternRet();
                        table1.Draw(datitab, document, false);
                        spazio = spazio + table1.AltezzaTabella;
                        saltopagina = true;
                    }
                    datitab.CellClear();
                    datitab.table = VwProdotti.ToTable();
                    

                    // Each product table starts at the accumulated offset spazio below the entry
                    // position.
                    table2 = new Tabella(document.getMargineLeft(),
                    document.getLastPos() + spazio); 
                    table2.HeaderFont = 8;
                    table2.Datasource = datitab.table;
                    table2.Header = false;
                    table2.SaltoPaginaForzato = saltopagina;
                    table2.Id = "tabella_" + area;
                    table2.LineaFineTabella = true;
                    if(notacopertura.Length>0)
                        table2.NotaTabella.Add(document.Note.Find(Nota.TipologiaNota.GradoCopertura, table2.Id).Testo);
                    table2.Colonne.Add(new Colonna("DataSottoscrizione", "Data sott.",
                    60, TipoAllineamento.SINISTRA, false, 7, false));
                    table2.Colonne.Add(new Colonna("<IMAGE>", " ",
                    5, TipoAllineamento.DESTRA, false, 7, false,
                    TipoColonna.IMMAGINE));
                    table2.Colonne.Add(new Colonna("Descrizione", "Descrizione",
                    227, TipoAllineamento.SINISTRA, false, 7, false));
                    table2.Colonne.Add(new Colonna("Controvalore",
                    "Controvalore (€)", 90, TipoAllineamento.DESTRA, false, 7, false));
                    table2.Colonne.Add(new Colonna("CreditRisk", "Rischio<BR>Credito",
                    65, TipoAllineamento.DESTRA, false, 7, false));
                    table2.Colonne.Add(new Colonna("Var", "Rischio<BR>(VaR %)", 65,
                    TipoAllineamento.DESTRA, false, 7, false));
                    
                    table2.DrawMonitoraggio(datitab, document, notaSezione, (tableCount == 0), ref notaSezioneStampata, false);
                    simage |= table2.WithImage;
                    // After a page break inside DrawMonitoraggio, spazio restarts from table2's
                    // cell height before this table's height is added, so later offsets count from
                    // the new page rather than the previous one.
                    if (table2.SaltoPaginaEffettuato) spazio = table2.AltezzaCella;
                    spazio = spazio + table2.AltezzaTabella;
                }
                cc++;
            }

            // Totals come from this area's ProdottiTotale row. The coverage lookup uses table2's
            // Id, which is tabella_Inv, as for the note added before the loop.
            datitab = new DatiTabella();
            datitab.table = set.Tables["ProdottiTotale"];
            datitab.CellClear();
            DataView view1 = new DataView(datitab.table);
            view1.RowFilter = "CodiceAreaBisogno = '" + area + "'";
            datitab.table = view1.ToTable();
            if (notacopertura.Length>0)
               datitab.table.Rows[0]["Var"] = datitab.table.Rows[0]["Var"] + document.Note.Find(Nota.TipologiaNota.GradoCopertura, table2.Id).ToString();
            
            // A null or empty _Progetto skips this and keeps the area totals row.
            if (!string.IsNullOrEmpty(_Progetto))
            {
                // A named project replaces the area label and figures with its own
                // DettaglioProgetti values; for example, Alfa gives TOTALE ALFA.
                datitab.table.Rows[0]["Totale"] = "TOTALE " +_Progetto.ToUpper();
                datitab.table.Rows[0]["Controvalore"] = totcont;
                datitab.table.Rows[0]["Var"] = totvar;
            }
            // Only the last product table's break state counts. After a break the totals go its
            // height plus 25 below the last position; otherwise they go at spazio. For example,
            // spazio 300 with no break places them at getLastPos() + 300.
            float spazio2=0;
            if (table2.SaltoPaginaEffettuato)
                spazio2 = table2.AltezzaTabella;
            else
                spazio2 = spazio;
            if (table2.SaltoPaginaEffettuato) spazio2 = spazio2 + 25;
            table3 = new Tabella(document.getMargineLeft(), document.getLastPos() + spazio2);
            table3.HeaderFont = 8;
            table3.Header = false;
            table3.SaltoPagina = false;
            table3.Colonne.Add(new Colonna("Totale", string.Empty, 300,
                TipoAllineamento.SINISTRA, true, 8, true));
            table3.Colonne.Add(new Colonna("Controvalore", string.Empty, 82,
                TipoAllineamento.DESTRA, true, 8, true));
            table3.Colonne.Add(new Colonna("Var", string.Empty, 128, TipoAllineamento.DESTRA, true, 8, true));
            table3.Draw(datitab, document, false);
            // lastY is the totals table's offset, not counting its own height. It feeds the note
            // anchor and setLastPos with the same 10-unit rule as writeArea.
            lastY = spazio2;
            if(!string.IsNullOrEmpty(notacopertura))
            {
                document.AddDocumentNote(notaName, document.getLastPos() + lastY + 10, document.CurrentPage);
                document.setLastPos(lastY);
            }
            else
            {
                document.AddDocumentNote(notaName, document.getLastPos() + lastY, document.CurrentPage);
                document.setLastPos(lastY + 10);
            }
            notaSezioneStampata = true;
        }
        /// <summary>
        /// Draws a single Inv project when an area or project was requested: its product rows, then
        /// a totals row built from the project's DettaglioProgetti figures. Rows are selected by
        /// dataThread.Area, not by the area argument, and OrdinamentoProgetto is added to the
        /// filter in periodic reports.
        /// </summary>
        private void writeAreaProgetto_Monitoraggio(DataThread dataThread, DatiTabella datitab, DocumentPDF document, string area)
        {
            FormatNum num = new FormatNum();
            float lastY = 0;
            string notacopertura = string.Empty;
            page = document.getCurrentPage();
            Tabella table1 = null;
            datitab.table = set.Tables["ProdottiAreeBisogno"];
            DataView VwProdotti = new DataView(datitab.table);
            if (dataThread.Periodico)
                VwProdotti.RowFilter = "OrdinamentoProgetto='" + _ordinamentoProgetto +"' and CodiceAreaBisogno = '" + dataThread.Area + "' and Progetto='" + dataThread.Progetto.Replace("'","''") + "'";
            else
                VwProdotti.RowFilter = "CodiceAreaBisogno = '" + dataThread.Area + "' and Progetto='" + dataThread.Progetto.Replace("'", "''") + "'";
            datitab.table = VwProdotti.ToTable();
            // Every Areas row matching both this area and the project name, ignoring case, is
            // deleted. Unlike writeArea there is no break. AcceptChanges commits the deletions so
            // the final check in writeSezione sees the smaller count.
            if (dataThread.TipoReport.ToUpper().Equals("MONITORAGGIO"))
            {
                foreach (DataRow dr in document.Areas.Rows)
                {
                    if (dr.Field<string>("NEED_AREA").ToUpper().Equals(area.ToUpper()) && dr.Field<string>("NOME_PROGETTO").ToUpper().Equals(dataThread.Progetto.ToUpper()))
                        dr.Delete();
                }
                document.Areas.AcceptChanges();
            }
            // notaName joins the area with the first product row's Progetto, for example Inv-Alfa.
            string notaName = string.Format("{0}-{1}", area, datitab.table.Rows[0]["Progetto"]);
            document.DocumentNotes.Rows.Add(new object[] { notaName, 0, document.CurrentPage });
            if (datitab.table.Rows.Count > 0)
            {
                Tabella tabella = new Tabella(document.getMargineLeft(), document.getLastPos());
                tabella.HeaderFont = 8;
                tabella.Header = true;
                tabella.Datasource = datitab.table;
                tabella.Id = "tabellaS43perMonitoraggio_" + area;
                tabella.LineaFineTabella = true;
                if (document.Note.Count == 0)
                    document.Note.Add(new Nota(Nota.TipologiaNota.NonImpostato, tabella.Id, ""));
                // Unlike writeArea, Note is not cleared first. The coverage note is appended, and
                // RemoveAt(0) then drops whichever note is first, which is the placeholder when
                // Note was empty on entry.
                notacopertura = datitab.table.Rows[0]["Copertura"] == System.DBNull.Value ? string.Empty : datitab.table.Rows[0]["Copertura"].ToString();
                if (notacopertura.Length > 0)
                {
                    document.Note.Add(new Nota(Nota.TipologiaNota.GradoCopertura, tabella.Id, notacopertura));
                    tabella.NotaTabella.Add(document.Note.Find(Nota.TipologiaNota.GradoCopertura, tabella.Id).Testo);
                }
                document.Note.RemoveAt(0);
                tabella.Colonne.Add(new Colonna("DataSottoscrizione", "Data sott.",
                    60, TipoAllineamento.SINISTRA, false, 7, false));
                tabella.Colonne.Add(new Colonna("<IMAGE>", " ",
                    5, TipoAllineamento.DESTRA, false, 7, false,
                    TipoColonna.IMMAGINE));
                tabella.Colonne.Add(new Colonna("Descrizione", "Descrizione",
                    227, TipoAllineamento.SINISTRA, false, 7, false));
                tabella.Colonne.Add(new Colonna("Controvalore",
                    "Controvalore (€)*", 90, TipoAllineamento.DESTRA, false, 7, false));
                tabella.Colonne.Add(new Colonna("CreditRisk", "Rischio<BR>Credito",
                    65, TipoAllineamento.DESTRA, false, 7, false));
                tabella.Colonne.Add(new Colonna("Var", "Rischio<BR>(VaR %)", 65,
                    TipoAllineamento.DESTRA, false, 7, false));
                tabella.DrawMonitoraggio(datitab, document, notaSezione, (tableCount == 0), ref notaSezioneStampata, false);

                datitab = new DatiTabella();
                datitab.table = set.Tables["ProdottiTotale"];
                datitab.CellClear();
                DataView view1 = new DataView(datitab.table);
                view1.RowFilter = "CodiceAreaBisogno = '" + area + "'";
                datitab.table = view1.ToTable();

                if(notacopertura.Length>0)
                    datitab.table.Rows[0]["Var"] = datitab.table.Rows[0]["Var"] + document.Note.Find(Nota.TipologiaNota.GradoCopertura, tabella.Id).ToString();

                // Project totals come from DettaglioProgetti, matched by OrdinamentoProgetto in
                // periodic reports and by project name otherwise. Only the first matching row is
                // read.
                DataView sssv = new DataView(set.Tables["DettaglioProgetti"]);
                if (dataThread.Periodico)
                    sssv.RowFilter = "OrdinamentoProgetto = '" + _ordinamentoProgetto + "'";
                else
                    sssv.RowFilter = "NomeProgetto = '" + dataThread.Progetto.Replace("'", "''") + "'";
                DataTable finaltable = sssv.ToTable();

                decimal totcont = Convert.ToDecimal(finaltable.Rows[0]["Controvalore"]);
                string totvar = finaltable.Rows[0]["Var"].ToString();

                // The label, amount and Var of the area totals row are replaced by the project's
                // figures. This discards the coverage text appended earlier, so that text is
                // appended again right after.
                datitab.table.Rows[0]["Totale"] = "TOTALE " + dataThread.Progetto.ToUpper();
                datitab.table.Rows[0]["Controvalore"] = totcont;
                datitab.table.Rows[0]["Var"] = totvar;
                if (notacopertura.Length > 0)
                    datitab.table.Rows[0]["Var"] = datitab.table.Rows[0]["Var"] + document.Note.Find(Nota.TipologiaNota.GradoCopertura, tabella.Id).ToString();

                // Placed 25 units below the product table. lastY then adds both heights, and the
                // anchor and setLastPos follow the same 10-unit rule as writeArea.
                table1 = new Tabella(document.getMargineLeft(), document.getLastPos() + tabella.AltezzaTabella +25);
                table1.HeaderFont = 8;
                table1.Header = false;
                table1.SaltoPagina = false;
                table1.Colonne.Add(new Colonna("Totale", string.Empty, 300,
                    TipoAllineamento.SINISTRA, true, 8, true));
                table1.Colonne.Add(new Colonna("Controvalore", string.Empty, 82,
                    TipoAllineamento.DESTRA, true, 8, true));
                table1.Colonne.Add(new Colonna("Var", string.Empty, 128, TipoAllineamento.DESTRA, true, 8, true));
                table1.Draw(datitab, document, false);
                lastY = table1.AltezzaTabella + tabella.AltezzaTabella;

                if (!string.IsNullOrEmpty(notacopertura))
                {
                    document.AddDocumentNote(notaName, document.getLastPos() + lastY + 10, document.CurrentPage);
                    document.setLastPos(lastY);
                }
                else
                {
                    document.AddDocumentNote(notaName, document.getLastPos() + lastY, document.CurrentPage);
                    document.setLastPos(lastY + 10);
                }
            }
        }

        #endregion

        #region ISezione Members

        public string Area
        {
            get { return _Area; }
            set { _Area = value; }
        }

        /// <summary>
        /// Backs _Progetto, which writeAreaProgetto uses to draw a single project; a null or empty
        /// value draws every project in DettaglioProgetti.
        /// </summary>
        public string Progetto
        {
            get { return _Progetto; }
            set { _Progetto = value; }
        }

        public bool MostraTitoloSezione
        {
            get { return _mostratitolosezione; }
            set { _mostratitolosezione = value; }
        }

        public string TitoloSezione
        {
            get { return _titolosezione; }
            set { _titolosezione = value; }
        }

        #endregion
    }
}
