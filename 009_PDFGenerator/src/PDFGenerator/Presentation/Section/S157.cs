/*
 * Draws one report section onto the shared DocumentPDF held by the DataThread. It starts with a
 * pyramid graphic, then places a pyramid table next to a butterfly histogram with hand-placed
 * captions and a scale strip, then stacks asset tables read from the DataSetS157 tables. The page
 * is fetched once near the start, and every label and rectangle added directly goes onto that
 * page, while tables and the chart are placed through doc. Each table below the pyramid takes its
 * Y from doc.getLastPos() plus the summed AltezzaTabella of every table above it plus 40, so the
 * tables must be built in this order. Several tables are drawn only when they have rows or when
 * the DataThread's negative current-account totals are below zero. The section ends by setting the
 * document position from the stacked height and an optional coverage footnote.
 */
using System.Drawing;
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.Merger;
using ceTe.DynamicPDF.PageElements;
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.Presentation.Section.Tables;
using PDFGenerator.Presentation.Section.Charts;
using System.Data;


namespace PDFGenerator.Presentation.Section
{
    /// <summary>
    /// Section writer implementing ISezione; TestoTitolo should be set before writeSezione runs,
    /// because it supplies the section title.
    /// </summary>
    public class S157 : ISezione
    {
        /// <summary>
        /// Backing field for TestoTitolo, passed to doc.setSezTitolo; it stays null if the property
        /// is never assigned.
        /// </summary>
        private string _testotitolo;
        public string TestoIntroduttivo
        {
            get { return _testointroduttivo; }
            set { _testointroduttivo = value; }
        }
        private string _testointroduttivo;
        public string TestoTitolo
        {
            get { return _testotitolo; }
            set { _testotitolo = value; }
        }
        public void setTitolo(string label) { Titolo = label; }
        string Titolo = string.Empty;

