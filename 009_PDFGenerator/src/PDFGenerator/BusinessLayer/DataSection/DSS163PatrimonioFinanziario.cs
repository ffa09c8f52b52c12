namespace PDFGenerator.BusinessLayer.DataSection
{
    using System;
    using System.Collections.Generic;
    using System.Data;


    /// <summary>
    /// Patrimonio finanziario per macro asset class
    /// </summary>
    public class DSS163PatrimonioFinanziario : IDataSection
    {
        public StructColor toBeFound = new StructColor();

        #region Public Methods

        /// <summary>
        /// Preleva i dati del patrimonio finanziario per macro asset class e li associa ad un dataset di tipo DataSetS163
        /// </summary>
        /// <param name="tabelleSessione">Elenco tabelle estratte dal db in sessione</param>
        /// <param name="querySql">Query sql da utilizzare per l'estrazione dei dati</param>
        /// <param name="dataThread">Elenco dei dati estratti da DataBase</param>
        /// <returns>Restituisce l'oggetto DataSectionResult contenente i dati relativi alle macro asset class, esito e numero di righe estratte</returns>
        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
        {
            DataSectionResult data = new DataSectionResult();
            decimal controvalore_sum;
            controvalore_sum = default(decimal);

            DataTable dt = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread); //preleva i dati
            DataSetS163 ds = new DataSetS163(); //setta il dataset

            // The StructColor is shared across rows. Tipo stays fixed, and Codice is overwritten
            // for each row before the colour lookup.
            toBeFound.Tipo = "MacroAssetClass";
            ds.MacroAssetClass.Columns["Controvalore"].Caption = "Controvalore <br> € &nbsp; &nbsp; &nbsp; &nbsp;";
            ds.MacroAssetClass.Columns["Percentuale"].Caption = "Peso <br> (%)";

            DataRow currMacroArrow;

            // The expected amount is rounded to cents. patrimoniodifferenza starts from zero and
            // takes each unrounded class value less its rounded value, so after the loop it holds
            // the gap caused by rounding the rows.
            decimal patrimonioterzictv = System.Convert.ToDecimal(dataThread.Patrimonioterzictv);
            patrimonioterzictv = Math.Round(patrimonioterzictv, 2);
            decimal patrimoniodifferenza = 0;
            DataRow selectedRowForModify = null;
            decimal maxValoreAssetClass = 0;

            foreach (DataRow currRow in dt.Rows)
            {
                #region parte dati dettaglio

                currMacroArrow = ds.MacroAssetClass.NewRow();

                currMacroArrow["Descrizione"] = currRow["assetclassname"];

                decimal controvalore = System.Convert.ToDecimal(currRow["Controvalore"]);
                patrimoniodifferenza += controvalore;
                controvalore = Math.Round(controvalore, 2);

                // The row with the largest value takes the gap afterwards. On a tie the first such
                // row is kept. If no value is above zero, no row is selected and no adjustment is
                // made.
                if (controvalore > maxValoreAssetClass)
                {
                    maxValoreAssetClass = controvalore;
                    selectedRowForModify = currMacroArrow;
                }

                patrimoniodifferenza -= controvalore;
                currMacroArrow["Controvalore"] = controvalore.ToString();
                currMacroArrow["Percentuale"] = currRow["Percentuale"];

                if (patrimonioterzictv == 0)
                    patrimonioterzictv = dataThread.Patrimonioterzictv;

                toBeFound.Codice = (currRow["AssetClassId"]).ToString().Trim();

                int foundColourPosition = ClsFunzioniGeneriche.findRightColors(this.toBeFound);

                currMacroArrow["Red"] = (ClsFunzioniGeneriche.Colors[foundColourPosition]).Red;
                currMacroArrow["Green"] = (ClsFunzioniGeneriche.Colors[foundColourPosition]).Green;
                currMacroArrow["Blue"] = (ClsFunzioniGeneriche.Colors[foundColourPosition]).Blue;

                controvalore_sum += controvalore;

                ds.MacroAssetClass.Rows.Add(currMacroArrow);

                #endregion
            }
            // Example: classes 600.004 and 399.994 are shown as 600.00 and 399.99. The rounding
            // gap of 0.008, rounded to 0.01, is added to the 600.00 row, making 600.01, and to
            // controvalore_sum, so the represented total matches the classes' own sum.
            patrimoniodifferenza = Math.Round(patrimoniodifferenza, 2);
            if (patrimoniodifferenza != 0 && selectedRowForModify != null)
            {
                decimal selectedRowcontrovalore = Convert.ToDecimal(selectedRowForModify["Controvalore"]);
                selectedRowcontrovalore += patrimoniodifferenza;
                controvalore_sum += patrimoniodifferenza;

                selectedRowForModify["Controvalore"] = selectedRowcontrovalore.ToString();
            }

            DataSetS163.PatrimonioNonRappresentabileRow newRow = ds.PatrimonioNonRappresentabile.NewPatrimonioNonRappresentabileRow();
            newRow.Descrizione = Resource.PatrimonioNonRappresentabile_label;
            // Only a positive remainder adds a PatrimonioNonRappresentabile row and a Totale row.
            // Zero or a negative value is clamped to 0, and neither row is added.
            decimal rowresult = patrimonioterzictv - controvalore_sum;
            if (rowresult <= 0)
            {
                newRow.ControValore = 0;
                rowresult = 0;
            }
            else
            {
                newRow.ControValore = rowresult;
                ds.PatrimonioNonRappresentabile.Rows.Add(newRow);
            }

            if (rowresult != 0)
            {
                DataSetS163.TotaleRow totalrow = ds.Totale.NewTotaleRow();
                totalrow.Descrizione = "TOTALE";
                totalrow.ControValore = controvalore_sum + newRow.ControValore;
                ds.Totale.Rows.Add(totalrow);
            }

            // The label shows "RAPPRESENTATO" only when a non-representable part exists. The
            // percentage is always fixed at 100.
            DataRow currTotalRow = ds.MacroAssetTotale.NewRow();
            if (newRow.ControValore > 0)
                currTotalRow["Totale"] = "TOTALE RAPPRESENTATO";
            else
                currTotalRow["Totale"] = "TOTALE ";

            currTotalRow["Controvalore"] = controvalore_sum;
            currTotalRow["Percentuale"] = 100;
            ds.MacroAssetTotale.Rows.Add(currTotalRow);

            FormatNum cormatNum = new FormatNum();
            // Skipped when the query returned no rows.
            if (dt.Rows.Count != 0)
                cormatNum.NormalizePerc(ds.MacroAssetClass, "Percentuale");

            data.DatiSezione = ds;
            // Esito counts source rows, not the added total rows.
            data.Esito = dt.Rows.Count;

            return data;
        }
        #endregion
    }
}
