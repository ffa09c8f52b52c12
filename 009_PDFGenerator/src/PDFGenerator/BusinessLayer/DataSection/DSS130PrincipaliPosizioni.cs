/*
 * Copies every query row, in order, into the PrincipaliPosizioni table of a DataSetS130. The
 * product name is kept as text, the counter value is formatted with FormatNum.ConvertNum, and the
 * relative weight is kept as text. An empty query returns Esito 0 and no dataset. Otherwise Esito
 * is the number of rows copied, which equals the query row count.
 */
using System.Collections.Generic;
using System.Data;

namespace PDFGenerator.BusinessLayer.DataSection
{
    internal class DSS130PrincipaliPosizioni : IDataSection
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
                DataSetS130 ds = new DataSetS130();

                DataSetS130.PrincipaliPosizioniRow newrow;

                for (int index = 0; index < dt.Rows.Count; index++)
                {
                    DataRow tmpRow = dt.Rows[index];

                    newrow = ds.PrincipaliPosizioni.NewPrincipaliPosizioniRow();

                    newrow.Prodotto = tmpRow["Prodotto"].ToString();
                    // ConvertNum receives the raw column value, so the amount's formatting is left
                    // to FormatNum.
                    newrow.Controvalore = formatNum.ConvertNum(tmpRow["Controvalore"]);
                    // The relative weight is copied as the query's text with no number formatting,
                    // unlike the amount.
                    newrow.PesoRelativo = tmpRow["PesoRelativo"].ToString();

                    ds.PrincipaliPosizioni.AddPrincipaliPosizioniRow(newrow);
                }

                result.Esito = ds.PrincipaliPosizioni.Rows.Count;
                result.DatiSezione = ds;
                return result;
            }
        }
    }
}
