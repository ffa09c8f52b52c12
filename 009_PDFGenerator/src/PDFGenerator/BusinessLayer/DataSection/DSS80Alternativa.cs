/*
 * Builds the comparison data of a DataSetS80ALT for up to three phases, reading one query row per
 * phase (Fase 1, 2, 3). Each figure goes into the Fase1, Fase2 or Fase3 column of a series of
 * single-row tables: pyramid values, resources, overdraft, negative liquidity lines, operations in
 * progress, total assets and movements. Footnote captions come from a second query. The phase-3
 * column takes the quarter end date from DataThread, and for operations in progress and the total
 * it uses the in-transit amounts held on DataThread. obtainAsteriscs supplies the asterisk markers
 * that tie movement values to the footnote rows.
 */
using System;
using System.Collections.Generic;
using System.Data;
using GardaZa.Utilities;

namespace PDFGenerator.BusinessLayer.DataSection
{
    public class DSS80Alternativa : IDataSection
    {

        /// <summary>
        /// Returns a string of number asterisks, appended one at a time; for example, 3 gives
        /// "***", and zero or a negative count gives an empty string.
        /// </summary>
        private string obtainAsteriscs(int number)
        {
            string ret = string.Empty;
            for (int i = 0; i < number; i++)
                ret = string.Format("{0}{1}", ret, "*");

            return ret;
        }

        #region IDataSection Members


        /// <summary>
        /// Tables are filled only when DataThread's Patrimoniobancaeltaractv is non-zero and the
        /// query returned at least one row; otherwise the dataset comes back empty and Esito is 0.
        /// Nothing is caught here, so a failed query or conversion propagates to the caller.
        /// </summary>
        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
        {
            DataSetS80ALT dataSection = new DataSetS80ALT();
            FormatNum formatNum = new FormatNum();
            DataSectionResult ret = new DataSectionResult();

            // querySql runs before the asset check, so the query is executed even when the result
            // ends up empty.
            DataTable dt = SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);

