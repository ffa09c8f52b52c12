/*
 * Lays out one report section on the current page of the DocumentPDF held by the DataThread: an
 * optional scatter chart of issuers (Concentrazione on the X axis, RischioCreditoCodice on the Y
 * axis) with two axis labels and a legend image, then a six-column issuer table, numbered dot
 * images beside the table rows, and a note label when any row has its Nota flag set. Both methods
 * read the same DataSetS141 from dataThread.Data.DatiSezione and add elements to
 * doc.getCurrentPage(), so a page must already exist when they run. writeSezione decides from the
 * data whether the chart and dots appear and moves the table to match, while writeSezione_old
 * always draws them and puts the table at a fixed Y. Both methods end by setting the document's
 * last position to 900.
 */
using System;
using PDFGenerator.BusinessLayer.DataSection;
using System.Data;
using System.Drawing;
using ceTe.DynamicPDF.PageElements;
using PDFGenerator.Presentation.Section.Tables;
using PDFGenerator.Presentation.Section.Grafici;
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.Merger;
using System.Web;
using ceTe.DynamicPDF.BarCode;
using PDFGenerator.BusinessLayer;
using PDFGenerator.Presentation.Section.Charts;
using GardaZa.Utilities;

namespace PDFGenerator.Presentation.Section
{
    public class S141
    {
        /// <summary>
        /// Draws the chart unconditionally, reading the issuer table by the name "Emittenti", then
        /// draws the table at Y 590 and one dot per table row; no Rischio values are checked first.
        /// </summary>
        public void writeSezione_old(DataThread dataThread)
        {
            DocumentPDF doc = dataThread.DocumentPDF;
            DataSetS141 dataSet = (DataSetS141)dataThread.Data.DatiSezione;

            //Pongo la basse del grafico 13 pixel sopra il limite inferiore del testo della cornice
            float baseY = doc.getLastPos() - 13f;
            // The chart starts 70 units right of the left margin, which leaves room for the
            // "Rischio Credito" label placed back at baseX - 70, that is, on the margin itself.
            float baseX = doc.getMargineLeft() + 70f;
            int altezzaGrafico = 170;
            int larghezzaGrafico = 350;

            AssiCartesiani grafico = new AssiCartesiani(larghezzaGrafico, altezzaGrafico);
            grafico.DocumentPDF = doc;
            grafico.PositionX = baseX;
            grafico.PositionY = baseY;
            grafico.ShowGrid = false;
            grafico.AxisXMaximum = 100;
            grafico.AxisXInterval = 10;
            grafico.AxisYMaximum = 11;
            grafico.AxisYInterval = 1;
            grafico.AxisYMultipleValues = true;
            grafico.Datasource = dataSet.Tables["Emittenti"];
            grafico.DataSourceColumnName_AxisX = "Concentrazione";
            grafico.DataSourceColumnName_AxisY = "RischioCreditoCodice";
            grafico.BackImageFileName = "plotChartGradient_S141.gif";

            grafico.Draw();

            // This must happen before the table is drawn, because the note label below is placed
            // at doc.getLastPos() + tabella.AltezzaTabella and so reads this value.
            doc.setLastPos(147);

            ImportedPage pagina = doc.getCurrentPage();

            pagina.Elements.Add(new Label("Rischio Credito", baseX - 70, baseY,
                                100, 12, Globals.OpenTypeFontVerdana, 9, TextAlign.Left, CmykColor.Black));

            // Placed right of the chart and near its bottom: with the 350 x 170 chart this gives X
            // = baseX + 355 and Y = baseY + 145.
            pagina.Elements.Add(new Label("Concentrazione", baseX + larghezzaGrafico + 5, baseY + altezzaGrafico - 25,
                                100, 12, Globals.OpenTypeFontVerdana, 9, TextAlign.Left, CmykColor.Black));

            // The legend image is drawn at half scale, 50 units above the Concentrazione label
            // (baseY + 95). The folder comes from the pathGraf app setting by plain string
            // concatenation, so that setting has to end with a path separator.
            pagina.Elements.Add(new ceTe.DynamicPDF.PageElements.Image(UtilityManager.getAppSetting("pathGraf") + "LegendaS120.jpg",
                                baseX + larghezzaGrafico + 4, baseY + altezzaGrafico - 75, 0.5f));

            //rendo DataTable Emittenti
            DatiTabella dati = new DatiTabella();

            //preparo i dati per la creazione della tabella
            dati.CellClear();

            dati.table = dataSet.Tables["Emittenti"];

            // The table top is fixed at Y 590, whatever height the chart actually used.
            Tabella tabella = new Tabella(doc.getMargineLeft(), 590);

            tabella.Header = true;
            tabella.Datasource = dati.table;
            tabella.HeaderFont = 8;
            //aggiungo le colonne
            tabella.Colonne.Add(new Colonna("Emittente", "Emittente", 90, TipoAllineamento.SINISTRA, false, 7, false, TipoColonna.IMMAGINE_E_TESTO));
            tabella.Colonne.Add(new Colonna("CtvObbligazionario", "Controvalore<BR>obbligazionario (\x20AC)", 100, TipoAllineamento.DESTRA, false, 7, false));
            tabella.Colonne.Add(new Colonna("CtvAzionario", "Controvalore<BR>azionario (\x20AC)", 80, TipoAllineamento.DESTRA, false, 7, false));
            tabella.Colonne.Add(new Colonna("Concentrazione", "Concentrazione %", 84, TipoAllineamento.DESTRA, true, 7, false));
            tabella.Colonne.Add(new Colonna("Rischio", "Rischio Credito", 108, TipoAllineamento.DESTRA, true, 6, false));
            tabella.Colonne.Add(new Colonna("Rating", "Rating", 50, TipoAllineamento.DESTRA, false, 7, false));


            //disegno la tabella
            tabella.Draw(dati, doc, false);

            //disegno i punini in tabella
            int conta = 1;
            // The dots start 14 units below the table's Y, past the header, and move down 23 units
            // per row, so each data row is assumed to be 23 units tall. For example, the third
            // row's dot sits at Y + 14 + 2 * 23 = Y + 60.
            float f = tabella.Y + 14f;
            float rigaX = doc.getMargineLeft() - 10f;

            foreach (System.Data.DataRow riga in tabella.Datasource.Rows)
            {
                // Image names are numbered from 1 (pallino1.png, pallino2.png, and so on), so the
                // folder needs one image for every row the table holds.
                pagina.Elements.Add(new ceTe.DynamicPDF.PageElements.Image(UtilityManager.getAppSetting("pathGraf") + "pallino" + conta.ToString() + ".png", rigaX, f, 0.3f));
                f = f + 23f;
                conta = conta + 1;
            }

            bool areNote = false;

            // bool.Parse throws a FormatException for any Nota text other than "True" or "False"
            // (case-insensitive), which stops the whole section.
            foreach (DataRow item in dataSet.Emittenti.Rows)
                areNote = areNote || bool.Parse(item["Nota"].ToString());

            // The note is placed under the table, at the last position plus the table height, and
            // starts at the X reported by the table data.
            if (areNote)
                doc.getCurrentPage().Elements.Add(new Label(Resource.Nota_TabellaEmittenti, dati.getX(), doc.getLastPos() + tabella.AltezzaTabella, 500, 30, Globals.OpenTypeFontVerdana, 8));

            // After the section the last position is left at 900, whatever height the content
            // actually took.
            doc.setLastPos(900f);

        }

