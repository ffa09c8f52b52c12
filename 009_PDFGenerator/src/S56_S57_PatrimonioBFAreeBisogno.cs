/*
 * Builds two related sections from need-area holdings. DSS56PatrimonioBFAreeBisogno lists each
 * need area from the query with its countervalue, weight, VaR and coverage. It adds in-transit,
 * current-account and unallocated-resource rows from dataThread and renormalizes the weight
 * columns. DSS57ConfrontoPiramidi compares actual and model allocations per need area, drops a
 * fixed set of area codes, pushes rounding remainders onto the largest rows, adds pyramid totals
 * and writes TotaleS57 back to dataThread. Both skip the query entirely when
 * dataThread.Patrimoniobancaeltaractv is 0, and both take their overall totals from the first
 * query row only.
 */
using System;
using System.Collections.Generic;
using System.Data;
using PDFGenerator;
using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;

/// <summary>
/// Summary description for SectionS57_PatrimonioBFAreeBisogno
/// </summary>
public class DSS56PatrimonioBFAreeBisogno : IDataSection
{
    /// <summary>
    /// Builds the need-area holdings section. When Patrimoniobancaeltaractv is 0 nothing is
    /// queried, so the result carries empty tables and Esito 0.
    /// </summary>
    public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
    {
        FormatNum formNum = new FormatNum();
        DataSectionResult DSResult = new DataSectionResult();

        Random rand = new Random();

        // Starts as an empty table so that Esito is 0 when the query is skipped.
        DataTable PatrimonioBFAreeBisognoDT = new DataTable();
        DataSetS56 MyDataSet = new DataSetS56();
        //Se c'è patrimonio, aggiungo i dati, se no posso saltare
        if (dataThread.Patrimoniobancaeltaractv != 0)
        {
            PatrimonioBFAreeBisognoDT = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);

            //Popolo la nuova struttura dati
            decimal sommaControvalore = 0;

            // Collects the current-account and unallocated-resource amounts that sit outside the
            // need areas; the patrimony total is built on top of it.
            decimal totaleRisorseNonAllocateControValore = 0;

            DataSetS56.PartiteViaggiantiRow riga_PartiteViaggianti;
            DataSetS56.TotaleAreeBisognoRow riga_TotaleAreeBisogno;

            DataSetS56.TotalePatrimonioRow riga_TotalePatrimonio;
            DataSetS56.PatrimonioBFAreeBisognoRow riga_PatrimonioBFAreeBisogno;
            DataSetS56.ContoCorrenteRow Riga_ContoCorrente;
            DataSetS56.RisorseNonAllocateRow Riga_RisorseNonAssociate;
            // The query's total columns are read only while this is true, which is the first row;
            // later rows contribute only their own detail values.
            Boolean Primorecord = true;

            FormatNum formatNum = new FormatNum();

            MyDataSet.PatrimonioBFAreeBisogno.Columns["Controvalore"].Caption = "Controvalore <br> € &nbsp; &nbsp; &nbsp; &nbsp;";


            #region PartiteViaggianti
            //Inserimento delle partite viaggianti
            riga_PartiteViaggianti = MyDataSet.PartiteViaggianti.NewPartiteViaggiantiRow();
            riga_PartiteViaggianti.Descrizione = Resource.PartiteViaggianti;
            // In-transit investment and disinvestment are summed into one row, which is kept only
            // when the sum is non-zero. For example, 500 and -500 produce no row.
            riga_PartiteViaggianti.ControValore = dataThread.PartiteViaggiantiInvestimento +
                                                    dataThread.PartiteViaggiantiDisinvestimento;
            if (riga_PartiteViaggianti.ControValore != 0)
                MyDataSet.PartiteViaggianti.Rows.Add(riga_PartiteViaggianti);
            #endregion

            #region Copertura
            foreach (DataRow PatrimonioBFAreeBisognoRow in PatrimonioBFAreeBisognoDT.Rows)
            {
                if (Primorecord)
                {
                    riga_TotaleAreeBisogno = MyDataSet.TotaleAreeBisogno.NewTotaleAreeBisognoRow();

                    riga_TotaleAreeBisogno.DescrTotale = "TOTALE";
                    // Null totals become 0, and the preformatted coverage string wins over the
                    // numeric coverage value when it is present.
                    riga_TotaleAreeBisogno.Controvalore = PatrimonioBFAreeBisognoRow["somma_controval"] == DBNull.Value ? 0 : Convert.ToDecimal(PatrimonioBFAreeBisognoRow["somma_controval"]);
                    riga_TotaleAreeBisogno.Var = PatrimonioBFAreeBisognoRow["var_tot"] == DBNull.Value ? 0 : Convert.ToDecimal(PatrimonioBFAreeBisognoRow["var_tot"]);

                    if (PatrimonioBFAreeBisognoRow["copertura_totString"] != DBNull.Value)
                        riga_TotaleAreeBisogno.GradoCopertura = PatrimonioBFAreeBisognoRow["copertura_totString"].ToString();
                    else
                        riga_TotaleAreeBisogno.GradoCopertura = formNum.ConvertNum(PatrimonioBFAreeBisognoRow["copertura_tot"]);


                    // The direct cast unboxes the column, so somma_controval must hold a decimal
                    // here, while the line that fills the TOTALE row accepts any convertible type.
                    if (PatrimonioBFAreeBisognoRow["somma_controval"] == DBNull.Value)
                        sommaControvalore += 0;
                    else
                        sommaControvalore += (decimal)PatrimonioBFAreeBisognoRow["somma_controval"];

                    MyDataSet.TotaleAreeBisogno.AddTotaleAreeBisognoRow(riga_TotaleAreeBisogno);

                    Primorecord = false;
                }
                // Every query row, including the one that supplied the totals, becomes a detail
                // row.
                riga_PatrimonioBFAreeBisogno = MyDataSet.PatrimonioBFAreeBisogno.NewPatrimonioBFAreeBisognoRow();

                riga_PatrimonioBFAreeBisogno.CodiceAreaBisogno = PatrimonioBFAreeBisognoRow["needarea"].ToString();
                riga_PatrimonioBFAreeBisogno.DescrAreaBisogno = PatrimonioBFAreeBisognoRow["areaname"].ToString();
                riga_PatrimonioBFAreeBisogno.Controvalore = Convert.ToDecimal(PatrimonioBFAreeBisognoRow["controvalore"]);
                riga_PatrimonioBFAreeBisogno.Peso = Convert.ToDecimal(PatrimonioBFAreeBisognoRow["Peso"]);

                // Var falls back in order: the preformatted string, then "0.00" when the numeric
                // value is null, then the numeric value formatted by ConvertNum.
                if (PatrimonioBFAreeBisognoRow["var_needareaString"] != DBNull.Value)
                    riga_PatrimonioBFAreeBisogno.Var = PatrimonioBFAreeBisognoRow["var_needareaString"].ToString();
                else
                    if (PatrimonioBFAreeBisognoRow["var_needarea"] == DBNull.Value)
                        riga_PatrimonioBFAreeBisogno.Var = "0.00";
                    else
                    riga_PatrimonioBFAreeBisogno.Var = formatNum.ConvertNum(PatrimonioBFAreeBisognoRow["var_needarea"]);

                if (PatrimonioBFAreeBisognoRow["copertura_needareaString"] != DBNull.Value)
                    riga_PatrimonioBFAreeBisogno.GradoCopertura = PatrimonioBFAreeBisognoRow["copertura_needareaString"].ToString();
                else
                    riga_PatrimonioBFAreeBisogno.GradoCopertura = formatNum.ConvertNum(PatrimonioBFAreeBisognoRow["copertura_needarea"]);

                // A null relative risk or note becomes 0.
                riga_PatrimonioBFAreeBisogno.RischioRelativo = PatrimonioBFAreeBisognoRow["RischioRelativo"] == DBNull.Value ? 0 : Convert.ToDecimal(PatrimonioBFAreeBisognoRow["RischioRelativo"]);
                riga_PatrimonioBFAreeBisogno.Nota = PatrimonioBFAreeBisognoRow["Nota"] == DBNull.Value ? 0 : Convert.ToInt32(PatrimonioBFAreeBisognoRow["Nota"]);

                MyDataSet.PatrimonioBFAreeBisogno.AddPatrimonioBFAreeBisognoRow(riga_PatrimonioBFAreeBisogno);
            }

            #endregion

            // The current-account and unallocated-resource rows are added only for non-zero
            // amounts, and each amount also enters the out-of-area total used below.
            if (dataThread.ContoCorrente != 0)
            {
                //Aggiunta risga Conto Corrente
                Riga_ContoCorrente = MyDataSet.ContoCorrente.NewContoCorrenteRow();
                Riga_ContoCorrente.Descrizione = "Conto corrente";
                Riga_ContoCorrente.Controvalore = dataThread.ContoCorrente;
                totaleRisorseNonAllocateControValore += Riga_ContoCorrente.Controvalore;
                if (Riga_ContoCorrente.Controvalore != 0)
                    MyDataSet.ContoCorrente.AddContoCorrenteRow(Riga_ContoCorrente);
            }

            if (dataThread.RisorseNonAssociate != 0)
            {
                //Aggiunta risga Risorse non allocate
                Riga_RisorseNonAssociate = MyDataSet.RisorseNonAllocate.NewRisorseNonAllocateRow();
                Riga_RisorseNonAssociate.Descrizione = "Risorse Non Allocate";
                Riga_RisorseNonAssociate.Controvalore = Convert.ToDecimal(dataThread.RisorseNonAssociate);
                totaleRisorseNonAllocateControValore += Riga_RisorseNonAssociate.Controvalore;
                if (Riga_RisorseNonAssociate.Controvalore != 0)
                    MyDataSet.RisorseNonAllocate.AddRisorseNonAllocateRow(Riga_RisorseNonAssociate);
            }
            // The TOTALE PATRIMONIO row appears only when the out-of-area items and the in-transit
            // amounts sum to non-zero. Example: areas 1000, current account 200 and in-transit -50
            // give 1150, while current account 100 with in-transit -100 gives no row at all.
            if ((totaleRisorseNonAllocateControValore + dataThread.PartiteViaggiantiInvestimento +
                 dataThread.PartiteViaggiantiDisinvestimento) != 0)
            {
                //Aggiunta risga TOTALE PATRIMONIO
                riga_TotalePatrimonio = MyDataSet.TotalePatrimonio.NewTotalePatrimonioRow();
                riga_TotalePatrimonio.DescrTotale = "TOTALE PATRIMONIO";
                riga_TotalePatrimonio.Controvalore = sommaControvalore + totaleRisorseNonAllocateControValore +
                                                     dataThread.PartiteViaggiantiInvestimento +
                                                     dataThread.PartiteViaggiantiDisinvestimento;

                MyDataSet.TotalePatrimonio.AddTotalePatrimonioRow(riga_TotalePatrimonio);
            }




            // Weights are normalized only when there are detail rows and a positive area total.
            // The value returned by the Peso pass is handed on to the RischioRelativo pass.
            if (PatrimonioBFAreeBisognoDT.Rows.Count != 0 && sommaControvalore > 0)
            {
                //Normalizzo i pesi
                int codex = formNum.NormalizePerc(MyDataSet.PatrimonioBFAreeBisogno, "Peso");


                //Normalizzo BM peso
                formNum.NormalizePerc(MyDataSet.PatrimonioBFAreeBisogno, "RischioRelativo", codex);
            }
        }
        DSResult.DatiSezione = MyDataSet;
        // Esito counts query rows, and is 0 when the query was skipped.
        DSResult.Esito = PatrimonioBFAreeBisognoDT.Rows.Count;

