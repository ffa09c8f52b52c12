/*
 * Copies each row of the main-products query into DataSetS133BIS.PrincipaliProdotti, formatting
 * VaR, relative weight and relative risk through FormatNum and keeping the description and
 * need-area code as text.
 */
using System.Data;

using System.Collections.Generic;



namespace PDFGenerator.BusinessLayer.DataSection
{
    class DSS133BISPrincipaliProdotti: IDataSection
    {
        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
        {

            DataSectionResult res = new DataSectionResult();

            DataTable dt = null;
            dt = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);

            res.Esito = dt.Rows.Count;
            // An empty result returns Esito 0 with no dataset attached.
            if (dt.Rows.Count == 0)
            {
                return res;
            }

            FormatNum fn = new FormatNum();

            DataSetS133BIS ds = new DataSetS133BIS();
            DataSetS133BIS.PrincipaliProdottiRow row;
            for (int i = 0; i < dt.Rows.Count; i++)
            {
                DataRow r = dt.Rows[i];
                row = ds.PrincipaliProdotti.NewPrincipaliProdottiRow();
                row.DescrProdotto = r["descrProdotto"].ToString();
                row.VaRProdotto = fn.ConvertNum(r["VaRprodotto"].ToString());
                row.pesoRelativo = fn.ConvertNum(r["pesoRelativo"].ToString());
                row.rischioRelativo = fn.ConvertNum(r["rischioRelativo"].ToString());
                row.codiceAreaBisogno = r["codAreaBisogno"].ToString();

                ds.PrincipaliProdotti.AddPrincipaliProdottiRow(row);
            }

            // Each source row adds exactly one product row, so Esito again equals the query's row
            // count.
            res.Esito = ds.PrincipaliProdotti.Rows.Count;

            res.DatiSezione = ds;
            return res;
        }
    }
}