        /// <summary>
        /// Chooses the layout from the data. The chart and the row dots are drawn only when at
        /// least one issuer has a Rischio value other than "n.a." or "n.c."; otherwise the table
        /// starts at the current position, 13 units up.
        /// </summary>
        public void writeSezione(DataThread dataThread)
        {
            DocumentPDF doc = dataThread.DocumentPDF;

            DataSetS141 dataSet = (DataSetS141)dataThread.Data.DatiSezione;

            ImportedPage pagina = doc.getCurrentPage();

            // This is the table top when no chart is drawn: 13 units above the last position, the
            // same offset the chart itself uses.
            float baseY = doc.getLastPos() - 13f;
            float baseX = doc.getMargineLeft();
            bool mostraGrafico = false;
            bool areNote = false;
            
            // One pass sets both flags. With an empty Emittenti table both stay false, so no
            // chart, no dots and no note are drawn.
            foreach (DataRow dr in dataSet.Emittenti.Rows)
            {
                if (!dr["Rischio"].ToString().Equals("n.a.") && !dr["Rischio"].ToString().Equals("n.c."))
                    mostraGrafico = true;
                if (bool.Parse(dr["Nota"].ToString()))
                    areNote = true;
            }

            if (mostraGrafico)
            {
                //Pongo la basse del grafico 13 pixel sopra il limite inferiore del testo della cornice
                float baseGraficoY = doc.getLastPos() - 13f;
                float baseGraficoX = doc.getMargineLeft() + 70f;
                int altezzaGrafico = 170;
                int larghezzaGrafico = 350;

                AssiCartesiani grafico = new AssiCartesiani(larghezzaGrafico, altezzaGrafico);
                grafico.DocumentPDF = doc;
                grafico.PositionX = baseGraficoX;
                grafico.PositionY = baseGraficoY;
                grafico.ShowGrid = false;
                grafico.AxisXMaximum = 100;
                grafico.AxisXInterval = 10;
                grafico.AxisYMaximum = 11;
                grafico.AxisYInterval = 1;
                grafico.AxisYMultipleValues = true;
                grafico.Datasource = dataSet.Emittenti;
                grafico.DataSourceColumnName_AxisX = "Concentrazione";
                grafico.DataSourceColumnName_AxisY = "RischioCreditoCodice";
                grafico.BackImageFileName = "plotChartGradient_S141.gif";

                grafico.Draw();

                // The last position changes before the table only on this branch, so the note's Y
                // depends on it. With the chart the note is at 147 + table height; without it, at
                // the incoming last position + table height.
                doc.setLastPos(147);

                pagina.Elements.Add(new Label("Rischio Credito", baseGraficoX - 70, baseGraficoY,
                                    100, 12, Globals.OpenTypeFontVerdana, 9, TextAlign.Left, CmykColor.Black));

                pagina.Elements.Add(new Label("Concentrazione", baseGraficoX + larghezzaGrafico + 5, baseGraficoY + altezzaGrafico - 25,
                                    100, 12, Globals.OpenTypeFontVerdana, 9, TextAlign.Left, CmykColor.Black));

                pagina.Elements.Add(new ceTe.DynamicPDF.PageElements.Image(UtilityManager.getAppSetting("pathGraf") + "LegendaS120.jpg",
                                    baseGraficoX + larghezzaGrafico + 4, baseGraficoY + altezzaGrafico - 75, 0.5f));

                // When the chart is drawn, the table moves to the fixed Y 590 instead of the
                // default computed above.
                baseY = 590;
            }


            //rendo DataTable Emittenti
            DatiTabella dati = new DatiTabella();

            //preparo i dati per la creazione della tabella
            dati.CellClear();

            dati.table = dataSet.Emittenti;

            // baseX is the left margin itself; only the chart is offset by 70, never the table.
            Tabella tabella = new Tabella(baseX, baseY);

            tabella.Header = true;
            tabella.Datasource = dati.table;
            tabella.HeaderFont = 8;
            //aggiungo le colonne
            tabella.Colonne.Add(new Colonna("Emittente", "Emittente", 90, TipoAllineamento.SINISTRA, false, 7, false, TipoColonna.IMMAGINE_E_TESTO));
            tabella.Colonne.Add(new Colonna("CtvObbligazionario", "Controvalore<BR>obbligazionario (\x20AC)", 100, TipoAllineamento.DESTRA, false, 7, false));
            tabella.Colonne.Add(new Colonna("CtvAzionario", "Controvalore<BR>azionario (\x20AC)", 80, TipoAllineamento.DESTRA, false, 7, false));
            tabella.Colonne.Add(new Colonna("Concentrazione", "Concentrazione %", 84, TipoAllineamento.DESTRA, true, 7, false));
            tabella.Colonne.Add(new Colonna("Rischio", "Rischio Credito", 108, TipoAllineamento.DESTRA, true, 6, false));
            tabella.Colonne.Add(new Colonna("Rating", "Rating", 50, TipoAllineamento.DESTRA, false, 7, false));

            //disegno la tabella
            tabella.Draw(dati, doc, false);


            // The dots are drawn only together with the chart, using the same 14-unit start and
            // 23-unit row step as writeSezione_old.
            if (mostraGrafico)
            {
                //disegno i punini in tabella
                int conta = 1;
                float f = tabella.Y + 14f;
                float rigaX = doc.getMargineLeft() - 10f;

                foreach (DataRow riga in tabella.Datasource.Rows)
                {
                    pagina.Elements.Add(new ceTe.DynamicPDF.PageElements.Image(UtilityManager.getAppSetting("pathGraf") + "pallino" + conta.ToString() + ".png", rigaX, f, 0.3f));
                    f = f + 23f;
                    conta = conta + 1;
                }
            }

            if (areNote)
                doc.getCurrentPage().Elements.Add(new Label(Resource.Nota_TabellaEmittenti, dati.getX(), doc.getLastPos() + tabella.AltezzaTabella, 500, 30, Globals.OpenTypeFontVerdana, 8));

            doc.setLastPos(900f);
        }
    }
}
