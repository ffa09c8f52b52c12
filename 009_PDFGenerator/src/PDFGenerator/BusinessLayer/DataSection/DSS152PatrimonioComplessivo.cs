/*
 * Builds the overall-wealth section from the first row of the section query. It produces three
 * breakdown rows (financial, real estate, other) in DatiPatrimonio, three matching chart rows in
 * DatiGrafico and a total row. Chart colours come from ClsFunzioniGeneriche.findRightColors, keyed
 * by the instance field toBeFound: its Tipo is set once per call and its Codice is changed before
 * each lookup. Because that key is shared instance state, concurrent calls on one instance would
 * overwrite each other's Codice. Percentages are normalized by FormatNum, and a negative total
 * suppresses the whole section.
 */
using System;
using System.Data;



using System.Collections.Generic;


namespace PDFGenerator.BusinessLayer.DataSection
{
    /**
     * Classe che gestisce le query relative alla sezione <b>DSS152</b> del report
     * in esecuzione.
     * 
     */
    public class DSS152PatrimonioComplessivo : IDataSection
    {
        /// <summary>
        /// This is the search key passed to findRightColors, which returns an index into
        /// ClsFunzioniGeneriche.Colors. Codice must be set before each lookup, because the previous
        /// value stays in place.
        /// </summary>
        StructColor toBeFound = new StructColor();

        /**
         * Restituisce una struttura dati <code>ResultSet</code> che mantiene le
         * informazioni richieste dalla sezione <b>DSS152</b>.
         * 
         * @param tabelleSessione <code>List<SessionStruct></code> che mantiene le
         *            informazioni sulle tabelle presenti all'interno del database di
         *            sessione.
         * @param querySql <code>String</code> sul database di sessione.
         * @param dataThread Oggetto della classe <code>DataThread</code> che
         *            rappresenta i dati estratti dall'XML d'input.
         * 
         * @return <code>ResultSet</code> che mantiene le informazioni richieste
         *         dalla sezione <b>DSS152</b>.
         */
        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, String querySql, DataThread dataThread)
        {
            DataSectionResult _return = new DataSectionResult();

            int nindice = 0;

            DataTable t = null;

            t = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);

            // Esito is preset to the row count, so an empty result returns Esito 0 with
            // DatiSezione left unset.
            _return.Esito = t.Rows.Count;

