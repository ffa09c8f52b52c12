/*
 * Renders the risk-adequacy section of the PDF from the DataSetS132 in the DataThread. It writes
 * the intro text with placeholders filled in, the profile and profile-date tables, a detail
 * paragraph, a market-versus-credit-risk chart and a monitoring table with an OK/not-OK flag image
 * for each indicator. Every element is placed relative to the DocumentPDF's running position
 * (getLastPos/setLastPos), so the order of steps matters. For profile "A" with positive limits,
 * grey shapes and labels mark the limits on the chart, and the section always ends by starting a
 * new page.
 */
using System;
using System.Data;
using System.IO;
using System.Reflection;
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.PageElements;
using ceTe.DynamicPDF.Imaging;
using ceTe.DynamicPDF.Merger;
using ceTe.DynamicPDF.Forms;
using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.Utils;


using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.Presentation.Section.Tables;
using PDFGenerator.Presentation.Section.Charts;

using System.Data.Common;

namespace PDFGenerator.Presentation.Section
{
    internal class S132 : ISezione
    {
        private string _titolo = string.Empty;
        public string Titolo
        {
            get { return _titolo; }
            set { _titolo = value; }
        }
        
        private string _testointroduttivo = string.Empty;
        public string TestoIntroduttivo
        {
            get { return _testointroduttivo; }
            set { _testointroduttivo = value; }
        }

        public S132()
        {
        }

