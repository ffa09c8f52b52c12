/*
 * Renders the financial-risk section: a four-column table, a bubble chart from Pallini, row
 * symbols beside the table, a shaded pointer whose height follows the client's VaR with its risk
 * class, and a legend image. writeSezione reads the VaR from the first
 * RischioPatrimonioFinanziario row and draws the table. It then reuses the same DatiTabella for
 * the RischioDiversificazione rows, so writeMarker places its symbols with the layout set for the
 * table. The chart's Y maximum sets the scale for the pointer, and MarkPosition maps the VaR to
 * one of five classes. The page position is then moved past the drawn block.
 */
using PDFGenerator.BusinessLayer;
using ceTe.DynamicPDF;
using System.Data;
using System.Web.UI;
using System;
using System.Drawing;
using PDFGenerator.BusinessLayer.DataSection;
using ceTe.DynamicPDF.Merger;
using Dundas.Charting.WebControl;
using ceTe.DynamicPDF.PageElements;
using PDFGenerator.Presentation.Section.Tables;
using PDFGenerator.Presentation.Section.Charts;
using GardaZa.Utilities;
using System.Reflection;
using Rectangle = ceTe.DynamicPDF.PageElements.Rectangle;
using Image = ceTe.DynamicPDF.PageElements.Image;
using Label = ceTe.DynamicPDF.PageElements.Label;

namespace PDFGenerator.Presentation.Section
{
    class S146 : ISezione
    {
        private string _header = "";
        /// <summary>
        /// writeSezione takes its intro text from dataThread.SezioneReport, not from this field.
        /// </summary>
        string _testoIntroduttivo = string.Empty;
        string _testoChiusura = string.Empty;
        private TipoReport _tipologiaReport;

        public S146()
        {

        }

        public string Header
        {
            get
            {
                return _header;
            }
            set
            {
                _header = value;
            }
        }


        public TipoReport TipologiaReport
        {
            get { return _tipologiaReport; }
            set { _tipologiaReport = value; }
        }


        public string TestoIntroduttivo
        {
            get { return _testoIntroduttivo; }
            set { _testoIntroduttivo = value; }
        }

        public string TestoChiusura
        {
            get { return _testoChiusura; }
            set { _testoChiusura = value; }
        }