            if (t.Rows.Count == 0)
            {
                return _return;
            }
            else
            {
                toBeFound.Tipo = "TipoPatrimonio";
                // Only the first row is read. All amounts and percentages used below come from its
                // columns.
                DataRow row = t.Rows[0];
                
                DataSetS152 DS = new DataSetS152();

                // The controvalore header gets an asterisk when either negative current-account
                // total is non-zero. The <br> and &nbsp; entities are there for the HTML layout of
                // the caption.
                if (dataThread.TotalNegativeCurrentAccountValue != 0 || dataThread.TotalSelfNegCurrentAccountValue != 0)
                {
                    DS.DatiPatrimonio.Columns["Controvalore"].Caption = "Controvalore *<br> (€) &nbsp; &nbsp; &nbsp; &nbsp;";
                }
                else
                {
                    DS.DatiPatrimonio.Columns["Controvalore"].Caption = "Controvalore <br> (€) &nbsp; &nbsp; &nbsp; &nbsp;";
                }
                DS.DatiPatrimonio.Columns["Percentuale"].Caption = "Peso <br> (%)  &nbsp;";

                DataRow rowPatrimonio = DS.DatiPatrimonio.NewRow();

                rowPatrimonio["Patrimonio"] = "Finanziario";
                // The financial breakdown row gets fixed colour components of 255 each, instead of
                // a looked-up colour.
                rowPatrimonio["Controvalore"] = Convert.ToDecimal(row["FinanziarioCTV"]);
                rowPatrimonio["Percentuale"] = row["FinanziarioPerc"];
                rowPatrimonio["Red"] = 255;
                rowPatrimonio["Green"] = 255;
                rowPatrimonio["Blue"] = 255;
                DS.DatiPatrimonio.Rows.Add(rowPatrimonio);

                // Each chart row stacks two segments. Controvalore1 uses the Red/Green/Blue colour
                // and Controvalore2 the Red1/Green1/Blue1 colour. Here the first segment is the
                // BFCTV amount (code PTBF) and the second is the third-party amount (code PTTZ).
                rowPatrimonio = DS.DatiGrafico.NewRow();                
                rowPatrimonio["Controvalore1"] = Convert.ToDecimal(row["BFCTV"]);
                rowPatrimonio["Controvalore2"] = row["PatrimonioTerziCTV"];

                toBeFound.Codice = "PTBF";
                nindice = ClsFunzioniGeneriche.findRightColors(toBeFound);

                rowPatrimonio["Red"] = ClsFunzioniGeneriche.Colors[nindice].Red;
                rowPatrimonio["Green"] = ClsFunzioniGeneriche.Colors[nindice].Green;
                rowPatrimonio["Blue"] = ClsFunzioniGeneriche.Colors[nindice].Blue;

                toBeFound.Codice = "PTTZ";
                nindice = ClsFunzioniGeneriche.findRightColors(toBeFound);
                rowPatrimonio["Red1"] = ClsFunzioniGeneriche.Colors[nindice].Red;
                rowPatrimonio["Green1"] = ClsFunzioniGeneriche.Colors[nindice].Green;
                rowPatrimonio["Blue1"] = ClsFunzioniGeneriche.Colors[nindice].Blue;
                DS.DatiGrafico.Rows.Add(rowPatrimonio);

                toBeFound.Codice = "PTIM";
                nindice = ClsFunzioniGeneriche.findRightColors(toBeFound);

                rowPatrimonio = DS.DatiPatrimonio.NewRow();
                rowPatrimonio["Patrimonio"] = "Immobiliare";
                rowPatrimonio["Controvalore"] = row["ImmobiliareCTV"];
                rowPatrimonio["Percentuale"] = row["ImmobiliarePerc"];
                DS.DatiPatrimonio.Rows.Add(rowPatrimonio);

                rowPatrimonio = DS.DatiGrafico.NewRow();
                rowPatrimonio["Controvalore1"] = (row["ImmobiliareCTV"]== row["ImmobiliarePQCTV"])? "0" : row["ImmobiliarePQCTV"];
                // The second real-estate segment is the rest of the real-estate total. For
                // example, ImmobiliareCTV 300000 with Controvalore1 120000 gives 180000. The first
                // segment is coloured by PTIMPQ and the second by PTIM.
                rowPatrimonio["Controvalore2"] = (decimal) row["ImmobiliareCTV"] - (decimal) rowPatrimonio["Controvalore1"];

                toBeFound.Codice = "PTIM";
                nindice = ClsFunzioniGeneriche.findRightColors(toBeFound);
                rowPatrimonio["Red1"] = ClsFunzioniGeneriche.Colors[nindice].Red;
                rowPatrimonio["Green1"] = ClsFunzioniGeneriche.Colors[nindice].Green;
                rowPatrimonio["Blue1"] = ClsFunzioniGeneriche.Colors[nindice].Blue;

                toBeFound.Codice = "PTIMPQ";
                nindice = ClsFunzioniGeneriche.findRightColors(toBeFound);
                rowPatrimonio["Red"] = ClsFunzioniGeneriche.Colors[nindice].Red;
                rowPatrimonio["Green"] = ClsFunzioniGeneriche.Colors[nindice].Green;
                rowPatrimonio["Blue"] = ClsFunzioniGeneriche.Colors[nindice].Blue;
                DS.DatiGrafico.Rows.Add(rowPatrimonio);
                
                // The PTAL colour is looked up once and used for both the "Altro" breakdown row
                // and its chart row. That chart row has only a first segment.
                toBeFound.Codice = "PTAL";
                nindice = ClsFunzioniGeneriche.findRightColors(toBeFound);
                
                rowPatrimonio = DS.DatiPatrimonio.NewRow();
                rowPatrimonio["Patrimonio"] = "Altro";
                rowPatrimonio["Controvalore"] = row["AltroCTV"];
                rowPatrimonio["Percentuale"] = row["AltroPerc"];

                rowPatrimonio["Red"] = ClsFunzioniGeneriche.Colors[nindice].Red;
                rowPatrimonio["Green"] = ClsFunzioniGeneriche.Colors[nindice].Green;
                rowPatrimonio["Blue"] = ClsFunzioniGeneriche.Colors[nindice].Blue;

                DS.DatiPatrimonio.Rows.Add(rowPatrimonio);

                rowPatrimonio = DS.DatiGrafico.NewRow();
                rowPatrimonio["Controvalore1"] = row["AltroCTV"];
                rowPatrimonio["Red"] = ClsFunzioniGeneriche.Colors[nindice].Red;
                rowPatrimonio["Green"] = ClsFunzioniGeneriche.Colors[nindice].Green;
                rowPatrimonio["Blue"] = ClsFunzioniGeneriche.Colors[nindice].Blue;
                DS.DatiGrafico.Rows.Add(rowPatrimonio);
                

                DataRow rowTotale = DS.DatiPatrimonioTotale.NewRow();
                rowTotale["Totale"] = "TOTALE";
                rowTotale["Controvalore"] = Convert.ToDecimal(row["TotaleCTV"]);
                // The total percentage is fixed at 100, whatever the individual percentages add up
                // to.
                rowTotale["Percentuale"] = 100d;
                DS.DatiPatrimonioTotale.Rows.Add(rowTotale);

                FormatNum fn = new FormatNum();

                // NormalizePerc runs on the three DatiPatrimonio rows after they are all added.
                // The total row is in a separate table and is not passed to it.
                if (t.Rows.Count != 0)
                       fn.NormalizePerc(DS.DatiPatrimonio, "Percentuale");
                // A negative TotaleCTV discards the DataSet that was built. Esito becomes 0 and
                // DatiSezione becomes null.
                if (Convert.ToDecimal(row["TotaleCTV"]) < 0)
                {
                    _return.Esito = 0;
                    _return.DatiSezione = null;
                }
                else
                {
                    _return.Esito = t.Rows.Count;
                    _return.DatiSezione = DS;
                }

                return _return;
            }
        }

    }
}
