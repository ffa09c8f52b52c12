/*
 * Copies every query row, in order, into the Prodotti table of a DataSetS131. The product
 * description is kept as text. The counter value, the market risk and the relative risk are each
 * formatted through FormatNum.ConvertNum. An empty query returns Esito 0 without a dataset.
 * Otherwise Esito is the copied row count, equal to the query row count.
 */
using System.Collections.Generic;
using System.Data;

namespace PDFGenerator.BusinessLayer.DataSection
{
    internal class DSS131ContributoAlRischio : IDataSection
    {
        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql,
                                                DataThread dataThread)
        {
            DataSectionResult result = new DataSectionResult();
            DataTable dt = null;
            dt = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);
            result.Esito = dt.Rows.Count;
            if (dt.Rows.Count == 0)
            {
                return result;
            }
            else
            {
                FormatNum formatNum = new FormatNum();
                DataSetS131 ds = new DataSetS131();
                DataSetS131.ProdottiRow newrow;
                for (int index = 0; index < dt.Rows.Count; index++)
                {
                    DataRow tmpRow = dt.Rows[index];
                    newrow = ds.Prodotti.NewProdottiRow();
                    newrow.Prodotto = tmpRow["descrizioneProdotto"].ToString();
                    // All three numeric columns are passed raw to ConvertNum, so risks and amounts
                    // share the same number formatting.
                    newrow.Controvalore = formatNum.ConvertNum(tmpRow["controvalore"]);
                    newrow.RischioMercato = formatNum.ConvertNum(tmpRow["rischioMercato"]);
                    newrow.RischioRelativo = formatNum.ConvertNum(tmpRow["rischioRelativo"]);
                    ds.Prodotti.AddProdottiRow(newrow);
                }
                result.Esito = ds.Prodotti.Rows.Count;
                result.DatiSezione = ds;
                return result;
            }
        }
    }
}
