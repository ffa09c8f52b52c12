/*
 * Writes the suitability-outcome section. When "IndicatoriEsito" has rows, it draws a three-column
 * table of indicator, yes/no image and outcome text, followed by a footer. The footer is picked by
 * clienteAdeguato, which queries a stored procedure for the client. When there are no indicator
 * rows, it writes only the first text from "Testi". addLeftPad supplies the indented header for
 * the outcome column.
 */
using System;
using System.Collections.Generic;
using ceTe.DynamicPDF.PageElements;
using ceTe.DynamicPDF;
using System.Drawing;
using ceTe.DynamicPDF.Merger;
using PDFGenerator.BusinessLayer.DataSection;
using System.Data;
using PDFGenerator.Presentation.Section.Tables;
using PDFGenerator.BusinessLayer;
using System.Web;

namespace PDFGenerator.Presentation.Section
{
    class S178 : ISezione
    {
        private String _header = "";
        public string Header { get { return _header; } set { _header = value; } }

        private TipoReport _tipologiaReport;
        public TipoReport TipologiaReport { get { return _tipologiaReport; } set { _tipologiaReport = value; } }


        private string _testoIntroduttivo = string.Empty;
        public string TestoIntroduttivo { get { return _testoIntroduttivo; } set { _testoIntroduttivo = value; } }

        private string _testoChiusura = string.Empty;

        public string TestoChiusura { get { return _testoChiusura; } set { _testoChiusura = value; } }

        public S178()
        {

        }    

        public void writeSezione(DataThread dataThread)
        {

            DocumentPDF document = dataThread.DocumentPDF;
            DataSetS178 dataSet = (DataSetS178)dataThread.Data.DatiSezione;
            ImportedPage page = document.getCurrentPage();
            document.setSezTitoloDiagnosi(dataThread.SezioneReport.Titolo);
            //Verifico se valorizzare la sezione dei due indicatori, oppure valorizzare la prima colonna facendo uscire solo il testo specifico
            if (dataSet.Tables["IndicatoriEsito"].Rows.Count > 0)
            {
                string testoIntroduttivo = dataThread.SezioneReport.TestoIntroduttivo;
                document.setChapterHeader(testoIntroduttivo.Replace("$/Banca/$", dataThread.NomeRete), 0, 520, 8);
                string footer = "";

                // The adequate-client note is used only when every outcome row returned for this
                // network and tax code is non-zero. Otherwise, including when no rows come back,
                // the alternative note is used.
                if (clienteAdeguato(dataThread.Rete, dataThread.CodiceFiscale, dataThread.Periodico))
                    footer = dataThread.SezioneReport.Nota;
                else footer = dataThread.SezioneReport.NotaAlternativa;
                // A null footer note on the document becomes an empty string, and any existing
                // note is left as it is.
                if (String.IsNullOrEmpty(document.NotaPieDiPagina))
                {
                    document.NotaPieDiPagina = "";
                }
                document.setHeaderSpace(0);
                DatiTabella dataTable = new DatiTabella();
                Tabella tabella = new Tabella(document.getMargineLeft(), document.getLastPos());

                if (dataThread.TipoReport.ToUpper() == "DIAGNOSI") 
                    tabella.HeaderFont = 8;

                tabella.Header = true;
                tabella.LineaFineTabella = true;

                dataTable.table = dataSet.Tables["IndicatoriEsito"];
                // Removes the column from the dataset's own table, not from a copy, before binding
                // it. DataColumnCollection.Remove throws ArgumentException if the column is
                // absent.
                dataTable.table.Columns.Remove("Adeguato"); //elimino la tipologia di colonna che non devo visualizzare

                tabella.Datasource = dataTable.table;
                dataTable.setY(document.getLastPos());
                // Column widths are 110+60+350 = 520 points. The second column is drawn as an
                // image taken from ImmagineSiNo.
                tabella.Colonne.Add(new Colonna("Indicatore", "Indicatore di valutazione", 110, TipoAllineamento.SINISTRA, true, 7,false));
                tabella.Colonne.Add(new Colonna("ImmagineSiNo", "Adeguato", 60, TipoAllineamento.SINISTRA, false, 7, false, TipoColonna.IMMAGINE));
                tabella.Colonne.Add(new Colonna("Esito", addLeftPad("Descrizione esito",34), 350, TipoAllineamento.SINISTRA, false, 7, false));
                tabella.AltezzaCella = 30;
                
                dataTable.setCellSpace(0F);
                //Draw con margine di pagina a false(obsoleto)
                tabella.Draw(dataTable, document, true, false);
                // Ten points are taken off the total row height. For example, rows totalling 90
                // points put the footer at lastPos + 75 and advance the last position by 90.
                float rowHeight = dataTable.GetTotalRowsDim() - 10;
                if (!String.IsNullOrEmpty(footer))
                {
                    FormattedTextArea fmtFooter = new FormattedTextArea(footer, document.getMargineLeft(), document.getLastPos() + rowHeight - 5, 510, 50, new ceTe.DynamicPDF.FontFamily("pipp", Globals.OpenTypeFontVerdana, Globals.OpenTypeFontVerdanaB, Globals.OpenTypeFontVerdanaZ, Globals.OpenTypeFontVerdanaZ), 7, false);
                    // Grows the text area to the height its text needs, so a long note is not cut
                    // at the initial 50 points.
                    fmtFooter.Height = fmtFooter.GetRequiredHeight();
                    fmtFooter.Style.Paragraph.Align = ceTe.DynamicPDF.TextAlign.JUSTIFY;
                    page.Elements.Add(fmtFooter);
                }
                document.setLastPos(document.getLastPos() + (rowHeight) + 10);
            }
            else
            {
                // Requires "Testi" to have at least one row, otherwise Rows[0] throws.
                string text = dataSet.Tables["Testi"].Rows[0]["Testo"].ToString().Replace("$/Banca/$", dataThread.NomeRete);
                FormattedTextArea fmtText = new FormattedTextArea(text, document.getMargineLeft(), document.getLastPos(), 510, 50, new ceTe.DynamicPDF.FontFamily("pipp", Globals.OpenTypeFontVerdana, Globals.OpenTypeFontVerdanaB, Globals.OpenTypeFontVerdanaZ, Globals.OpenTypeFontVerdanaZ), 8, true);
                fmtText.Height = fmtText.GetRequiredHeight();
                fmtText.Style.Paragraph.Align = ceTe.DynamicPDF.TextAlign.LEFT;
                page.Elements.Add(fmtText);
                // Advances a fixed 300 points whatever the text's actual height.
                document.setLastPos(document.getLastPos() + 300);
            }
        
        }
        
