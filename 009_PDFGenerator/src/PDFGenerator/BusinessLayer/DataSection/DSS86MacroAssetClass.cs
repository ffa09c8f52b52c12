/*
 * Builds report section 8.6, the macro asset class breakdown for one area or, for INV, one
 * project. getDataSection runs the section query plus a fixed query for non-representable assets,
 * filters both by area, project and ordering, and fills one MacroAssetClass row per class with
 * amount, percentage and chart color. It then forces the percentages to sum to 100 and the amounts
 * to match dataThread.ControvaloriTotali, putting both corrections on the largest class. When the
 * non-representable amount is positive, it adds that row and a grand total row.
 */
using System;
using System.Collections.Generic;
using System.Data;

namespace PDFGenerator.BusinessLayer.DataSection
{
    /// <summary>
    /// Sezione 8.6
    /// </summary>
    class DSS86MacroAssetClass : IDataSection
    {
        private int? _ordinamentoProgettoPerAreeMonitorate;
        /// <summary>
        /// Recupera le righe delle macro asset class per area e progetto
        /// </summary>
        /// <param name="dt"></param>
        /// <param name="area"></param>
        /// <returns></returns>
        private DataRow[] getRowMacroAsset(DataTable dt, string area, string nomeprogetto, int? ordinamento)
        {
            // Returns null for a null or empty table, otherwise the matching rows, possibly none;
            // here the ordering filter is on column ord_progetto.
            try
            {
                DataRow[] returnV = null;
                if (dt != null)
                {
                    if (dt.Rows.Count > 0)
                    {
                        if (area.ToUpper() == "INV")
                        {
                            if (!ordinamento.HasValue)
                                returnV = dt.Select(" nome_progetto  = '" + nomeprogetto.Replace("'", "''") + "' and NEED_AREA  = '" + area.Replace("'", "''") + "'");
                            else
                                returnV = dt.Select(" ord_progetto = " + ordinamento.ToString() + " and nome_progetto  = '" + nomeprogetto.Replace("'", "''") + "' and NEED_AREA  = '" + area.Replace("'", "''") + "'");
                        }
                        else
                        {
                            returnV = dt.Select(" NEED_AREA  = '" + area.Replace("'", "''") + "'");
                        }
                    }
                }
                return returnV;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        /// <summary>
        /// Somma il controvalore del patrimonio non rappresentabile per area e progetto
        /// </summary>
        private decimal getPatrimonioNonRappresentabile(DataTable DatatablePatrimonioNonRappresentabile, string area, string nomeprogetto, int? ordinamento)
        {
            
            try
            {
                // Sums controvalore over the matching rows, skipping DBNull. Returns 0 when the
                // table is null or empty or nothing matches. This table uses the columns progetto
                // and needarea.
                decimal returnV = default(decimal);
                DataRow[] rows = null;
                if (DatatablePatrimonioNonRappresentabile != null)
                    if (DatatablePatrimonioNonRappresentabile.Rows.Count > 0)
                    {
                        if (area.ToUpper() == "INV")
                        {
                            if (!ordinamento.HasValue)
                                rows = DatatablePatrimonioNonRappresentabile.Select(" progetto  = '" + nomeprogetto.Replace("'", "''") + "' and needarea  = '" + area.Replace("'", "''") + "'");
                            else
                                rows = DatatablePatrimonioNonRappresentabile.Select(" ord_progetto = " + ordinamento.ToString() + " and progetto  = '" + nomeprogetto.Replace("'", "''") + "' and needarea  = '" + area.Replace("'", "''") + "'");
                        }
                        else
                        {
                            rows = DatatablePatrimonioNonRappresentabile.Select(" needarea  = '" + area.Replace("'", "''") + "'");
                        }
                    }
                if (rows != null)
                {
                    if (rows.Length != 0)
                    {
                        foreach (DataRow dr in rows)
                        {
                            if (dr["controvalore"] != DBNull.Value)
                                returnV += (decimal)dr["controvalore"];
                        }

                    }
                }
                
                return returnV;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }

        public int? OrdinamentoProgettoPerAreeMonitorate
        {
            set { _ordinamentoProgettoPerAreeMonitorate = value; }
        }

        /// <summary>
        /// Defaults to true; it chooses between the label with the note and the label without it
        /// for the non-representable row.
        /// </summary>
        private bool _hasselectedpatrimnonrap = true;
        public bool HasSelectedPatrimNonRap
        {
            set { _hasselectedpatrimnonrap = value; }
            get { return _hasselectedpatrimnonrap; }
        }
        /// <summary>
        /// 
        /// 8.6    Macro Asset Class
        /// 
        /// </summary>
        /// <param name="tabelleSessione"></param>
        /// <param name="querySql"></param>
        /// <param name="dataThread"></param>
        /// <returns></returns>
        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
        {
            try
            {
                DataTable dtDatas = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);
                decimal controvaloreTotale = default(decimal);
                DataSectionResult returnV = new DataSectionResult();
                DataTable Controvaloripatrimonionorappresentabile = new DataTable();
                // The second query, with a fixed procedure name, gives the non-representable
                // amounts that are subtracted from the total before reconciliation.
                Controvaloripatrimonionorappresentabile = SectionManager.GetDataSection(tabelleSessione, "[C6MartPeriodico].[PL_S76AlternativaPatrimonioNonRappresentabileAssettClass]", dataThread);
                decimal patrimonioNonRapp = getPatrimonioNonRappresentabile(Controvaloripatrimonionorappresentabile, dataThread.Area, dataThread.Progetto, _ordinamentoProgettoPerAreeMonitorate);

                /// setup struttura da ricercare
                toBeFound.Tipo = "MacroAssetClass";
                DataSetS86 dsS86 = new DataSetS86();
                dsS86.MacroAssetClass.ControvaloreColumn.Caption = "Controvalore <br> (€) &nbsp; &nbsp; &nbsp; &nbsp;";
                DataSetS86.MacroAssetClassRow drS86;

                DataRow[] rows = getRowMacroAsset(dtDatas, dataThread.Area, dataThread.Progetto, _ordinamentoProgettoPerAreeMonitorate);
                if (rows != null)
                {
                    if (rows.Length != 0)
                    {
                        // Tracks the row with the strictly largest controvalore, which takes both
                        // rounding corrections. A row with controvalore 0 or less is never chosen.
                        DataSetS86.MacroAssetClassRow drMaxControvalore = null;   // PER ROUND-OFF
                        decimal maxControvalore = 0;
                        decimal totPercentuale = 100;


                        foreach (DataRow dr in rows)
                        {
                            drS86 = dsS86.MacroAssetClass.NewMacroAssetClassRow();
                            drS86.Descrizione = dr["assetclassname"].ToString();
                            // The direct casts need controvalore and percentuale to be non-null
                            // decimals.
                            drS86.Controvalore = (decimal)dr["controvalore"];
                            if (drS86.Controvalore > maxControvalore)
                            {
                                maxControvalore = drS86.Controvalore;
                                drMaxControvalore = drS86;
                            }

                            drS86.Percentuale = (decimal)dr["percentuale"];
                            totPercentuale -= drS86.Percentuale;
                            toBeFound.Codice = dr["AssetClassId"].ToString();
                            // findRightColors returns an index into ClsFunzioniGeneriche.Colors,
                            // which supplies the RGB values.
                            int pos = ClsFunzioniGeneriche.findRightColors(toBeFound);
                            drS86.Red = ClsFunzioniGeneriche.Colors[pos].Red;
                            drS86.Green = ClsFunzioniGeneriche.Colors[pos].Green;
                            drS86.Blue = ClsFunzioniGeneriche.Colors[pos].Blue;
                            controvaloreTotale += (decimal)dr["controvalore"];
                            dsS86.MacroAssetClass.Rows.Add(drS86);
                        }

                        // Whatever the percentages miss from 100 goes to the largest row: three
                        // rows of 33.33 leave 0.01, so that row shows 33.34 and the column sums to
                        // 100.
                        if (totPercentuale != 0 && drMaxControvalore != null)  // question for 256.5999999999
                        {
                            drMaxControvalore.Percentuale += totPercentuale;
                        }


                        /// riconciliazione controvalore totale
                        decimal correzioneControvalore = 0;

                        DataView dvControvaloreTot = new DataView(dataThread.ControvaloriTotali);
                        // _ordinamentoProgettoPerAreeMonitorate is joined into the filter text, so
                        // it needs a value, and at least one ControvaloriTotali row must match, or
                        // Rows[0] throws.
                        dvControvaloreTot.RowFilter = " ORDINAMENTO_PROGETTO=" + _ordinamentoProgettoPerAreeMonitorate + " and AreaBisogno='" + dataThread.Area.Replace("'", "''") + "' and NomeProgetto= '" + dataThread.Progetto.Replace("'","''") + "'";
                        DataTable DtControvaloreTot = dvControvaloreTot.ToTable();
                        // Example: a total of 10,000 and a non-representable amount of 1,000 give
                        // denominatore 9,000. Rows summing to 8,999.97 give a correction of 0.03,
                        // added to the largest row, and controvaloreTotale becomes exactly 9,000.
                        decimal denominatore = Convert.ToDecimal(DtControvaloreTot.Rows[0]["ControvaloreTotale"]) - patrimonioNonRapp;

                        correzioneControvalore = denominatore - controvaloreTotale;
                        controvaloreTotale += correzioneControvalore;

                        if (controvaloreTotale == 0) throw new Exception("ERRORE S86 - Controvalore totale = 0");
                        // Needs drMaxControvalore to be set, which takes at least one row with a
                        // positive controvalore. If the correction makes that row negative, the
                        // section stops with an exception.
                        drMaxControvalore.Controvalore += correzioneControvalore;
                        if (drMaxControvalore.Controvalore < 0)
                            throw new Exception("ERRORE S86- Assett Negativa");


                        /// Aggiunta riga PatrimonioNonRappresentabile al DataSet
                        if (patrimonioNonRapp > 0)
                        {
                            DataSetS86.PatrimonioNonRappresentabileRow lstPatrimNonRapp = dsS86.PatrimonioNonRappresentabile.NewPatrimonioNonRappresentabileRow();
                            if (_hasselectedpatrimnonrap)
                                lstPatrimNonRapp.Descrizione = Resource.PatrimonioNonRappresentabile_label;
                            else
                                lstPatrimNonRapp.Descrizione = Resource.PatrimonioNonRappresentabile_label_NoNota;
                            lstPatrimNonRapp.ControValore = patrimonioNonRapp;
                            dsS86.PatrimonioNonRappresentabile.Rows.Add(lstPatrimNonRapp);
                        }

                        // totale
                        DataSetS86.MacroAssetTotaleRow macroAsellTotale = dsS86.MacroAssetTotale.NewMacroAssetTotaleRow();
                        // A different resource label is used for the total when non-representable
                        // assets exist.
                        if (patrimonioNonRapp > 0)
                            macroAsellTotale.Totale = Resource.DSS86MacroAssetClass_Totale;
                        else
                            macroAsellTotale.Totale = Resource.Totale;

                        macroAsellTotale.Controvalore = controvaloreTotale;

                        // Fixed at 100 because the loop has already adjusted the rows to sum to
                        // 100.
                        macroAsellTotale.Percentuale = 100.00M;
                        dsS86.MacroAssetTotale.Rows.Add(macroAsellTotale);

                        // Valore Total
                        if (patrimonioNonRapp > 0)
                        {
                            DataSetS86.TotaleRow dpnr9 = dsS86.Totale.NewTotaleRow();
                            dpnr9.Descrizione = Resource.Totale;
                            // Adds the non-representable amount back, which returns to the
                            // ControvaloriTotali figure: 9,000 + 1,000 = 10,000.
                            dpnr9.ControValore = controvaloreTotale + patrimonioNonRapp;
                            if (patrimonioNonRapp > 0)
                                dsS86.Totale.Rows.Add(dpnr9);
                        }
                    }
                }
                returnV.DatiSezione = dsS86;
                // Esito is the number of asset class rows, 0 when nothing matched; DatiSezione is
                // set either way.
                returnV.Esito = dsS86.MacroAssetClass.Rows.Count;

                return returnV;
            }
            catch (Exception ex)
            {
                throw ex;
            }
        }
        public StructColor toBeFound = new StructColor();

    }
}