        return DSResult;

    }
}


/// <summary>
/// Actual-versus-model pyramid comparison per need area, with rounding fix-ups and totals for
/// allocated, unallocated and overall resources.
/// </summary>
public class DSS57ConfrontoPiramidi : IDataSection
{
    public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
    {
        try
        {
            FormatNum formNum = new FormatNum();
            DataSectionResult DSResult = new DataSectionResult();

            Random rand = new Random();

            DataTable ConfrontoPiramide = new DataTable();
            DataSetS57 MyDataSet = new DataSetS57();
            // These trackers drive the remainder fix-up after the loop: one holds the row with the
            // largest model countervalue, the other the row with the largest actual percentage.
            // Each is picked by strict greater-than, so ties keep the earlier row.
            DataSetS57.PatrimonioBFAreeBisognoRow MaxRowAttuale = null;
            decimal MaxPercorrenteAttuale = 0;
            decimal MaxPercorrenteModello = 0;
            // Starts at 100 and loses each kept row's rounded actual percentage; whatever is left
            // goes to MaxRowAttuale.
            decimal totalpercentage = 100;
            decimal totalcontovalueModello = 0;
            DataSetS57.PatrimonioBFAreeBisognoRow MaxRowModello = null;
            //Se c'è patrimonio, aggiungo i dati, se no posso saltare
            if (dataThread.Patrimoniobancaeltaractv != 0)
            {
                ConfrontoPiramide = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);
                // With no query rows the method returns at once, before DatiSezione or Esito are
                // assigned here. Past this point a TOTALE row is guaranteed, which the pyramid
                // totals below index at position 0.
                if (ConfrontoPiramide.Rows.Count == 0)
                    return DSResult;
                //Popolo la nuova struttura dati

                decimal totalControvalue = 0;
                decimal totaleContoCorrente = 0;
                decimal totaleRisorseNonAssociate = 0;

                DataSetS57.PartiteViaggiantiRow riga_PartiteViaggianti;
                DataSetS57.TotaleAreeBisognoRow riga_TotaleAreeBisogno;
                DataSetS57.PatrimonioBFAreeBisognoRow riga_PatrimonioBFAreeBisogno;
                DataSetS57.ContoCorrenteRow Riga_ContoCorrente;
                DataSetS57.RisorseNonAssociateRow RigaRisorseNonAssociate;
                Boolean Primorecord = true;

                // Model, actual and difference columns share the same euro caption.
                MyDataSet.PatrimonioBFAreeBisogno.Columns["ControvaloreModello"].Caption = "Controvalore <br> € &nbsp; &nbsp; &nbsp; &nbsp;";
                MyDataSet.PatrimonioBFAreeBisogno.Columns["ControvaloreAttuale"].Caption = "Controvalore <br> € &nbsp; &nbsp; &nbsp; &nbsp;";
                MyDataSet.PatrimonioBFAreeBisogno.Columns["DifferenzaEuro"].Caption = "Differenza <br> € &nbsp; &nbsp; &nbsp; &nbsp;";

                #region PartiteViaggianti
                //Inserimento delle partite viaggianti

                riga_PartiteViaggianti = MyDataSet.PartiteViaggianti.NewPartiteViaggiantiRow();
                riga_PartiteViaggianti.Descrizione = Resource.PartiteViaggianti;
                riga_PartiteViaggianti.ControValore = dataThread.PartiteViaggiantiInvestimento +
                                                        dataThread.PartiteViaggiantiDisinvestimento;

                if (riga_PartiteViaggianti.ControValore != 0)
                    MyDataSet.PartiteViaggianti.Rows.Add(riga_PartiteViaggianti);
                #endregion

                // Sums actual percentages over all query rows, including the codes filtered out
                // below. With no non-null values Compute yields DBNull, whose string is empty, so
                // it is replaced by zero; the total row then shows 0 instead of 100.
                object tot = ConfrontoPiramide.Compute("Sum(PercentualeAttuale)", "");
                if (tot.ToString() == string.Empty) tot = decimal.Zero;

                #region Copertura
                foreach (DataRow PatrimonioBFAreeBisognoRow in ConfrontoPiramide.Rows)
                {
                    if (Primorecord)
                    {
                        riga_TotaleAreeBisogno = MyDataSet.TotaleAreeBisogno.NewTotaleAreeBisognoRow();

                        riga_TotaleAreeBisogno.DescrTotale = "TOTALE";
                        riga_TotaleAreeBisogno.ControvaloreAttuale = Convert.ToDecimal(PatrimonioBFAreeBisognoRow["somma_controvalAttuale"]);
                        riga_TotaleAreeBisogno.ControvaloreModello = Convert.ToDecimal(PatrimonioBFAreeBisognoRow["somma_controvalModello"]);
                        // The model remainder starts from the first row's model total, and each
                        // kept row's model countervalue is subtracted from it in the loop.
                        totalcontovalueModello = Convert.ToDecimal(PatrimonioBFAreeBisognoRow["somma_controvalModello"]);

                        if (Convert.ToDecimal(tot) == 0.00M)
                            riga_TotaleAreeBisogno.PercentualeAttuale = 0.00M;
                        else
                            riga_TotaleAreeBisogno.PercentualeAttuale = 100.00M;

                        riga_TotaleAreeBisogno.PercentualeModello = 100.00M;

                        if (PatrimonioBFAreeBisognoRow["copertura_tot_pirString"] != DBNull.Value)
                            riga_TotaleAreeBisogno.GradoCopertura = PatrimonioBFAreeBisognoRow["copertura_tot_pirString"].ToString();
                        else
                            riga_TotaleAreeBisogno.GradoCopertura = formNum.ConvertNum(PatrimonioBFAreeBisognoRow["copertura_tot_pir"]);

                        if (PatrimonioBFAreeBisognoRow["var_tot_pirString"] != DBNull.Value)
                            riga_TotaleAreeBisogno.Var = PatrimonioBFAreeBisognoRow["var_tot_pirString"].ToString();
                        else
                            riga_TotaleAreeBisogno.Var = formNum.ConvertNum(PatrimonioBFAreeBisognoRow["var_tot_pir"]);

                        // totalControvalue holds the first row's actual area total and is the base
                        // for both the patrimony row and TotaleS57.
                        if (PatrimonioBFAreeBisognoRow["somma_controvalAttuale"] == DBNull.Value)
                            totalControvalue += 0;
                        else
                            totalControvalue += (decimal)PatrimonioBFAreeBisognoRow["somma_controvalAttuale"];

                        MyDataSet.TotaleAreeBisogno.AddTotaleAreeBisognoRow(riga_TotaleAreeBisogno);

                        Primorecord = false;
                    }
                    // Need-area codes na, cc, pro, pre1 and pre2 are skipped in any letter case.
                    // They get no detail row and are left out of both remainders, but the first
                    // row's totals are still read even when its code is one of them.
                    if (PatrimonioBFAreeBisognoRow["needarea"].ToString().ToLower() != "na"
                        && PatrimonioBFAreeBisognoRow["needarea"].ToString().ToLower() != "cc"
                        && PatrimonioBFAreeBisognoRow["needarea"].ToString().ToLower() != "pro"
                        && PatrimonioBFAreeBisognoRow["needarea"].ToString().ToLower() != "pre1"
                        && PatrimonioBFAreeBisognoRow["needarea"].ToString().ToLower() != "pre2")
                    {
                        riga_PatrimonioBFAreeBisogno = MyDataSet.PatrimonioBFAreeBisogno.NewPatrimonioBFAreeBisognoRow();

                        riga_PatrimonioBFAreeBisogno.CodiceAreaBisogno = PatrimonioBFAreeBisognoRow["needarea"].ToString();
                        riga_PatrimonioBFAreeBisogno.DescrAreaBisogno = PatrimonioBFAreeBisognoRow["areaname"].ToString();
                        riga_PatrimonioBFAreeBisogno.ControvaloreAttuale = Convert.ToDecimal(PatrimonioBFAreeBisognoRow["controvaloreAttuale"]);

                        decimal contovalore = Convert.ToDecimal(PatrimonioBFAreeBisognoRow["controvaloreModello"]);
                        riga_PatrimonioBFAreeBisogno.ControvaloreModello = contovalore;
                        if (contovalore > MaxPercorrenteModello)
                        {
                            MaxPercorrenteModello = contovalore;
                            MaxRowModello = riga_PatrimonioBFAreeBisogno;
                        }
                        totalcontovalueModello -= contovalore;

                        decimal percentuale = Convert.ToDecimal(PatrimonioBFAreeBisognoRow["percentualeAttuale"]);
                        // Actual percentages are rounded to two decimals before they are tracked,
                        // so the remainder also absorbs this rounding.
                        percentuale = decimal.Round(percentuale, 2);
                        riga_PatrimonioBFAreeBisogno.PercentualeAttuale = percentuale;

                        if (riga_PatrimonioBFAreeBisogno.PercentualeAttuale > MaxPercorrenteAttuale)
                        {
                            MaxPercorrenteAttuale = riga_PatrimonioBFAreeBisogno.PercentualeAttuale;
                            MaxRowAttuale = riga_PatrimonioBFAreeBisogno;
                        }

                        totalpercentage -= riga_PatrimonioBFAreeBisogno.PercentualeAttuale;

                        riga_PatrimonioBFAreeBisogno.PercentualeModello = Convert.ToDecimal(PatrimonioBFAreeBisognoRow["percentualeModello"]);
                        riga_PatrimonioBFAreeBisogno.DifferenzaEuro = Convert.ToDecimal(PatrimonioBFAreeBisognoRow["differenzaEuro"]);

                        riga_PatrimonioBFAreeBisogno.DifferenzaPercentuale = Convert.ToDecimal(PatrimonioBFAreeBisognoRow["differenzaPercentuale"]);
                        if (PatrimonioBFAreeBisognoRow["var_needareaString"] != DBNull.Value)
                            riga_PatrimonioBFAreeBisogno.Var = PatrimonioBFAreeBisognoRow["var_needareaString"].ToString();
                        else
                            riga_PatrimonioBFAreeBisogno.Var = formNum.ConvertNum(PatrimonioBFAreeBisognoRow["var_needarea"]);

                        if (PatrimonioBFAreeBisognoRow["copertura_needareaString"] != DBNull.Value)
                            riga_PatrimonioBFAreeBisogno.GradoCopertura = PatrimonioBFAreeBisognoRow["copertura_needareaString"].ToString();
                        else
                            riga_PatrimonioBFAreeBisogno.GradoCopertura = formNum.ConvertNum(PatrimonioBFAreeBisognoRow["copertura_needarea"]);

                        riga_PatrimonioBFAreeBisogno.Nota = Convert.ToInt32(PatrimonioBFAreeBisognoRow["Nota"]);

                        MyDataSet.PatrimonioBFAreeBisogno.AddPatrimonioBFAreeBisognoRow(riga_PatrimonioBFAreeBisogno);
                    }
                }
                // Example: a model total of 1000 with kept rows of 333.33, 333.33 and 333.33
                // leaves 0.01. The first of those rows becomes 333.34 and its DifferenzaEuro drops
                // by 0.01.
                if (totalcontovalueModello != 0 && MaxRowModello != null)
                {
                    MaxRowModello.ControvaloreModello += totalcontovalueModello;
                    MaxRowModello.DifferenzaEuro -= totalcontovalueModello;
                }

                // Example: kept actual percentages of 33.33 each leave 0.01, which is added to the
                // first of them and to its DifferenzaPercentuale. Shares held by excluded codes
                // were never subtracted, so they end up in this remainder as well. No row is
                // adjusted if every kept percentage is 0.
                if (totalpercentage != 0 && MaxRowAttuale != null)
                {
                    MaxRowAttuale.PercentualeAttuale += totalpercentage;
                    MaxRowAttuale.DifferenzaPercentuale += totalpercentage;
                }


                #endregion


                //Aggiunta riga Risorse non associate
                RigaRisorseNonAssociate = MyDataSet.RisorseNonAssociate.NewRisorseNonAssociateRow();
                // The unallocated and current-account rows are always built but only added when
                // non-zero; their amounts enter the running totals either way.
                RigaRisorseNonAssociate.Descrizione = "Risorse non allocate";
                RigaRisorseNonAssociate.Controvalore = dataThread.RisorseNonAssociate;
                totaleRisorseNonAssociate += dataThread.RisorseNonAssociate;
                if (RigaRisorseNonAssociate.Controvalore != 0)
                    MyDataSet.RisorseNonAssociate.AddRisorseNonAssociateRow(RigaRisorseNonAssociate);

                //Aggiunta risga Conto Corrente
                Riga_ContoCorrente = MyDataSet.ContoCorrente.NewContoCorrenteRow();
                Riga_ContoCorrente.Descrizione = "Conto corrente";
                Riga_ContoCorrente.Controvalore = dataThread.ContoCorrente;
                totaleContoCorrente += dataThread.ContoCorrente;
                if (Riga_ContoCorrente.Controvalore != 0)
                    MyDataSet.ContoCorrente.AddContoCorrenteRow(Riga_ContoCorrente);

                // The TOT. PATRIMONIO row needs a non-zero sum of unallocated resources, current
                // account and in-transit amounts, and adds that sum to the actual area total.
                if ((totaleRisorseNonAssociate + totaleContoCorrente + dataThread.PartiteViaggiantiInvestimento + dataThread.PartiteViaggiantiDisinvestimento) != 0)
                {
                    //Aggiunta riga TOTALE PATRIMONIO
                    DataRow Riga_TotalePatrimonio = MyDataSet.TotalePatrimonio.NewRow();
                    Riga_TotalePatrimonio["DescrTotale"] = "TOT. PATRIMONIO";
                    Riga_TotalePatrimonio["Controvalore"] = totalControvalue + totaleRisorseNonAssociate + totaleContoCorrente + dataThread.PartiteViaggiantiInvestimento + dataThread.PartiteViaggiantiDisinvestimento;
                    MyDataSet.TotalePatrimonio.Rows.Add(Riga_TotalePatrimonio);
                }

                // Unlike the row above, TotaleS57 leaves out in-transit amounts and subtracts the
                // non-representable patrimony. For example, actual 1000, unallocated 100, current
                // account 50 and non-representable 30 give 1120.
                dataThread.TotaleS57 = totalControvalue + totaleRisorseNonAssociate + totaleContoCorrente - dataThread.PatrimonioNonRappresentabile;

                //Sezione totale piramide
                if (MyDataSet.RisorseNonAssociate.Rows.Count == 0)
                {
                    // With no unallocated-resources row, one pyramid total is built from the query
                    // totals row. The else branch instead builds three rows: allocated resources
                    // from the query totals, then unallocated and overall VaR and coverage taken
                    // precomputed from dataThread.
                    DataSetS57.TotalePiramideRow Riga_TotalePiramide = MyDataSet.TotalePiramide.NewTotalePiramideRow();
                    Riga_TotalePiramide.Descrizione = "TOTALE RISORSE FINANZIARIE";
                    // The Var and coverage already stored as strings on the TOTALE row are passed
                    // back through ConvertNum.
                    Riga_TotalePiramide.VaR = formNum.ConvertNum(MyDataSet.TotaleAreeBisogno[0]["Var"].ToString());
                    Riga_TotalePiramide.CoperturaPercentuale = formNum.ConvertNum(MyDataSet.TotaleAreeBisogno[0]["GradoCopertura"].ToString());
                    Riga_TotalePiramide.HasRisorseNonAllocate = false;
                    MyDataSet.TotalePiramide.AddTotalePiramideRow(Riga_TotalePiramide);
                }
                else
                {
                    decimal VaRRisorseNonAssociate = dataThread.VaRRisorseNonAssociate;
                    decimal CoperturaRisorseNonAssociate = dataThread.CoperturaRisorseNonAssociate;

                    decimal VaRTotale = dataThread.VaRTotaleRisorseFinanziarie;
                    decimal CoperturaTotale = dataThread.CoperturaTotaleRisorseFinanziarie;

                    DataSetS57.TotalePiramideRow Riga_TotalePiramide = MyDataSet.TotalePiramide.NewTotalePiramideRow();
                    Riga_TotalePiramide.Descrizione = "TOTALE RISORSE ALLOCATE";
                    Riga_TotalePiramide.VaR = formNum.ConvertNum(MyDataSet.TotaleAreeBisogno[0]["Var"].ToString());
                    Riga_TotalePiramide.CoperturaPercentuale = formNum.ConvertNum(MyDataSet.TotaleAreeBisogno[0]["GradoCopertura"].ToString());
                    Riga_TotalePiramide.HasRisorseNonAllocate = true;
                    MyDataSet.TotalePiramide.AddTotalePiramideRow(Riga_TotalePiramide);

                    Riga_TotalePiramide = MyDataSet.TotalePiramide.NewTotalePiramideRow();
                    Riga_TotalePiramide.Descrizione = "Risorse non allocate";
                    Riga_TotalePiramide.VaR = formNum.ConvertNum(VaRRisorseNonAssociate);
                    Riga_TotalePiramide.CoperturaPercentuale = formNum.ConvertNum(CoperturaRisorseNonAssociate);
                    Riga_TotalePiramide.HasRisorseNonAllocate = true;
                    MyDataSet.TotalePiramide.AddTotalePiramideRow(Riga_TotalePiramide);

                    Riga_TotalePiramide = MyDataSet.TotalePiramide.NewTotalePiramideRow();
                    Riga_TotalePiramide.Descrizione = "TOTALE RISORSE FINANZIARIE";
                    Riga_TotalePiramide.VaR = formNum.ConvertNum(VaRTotale);
                    Riga_TotalePiramide.CoperturaPercentuale = formNum.ConvertNum(CoperturaTotale);
                    Riga_TotalePiramide.HasRisorseNonAllocate = true;
                    MyDataSet.TotalePiramide.AddTotalePiramideRow(Riga_TotalePiramide);
                }
            }

            DSResult.DatiSezione = MyDataSet;
            // Esito counts the detail rows left after the code filter, not the query rows, and is
            // 0 when the query was skipped.
            DSResult.Esito = MyDataSet.PatrimonioBFAreeBisogno.Rows.Count;

            return DSResult;
        }
        catch (Exception ex)
        {
            throw ex;
        }
    }

}