        /// <summary>
        /// Runs the indicator procedure from the periodic schema or the standard schema, with
        /// network and tax code as string inputs. It returns false when no rows come back, or when
        /// any row's third column reads "0", and true otherwise. For example, third-column values
        /// "1","1" give true, while "1","0" give false.
        /// </summary>
        private bool clienteAdeguato(String pRete, String pCodiceFiscale, Boolean pPeriodico)
        {
            List<Parametro> parameterList = new List<Parametro> { new Parametro { Direction = ParameterDirection.Input, DbType = DbType.String, ParameterName = "Rete", Value = pRete }, new Parametro { Direction = ParameterDirection.Input, DbType = DbType.String, ParameterName = "CodiceFiscale", Value = pCodiceFiscale } };

            string query = "";
            if (pPeriodico)
                query = "[C6MartPeriodico].[PL_D_S178IndicatoriEsitoAdeguatezza]";
            else
                query = "[C6Mart].[PL_D_S178IndicatoriEsitoAdeguatezza]";

            var dataset = DataAccess.ExecuteDataSetStoredProcedure(DBProvider.BancaDati, query, parameterList);
            if (dataset.Tables[0].Rows.Count > 0)
            {
                bool flag = true;
                for (int i = 0; i < dataset.Tables[0].Rows.Count; i++)
                {
                    if (dataset.Tables[0].Rows[i][2].ToString() == "0")
                    {
                        flag = false;
                        break;
                    }
                }
                return flag;
            }
            else return false;
        }


        /// <summary>
        /// Prepends q HTML non-breaking-space entities to s, so q=2 gives "&amp;nbsp;&amp;nbsp;" +
        /// s. A q of zero or less returns s unchanged.
        /// </summary>
        private string addLeftPad(string s,int q)
        {
            string result = "";
            for(int i = 0;i< q; i++)
            {
                result += "&nbsp;";
            }
            return result + s;

        }

    }
}
