/*
 * Writes the section that shows assets by intermediary. The section's tables are assigned to the
 * inherited STorta fields, and base.writeSezione draws the pie chart and table. First, when a
 * database query finds rows for the client's Rete and tax code, a long disclaimer is added along
 * the left edge of the current page, rotated to run vertically. After the base call, a footnote
 * about excluded negative balances may be written at the inherited dim offset, and the last
 * position is set to the larger of dim and ChartHeigth.
 */
using System;
using System.Collections.Generic;
using System.Data;
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.PageElements;
using PDFGenerator.Presentation.Section.Charts;
namespace PDFGenerator.Presentation.Section
{
	///<summary>Section 153 manage the section of the Report with the patrimony by intermediary</summary>
	public class S153 : STorta, ISezione
	{
        /// <summary>  
        /// Costructor    
        /// </summary>
		public S153()
		{
		}
		#region ISezione Members

		/// <summary>
		/// Method to write the section of the report
		/// </summary>
		/// <param name="dataThread">Class with the data needed to write the section</param>
        public void writeSezione(global::PDFGenerator.BusinessLayer.DataThread dataThread)
		{
			this.document = dataThread.DocumentPDF;
            global::PDFGenerator.BusinessLayer.DataSection.DataSetS153 dati = new BusinessLayer.DataSection.DataSetS153();
            // The cast throws InvalidCastException if DatiSezione is not a DataSetS153.
            dati = (global::PDFGenerator.BusinessLayer.DataSection.DataSetS153)dataThread.Data.DatiSezione;

			// The document and the three tables are set on inherited fields before
			// base.writeSezione is called.
			this.tabTortaTabella = dati.Tables["Intermediario"];
			this.tabTortaTotali = dati.Tables["IntermediarioTotale"];
            this.tabTotale = dati.Tables["Totale"];
            // isPatrimonioTerzi queries the database every time the section is written; the
            // disclaimer appears only when that query returns rows.
            if (isPatrimonioTerzi(dataThread.Rete, dataThread.CodiceFiscale, dataThread.Periodico))
            {
           
            string notePatTerzi = "Le eventuali informazioni riguardanti investimenti da lei detenuti presso altri intermediari vengono elaborate secondo le indicazioni da lei ";
            // The two variants differ only in the firm name, chosen by Rete being exactly "F".
            if (dataThread.Rete.Equals("F"))
            {
                notePatTerzi += "fornite e/ o disponibili sul mercato, per le quali Eltara non garantisce la completezza e la veridicità. ";
                notePatTerzi += "La preghiamo di comunicare a Eltara ogni successiva variazione a tali informazioni, al fine di consentire a Eltara la correzione e l’aggiornamento dei dati contenuti ";
                notePatTerzi += "nel presente report.Gli investimenti detenuti presso altri intermediari vengono utilizzati da Eltara con finalità meramente informative e secondo le indicazioni da lei fornite, ";
                notePatTerzi += "in modo da offrire una rappresentazione unitaria degli investimenti, senza con ciò formare oggetto di raccomandazioni personalizzate o di rendicontazione ufficiale.";
            }
            else
            {
                notePatTerzi += "fornite e/ o disponibili sul mercato, per le quali Galvonex Invest SIM non garantisce la completezza e la veridicità. ";
                notePatTerzi += "La preghiamo di comunicare a Galvonex Invest SIM ogni successiva variazione a tali informazioni, al fine di consentire a Galvonex Invest SIM la correzione e l’aggiornamento dei dati contenuti ";
                notePatTerzi += "nel presente report.Gli investimenti detenuti presso altri intermediari vengono utilizzati da Galvonex Invest SIM con finalità meramente informative e secondo le indicazioni da lei fornite, ";
                notePatTerzi += "in modo da offrire una rappresentazione unitaria degli investimenti, senza con ciò formare oggetto di raccomandazioni personalizzate o di rendicontazione ufficiale.";
            }


            TextArea areaNotaPatTerzi = null;
            TextArea areaNotaPatTerzi2 = null;
            String testoPatTerzi = notePatTerzi;
            // Before rotation the text box is 620 long and 100 deep, anchored at y 750, and the
            // text is set to justified 5-point type.
            float y2 = 750;
            float lrgMax = 620;
            float hgt = 100;


            // The disclaimer sits 30 points left of the left margin; for example, a margin of 40
            // gives x 10.
            float finalRgtOffset = this.document.getMargineLeft() - 30;

            areaNotaPatTerzi2 = new TextArea(testoPatTerzi, finalRgtOffset, y2, lrgMax, hgt);
            // An angle of 270 turns the text so that it runs vertically along the page edge
            // instead of across it.
            areaNotaPatTerzi2.Angle = 270;
            areaNotaPatTerzi2.Align = TextAlign.Justify;
            areaNotaPatTerzi2.FontSize = 5f;

            areaNotaPatTerzi = areaNotaPatTerzi2;

            // The disclaimer goes on the page that is current before the base class draws the
            // chart.
            ceTe.DynamicPDF.Merger.ImportedPage dpPage = this.document.getCurrentPage();

            if (testoPatTerzi != "")
                dpPage.Elements.Add(areaNotaPatTerzi);

            }

			// dim and ChartHeigth, used below, are inherited from STorta and read after this call.
			base.writeSezione(dataThread);
            
            string NotaPatrimonioRappresentabile = "";
            FormatNum f = new FormatNum();

            // The note depends on which of the two negative totals is nonzero: the current-account
            // total alone, the self total alone, or both in one sentence. When both are zero the
            // note stays empty. Unlike S152, these totals are used for every report, not only
            // periodic ones, and are formatted by FormatNum.ConvertNum.
            if (dataThread.TotalNegativeCurrentAccountValue != 0 && dataThread.TotalSelfNegCurrentAccountValue == 0)
            {
                NotaPatrimonioRappresentabile = "(*) Il controvalore esclude il saldo negativo del conto corrente ({0} €)";
                NotaPatrimonioRappresentabile = string.Format(NotaPatrimonioRappresentabile, f.ConvertNum(dataThread.TotalNegativeCurrentAccountValue));
            }
            else if (dataThread.TotalNegativeCurrentAccountValue == 0 && dataThread.TotalSelfNegCurrentAccountValue != 0)
            {
                NotaPatrimonioRappresentabile = "(*) Il controvalore esclude il saldo negativo della liquidità sottostante le linee “GP Eligo” ({0} €)";
                NotaPatrimonioRappresentabile = string.Format(NotaPatrimonioRappresentabile, f.ConvertNum(dataThread.TotalSelfNegCurrentAccountValue));
            }
            else if (dataThread.TotalNegativeCurrentAccountValue != 0 && dataThread.TotalSelfNegCurrentAccountValue != 0)
            {
                NotaPatrimonioRappresentabile = "(*) Il controvalore esclude il saldo negativo del conto corrente ({0} €) e il saldo negativo della liquidità sottostante le linee “GP Eligo” ({1} €)";
                NotaPatrimonioRappresentabile = string.Format(NotaPatrimonioRappresentabile, f.ConvertNum(dataThread.TotalNegativeCurrentAccountValue), f.ConvertNum(dataThread.TotalSelfNegCurrentAccountValue));
            }

           
            if (!NotaPatrimonioRappresentabile.Equals(""))
            {
                // The footnote goes 15 points below dim, and dim then grows by 15 so the final
                // position includes it.
                document.setSezFooter(NotaPatrimonioRappresentabile, dim+15, 0, 7);
                dim+=15;
            }
            // The section ends at the larger of the table block and the chart height.
            if (dim>ChartHeigth)
                document.setLastPos(dim);
            else
                document.setLastPos(ChartHeigth);
		}

