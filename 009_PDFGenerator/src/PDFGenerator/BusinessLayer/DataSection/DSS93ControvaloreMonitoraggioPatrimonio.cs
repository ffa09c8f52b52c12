/*
 * Builds report section 9.3, the asset totals, only from amounts already held in dataThread:
 * financial resources net of current account, current account, and pending transactions. Each
 * becomes a formatted euro row in Dati, and Totali holds their sum.
 */
using System.Collections.Generic;

namespace PDFGenerator.BusinessLayer.DataSection
{
    /// <summary>
    /// Sezione 9.3
    /// </summary>
    class DSS93ControvaloreMonitoraggioPatrimonio : IDataSection
    {
        /// <summary>
        /// 
        /// 9.3    Controvalore dell'andamento del patrimonio
        /// 
        /// </summary>
        /// <param name="tabelleSessione"></param>
        /// <param name="querySql"></param>
        /// <param name="dataThread"></param>
        /// <returns></returns>
        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
        {
            DataSectionResult returnV = new DataSectionResult();
            FormatNum Fn = new FormatNum();
            DataSetS93 dsS93 = new DataSetS93();
            DataSetS93.DatiRow datiRow;
            DataSetS93.TotaliRow totaliRow;

            decimal risorseFinanziarie = 0;
            decimal contoCorrente = 0;
            decimal partiteViaggianti = 0;

            #region "dati"
            decimal valoreMercatoFin = dataThread.PatrimonioBancaEltaraCtvAlNettoContoCorrente;

            datiRow = dsS93.Dati.NewDatiRow();
            datiRow.Descrizione = "Risorse finanziarie";
            risorseFinanziarie = valoreMercatoFin;

            datiRow.Controvalore = Fn.ConvertNum(valoreMercatoFin ) + " €";
            dsS93.Dati.Rows.Add(datiRow);

            // Riga c/c
            decimal valoreMercatoCC = dataThread.ContoCorrente;
            datiRow = dsS93.Dati.NewDatiRow();
            datiRow.Descrizione = "Conto corrente";
            contoCorrente = valoreMercatoCC;
            datiRow.Controvalore = Fn.ConvertNum(valoreMercatoCC) + " €";
            dsS93.Dati.Rows.Add(datiRow);

            // Riga partite Viaggianti
            decimal valoreForMercatoPV = dataThread.PartiteViaggiantiInvestimento + dataThread.PartiteViaggiantiDisinvestimento;
            datiRow = dsS93.Dati.NewDatiRow();
            datiRow.Descrizione = Resource.PartiteViaggianti;
            partiteViaggianti = valoreForMercatoPV;
            datiRow.Controvalore = Fn.ConvertNum(valoreForMercatoPV) + " €";
            // The pending-transactions row is shown only when it is nonzero, but the total always
            // includes the value, which changes nothing when it is zero.
            if (valoreForMercatoPV != decimal.Zero)
                dsS93.Dati.Rows.Add(datiRow);
            #endregion

            #region "totali"
            // Riga totali
            totaliRow = dsS93.Totali.NewTotaliRow();
            totaliRow.Descrizione = "Totale patrimonio";

            // Example: 100,000 + 2,500 + 0 gives 102,500 €.
            decimal patrimonioTotale = risorseFinanziarie + contoCorrente + partiteViaggianti;
            totaliRow.Controvalore = Fn.ConvertNum(patrimonioTotale) + " €";
            dsS93.Totali.Rows.Add(totaliRow);
            #endregion

            returnV.DatiSezione = dsS93;
            // Esito is 2 or 3, depending on whether the pending-transactions row was added.
            returnV.Esito = dsS93.Dati.Rows.Count;            
            return returnV;
        }
    }
}