        public void writeSezione(PDFGenerator.BusinessLayer.DataThread dataThread)
        {

            DocumentPDF document = dataThread.DocumentPDF;

            // Non-FP contracts need 320 points free, or the section starts on a new page.
            if (dataThread.TipoContratto != TipoContratto.FP)
                if (document.checkMargin(320)) document.addPage();

            float x1 = 50;
            float x2 = 120;
            float x3 = 320;


            float Altezza = x3 - x1 + 3;
            float textsize = 9F;

            float lessonTex = 11;
            // Height of the VaR pointer box; its rotated square tip has side 58/1.414, about 41,
            // so its diagonal matches this height.
            float _heightConsigIlµ = 58f;

            // Height of the chart band; the table starts 10 points below it, and the pointer scale
            // spans this height less 40.
            int HeightBalance = 160;

            float HeightConsillIlµ = HeightBalance - 40;

            DatiTabella datasource = new DatiTabella();
            DataSetS146 dati_s146 = (DataSetS146)dataThread.Data.DatiSezione;
            ceTe.DynamicPDF.Merger.ImportedPage imported_page = document.getCurrentPage();

            document.setSezTitolo(dataThread.SezioneReport.Titolo);

            string testoIntro = dataThread.SezioneReport.TestoIntroduttivo;

            document.setChapterHeader(testoIntro, 0, 520, 8);
            document.setHeaderSpace(15);

            // var drives the pointer's height and varTemp drives its class and label; both start
            // from the first row's Var, or 0 when there are no rows.
            double var = 0;
            double varTemp = 0;

            if (dati_s146.RischioPatrimonioFinanziario.Rows.Count != 0)
                varTemp = Convert.ToDouble(dati_s146.RischioPatrimonioFinanziario.Rows[0]["Var"]);

            var = varTemp;

            // Professional clients in risk area 5 with a VaR of 27 or more are drawn at 45 and
            // labelled as 50.
            if (dataThread.IsProffesionalClient && dataThread.RiskArea == 5)
            {
                if (varTemp >= 27)
                {
                    var = 45;
                    varTemp = 50;
                }
            }

            datasource.table = dati_s146.Tables["RischioDiversificazioneTable"];

            datasource.setIsLinee(1);
            datasource.setHeader();
            // Column widths in order, 512 points in all, for the RischioDiversificazioneTable
            // columns.
            datasource.setCell(152, TextAlign.Center, Globals.OpenTypeFontVerdana, false);
            datasource.setCell(100, TextAlign.Justify, Globals.OpenTypeFontVerdana, false);
            datasource.setCell(140, TextAlign.Justify, Globals.OpenTypeFontVerdana, false);
            datasource.setCell(120, TextAlign.Justify, Globals.OpenTypeFontVerdana, false);
            datasource.setY(document.getLastPos() + HeightBalance + 10);
            datasource.setX(document.getMargineLeft());
            datasource.setIsRet();
            datasource.setCellSpace(0);

            Tabella table = new Tabella();
            document.InsertTable(table.getTabella(datasource));

            // The same DatiTabella keeps its Y and row height, so writeMarker lines its symbols up
            // with the rows just drawn.
            datasource.table = dati_s146.Tables["RischioDiversificazione"];
            writeMarker(document, datasource);

            float y = datasource.GetRowDim() * datasource.getNumRow();

            DatiGrafico dati = new DatiGrafico();
            dati.dataTab = datasource.table;
            // dataTab refers to the dataset's table, so removing Copertura also changes that
            // table.
            dati.dataTab.Columns.Remove(dati.dataTab.Columns["Copertura"]);
            dati.setHeight(HeightBalance);
            dati.setWidth(250);

            Pallini pallini = new Pallini();

            Dundas.Charting.WebControl.Chart chart = pallini.getGrafico(dati, dataThread);
            // The chart's Y maximum becomes the full-scale VaR for the pointer below.
            double maxZoomInto = pallini.AxisY_Maximum;
            document.InsertGrafico(chart, document.getMargineLeft() + 110, document.getLastPos() - 5);
            y = y + HeightBalance + 40;

            Rectangle rectAround_S146;
            FormatNum format = new FormatNum();
            float position = document.getLastPos() - 5;

            if (dati_s146.RischioPatrimonioFinanziario.Rows.Count != 0)
            {

                // Only the class and label value is capped at the chart maximum; the position
                // still uses the uncapped var.
                if (varTemp > maxZoomInto)
                    varTemp = maxZoomInto;

                // Points per VaR unit. With maxZoomInto 20 and var 10: scale 6, height 120 − 2.2 =
                // 117.8, marker at position − 29 + 117.8 − 60, that is position + 28.8; a higher
                // VaR moves the pointer up the page.
                float CostanteProporzionale = HeightConsillIlµ / Convert.ToSingle(maxZoomInto);
                HeightConsillIlµ = HeightConsillIlµ - Convert.ToSingle(0.22 * var);
                float PosizioneMarcatore = position - _heightConsigIlµ / 2 + HeightConsillIlµ - Convert.ToSingle(var) * CostanteProporzionale;

                // Grey box 85 points wide, then a square turned 45° at its right end that forms
                // the tip.
                imported_page.Elements.Add(new Rectangle(document.getMargineLeft() + 5, PosizioneMarcatore, x2 - 35, _heightConsigIlµ, 0, new RgbColor(Convert.ToByte("232"), Convert.ToByte("236"), Convert.ToByte("237"))));
                rectAround_S146 = new Rectangle(document.getMargineLeft() + x2 - 30, PosizioneMarcatore, _heightConsigIlµ / 1.414f, _heightConsigIlµ / 1.414f, 0, new RgbColor(Convert.ToByte("232"), Convert.ToByte("236"), Convert.ToByte("237")));
                rectAround_S146.Angle = 45;
                imported_page.Elements.Add(rectAround_S146);

                imported_page.Elements.Add(new Label("Profilo finanziario:", document.getMargineLeft() + 10, PosizioneMarcatore + 2, x2 + 70, lessonTex, Globals.OpenTypeFontVerdana, textsize));

                string descrVaR = " ";

                // The class comes from varTemp, so the capped or overridden value picks the
                // wording.
                switch (MarkPosition(Convert.ToSingle(varTemp)))
                {
                    case 0:
                        descrVaR = "Prudente";
                        break;
                    case 1:
                        descrVaR = "Moderato";
                        break;
                    case 2:
                        descrVaR = "Equilibrato";
                        break;
                    case 3:
                        descrVaR = "Dinamico";
                        break;
                    case 4:
                        descrVaR = "Aggressivo";
                        break;
                    default:
                        break;
                }

                // The class number is shown one-based: class 0 prints as "Prudente (1)".
                imported_page.Elements.Add(new Label(descrVaR + " (" + (MarkPosition(Convert.ToSingle(varTemp)) + 1).ToString() + ")", document.getMargineLeft() + 10, PosizioneMarcatore + 23, x2 + 70, lessonTex, Globals.OpenTypeFontVerdana, textsize));

                imported_page.Elements.Add(new Label("(VaR " + format.ConvertNum(varTemp) + "%)", document.getMargineLeft() + 10, PosizioneMarcatore + 44, x2 + 70, lessonTex, Globals.OpenTypeFontVerdana, textsize));

            }
            
            string nome_risorsa = GardaZa.Utilities.UtilityManager.getAppSetting("LegendaDiversificazioneLarge");
            Assembly a = Assembly.GetExecutingAssembly();
            System.IO.Stream s = a.GetManifestResourceStream(nome_risorsa);
            // Legend image named by an app setting, read from the assembly's resources and drawn
            // at half scale to the right.
            imported_page.Elements.Add(new Image(s, document.getMargineLeft() + 370, document.getLastPos() + 85, 0.5f));

            document.setLastPos(y);

            // For non-FP contracts the position is pushed to 900, replacing y.
            if (dataThread.TipoContratto != TipoContratto.FP)
                document.setLastPos(900f);

        }