        /// <summary>
        /// Returns true when the first result table holds any row for the given Rete and tax code.
        /// Periodic reports call the procedure in the periodic schema and others the non-periodic
        /// one. Both values are passed as string input parameters. A result with no tables would
        /// make Tables[0] throw.
        /// </summary>
        private bool isPatrimonioTerzi(string pRete, string pCodiceFiscale, bool pPeriodico)
        {
            List<Parametro> listParameters = new List<Parametro>{
                                            new Parametro{ Direction = ParameterDirection.Input, DbType = DbType.String, ParameterName = "Rete", Value = pRete },
                                            new Parametro{ Direction = ParameterDirection.Input, DbType = DbType.String, ParameterName = "CodiceFiscale", Value = pCodiceFiscale } };

            if (pPeriodico)
            {
                //EXECUTE DATA ACCESS LAYER
                System.Data.DataSet mDataSet = DataAccess.ExecuteDataSetStoredProcedure(DBProvider.MS_SQL_SERVER, "[C6MartPeriodico].[PL_D2_S162DettaglioProdotti]", listParameters);

                if (mDataSet.Tables[0].Rows.Count > 0) return true;
                else return false;
            }
            else
            {
                //EXECUTE DATA ACCESS LAYER
                System.Data.DataSet mDataSet = DataAccess.ExecuteDataSetStoredProcedure(DBProvider.MS_SQL_SERVER, "[C6Mart].[PL_D2_S162DettaglioProdotti]", listParameters);

                if (mDataSet.Tables[0].Rows.Count > 0) return true;
                else return false;
            }
        }

        #endregion
    }
}
