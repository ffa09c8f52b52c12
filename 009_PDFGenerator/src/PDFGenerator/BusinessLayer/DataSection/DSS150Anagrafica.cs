/*
 * Builds label/value rows in DatiAnagrafici for the client header, using the first query row and
 * the client fields on the DataThread. The format of CodiceFiscale selects the layout. An
 * 11-character code orders the name as surname then name and omits the birth date. A code
 * containing "@" also orders it surname first, shows the part after "@" in place of the fiscal
 * code, and omits the family and address rows. Any other code puts the name first and shows every
 * available row.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace PDFGenerator.BusinessLayer.DataSection
{
    public class DSS150Anagrafica : IDataSection
    {
        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, String querySql, DataThread dataThread)
        {
            try
            {
                DataSectionResult result = new DataSectionResult();
                FormatNum FN = new FormatNum();
                DataTable dataSeda = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);
                
                DataSetS150 DS = new DataSetS150();
                // Placeholder rows; drTemp is replaced by the query row when one exists, and riga
                // is recreated for each entry.
                DataRow drTemp = DS.DatiAnagrafici.NewRow();
                DataRow riga = DS.DatiAnagrafici.NewRow();
                if (dataSeda.Rows.Count > 0)
                {
                    drTemp = dataSeda.Rows[0];
                    riga = DS.DatiAnagrafici.NewRow();
                    riga["Descrizione"] = "Cliente";
                    // The 11-character branch and the "@" branch both put the surname before the
                    // name; every other code puts the name first.
                    if(dataThread.CodiceFiscale.Length == 11 || dataThread.CodiceFiscale.Contains("@"))
                    {
                        if (dataThread.CodiceFiscale.Contains("@"))
                        {
                            //colonna anonima
                            var nomeSplittato = dataThread.CodiceFiscale.Split('@');
                            // Takes the element at index 1 of the split, which is the text between
                            // the first and second "@".
                            riga["Valore"] = FN.CapitalizeText(dataThread.CognomeCliente) + " " + FN.CapitalizeText(dataThread.NomeCliente) + " - " + nomeSplittato[1];
                        }
                        else
                            riga["Valore"] = FN.CapitalizeText(dataThread.CognomeCliente) + " " + FN.CapitalizeText(dataThread.NomeCliente) + " (" + drTemp["CodiceFiscale"].ToString() + ")";
                    }
                    else
                    {
                        riga["Valore"] = FN.CapitalizeText(dataThread.NomeCliente) + " " + FN.CapitalizeText(dataThread.CognomeCliente) + " (" + drTemp["CodiceFiscale"].ToString() + ")";
                    }
                    DS.DatiAnagrafici.Rows.Add(riga);
                    // A birth date row is written only when the source date is not null.
                    if (!drTemp.IsNull("DatadiNascita"))
                    {
                        // This excludes 11-character codes without "@", so only those get no birth
                        // date.
                        if (dataThread.CodiceFiscale.Length != 11 || dataThread.CodiceFiscale.Contains("@"))
                        {
                            riga = DS.DatiAnagrafici.NewRow();
                            riga["Descrizione"] = "Data di nascita";
                            // The age in parentheses is added only when Eta is present.
                            if (!drTemp.IsNull("Eta"))
                                riga["Valore"] = drTemp["DatadiNascita"].ToString() + " (" + drTemp["Eta"].ToString() + " anni)";
                            else
                                riga["Valore"] = drTemp["DatadiNascita"].ToString();
                            DS.DatiAnagrafici.Rows.Add(riga);
                        }
                    }
                    // Rows with an "@" code stop after the name and birth date.
                    if (!dataThread.CodiceFiscale.Contains("@"))
                    {
                        if (!drTemp.IsNull("nucleoFamiliare"))
                        {
                            riga = DS.DatiAnagrafici.NewRow();
                            riga["Descrizione"] = "Nucleo familiare";
                            riga["Valore"] = drTemp["nucleoFamiliare"].ToString();
                            DS.DatiAnagrafici.Rows.Add(riga);
                        }
                        // The row is written when Residenza is not null, although its text is
                        // built from Indirizzo, Presso, Cap, Citta and Provincia.
                        if (!drTemp.IsNull("Residenza"))
                        {
                            riga = DS.DatiAnagrafici.NewRow();
                            riga["Descrizione"] = "Indirizzo";

                            // Removes a single trailing comma so that the ", " added below does
                            // not double it.
                            string Indirizzo = drTemp["Indirizzo"].ToString().Trim();
                            if (Indirizzo.EndsWith(","))
                                Indirizzo = Indirizzo.Remove(Indirizzo.Length - 1, 1);
                            // When Presso is present it is added after a line break as "C/O …, ";
                            // otherwise a single space is used.
                            string Presso = drTemp["Presso"] == DBNull.Value ? string.Empty + " " : "<BR>C/O " + drTemp["Presso"].ToString().Trim() + ", ";
                            riga["Valore"] = Indirizzo + ", " + Presso + drTemp["Cap"].ToString() + " " + drTemp["Citta"].ToString() + " (" + drTemp["Provincia"].ToString().Trim() + ")";

                            // An empty Provincia leaves "()" in the text, and this removes it.
                            riga["Valore"] = riga["Valore"].ToString().Replace("()", string.Empty);
                            DS.DatiAnagrafici.Rows.Add(riga);
                        }
                    }
                }

                result.DatiSezione = DS;
                // Esito is the number of source rows, so the section is hidden when the query
                // finds no client.
                result.Esito = dataSeda.Rows.Count;
                return result;
            }
            catch (Exception exp)
            {
                throw exp;
            }
        }
    }
}
