/*
 * Builds the client personal-data section. It runs the section query through
 * SectionManager.GetDataSection, reads only the first returned row, and turns it into label/value
 * pairs in the DatiAnagrafici table of a DatasetS25. The displayed name comes from dataThread. The
 * tax code, birth date, age and address parts come from the query row. The shape of
 * dataThread.CodiceFiscale (11 characters long, or containing "@") decides the order of the name
 * parts and which pairs appear. The result carries the dataset and the query row count, so an
 * empty query gives an empty dataset and Esito 0.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace PDFGenerator.BusinessLayer.DataSection
{
    public class DS25Anagrafica : IDataSection
    {
        #region IDataSection Members

        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
        {
            try
            {
                DataSectionResult result = new DataSectionResult();
                FormatNum formatNum = new FormatNum();
                DataTable dt = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);
                DatasetS25 ds = new DatasetS25();
                // These are placeholder rows. drAnagrafica is replaced by the query row before any
                // column is read, and drAnagraficaCliente is recreated for each pair that is
                // added.
                DataRow drAnagrafica = ds.DatiAnagrafici.NewRow();
                DataRow drAnagraficaCliente = ds.DatiAnagrafici.NewRow();
                if (dt.Rows.Count > 0)
                {
                    drAnagrafica = dt.Rows[0];

                    drAnagraficaCliente = ds.DatiAnagrafici.NewRow();
                    drAnagraficaCliente["Descrizione"] = "Cliente";
                    // A code of 11 characters, or one with "@", shows the name surname first. Any
                    // other code shows the first name first, then the surname.
                    if (dataThread.CodiceFiscale.Length == 11 ||
                        dataThread.CodiceFiscale.Contains("@")) //La medaglietta localizzatore azienda estero
                    {
                        if (dataThread.CodiceFiscale.Contains("@")) //La medaglietta localizzatore azienda estero
                        {
                            // The split is on every '@', so element 1 is the text between the
                            // first and second '@'. For "X@ABC" the value becomes "Surname Name -
                            // ABC", and "X@" leaves an empty suffix after the dash.
                            string[] arrCodFiscAl = dataThread.CodiceFiscale.Split('@');
                            drAnagraficaCliente["Valore"] = formatNum.CapitalizeText(dataThread.CognomeCliente) + " " +
                                                            formatNum.CapitalizeText(dataThread.NomeCliente) +
                                                            " - " +
                                                            arrCodFiscAl[1];
                        }
                        else
                            drAnagraficaCliente["Valore"] = formatNum.CapitalizeText(dataThread.CognomeCliente) + " " +
                                                            formatNum.CapitalizeText(dataThread.NomeCliente) +
                                                            " (" +
                                                            drAnagrafica["CodiceFiscale"].ToString() + ")";
                    }
                    else
                    {
                        drAnagraficaCliente["Valore"] = formatNum.CapitalizeText(dataThread.NomeCliente) + " " +
                                                        formatNum.CapitalizeText(dataThread.CognomeCliente) + " (" +
                                                        drAnagrafica["CodiceFiscale"].ToString() + ")";
                    }
                    ds.DatiAnagrafici.Rows.Add(drAnagraficaCliente);

                    if (!drAnagrafica.IsNull("DatadiNascita"))
                    {
                        // The birth date pair is added only for codes not 11 characters long, or
                        // codes containing "@". The age is appended as "(N anni)" only when Eta is
                        // not null, for example "<date> (54 anni)".
                        if (dataThread.CodiceFiscale.Length != 11 ||
                            dataThread.CodiceFiscale.Contains("@")) //La medaglietta localizzatore azienda estero
                        {
                            drAnagraficaCliente = ds.DatiAnagrafici.NewRow();
                            drAnagraficaCliente["Descrizione"] = "Data di nascita";
                            if (!drAnagrafica.IsNull("Eta"))
                                drAnagraficaCliente["Valore"] = drAnagrafica["DatadiNascita"].ToString() + " (" +
                                                                drAnagrafica["Eta"].ToString() + " anni)";
                            else
                                drAnagraficaCliente["Valore"] = drAnagrafica["DatadiNascita"].ToString();
                            ds.DatiAnagrafici.Rows.Add(drAnagraficaCliente);
                        }
                    }

                    // The pairs inside this block are built only for codes without "@".
                    if (!dataThread.CodiceFiscale.Contains("@")) //La medaglietta localizzatore azienda estero
                    {
                        if (!drAnagrafica.IsNull("nucleoFamiliare"))
                        {
                            drAnagraficaCliente = ds.DatiAnagrafici.NewRow();
                            drAnagraficaCliente["Descrizione"] = "Nucleo familiare";
                            drAnagraficaCliente["Valore"] = drAnagrafica["nucleoFamiliare"].ToString();
                        }
                        if (!drAnagrafica.IsNull("Residenza"))
                        {
                            drAnagraficaCliente = ds.DatiAnagrafici.NewRow();
                            drAnagraficaCliente["Descrizione"] = "Indirizzo";
                            // The check is on Residenza, but the text is built from Indirizzo,
                            // Presso, Cap, Citta and Provincia. One trailing comma on the street
                            // is dropped so the ", " joiner below does not double it.
                            string indirizzoSenzaVirgola = drAnagrafica["Indirizzo"].ToString().Trim();
                            if (indirizzoSenzaVirgola.EndsWith(","))
                                indirizzoSenzaVirgola = indirizzoSenzaVirgola.Remove(indirizzoSenzaVirgola.Length - 1, 1);
                            // Without Presso, a single space follows the street's ", ". With
                            // Presso, an HTML line break and "C/O ..." are inserted, for example
                            // "Street 1, <BR>C/O X, Zip City (PR)".
                            string presso = (drAnagrafica["Presso"] == DBNull.Value
                                                 ? string.Empty + " "
                                                 : "<BR>C/O " + drAnagrafica["Presso"].ToString().Trim() + ", ");
                            drAnagraficaCliente["Valore"] = indirizzoSenzaVirgola + ", " + presso +
                                                            drAnagrafica["Cap"].ToString() + " " +
                                                            drAnagrafica["Citta"].ToString() + " (" +
                                                            drAnagrafica["Provincia"].ToString().Trim() + ")";
                            //Levo le parentesi vuote
                            drAnagraficaCliente["Valore"] = drAnagraficaCliente["Valore"].ToString().Replace("()", string.Empty);
                            ds.DatiAnagrafici.Rows.Add(drAnagraficaCliente);
                        }
                    }
                }

                result.DatiSezione = ds;
                // Esito is the number of query rows, not the number of pairs added.
                result.Esito = dt.Rows.Count;
                return result;
            }
            catch (Exception exc)
            {
                throw exc;
            }
        }

        #endregion
    }
}