        /// <summary>
        /// Maps a VaR to class 0–4 using the thresholds sVar1 to sVar4, each band open below and
        /// closed above; a value exactly equal to sVar1 matches no test and stays at 0.
        /// </summary>
        private int MarkPosition(float var)
        {
            int esitoPos = 0;

            if (var < Convert.ToDouble(SoglieVar.sVar1))
                esitoPos = 0;

            if (Convert.ToDouble(SoglieVar.sVar1) < var &&
                var <= Convert.ToDouble(SoglieVar.sVar2))
                esitoPos = 1;

            if (Convert.ToDouble(SoglieVar.sVar2) < var &&
                var <= Convert.ToDouble(SoglieVar.sVar3))
                esitoPos = 2;

            if (Convert.ToDouble(SoglieVar.sVar3) < var &&
                var <= Convert.ToDouble(SoglieVar.sVar4))
                esitoPos = 3;

            if (Convert.ToDouble(SoglieVar.sVar4) < var)
                esitoPos = 4;

            return esitoPos;
        }

        /// <summary>
        /// Draws a black symbol at the left margin for each recognised row, comparing the trimmed,
        /// lower-cased Patrimonio label. The first five labels get a diamond, the overall total a
        /// square, and the last two labels a circle. The offset starts one row height below the
        /// table's Y and grows only after a symbol is drawn, so rows with other labels get no
        /// symbol and do not advance it.
        /// </summary>
        private void writeMarker(DocumentPDF document, DatiTabella datasource)
        {
            ceTe.DynamicPDF.Merger.ImportedPage imported_page = document.getCurrentPage();
            float dims = datasource.GetRowDim();
            float y = datasource.getY();
            Rectangle marcatore;

            foreach (DataRow r in datasource.table.Rows)
            {
                switch (r["Patrimonio"].ToString().Trim().ToLower())
                {
                    case "patrimonio banca eltara":
                    case "patrimonio eltara":
                    case "patrimonio galvonex invest":
                    case "patrimonio san paolo invest":
                    case "patrimonio attuale":

                        // A 7.07-point square turned 45° gives a diamond about 10 points across.
                        marcatore = new Rectangle(document.getMargineLeft(), y - 5 + dims, 7.0721354F, 7.0721354F, 0, new RgbColor(Convert.ToByte("0"), Convert.ToByte("0"), Convert.ToByte("0")));
                        marcatore.Angle = 45;
                        imported_page.Elements.Add(marcatore);
                        dims += datasource.GetRowDim();
                        break;

                    case "patrimonio complessivo":
                        marcatore = new Rectangle(document.getMargineLeft() - 4, y - 4 + dims, 8, 8, 0, new RgbColor(Convert.ToByte("0"), Convert.ToByte("0"), Convert.ToByte("0")));
                        imported_page.Elements.Add(marcatore);
                        dims += datasource.GetRowDim();
                        break;

                    case "patrimonio altri istituti":
                    case "patrimonio prospettico":

                        marcatore = new Rectangle(document.getMargineLeft() - 5, y - 5 + dims, 10, 10, 0, new RgbColor(Convert.ToByte("0"), Convert.ToByte("0"), Convert.ToByte("0")));
                        // A corner radius of half the side turns the 10-point square into a
                        // circle.
                        marcatore.CornerRadius = 5;
                        imported_page.Elements.Add(marcatore);
                        dims += datasource.GetRowDim();
                        break;

                    default:
                        break;
                }

            }

        }

    }
}