            // verifica che il patrimonio non sia a 0, se non lo è prosegui
            if (dataThread.Patrimoniobancaeltaractv != 0)
            {
                if (dt.Rows.Count > 0)
                {
                    // These stay null when the phase has no row, and the caption code below checks
                    // for that.
                    DateTime? dateFase1 = null;
                    DateTime? dateFase2 = null;
                    FormatNum num = new FormatNum();

                    // memorizza la data della fase 1
                    DataView dvFase1 = new DataView(dt);
                    dvFase1.RowFilter = "Fase = 1";

                    // Only the first row of the phase supplies its date. Convert.ToDateTime throws
                    // on text it cannot parse, including the empty text of a null cell, so a
                    // missing date raises an exception rather than leaving null.
                    if (dvFase1.Count > 0)
                    {
                        DataRow row = dvFase1[0].Row;
                        dateFase1 = Convert.ToDateTime(row["DataFase"].ToString());
                    }

                    // memorizza la data della fase 2
                    DataView dvFase2 = new DataView(dt);
                    dvFase2.RowFilter = "Fase = 2";
                    if (dvFase2.Count > 0)
                    {
                        DataRow row = dvFase2[0].Row;
                        dateFase2 = Convert.ToDateTime(row["DataFase"].ToString());
                    }


                    // elementi comuni
                    DataRow[] rowsFase1 = dt.Select(" fase  = 1");
                    DataRow[] rowsFase2 = dt.Select(" fase  = 2");
                    DataRow[] rowsFase3 = dt.Select(" fase  = 3");

                    // popolare intestazioni tabelle
                    if (dateFase1 != null)
                    {
                        // Without a phase-1 row, the Fase1 caption keeps whatever default the
                        // dataset defines.
                        dataSection.GraficoPiramide.Fase1Column.Caption = "Avvio Monitoraggio <BR>(" + dateFase1.Value.ToShortDateString() + ")";
                    }

                    // dateFase2 is assigned whenever dvFase2 has rows, so Value is present here.
                    // Without a phase-2 row, the caption is blanked instead of being left at its
                    // default.
                    if (dvFase2.Count > 0)
                        dataSection.GraficoPiramide.Fase2Column.Caption = "Precedente invio report <BR>(" + dateFase2.Value.ToShortDateString() + ")";
                    else
                        dataSection.GraficoPiramide.Fase2Column.Caption = string.Empty;

                    // The current-situation caption is written in every populated case, using the
                    // quarter end date from DataThread rather than any DataFase value.
                    dataSection.GraficoPiramide.Fase3Column.Caption = "Situazione Corrente <BR>(" + dataThread.DataFineTrimestreCorrente.ToShortDateString() + ")";

                    // primo blocco dati, con nuova impostazione
                    DataSetS80ALT.GraficoPiramideRow gpr1 = dataSection.GraficoPiramide.NewGraficoPiramideRow();
                    // Five pyramid rows, one per column (CTV_EXT, CTV_INV, CTV_PRE, CTV_RIS,
                    // CTV_LIQ) in that order. Each row takes its three phase values from the same
                    // column of the three phase rows and is added to the table in this order
                    // below.
                    DataSetS80ALT.GraficoPiramideRow gpr2 = dataSection.GraficoPiramide.NewGraficoPiramideRow();
                    DataSetS80ALT.GraficoPiramideRow gpr3 = dataSection.GraficoPiramide.NewGraficoPiramideRow();
                    DataSetS80ALT.GraficoPiramideRow gpr4 = dataSection.GraficoPiramide.NewGraficoPiramideRow();
                    DataSetS80ALT.GraficoPiramideRow gpr5 = dataSection.GraficoPiramide.NewGraficoPiramideRow();

                    if (rowsFase1.Length != 0)
                    {
                        gpr1.Fase1 = num.ConvertNum(rowsFase1[0]["CTV_EXT"].ToString());
                        gpr2.Fase1 = num.ConvertNum(rowsFase1[0]["CTV_INV"].ToString());
                        gpr3.Fase1 = num.ConvertNum(rowsFase1[0]["CTV_PRE"].ToString());
                        gpr4.Fase1 = num.ConvertNum(rowsFase1[0]["CTV_RIS"].ToString());
                        gpr5.Fase1 = num.ConvertNum(rowsFase1[0]["CTV_LIQ"].ToString());
                    }

                    if (rowsFase2.Length != 0)
                    {
                        gpr1.Fase2 = num.ConvertNum(rowsFase2[0]["CTV_EXT"].ToString());
                        gpr2.Fase2 = num.ConvertNum(rowsFase2[0]["CTV_INV"].ToString());
                        gpr3.Fase2 = num.ConvertNum(rowsFase2[0]["CTV_PRE"].ToString());
                        gpr4.Fase2 = num.ConvertNum(rowsFase2[0]["CTV_RIS"].ToString());
                        gpr5.Fase2 = num.ConvertNum(rowsFase2[0]["CTV_LIQ"].ToString());
                    }

                    if (rowsFase3.Length != 0)
                    {
                        gpr1.Fase3 = num.ConvertNum(rowsFase3[0]["CTV_EXT"].ToString());
                        gpr2.Fase3 = num.ConvertNum(rowsFase3[0]["CTV_INV"].ToString());
                        gpr3.Fase3 = num.ConvertNum(rowsFase3[0]["CTV_PRE"].ToString());
                        gpr4.Fase3 = num.ConvertNum(rowsFase3[0]["CTV_RIS"].ToString());
                        gpr5.Fase3 = num.ConvertNum(rowsFase3[0]["CTV_LIQ"].ToString());
                    }

                    // The five rows are added even if none of the three phases has a row; in that
                    // case all their phase cells stay unset.
                    dataSection.GraficoPiramide.AddGraficoPiramideRow(gpr1);
                    dataSection.GraficoPiramide.AddGraficoPiramideRow(gpr2);
                    dataSection.GraficoPiramide.AddGraficoPiramideRow(gpr3);
                    dataSection.GraficoPiramide.AddGraficoPiramideRow(gpr4);
                    dataSection.GraficoPiramide.AddGraficoPiramideRow(gpr5);


                    // risorse allocate - totale
                    DataSetS80ALT.RisorseAllocateRow rar = dataSection.RisorseAllocate.NewRisorseAllocateRow();
                    // This table and the ones that follow each receive one row with a fixed
                    // description and the matching column of the three phase rows, formatted by
                    // ConvertNum.
                    rar.Descrizione = "TOTALE RISORSE ALLOCATE";
                    if (rowsFase1.Length != 0)
                    {
                        rar.Fase1 = num.ConvertNum(rowsFase1[0]["RisorseAllocate"].ToString());

                    }

                    if (rowsFase2.Length != 0)
                    {
                        rar.Fase2 = num.ConvertNum(rowsFase2[0]["RisorseAllocate"].ToString());
                    }

                    if (rowsFase3.Length != 0)
                    {
                        rar.Fase3 = num.ConvertNum(rowsFase3[0]["RisorseAllocate"].ToString());
                    }
                    dataSection.RisorseAllocate.AddRisorseAllocateRow(rar);


                    // risorse non allocate
                    DataSetS80ALT.RisorseNonAllocateRow dra = dataSection.RisorseNonAllocate.NewRisorseNonAllocateRow();
                    dra.Descrizione = "Risorse non allocate";
                    if (rowsFase1.Length != 0)
                    {
                        dra.Fase1 = num.ConvertNum(rowsFase1[0]["RisorseNonAllocate"].ToString());
                    }

                    if (rowsFase2.Length != 0)
                    {
                        dra.Fase2 = num.ConvertNum(rowsFase2[0]["RisorseNonAllocate"].ToString());
                    }

                    if (rowsFase3.Length != 0)
                    {
                        dra.Fase3 = num.ConvertNum(rowsFase3[0]["RisorseNonAllocate"].ToString());
                    }
                    dataSection.RisorseNonAllocate.AddRisorseNonAllocateRow(dra);

                    // risorse finanziarie - totale
                    DataSetS80ALT.RisorseFinanziarieRow rfr = dataSection.RisorseFinanziarie.NewRisorseFinanziarieRow();
                    rfr.Descrizione = "TOTALE RISORSE FINANZIARIE";
                    if (rowsFase1.Length != 0)
                    {
                        rfr.Fase1 = num.ConvertNum(rowsFase1[0]["RisorseFinanziarie"].ToString());
                    }

                    if (rowsFase2.Length != 0)
                    {
                        rfr.Fase2 = num.ConvertNum(rowsFase2[0]["RisorseFinanziarie"].ToString());
                    }

                    if (rowsFase3.Length != 0)
                    {
                        rfr.Fase3 = num.ConvertNum(rowsFase3[0]["RisorseFinanziarie"].ToString());
                    }
                    dataSection.RisorseFinanziarie.AddRisorseFinanziarieRow(rfr);


                    // conto corrente
                    DataSetS80ALT.ContoCorrenteRow ccr = dataSection.ContoCorrente.NewContoCorrenteRow();
                    ccr.Descrizione = "Scoperto di conto corrente";
                    if (rowsFase1.Length != 0)
                    {
                        // The exact text "0,000" is shown as "-" instead of being formatted. Any
                        // other text, including the empty text of a null cell, goes through
                        // ConvertNum.
                        if (rowsFase1[0]["ContoCorrente"].ToString() != "0,000")

                            ccr.Fase1 = num.ConvertNum(rowsFase1[0]["ContoCorrente"].ToString());
                        else
                            ccr.Fase1 = "-";
                    }

                    if (rowsFase2.Length != 0)
                    {
                        if (rowsFase2[0]["ContoCorrente"].ToString() != "0,000")
                            ccr.Fase2 = num.ConvertNum(rowsFase2[0]["ContoCorrente"].ToString());
                        else
                            ccr.Fase2 = "-";
                    }

                    if (rowsFase3.Length != 0)
                    {
                        if (rowsFase3[0]["ContoCorrente"].ToString() != "0,000")
                            ccr.Fase3 = num.ConvertNum(rowsFase3[0]["ContoCorrente"].ToString());
                        else
                            ccr.Fase3 = "-";
                    }
                    dataSection.ContoCorrente.AddContoCorrenteRow(ccr);
                    
                    // self negative
                    if (dataThread.SelfNegativeValue.Count > 0)
                    {
                        // Adds one LineaSelfNeg row per SelfNegativeValue entry, described with
                        // Item2. Entries whose Item1 is "XY" check the CTVSELF column and all
                        // others check CTVSELFFOGLIO. Phases 1 and 2 show that column's value,
                        // while phase 3 shows the entry's Item3 and uses the column only to choose
                        // between that value and "-".
                        foreach (var item in dataThread.SelfNegativeValue)
                        {
                            if (item.Item1.Equals(@"XY"))
                            {
                                DataSetS80ALT.LineaSelfNegRow lsnr = dataSection.LineaSelfNeg.NewLineaSelfNegRow();
                                lsnr.Descrizione = string.Format("Liquidità negativa {0}", item.Item2.ToString());
                                if (rowsFase1.Length != 0)
                                {
                                    if (rowsFase1[0]["CTVSELF"].ToString() != "0,000")
                                        lsnr.Fase1 = num.ConvertNum(rowsFase1[0]["CTVSELF"].ToString());
                                    else
                                        lsnr.Fase1 = "-";
                                }

                                if (rowsFase2.Length != 0)
                                {
                                    if (rowsFase2[0]["CTVSELF"].ToString() != "0,000")
                                        lsnr.Fase2 = num.ConvertNum(rowsFase2[0]["CTVSELF"].ToString());
                                    else
                                        lsnr.Fase2 = "-";
                                }

                                if (rowsFase3.Length != 0)
                                {
                                    if (rowsFase3[0]["CTVSELF"].ToString() != "0,000")
                                        lsnr.Fase3 = num.ConvertNum(item.Item3.ToString());
                                    else
                                        lsnr.Fase3 = "-";
                                    
                                }
                                dataSection.LineaSelfNeg.AddLineaSelfNegRow(lsnr);
                            }
                            else
                            {
                                DataSetS80ALT.LineaSelfNegRow lsnr = dataSection.LineaSelfNeg.NewLineaSelfNegRow();
                                lsnr.Descrizione = string.Format("Liquidità negativa {0}", item.Item2.ToString());
                                if (rowsFase1.Length != 0)
                                {
                                    if (rowsFase1[0]["CTVSELFFOGLIO"].ToString() != "0,000")
                                        lsnr.Fase1 = num.ConvertNum(rowsFase1[0]["CTVSELFFOGLIO"].ToString());
                                    else
                                        lsnr.Fase1 = "-";
                                }

                                if (rowsFase2.Length != 0)
                                {
                                    if (rowsFase2[0]["CTVSELFFOGLIO"].ToString() != "0,000")
                                        lsnr.Fase2 = num.ConvertNum(rowsFase2[0]["CTVSELFFOGLIO"].ToString());
                                    else
                                        lsnr.Fase2 = "-";
                                }

                                if (rowsFase3.Length != 0)
                                {
                                    if (rowsFase3[0]["CTVSELFFOGLIO"].ToString() != "0,000")
                                        lsnr.Fase3 = num.ConvertNum(item.Item3.ToString());
                                    else
                                        lsnr.Fase3 = "-";
                                    
                                }
                                dataSection.LineaSelfNeg.AddLineaSelfNegRow(lsnr);
                            }
                        }
                    }
                    else
                    {
                        // With no entries, a single row of dashes without a description is still
                        // added, so this table has at least one row whenever the data is filled.
                        DataSetS80ALT.LineaSelfNegRow lsnr = dataSection.LineaSelfNeg.NewLineaSelfNegRow();
                        lsnr.Fase1 = "-";
                        lsnr.Fase2 = "-";
                        lsnr.Fase3 = "-";
                        dataSection.LineaSelfNeg.AddLineaSelfNegRow(lsnr);
                    }

                    // operazioni in corso
                    DataSetS80ALT.OperazioniInCorsoRow ocr = dataSection.OperazioniInCorso.NewOperazioniInCorsoRow();
                    ocr.Descrizione = "Operazioni in corso";
                    if (rowsFase1.Length != 0)
                    {
                        ocr.Fase1 = num.ConvertNum(rowsFase1[0]["Partita_viaggiante"].ToString());

                    }

                    if (rowsFase2.Length != 0)
                    {
                        ocr.Fase2 = num.ConvertNum(rowsFase2[0]["Partita_viaggiante"].ToString());
                    }

                    if (rowsFase3.Length != 0)
                    {
                        // Phase 3 ignores the row's Partita_viaggiante and shows the sum of the
                        // two in-transit amounts on DataThread; for example, 50 and 20 give 70
                        // before formatting.
                        ocr.Fase3 = num.ConvertNum(dataThread.PartiteViaggiantiInvestimento + dataThread.PartiteViaggiantiDisinvestimento).ToString();
                    }
                    dataSection.OperazioniInCorso.AddOperazioniInCorsoRow(ocr);

                    //dati totale
                    DataSetS80ALT.DatiTotaleRow dtr = dataSection.DatiTotale.NewDatiTotaleRow();
                    dtr.Descrizione = "TOTALE PATRIMONIO";
                    if (rowsFase1.Length != 0)
                    {
                        dtr.Fase1 = num.ConvertNum(rowsFase1[0]["TotalePatrimonio"].ToString()); ;

                    }

                    if (rowsFase2.Length != 0)
                    {
                        dtr.Fase2 = num.ConvertNum(rowsFase2[0]["TotalePatrimonio"].ToString()); ;
                    }

                    if (rowsFase3.Length != 0)
                    {
                        // The phase-3 total adds the same two in-transit amounts to the row's
                        // TotalePatrimonio, so it agrees with the operations row: 1000 + 50 + 20
                        // gives 1070. decimal.Parse uses the current culture and throws on the
                        // empty text of a null cell.
                        decimal temp = decimal.Parse(rowsFase3[0]["TotalePatrimonio"].ToString()) + dataThread.PartiteViaggiantiInvestimento + dataThread.PartiteViaggiantiDisinvestimento;
                        dtr.Fase3 = num.ConvertNum(temp.ToString()); ;
                    }
                    dataSection.DatiTotale.AddDatiTotaleRow(dtr);
                    
                    //dati dopo totale
                    DataSetS80ALT.RigheDopoDatiTotaleRow rdrr = dataSection.RigheDopoDatiTotale.NewRigheDopoDatiTotaleRow();
                    rdrr.Descrizione = "Movimenti da osservazione precedente";
                    // The blank-value columns are set to empty strings for all three phases,
                    // whatever the data holds.
                    rdrr.Fase1BlankValue = string.Empty;
                    rdrr.Fase2BlankValue = string.Empty;
                    rdrr.Fase3BlankValue = string.Empty;

                    if (rowsFase1.Length != 0)
                    {
                        // A null DettMov turns the cell into the marker text "notvisible" instead
                        // of a number. Otherwise the formatted value is followed by as many
                        // asterisks as NumeroAsterischiNota gives; for example, 2 appends "**".
                        // That count must be text Convert.ToInt16 can parse.
                        if (!rowsFase1[0]["DettMov"].Equals(DBNull.Value))
                        {
                            rdrr.Fase1 = num.ConvertNum(rowsFase1[0]["DettMov"].ToString());
                            if (!rowsFase1[0]["NumeroAsterischiNota"].Equals(DBNull.Value))
                            {
                                // The raw asterisk count is also kept in its own column next to
                                // the decorated value.
                                rdrr.Fase1NumeroAsterischiNota = rowsFase1[0]["NumeroAsterischiNota"].ToString();
                                rdrr.Fase1 = string.Format("{0}{1}",rdrr.Fase1,obtainAsteriscs(Convert.ToInt16(rdrr.Fase1NumeroAsterischiNota)));
                            }
                        }
                        else
                        {
                            // The marker is written only when the phase row exists; with no row,
                            // the cell stays unset.
                            rdrr.Fase1 = "notvisible";
                        }
                    }

                    if (rowsFase2.Length != 0)
                    {
                        if (!rowsFase2[0]["DettMov"].Equals(DBNull.Value))
                        {
                            rdrr.Fase2 = num.ConvertNum(rowsFase2[0]["DettMov"].ToString());
                            if (!rowsFase2[0]["NumeroAsterischiNota"].Equals(DBNull.Value))
                            {
                                rdrr.Fase2NumeroAsterischiNota = rowsFase2[0]["NumeroAsterischiNota"].ToString();
                                rdrr.Fase2 = string.Format("{0}{1}",rdrr.Fase2,obtainAsteriscs(Convert.ToInt16(rdrr.Fase2NumeroAsterischiNota)));
                            }
                        }
                        else
                        {
                            rdrr.Fase2 = "notvisible";
                        }
                    }

                    if (rowsFase3.Length != 0)
                    {
                        if (!rowsFase3[0]["DettMov"].Equals(DBNull.Value))
                        {
                            rdrr.Fase3 = num.ConvertNum(rowsFase3[0]["DettMov"].ToString());
                            if (!rowsFase3[0]["NumeroAsterischiNota"].Equals(DBNull.Value))
                            {
                                rdrr.Fase3NumeroAsterischiNota = rowsFase3[0]["NumeroAsterischiNota"].ToString();
                                rdrr.Fase3 =string.Format("{0}{1}", rdrr.Fase3,obtainAsteriscs(Convert.ToInt16(rdrr.Fase3NumeroAsterischiNota)));
                            }
                        }
                        else
                        {
                            rdrr.Fase3 = "notvisible";
                        }
                    }
                    dataSection.RigheDopoDatiTotale.AddRigheDopoDatiTotaleRow(rdrr);
                    // ultima riga e didascalia
                    DataTable dtTableDidascalieNote = SectionManager.GetDataSection(tabelleSessione, @"[C6MartPeriodico].[PL_S80Alternativa_DidascalieNote]", dataThread);
                    
                    foreach (DataRow dr in dtTableDidascalieNote.Rows)
                    {
                        DataSetS80ALT.DettaglioMovimentiDidascalieNoteRow row = dataSection.DettaglioMovimentiDidascalieNote.NewDettaglioMovimentiDidascalieNoteRow();
                        // Convert.ToInt16 throws on a null cell or on a value outside the short
                        // range.
                        row.NumeroAsterischi = Convert.ToInt16(dr["NumeroAsterischi"]);
                        row.Descrizione = dr["Descrizione"].ToString();
                        dataSection.DettaglioMovimentiDidascalieNote.AddDettaglioMovimentiDidascalieNoteRow(row);

                    }
                }
            }
            
            ret.DatiSezione = dataSection;
            // Esito counts the pyramid rows: 5 when the data was filled, and 0 when the asset
            // check or an empty query skipped it.
            ret.Esito = dataSection.GraficoPiramide.Rows.Count;
            return ret;
        }

        #endregion
    }
}
