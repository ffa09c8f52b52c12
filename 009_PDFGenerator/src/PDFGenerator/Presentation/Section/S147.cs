/*
 * Renders a currency-weight section in two parts. On the left, a table of currencies and weights
 * is drawn, with a coloured dot and a flag image added on each row. On the right, a butterfly
 * histogram of positive weights is drawn, and a mirrored negative half is added only when a row of
 * PesiValuteNegative has a weight above zero. Colours come from a two-entry dictionary: EUR gets
 * its own colour and every other code shares ALTRE. Axis labels under the chart are placed by hand
 * at fixed x positions, and those positions depend on whether the negative half is present. A
 * coverage footnote and an asterisk in the header appear when total coverage is below 100%.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Data;
using ceTe.DynamicPDF.PageElements;

using ceTe.DynamicPDF;
using GardaZa.Utilities;
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.BusinessLayer;
using PDFGenerator.Presentation.Section.Charts;
using System.Drawing.Drawing2D;
using Color = System.Drawing.Color;

namespace PDFGenerator.Presentation.Section
{
    internal class S147 : ISezione
    {
        private string _testointroduttivo;
        private string _testointroduttivoAlternativo;

        /// <summary>
        /// Shared by all instances; errors during colour lookup and flag loading are logged,
        /// together with the tax code and network.
        /// </summary>
        private static NLog.Logger logger = NLog.LogManager.GetCurrentClassLogger();
        public S147()
        {
        }

        #region ISezione Members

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

        public string TestoIntroduttivoAlternativo
        {
            get
            {
                return _testointroduttivoAlternativo;
            }
            set
            {
                _testointroduttivoAlternativo = value;
            }
        }

        public void writeSezione(DataThread dataThread)
        {
            DocumentPDF doc = dataThread.DocumentPDF;
            FormatNum fnum = new FormatNum();
            Presentation.Section.Tables.DatiTabella datiTabella = new Presentation.Section.Tables.DatiTabella();
            DataSetS147 ds = (DataSetS147)dataThread.Data.DatiSezione;
            ceTe.DynamicPDF.Merger.ImportedPage currPage = doc.getCurrentPage();

            // Reads Copertura from the first totals row and converts it to a percentage; e.g. 0.95
            // becomes 95, which adds the asterisk to the header and adds the footnote. This throws
            // if PesiValuteTotali has no rows.
            double totalePesiStaticTable = Convert.ToDouble(ds.PesiValuteTotali.Rows[0]["Copertura"]) * 100;
            // Setting variables
            int headerTableH = 23;
            int headerTableFontSize = 8;
            int labelHeight = 10;
            int chartWidth = 258;
            int chartHeight = 18;
            int maxWidth = 40;

            // Setta il nuovo titolo
            doc.setSezTitolo(dataThread.SezioneReport.Titolo.Replace("/$Banca$/", dataThread.NomeRete));
            doc.setChapterHeader(dataThread.SezioneReport.TestoIntroduttivo.Replace("/$Banca$/", dataThread.NomeRete),0,520,8);

            //Fill static table class with necessary information
            datiTabella.table = ds.PesiValuteTotali;

            Presentation.Section.Tables.Tabella tabella = new Presentation.Section.Tables.Tabella();
            tabella.LineeTabella = false;
            tabella.Y = doc.getLastPos();
            tabella.X = doc.getMargineLeft();
            tabella.Header = true;
            tabella.SaltoPagina = false;
            tabella.AltezzaCella = headerTableH;
            tabella.Datasource = datiTabella.table;

            datiTabella.setHeaderDim(headerTableH);
            datiTabella.setHeaderFont(headerTableFontSize);

            // The Pallino and Bandiera columns use the image-and-text type; the dots and flags
            // themselves are added separately in the loop below.
            tabella.Colonne.Add(new Presentation.Section.Tables.Colonna("Pallino", "Valuta", 40, Presentation.Section.Tables.TipoAllineamento.SINISTRA, false, headerTableFontSize, false, Presentation.Section.Tables.TipoColonna.IMMAGINE_E_TESTO));            
            tabella.Colonne.Add(new Presentation.Section.Tables.Colonna("Bandiera", "", 30, Presentation.Section.Tables.TipoAllineamento.SINISTRA, false, headerTableFontSize, false, Presentation.Section.Tables.TipoColonna.IMMAGINE_E_TESTO));
            tabella.Colonne.Add(new Presentation.Section.Tables.Colonna("Valuta", "", 100, Presentation.Section.Tables.TipoAllineamento.SINISTRA, false, headerTableFontSize, false));
            tabella.Colonne.Add(new Presentation.Section.Tables.Colonna("Peso", "Peso %" + (totalePesiStaticTable < 100? " *" : ""), 80, Presentation.Section.Tables.TipoAllineamento.DESTRA, false, headerTableFontSize, false));
            tabella.Draw(datiTabella, doc, false);

            // Setting remaining table positions
            float currX = doc.getMargineLeft();
            float currY = (float)doc.getLastPos() + 40;

            // Get colors dictionary
            Dictionary<string, Color> colori = getColorCurrencies();
            Color c;

            // Get path for thumbnail images
            string pathFlags = UtilityManager.getAppSetting("pathGraf") + "\\Flags\\";

            // Stampa pallini e bandiere
            int colH = 21;
            // The baseline for the first data row is the table top plus 7 plus 21, just below the
            // header; each row then steps by 23. The dot is drawn 5 units above this baseline and
            // the flag 10 units above it.
            float i = tabella.Y + 7 + colH;
            foreach (DataRow dr in ds.PesiValuteTotali.Rows)
            {
                try
                {
                    // Only EUR is looked up under its own key; any other currency uses ALTRE, and
                    // any exception also falls back to ALTRE after logging.
                    if (dr["VALUTA"].ToString().ToUpper() == "EUR")
                    {
                        c = colori[dr["VALUTA"].ToString().ToUpper()];

                    }
                    else
                    {
                        c = colori["ALTRE"];
                    }
                }
                catch (Exception e)
                {
                    logger.Error("colori"+e.Message+dataThread.CodiceFiscale+dataThread.Rete);
                    c = colori["ALTRE"];
                }

                RgbColor rgbC = new RgbColor(c.R, c.G, c.B);

                // Print circle
                Circle circle = new Circle(doc.getMargineLeft() + 2, (float)i - 5, 5.6577086f, rgbC, rgbC);
                currPage.Elements.Add(circle);

                // Print flags
                try
                {
                    // The flag is drawn at scale 0.41. If the image cannot be added, the error is
                    // logged and the row keeps its dot without a flag.
                    currPage.Elements.Add(new ceTe.DynamicPDF.PageElements.Image(pathFlags + dr["VALUTA"].ToString().ToUpper()+".png", doc.getMargineLeft() + 25 , i - 10, 0.41f ));
                }
                catch (Exception e)
                {
                    logger.Error(e.Message+"1"+dataThread.CodiceFiscale+dataThread.Rete);
                }

                i += headerTableH;

            }

            if (totalePesiStaticTable < 100)
                currPage.Elements.Add(new ceTe.DynamicPDF.PageElements.Label("(*) Grado di copertura: "+fnum.ConvertNum(totalePesiStaticTable)+"%", doc.getMargineLeft()  , i , 180, 10, Globals.OpenTypeFontVerdana, 7));
            
            doc.setLastPos(0);
            

            // INIZIO ISTOGRAMMA
            // ----------------------

            List<IValoriSerie> listNeg = new List<IValoriSerie>();
            List<IValoriSerie> listPos = new List<IValoriSerie>();
            // Becomes true only when some row of PesiValuteNegative has a weight above zero; rows
            // with zero or lower weights alone leave the chart single-sided.
            bool negativePesi = false;

            foreach (DataRow dr in ds.PesiValuteNegative.Rows)
            {
                IValoriSerie value = new IValoriSerie();
                value.chiave = dr["VALUTA"].ToString();
                value.valore = Convert.ToDecimal(dr["Peso"]);

                if (value.valore > 0)
                    negativePesi = true;

                // Starts as ALTRE and is replaced only for EUR, the same rule as the table dots.
                Color _c = colori["ALTRE"];
                try
                {
                    if (value.chiave == "EUR")
                    {
                        _c = colori[value.chiave];
                    }
                   
                }
                catch (Exception e)
                {
                    logger.Error(e.Message +" "+ value.chiave);
                }

                value.colore = _c;
                listNeg.Add(value);
            }

            double valueMaggiore = 0;
            foreach (DataRow dr in ds.PesiValutePositive.Rows)
            {
                IValoriSerie value = new IValoriSerie();
                value.chiave = dr["VALUTA"].ToString();
                value.valore = Convert.ToDecimal(dr["Peso"]);
                if (Convert.ToDouble(value.valore) > valueMaggiore)
                    valueMaggiore = Convert.ToDouble(value.valore);

                Color _c = colori["ALTRE"];
                try
                {
                    if (value.chiave == "EUR")
                    {
                        _c = colori[value.chiave];
                    }
                }
                catch (Exception e)
                {
                    logger.Error(e.Message + " " + value.chiave+dataThread.CodiceFiscale+dataThread.Rete);
                }
                value.colore = _c;
                listPos.Add(value);
            }

            // Height grows with the table's row count; e.g. 4 rows give 24 × 4.5 = 108. Width is
            // 500 for a single-sided chart and 250 when both halves are shown.
            double _height = (double)(24 * (tabella.Datasource.Rows.Count + 0.5));
            double _width = 500;
            if (negativePesi)
                _width = 250;

            // Creazione chart
            IstoFarfallaS110 graficoIstogramma = new IstoFarfallaS110(_width, _height);
            graficoIstogramma.DocumentPDF = doc;
            graficoIstogramma.PositionX = 290;
            // The chart is placed at x 290, to the right of the table, starting 15 units below the
            // table top.
            graficoIstogramma.PositionY = Convert.ToInt32(tabella.Y + 15);
            graficoIstogramma.AxisY_Hide = false;
            graficoIstogramma.AxysX_Increment = Convert.ToDecimal(0.5);

            SerieIstoFarfallaS110 serieN = new SerieIstoFarfallaS110();
            if (negativePesi)
            {
                serieN.Name = "PesoNegativo";
                serieN.Values = listNeg;
                // The two halves overlap slightly: the negative series spans 1% to 51.7% of the
                // area and the positive series starts at 49.3%. Without negatives, the positive
                // series takes the left slot.
                serieN.ElementPosition = new Dundas.Charting.WebControl.ElementPosition(1, -2, 50.7f, 105);
                // Reversing the Y axis makes the negative bars grow leftwards from the shared
                // centre.
                serieN.ReverseAxisY = true;
                serieN.ShowLabelAsValue = false;
                serieN.AxisY_MaximumValue = 100;
                serieN.Axisy_Interval = 20;
            }

            SerieIstoFarfallaS110 serie = new SerieIstoFarfallaS110();
            serie.Name = "PesoPositivo";
            serie.Values = listPos;
            if (negativePesi)
                serie.ElementPosition = new Dundas.Charting.WebControl.ElementPosition(49.3f, -2, 50.7f, 105);
            else
                serie.ElementPosition = new Dundas.Charting.WebControl.ElementPosition(1, -2, 50.7f, 105);
            serie.Axisy_Interval = 20;
            serie.AxisY_MaximumValue = 100;
            serie.ShowLabelAsValue = false;
            
            // The negative series is added first so that it comes before the positive one in
            // SerieList.
            if (negativePesi)
                graficoIstogramma.SerieList.Add(serieN);

            graficoIstogramma.SerieList.Add(serie);
            graficoIstogramma.Draw();

            // Print background
            currPage.Elements.Add(new ceTe.DynamicPDF.PageElements.Rectangle(290.5f, (float)(tabella.Y + _height), chartWidth, chartHeight, RgbColor.LightGrey, RgbColor.LightGrey));

            // Print labels
            // Print label0
            float xGap = 23.5f;
            if (negativePesi)
            {
                // Labels -20 to -100 are placed leftwards from 407.5 in steps of 23.5; e.g. x = -1
                // is at 384 and x = -5 is at 290.
                for (int x = -1; x >= -5; x--)
                {
                    currPage.Elements.Add(new ceTe.DynamicPDF.PageElements.Label((serieN.Axisy_Interval * x).ToString(), 407.5f + xGap * x, (float)(tabella.Y + _height), maxWidth, labelHeight, Globals.OpenTypeFontVerdana, headerTableFontSize, TextAlign.Center, RgbColor.Black));
                }
            }           

            if (negativePesi)
                currPage.Elements.Add(new ceTe.DynamicPDF.PageElements.Label("0", 414.5f, (float)(tabella.Y + _height), maxWidth, labelHeight, Globals.OpenTypeFontVerdana, headerTableFontSize, TextAlign.Center, RgbColor.Black));
            else
            {
                currPage.Elements.Add(new ceTe.DynamicPDF.PageElements.Label("0", 294.5f, (float)(tabella.Y + _height), maxWidth, labelHeight, Globals.OpenTypeFontVerdana, headerTableFontSize, TextAlign.Center, RgbColor.Black));
                // Without a negative half, the step is doubled to 47 so that five labels span the
                // full width, ending at 294.5 + 235 = 529.5.
                xGap = xGap * 2;
            }


            // Print labels
            for (int x = 1; x <= 5; x++)
            {
                // With both halves, the positive labels run from 414.5 in steps of 23.5, ending at
                // 532 for 100.
                if (negativePesi)
                    currPage.Elements.Add(new ceTe.DynamicPDF.PageElements.Label((serie.Axisy_Interval * x).ToString(), 414.5f + xGap * x, (float)(tabella.Y + _height), maxWidth, labelHeight, Globals.OpenTypeFontVerdana, headerTableFontSize, TextAlign.Center, RgbColor.Black));
                else
                    currPage.Elements.Add(new ceTe.DynamicPDF.PageElements.Label((serie.Axisy_Interval * x).ToString(), 294.5f + xGap * x, (float)(tabella.Y + _height), maxWidth, labelHeight, Globals.OpenTypeFontVerdana, headerTableFontSize, TextAlign.Center, RgbColor.Black));

            }

            // FINE ISTOGRAMMA
            // ----------------------

        }

        /// <summary>
        /// Holds only EUR and ALTRE; indexing any other key throws, which is why callers index only
        /// these two.
        /// </summary>
        private Dictionary<string, Color> getColorCurrencies()
        {
            Dictionary<string, Color> dictionary = new Dictionary<string, Color>();
            dictionary.Add("EUR", Color.FromArgb(217, 81, 33));
            dictionary.Add("ALTRE", Color.FromArgb(131, 188, 180));
            return dictionary;
        }
    }
}
#endregion 