        /// <summary>
        /// Takes its texts from dataThread.SezioneReport, not from this class's properties.
        /// DatiSezione must be a DataSetS132 with at least one DatiGrafico row and one Indicatori
        /// entry, otherwise a cast or index exception is thrown.
        /// </summary>
        public void writeSezione(DataThread dataThread)
        {
            DocumentPDF doc = dataThread.DocumentPDF;
            doc.setSezTitolo(dataThread.SezioneReport.Titolo);

            String textHeader = dataThread.SezioneReport.TestoIntroduttivo;
            string textDetail = dataThread.SezioneReport.TestoIntroduttivoAlternativo;
            // For professional clients both texts are replaced by fixed wording, so whatever
            // SezioneReport supplied is ignored.
            if (dataThread.IsProffesionalClient) {
                textHeader = "In questo capitolo si fornisce un’analisi sulla rischiosità del portafoglio attualmente da lei detenuto presso /$Banca$/, confrontandone il livello di rischio - in termini di Rischio Mercato (VaR) e di Rischio Credito - con i limiti massimi associati al suo profilo, individuato da Eltara sulla base delle informazioni da lei rese nel questionario di profilatura.";
                textDetail = "Nel grafico l’area di adeguatezza (in bianco) individua i casi in cui i livelli di Rischio Mercato e di Rischio Credito sono inferiori ai livelli massimi associati al suo profilo finanziario. L’area di non adeguatezza è indicata in grigio. La classe di Rischio Credito viene attribuita soltanto ad alcune tipologie di strumenti finanziari: per gli altri strumenti viene rappresentata come “non applicabile”. Nel complesso, gli strumenti presenti nel suo portafoglio ai quali non è stata attribuita una classe di Rischio Credito mitigano la stima di Rischio Credito del portafoglio complessivo.";
            }
             // The network name fills /$Banca$/ in both texts before the s132_tempTestoAlt
             // variable value is spliced into the detail text.
             textHeader = textHeader.Replace("/$Banca$/", dataThread.NomeRete);
             textDetail = textDetail.Replace("/$Banca$/", dataThread.NomeRete);
             string tempTextAlt = SimpleTextGenerator.GetVariableValue("s132_tempTestoAlt", dataThread);
             textDetail = textDetail.Replace("/$s132_tempTestoAlt$/", tempTextAlt);
            // The original placeholders are already consumed above, so this branch only reaches
            // /$Banca$/ brought in by the spliced variable: one fixed name when Rete is "F",
            // another for any other value.
            if (dataThread.Rete == "F")
                textDetail = textDetail.Replace("/$Banca$/", "Eltara");
            else
                textDetail = textDetail.Replace("/$Banca$/", "Galvonex Invest");
            doc.setChapterHeader(textHeader, 0, 520, 8);
            DataSetS132 dt = (DataSetS132)dataThread.Data.DatiSezione;

            // scrivo le tabelle che rappresentano il profilo
            string PostString = SimpleTextGenerator.ProduceText(this, "S132BottomLabel", dataThread, null);

            // Both two-column tables share one layout: a 200-point bold label column and a
            // 312-point value column, at 8 points, from the left margin.
            DatiTabella tableDataSource = new DatiTabella();
            tableDataSource.table = dt.Tables["ProfiloRischio"];
            tableDataSource.setCell(200, TextAlign.Left, Globals.OpenTypeFontVerdanaB, false, 8);
            tableDataSource.setCell(312, TextAlign.Left, Globals.OpenTypeFontVerdana, false, 8);

            tableDataSource.setX(doc.getMargineLeft());
            Tabella tabella = new Tabella();

            DatiTabella tableDataSourceDate = new DatiTabella();
            tableDataSourceDate.table = dt.Tables["ProfiloDate"];
            tableDataSourceDate.setCell(200, TextAlign.Left, Globals.OpenTypeFontVerdanaB, false, 8);
            tableDataSourceDate.setCell(312, TextAlign.Left, Globals.OpenTypeFontVerdana, false, 8);
            
            tableDataSourceDate.setX(doc.getMargineLeft());
            Tabella tabellaDate = new Tabella();


            // The date table's Y is the position after the profile table plus the row count plus
            // 14; e.g. lastPos 300 and getNumRow() 4 give 304, so the date table starts at 318.
            tableDataSource.setY(doc.getLastPos() - 5);
            doc.InsertTable(tabella.getTabella(tableDataSource));
            float fatteneti = doc.getLastPos() + tableDataSource.getNumRow();
            float gul = fatteneti + 14;
            tableDataSourceDate.setY(gul);
            doc.InsertTable(tabellaDate.getTabella(tableDataSourceDate));

            doc.setHeaderSpace(35);

			// Inverto i vari pezzi della pagina, prima scrivo i dati 
			// poi carico il grafico.
			doc.writeText(doc.getMargineLeft() - 5, doc.getLastPos(),
				textDetail, 8, 520, TextAlign.Justify);
            // The detail text is written before the chart, then the position is set to 40, and the
            // chart and every overlay coordinate below are measured from it.
            doc.setLastPos(40);

			ImportedPage page = doc.getCurrentPage();

			// All four limits follow one rule on row 0 only. If the ...Str column is non-null, the
			// value is -1 when it reads "N.A." in any letter case and stays 0 otherwise. The
			// numeric column is read only when ...Str is DBNull.
			DataTable dtc = dt.Tables["DatiGrafico"];
			int _RiskCreditAreaID = 0;
			if (dtc.Rows[0]["ClasseRischioCreditoStr"] != System.DBNull.Value) {
				if (dtc.Rows[0]["ClasseRischioCreditoStr"].ToString().ToUpper() == "N.A.")
					_RiskCreditAreaID = -1;
			} else {
				_RiskCreditAreaID = Convert.ToInt32(dtc.Rows[0]["ClasseRischioCredito"]);
			}
			double _RiskMarketArea = 0;
			if (dtc.Rows[0]["RischioMercatoStr"] != System.DBNull.Value) {
				if (dtc.Rows[0]["RischioMercatoStr"].ToString().ToUpper() == "N.A.")
					_RiskMarketArea = -1;
			} else {
				_RiskMarketArea = Convert.ToInt32(dtc.Rows[0]["RischioMercato"]);
			}
            decimal _RiskMarketMaxArea = 0;
            if(dtc.Rows[0]["RischioMercatoMaxStr"] != System.DBNull.Value)
                {
                    if (dtc.Rows[0]["RischioMercatoMaxStr"].ToString().ToUpper() == "N.A.")
                        _RiskMarketMaxArea = -1;
                }
            else
                {
                    _RiskMarketMaxArea = Convert.ToDecimal(dtc.Rows[0]["RischioMercatoMax"]);
                }
            int _RiskCreditMaxArea = 0;
			if (dtc.Rows[0]["RischioCreditoMaxStr"] != System.DBNull.Value) {
				if (dtc.Rows[0]["RischioCreditoMaxStr"].ToString().ToUpper() == "N.A.")
					_RiskCreditMaxArea = -1;
			} else {
				_RiskCreditMaxArea = Convert.ToInt32(dtc.Rows[0]["RischioCreditoMax"]);
			}
			// The chart is inserted 60 points right of the margin; grafico.Height is reused below
			// to place the credit marker and the monitoring table.
			GraficoS132 grafico = new GraficoS132();
            grafico.Datasource = dtc;
			doc.InsertGraficoS132(grafico.ToPage(dataThread), 
				doc.getMargineLeft() + 60, doc.getLastPos());
			// An "N.A." (-1) or zero limit on either axis suppresses the whole overlay.
			if (dtc.Rows[0]["Profilo"].ToString() == "A" && _RiskMarketMaxArea > 0 && _RiskCreditMaxArea > 0) {
				float graficoBaseYFix = 157.0f;
                float yFactor = 5.0f;
                float yOffset = 6.0f;
                if (dataThread.IsProffesionalClient && dataThread.RiskArea == 5) {
                    yFactor = 3.2f;
                    yOffset = -9.0f;
                    _RiskMarketMaxArea = 50;
                }
                // Y decreases, moving the marker up the page, as the VaR limit grows: lastPos 100
                // and limit 10 give 100 + 157 - 50 - 6 = 201. A professional client in risk area 5
                // gets limit 50, factor 3.2 and offset -9: 100 + 157 - 160 + 9 = 106.
                float Y = doc.getLastPos() + graficoBaseYFix - yFactor * (float)_RiskMarketMaxArea - yOffset;


                // A 20-point grey square rotated 45 degrees makes a diamond pointer. Its diagonal,
                // about 28.3 points, sets the height of the band to its left and of the labels
                // inside it, the last of which prints the limit used for Y.
                Rectangle altoQuadrato = new Rectangle(
					doc.getMargineLeft() + 55, Y, 20, 20, new RgbColor(234, 234, 234), new RgbColor(234, 234, 234));

				altoQuadrato.Angle = 45f;
				page.Elements.Add(altoQuadrato);
				Rectangle l1 = new Rectangle(doc.getMargineLeft() + 0, Y, 55,
					altoQuadrato.Width * 1.414f,
					new RgbColor(234, 234, 234), new RgbColor(234, 234, 234));
				page.Elements.Add(l1);

                FormatNum fm = new FormatNum();
                page.Elements.Add(new Label("Rischio Mercato",
                    doc.getMargineLeft() + 2, Y + 2, 80,
                    altoQuadrato.Width * 1.414f,
                    Globals.OpenTypeFontVerdana, 6));
                page.Elements.Add(new Label("(VaR) massimo",
                    doc.getMargineLeft() + 2, Y + 10, 80,
                    altoQuadrato.Width * 1.414f,
                    Globals.OpenTypeFontVerdana, 6));
                page.Elements.Add(new Label("(" + fm.ConvertNum(_RiskMarketMaxArea)  + "%)",
                    doc.getMargineLeft() + 14, Y + 18, 80,
                    altoQuadrato.Width * 1.414f,
                    Globals.OpenTypeFontVerdana, 6));


				float XfromRiskCredit = 0;
				float YfromPage = doc.getLastPos();
				page.Elements.Add(new Rectangle(437, YfromPage + 100, 20, 8, CmykColor.Black,
					new RgbColor(234, 234, 234), 0.3f));
                page.Elements.Add(new Label("Area di non adeguatezza",
					460, YfromPage + 100, 160, 10, Globals.OpenTypeFontVerdana,
					7, TextAlign.Left, CmykColor.Black));

				page.Elements.Add(new Rectangle(437, YfromPage + 100 + 13, 20, 8,
					CmykColor.Black,
					CmykColor.White, 0.3f));
				page.Elements.Add(new Label("Area di adeguatezza",
					460, YfromPage + 100 + 13, 160, 10, Globals.OpenTypeFontVerdana,
					7, TextAlign.Left, CmykColor.Black));

                // The axis caption moves 80 points lower (offset 87 instead of 7) in the
                // professional area-5 case, matching the rescaled marker.
                int e15 = 7 + 
                    ((dataThread.IsProffesionalClient && dataThread.RiskArea == 5) ? 80 : 0);
			    page.Elements.Add(new Label("Rischio Mercato (VaR%)",
					doc.getMargineLeft(), YfromPage + e15, 120, 12,
					Globals.OpenTypeFontVerdana, 7, TextAlign.Left, CmykColor.Black));

				page.Elements.Add(new Label("Rischio Credito",
					420, YfromPage + 159, 100, 8,
					Globals.OpenTypeFontVerdana, 7, TextAlign.Left, CmykColor.Black));

				// Credit classes 1, 2 and 3 map to fixed offsets 152, 222 and 296 from the margin;
				// any other class leaves X at 0.
				if (_RiskCreditMaxArea == 1) {
					XfromRiskCredit = doc.getMargineLeft() + 152;
				} else if (_RiskCreditMaxArea == 2) {
					XfromRiskCredit = doc.getMargineLeft() + 222;
				} else if (_RiskCreditMaxArea == 3) {
					XfromRiskCredit = doc.getMargineLeft() + 296;
				}
				// The credit marker hangs at the chart's bottom edge. It is a 55 by 25 grey box
				// with two bars rotated about 19 and 340 degrees forming a peak, plus labels
				// ending with the class name.
				float height = doc.getLastPos() + grafico.Height;
               

				Rectangle l2 = new Rectangle(XfromRiskCredit, height, 55, 25, new RgbColor(234, 234, 234), new RgbColor(234, 234, 234));
				page.Elements.Add(l2);
				Rectangle l3 = new Rectangle(XfromRiskCredit + l2.Width / 2,
					height - 10, 29, 10,
					new RgbColor(234, 234, 234),
					new RgbColor(234, 234, 234));
				l3.Angle = 19.3f;
				page.Elements.Add(l3);
				Rectangle l33 = new Rectangle(XfromRiskCredit, height, 28.6f, 10,
					new RgbColor(234, 234, 234), new RgbColor(234, 234, 234));
				l33.Angle = (360 - 20.6f);
				page.Elements.Add(l33);
				page.Elements.Add(new Label("Rischio Credito",
					XfromRiskCredit + 4, height, 80, 12,
					Globals.OpenTypeFontVerdana, 6));
				page.Elements.Add(new Label("massimo",
					XfromRiskCredit + 4 + 10, height + 7, 80, 12,
					Globals.OpenTypeFontVerdana, 6));
				page.Elements.Add(new Label("(" +
					UtilityBusinessLayer.GetRiskCreditClassName(_RiskCreditMaxArea.ToString()) + ")",
					XfromRiskCredit + 4 + 8, height + 14, 80, 12,
					Globals.OpenTypeFontVerdana, 6));
			}
			// Rows are 15 points high. fatteneti2 reserves the chart's height, and the two 40/35
			// offsets add spacing above the table and before the bottom text.
			DatiTabella tabellaDataSource2 = new DatiTabella();
			tabellaDataSource2.SetRowDim(15f);

			float fatteneti1 = 0;
			float fatteneti2 = grafico.Height;

            float fattenetiPrefissoStampaOdParti = 40;
            float fattenetiPrefissoStampaOdPartiB = 35;

			if (!string.IsNullOrEmpty(PostString))
            {
				// The fit is checked only when there is a PostString. If checkMargin returns true
				// for chart height + 40 + 70, a new page starts and all three offsets are zeroed
				// so the table begins at its top.
				if (doc.checkMargin(fatteneti2 + fattenetiPrefissoStampaOdParti + 70)) {
					doc.addPage();
					page = doc.getCurrentPage();
					doc.setPotenzialeLastPos(0, true);
					fatteneti2 = 0;
					fattenetiPrefissoStampaOdParti = 0;
                    fattenetiPrefissoStampaOdPartiB = 0;
				}
			}

            tabellaDataSource2.table = dt.Tables["DatiTabellaMonitoraggio"];
			// The five columns total 512 points, the same width as the bottom labels.
			Tabella tabella2 = new Tabella(doc.getMargineLeft(),
				doc.getLastPos() + fatteneti2 + fattenetiPrefissoStampaOdParti);
			tabella2.Header = true;
            tabella2.Id = "TabellaPatrimonio";
            tabella2.Colonne.Add(new Colonna("DescrizionePatrimonio", "Patrimonio",
                150, 
				TipoAllineamento.SINISTRA, false, 9, false, TipoColonna.IMMAGINE_E_TESTO));
            tabella2.Colonne.Add(new Colonna("TotalePatrimonio", "Totale Patrimonio<BR>(€)",
				110, TipoAllineamento.DESTRA, false, 9, false));
			tabella2.Colonne.Add(new Colonna("RischioCredito", "Rischio<BR>Credito",
				70, TipoAllineamento.DESTRA, false, 9, false));
			tabella2.Colonne.Add(new Colonna("RischioMercato", "Rischio Mercato<BR>(VaR%)",
				106, TipoAllineamento.DESTRA, false, 9, false));
            tabella2.Colonne.Add(new Colonna("Copertura", "Copertura<BR>(%)",
            76, TipoAllineamento.DESTRA, false, 9, false));

            tabella2.Draw(tabellaDataSource2, doc, false);

            Rectangle quadratofiglio = new Rectangle(doc.getMargineLeft(), tabella2.Y + 18, Convert.ToSingle(7.0721354), Convert.ToSingle(7.0721354), 0.0F, new RgbColor(0, 0, 0));

            quadratofiglio.Angle = 45f;
            page.Elements.Add(quadratofiglio);

            // Flag images come from embedded resources named in configuration. Credit goes at
            // margin + 331 and market at margin + 437, both at 0.15 scale, 18 points below the
            // table top.
            String _strFlagOK = WebConfigParameter.getParameter("FlagOK_RIDOTTA");
            String _strFlagNOK = WebConfigParameter.getParameter("FlagNO_RIDOTTA");
            Assembly execAssemb = Assembly.GetExecutingAssembly();
            Stream stream = execAssemb.GetManifestResourceStream(_strFlagOK);
            Stream stream2 = execAssemb.GetManifestResourceStream(_strFlagNOK);
            if (!dt.Indicatori[0].RischioCredito)
            {
                page.Elements.Add(new Image(stream2, doc.getMargineLeft() + 331, tabella2.Y + 18, Convert.ToSingle(0.15)));
            }
            else
            {
                page.Elements.Add(new Image(stream, doc.getMargineLeft() + 331, tabella2.Y + 18, Convert.ToSingle(0.15)));
            }
            if (!dt.Indicatori[0].RischioMercato)
            {
                page.Elements.Add(new Image(execAssemb.GetManifestResourceStream(_strFlagNOK), doc.getMargineLeft() + 437, tabella2.Y + 18, Convert.ToSingle(0.15)));
            }
            else
            {
                page.Elements.Add(new Image(execAssemb.GetManifestResourceStream(_strFlagOK), doc.getMargineLeft() + 437, tabella2.Y + 18, Convert.ToSingle(0.15)));
            }

			// When profiloIsAct is false a red note goes below the table, one row height further
			// down than the data rows end.
			if (!dataThread.profiloIsAct) {
				page.Elements.Add(new Label(Resource.Nota_S96_Scaduto,
					tabellaDataSource2.getX(), tabellaDataSource2.getY() +
					tabellaDataSource2.GetRowDim() * (tabellaDataSource2.table.Rows.Count + 1),
					500, 30,
					Globals.OpenTypeFontVerdana, 8, CmykColor.Red));
			}
            

           

            fatteneti1 = tabella2.AltezzaTabella;
            float XUltimaParte = doc.getMargineLeft();
            float YUltimaParte = doc.getLastPos() + fatteneti2 + fatteneti1 + fattenetiPrefissoStampaOdPartiB;

            // An empty bottom label raises GeneratorException even for professional clients, who
            // never get it printed; for other clients it takes 36 points and pushes PostString
            // down.
            string BottomString = SimpleTextGenerator.ProduceText(this, SezioneBottomLabelStringaID, dataThread, null);
            if (BottomString == string.Empty)
            {
                throw new GeneratorException("missing label data for S132");
            }

            if (!dataThread.IsProffesionalClient)
            {
                // stampo l'ultima parte
                page.Elements.Add(new Label(BottomString,
                    XUltimaParte, YUltimaParte, 512, 36,
                    Globals.OpenTypeFontVerdana, 7));
                YUltimaParte = YUltimaParte + 36;
            }
            if (!string.IsNullOrEmpty(PostString))
            {
                page.Elements.Add(new Label(PostString,
                        XUltimaParte, YUltimaParte, 512, 70,
                        Globals.OpenTypeFontVerdana, 7));
            }
            // The section always closes on a fresh page.
            doc.addPage();
        }

        /// <summary>
        /// Id dell'etichetta posta sotto l'area del grafico dell'indicatore di rischio
        /// </summary>
        private const string SezioneBottomLabelStringaID = "BottomLabel";
        
    }
}