        /// <summary>
        /// Reads every block's data from dataThread.Data.DatiSezione and positions each block from
        /// doc.getLastPos() plus the heights of the blocks already built.
        /// </summary>
        public void writeSezione(BusinessLayer.DataThread dataThread)
        {
            DocumentPDF doc = dataThread.DocumentPDF;
            
            DatiTabella dt = new DatiTabella();

            // The cast throws InvalidCastException if DatiSezione holds any other type.
            DataSetS157 datiS157 = (DataSetS157)dataThread.Data.DatiSezione;
            // Set to false and not changed in this method, so every layout below takes its else
            // branch: Descrizione 170, Controvalore 100 and Rischio 80, with no Copertura column.
            bool bRmAfterMargAllocated = false;
            
            dt.table = datiS157.Tables["ResultSet"];

            // The page is added before getCurrentPage is called, so page refers to the page this
            // section is drawn on and not the previous one.
            if (doc.checkMargin(300)) doc.addPage();
            ImportedPage page = doc.getCurrentPage();
            doc.setSezTitolo(_testotitolo);
            // The header text comes from dataThread.SezioneReport, not from this object's
            // TestoIntroduttivo property.
            doc.setChapterHeader(dataThread.SezioneReport.TestoIntroduttivo, 0, 520, 8);

            Piramide P = new Piramide();
            P.writeSezione(doc);
            
            // *********************** Tabella Piramide *******************************

            dt.table = datiS157.Tables["GraficoPiramide"];

            // An empty RowFilter keeps every row; ToTable(false, ...) keeps duplicate rows and
            // reduces the table to the three named columns in that order.
            DataView dv = new DataView(dt.table);
            dv.RowFilter = "";
            dt.table = dv.ToTable(false, "Controvalore", "Rischio", "Copertura");

            Tabella tab = new Tabella();
            tab.HeaderFont = 8;
            tab.LineeTabella = false;
            // Y is taken here and reused below as the anchor for the chart captions, the scale
            // strip and the asset tables.
            tab.Y = doc.getLastPos();
            tab.X = 210;
            tab.Header = true;
            tab.SaltoPagina = false;
            tab.Datasource = dt.table;
            // Each pyramid row is 30 high, which lines the table rows up beside the 188-high
            // histogram drawn at the same height.
            tab.AltezzaCella = 30;
            if (bRmAfterMargAllocated)
            {
                tab.Colonne.Add(new Colonna("Controvalore", "Controvalore (€)", 70, TipoAllineamento.DESTRA, false, 9, false));
                tab.Colonne.Add(new Colonna("Rischio", "Rischio <BR> (VaR %)", 50, TipoAllineamento.DESTRA, false, 9, false));
                tab.Colonne.Add(new Colonna("Copertura", "Copertura <BR> (%)", 60, TipoAllineamento.DESTRA, false, 9, false));
            }
            else
            {
                tab.Colonne.Add(new Colonna("Controvalore", "Controvalore (€)", 100, TipoAllineamento.DESTRA, false, 9, false));
                tab.Colonne.Add(new Colonna("Rischio", "Rischio <BR> (VaR %)", 80, TipoAllineamento.DESTRA, false, 9, false));
            }

            tab.Draw(dt, doc, false);

            // *********************** Istogramma Modello *******************************
            DatiGrafico serie = new DatiGrafico();
            
            serie.dataTab = datiS157.Tables["GraficoFarfalla"];

            serie.setHeight(188);
            serie.setWidth(163);
            serie.ActLabelSeries();

            IstoFarfalla IstoFar = new IstoFarfalla();
            // The histogram is 163 wide at X 400, which equals tab.X + 190, so the captions and
            // scale strip below use the same left edge.
            doc.InsertGrafico(IstoFar.getGrafico(serie, null), 400, doc.getLastPos() + 14);
            
            // The two captions sit 5 above the table top: Modello at X 400 and Attuale at X 485
            // (tab.X + 275), each 120 wide.
            page.Elements.Add(new Label("Piramide Modello", tab.X + 190, tab.Y - 5, 120, 10, Globals.OpenTypeFontVerdanaB, 8, TextAlign.Center));
            page.Elements.Add(new Label("Piramide Attuale", tab.X + 275, tab.Y - 5, 120, 10, Globals.OpenTypeFontVerdanaB, 8, TextAlign.Center));

            // A grey strip 163 wide and 23 high sits 173 below the table top, directly under the
            // histogram, and the percentage scale text is drawn inside it 6 lower.
            page.Elements.Add(new ceTe.DynamicPDF.PageElements.Rectangle(tab.X + 190, tab.Y + 173, 163, 23, 0, new RgbColor(232, 236, 237)));
            page.Elements.Add(new Label(" 100%      50%          0%          50%    100%", tab.X + 190, tab.Y + 179, 163, 10, Globals.OpenTypeFontVerdana, 7, TextAlign.Center));

            dt = new DatiTabella();
            dt.table = datiS157.Tables["RisorseAllocate"];

            Tabella tabAlloc = new Tabella();
            tabAlloc.HeaderFont = 9;
            tabAlloc.X = doc.getMargineLeft();
            // The 40 gap is added to the pyramid table height; later tables repeat this sum and
            // add the heights of each table before them.
            tabAlloc.Y = doc.getLastPos() + tab.AltezzaTabella + 40;
            tabAlloc.SaltoPagina = false;
            tabAlloc.Datasource = dt.table;

            tabAlloc.Colonne.Add(new Colonna("Descrizione", "", 170, TipoAllineamento.SINISTRA, false, 9, true));
            if (bRmAfterMargAllocated)
            {
                tabAlloc.Colonne.Add(new Colonna("Controvalore", "", 74, TipoAllineamento.DESTRA, false, 9, true));
                tabAlloc.Colonne.Add(new Colonna("Rischio", "", 48, TipoAllineamento.DESTRA, false, 9, true));
                tabAlloc.Colonne.Add(new Colonna("Copertura", "", 58, TipoAllineamento.DESTRA, false, 9, true));
            }
            else
            {
                tabAlloc.Colonne.Add(new Colonna("Controvalore", "", 100, TipoAllineamento.DESTRA, false, 9, true));
                tabAlloc.Colonne.Add(new Colonna("Rischio", "", 80, TipoAllineamento.DESTRA, false, 9, true));
            }

            // The table is drawn only when it has rows, but its AltezzaTabella still enters the Y
            // of every later table, whatever value it holds when Draw is skipped.
            if (datiS157.Tables["RisorseAllocate"].Rows.Count > 0)
                tabAlloc.Draw(dt, doc, false);


            dt = new DatiTabella();
            dt.table = datiS157.Tables["RisorseNonAllocate"];

            Tabella tabNonAlloc = new Tabella();
            tabNonAlloc.HeaderFont = 9;
            tabNonAlloc.X = doc.getMargineLeft();
            // The same pattern: lastPos, plus pyramid, allocated and 40, so a change in one
            // table's height moves every table below it.
            tabNonAlloc.Y = doc.getLastPos() + tab.AltezzaTabella + tabAlloc.AltezzaTabella + 40;
            tabNonAlloc.SaltoPagina = false;
            tabNonAlloc.Datasource = dt.table;

            tabNonAlloc.Colonne.Add(new Colonna("Descrizione", "", 170, TipoAllineamento.SINISTRA, false, 9, false));
            if (bRmAfterMargAllocated)
            {
                tabNonAlloc.Colonne.Add(new Colonna("Controvalore", "", 74, TipoAllineamento.DESTRA, false, 9, false));
                tabNonAlloc.Colonne.Add(new Colonna("Rischio", "", 48, TipoAllineamento.DESTRA, false, 9, false));
                tabNonAlloc.Colonne.Add(new Colonna("Copertura", "", 58, TipoAllineamento.DESTRA, false, 9, false));
            }
            else
            {
                tabNonAlloc.Colonne.Add(new Colonna("Controvalore", "", 100, TipoAllineamento.DESTRA, false, 9, false));
                tabNonAlloc.Colonne.Add(new Colonna("Rischio", "", 80, TipoAllineamento.DESTRA, false, 9, false));
            }
           
            if (datiS157.Tables["RisorseNonAllocate"].Rows.Count > 0)
                tabNonAlloc.Draw(dt, doc, false);

            dt = new DatiTabella();
            dt.table = datiS157.Tables["RisorseFinanziarie"];

            Tabella tabFin = new Tabella();
            tabFin.HeaderFont = 9;
            tabFin.X = doc.getMargineLeft();
            tabFin.Y = doc.getLastPos() + tab.AltezzaTabella + tabAlloc.AltezzaTabella + tabNonAlloc.AltezzaTabella + 40;
            tabFin.SaltoPagina = false;
            tabFin.Datasource = dt.table;

            tabFin.Colonne.Add(new Colonna("Descrizione", "", 170, TipoAllineamento.SINISTRA, false, 9, true));
            if (bRmAfterMargAllocated)
            {
                tabFin.Colonne.Add(new Colonna("Controvalore", "", 74, TipoAllineamento.DESTRA, false, 9, true));
                tabFin.Colonne.Add(new Colonna("Rischio", "", 48, TipoAllineamento.DESTRA, false, 9, true));
                tabFin.Colonne.Add(new Colonna("Copertura", "", 58, TipoAllineamento.DESTRA, false, 9, true));
            }
            else
            {
                tabFin.Colonne.Add(new Colonna("Controvalore", "", 100, TipoAllineamento.DESTRA, false, 9, true));
                tabFin.Colonne.Add(new Colonna("Rischio", "", 80, TipoAllineamento.DESTRA, false, 9, true));
            }
            // The financial-resources table is drawn when any of the other asset blocks has
            // content: allocated or non-allocated rows, in-transit rows, or a negative
            // current-account or self total.
            if (datiS157.Tables["RisorseAllocate"].Rows.Count > 0 || datiS157.Tables["RisorseNonAllocate"].Rows.Count > 0 || dataThread.TotalNegativeCurrentAccountValue < 0 ||
                datiS157.Tables["PartiteViaggianti"].Rows.Count > 0 || dataThread.TotalSelfNegCurrentAccountValue < 0)
                tabFin.Draw(dt, doc, false);

            dt = new DatiTabella();
            dt.table = datiS157.Tables["ContoCorrente"];

            Tabella tabCC = new Tabella();
            tabCC.HeaderFont = 9;
            tabCC.X = doc.getMargineLeft();
            tabCC.Y = doc.getLastPos() + tab.AltezzaTabella + tabAlloc.AltezzaTabella + tabNonAlloc.AltezzaTabella + tabFin.AltezzaTabella + 40;
            tabCC.SaltoPagina = false;
            tabCC.Datasource = dt.table;

            tabCC.Colonne.Add(new Colonna("Descrizione", "", 170, TipoAllineamento.SINISTRA, false, 9, false));
            if (bRmAfterMargAllocated)
            {
                tabCC.Colonne.Add(new Colonna("Controvalore", "", 74, TipoAllineamento.DESTRA, false, 9, false));
                tabCC.Colonne.Add(new Colonna("Rischio", "", 48, TipoAllineamento.DESTRA, false, 9, false));
                tabCC.Colonne.Add(new Colonna("Copertura", "", 58, TipoAllineamento.DESTRA, false, 9, false));
            }
            else
            {
                tabCC.Colonne.Add(new Colonna("Controvalore", "", 100, TipoAllineamento.DESTRA, false, 9, false));
                tabCC.Colonne.Add(new Colonna("Rischio", "", 80, TipoAllineamento.DESTRA, false, 9, false));
            }
            // Drawn only for a strictly negative total; a total of zero leaves this table out.
            if(dataThread.TotalNegativeCurrentAccountValue < 0)
                tabCC.Draw(dt, doc, false);

            dt = new DatiTabella();
            dt.table = datiS157.Tables["LineaSelf"];

            Tabella tabSELF = new Tabella();
            tabSELF.HeaderFont = 9;
            tabSELF.X = doc.getMargineLeft();
            tabSELF.Y = doc.getLastPos() + tab.AltezzaTabella + tabAlloc.AltezzaTabella + tabNonAlloc.AltezzaTabella + tabFin.AltezzaTabella + tabCC.AltezzaTabella + 40;
            tabSELF.SaltoPagina = false;
            tabSELF.Datasource = dt.table;
            // Unlike the other asset tables, the self table turns table lines off.
            tabSELF.LineeTabella = false;

            tabSELF.Colonne.Add(new Colonna("Descrizione", "", 170, TipoAllineamento.SINISTRA, false, 9, false));
            if (bRmAfterMargAllocated)
            {
                tabSELF.Colonne.Add(new Colonna("Controvalore", "", 74, TipoAllineamento.DESTRA, false, 9, false));
                tabSELF.Colonne.Add(new Colonna("Rischio", "", 48, TipoAllineamento.DESTRA, false, 9, false));
                tabSELF.Colonne.Add(new Colonna("Copertura", "", 58, TipoAllineamento.DESTRA, false, 9, false));
            }
            else
            {
                tabSELF.Colonne.Add(new Colonna("Controvalore", "", 100, TipoAllineamento.DESTRA, false, 9, false));
                tabSELF.Colonne.Add(new Colonna("Rischio", "", 80, TipoAllineamento.DESTRA, false, 9, false));
            }
            if (dataThread.TotalSelfNegCurrentAccountValue < 0)
                tabSELF.Draw(dt, doc, false);

            dt = new DatiTabella();
            dt.table = datiS157.Tables["PartiteViaggianti"];

            Tabella tabPart = new Tabella();
            tabPart.HeaderFont = 9;
            tabPart.X = doc.getMargineLeft();
            tabPart.Y = doc.getLastPos() + tab.AltezzaTabella + tabAlloc.AltezzaTabella + tabNonAlloc.AltezzaTabella + tabFin.AltezzaTabella + 
                tabCC.AltezzaTabella + tabSELF.AltezzaTabella + 40;
            tabPart.SaltoPagina = false;
            tabPart.Datasource = dt.table;

            tabPart.Colonne.Add(new Colonna("Descrizione", "", 170, TipoAllineamento.SINISTRA, false, 9, false));
            // The in-transit table has only Descrizione and Controvalore columns, even though the
            // other tables also carry Rischio.
            if (bRmAfterMargAllocated)
                tabPart.Colonne.Add(new Colonna("Controvalore", "", 74, TipoAllineamento.DESTRA, false, 9, false));
            else
                tabPart.Colonne.Add(new Colonna("Controvalore", "", 100, TipoAllineamento.DESTRA, false, 9, false));
            if(datiS157.Tables["PartiteViaggianti"].Rows.Count > 0)
                tabPart.Draw(dt, doc, false);

            dt = new DatiTabella();
            dt.table = datiS157.Tables["TotalePatrimonio"];

            // Total stacked height of the pyramid table and all six asset tables plus the 40 gap;
            // addition order does not matter, and it places the totals table and then feeds
            // setLastPos.
            float altezzaTabelleRecDx = tab.AltezzaTabella + tabAlloc.AltezzaTabella + tabNonAlloc.AltezzaTabella + tabFin.AltezzaTabella + tabCC.AltezzaTabella + tabPart.AltezzaTabella + tabSELF.AltezzaTabella + 40;
            float X = doc.getMargineLeft();

            Tabella tabTotP = new Tabella();
            tabTotP.HeaderFont = 9;
            tabTotP.X = X;
            tabTotP.Y = doc.getLastPos() + altezzaTabelleRecDx;
            tabTotP.SaltoPagina = false;
            tabTotP.Datasource = dt.table;
            // In the totals table the fifth Colonna argument is true for every column, where the
            // asset tables pass false.
            tabTotP.Colonne.Add(new Colonna("Descrizione", "", 170, TipoAllineamento.SINISTRA, true, 9, true));
            if (bRmAfterMargAllocated)
            {
                tabTotP.Colonne.Add(new Colonna("Controvalore", "", 74, TipoAllineamento.DESTRA, true, 9, true));
                tabTotP.Colonne.Add(new Colonna("Rischio", "", 48, TipoAllineamento.DESTRA, true, 9, true));
                tabTotP.Colonne.Add(new Colonna("Copertura", "", 58, TipoAllineamento.DESTRA, true, 9, true));
            }
            else
            {
                tabTotP.Colonne.Add(new Colonna("Controvalore", "", 100, TipoAllineamento.DESTRA, true, 9, true));
                tabTotP.Colonne.Add(new Colonna("Rischio", "", 80, TipoAllineamento.DESTRA, true, 9, true));
            }
            // The totals table is drawn with no row-count check.
            tabTotP.Draw(dt, doc, false);
            
            // Passes the stacked height minus 30 to setLastPos before the footnote is placed at
            // getLastPos.
            doc.setLastPos(altezzaTabelleRecDx - 30);

            FormatNum f = new FormatNum();
            // Reads copertura from the first TotalePatrimonio row and parses it with
            // decimal.Parse. An empty table or a non-numeric value throws here. For example, 85
            // prints "(*) Grado di copertura: " plus ConvertNum(85) plus "%", while 100 or more
            // prints nothing.
            if (decimal.Parse(datiS157.TotalePatrimonio[0]["copertura"].ToString()) < 100)
            {
                page.Elements.Add(new Label("(*) Grado di copertura: " + f.ConvertNum(decimal.Parse(datiS157.TotalePatrimonio[0]["copertura"].ToString())) + "%", doc.getMargineLeft(), doc.getLastPos(), 180, 10, Globals.OpenTypeFontVerdana, 7));
                // After the footnote the position is set to 40; without it, the else branch sets
                // 30.
                doc.setLastPos(40);
            }
            else
            {
                doc.setLastPos(30);
            }
        }
    }

}
