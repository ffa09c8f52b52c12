/*
 * Builds a per-phase table of a client's assets over up to three monitoring phases. It has rows
 * for "Risorse finanziarie", "Conto corrente" and Resource.PartiteViaggianti, plus a separate
 * "Totale Patrimonio" row. getDataSection loads the rows through SectionManager.GetDataSection,
 * reduces them to distinct combinations of phase and amounts, and takes the first combination per
 * phase. It then fills a DataSetS80 with euro-formatted strings. Phase 3 in-transit amounts come
 * from dataThread (PartiteViaggiantiInvestimento plus PartiteViaggiantiDisinvestimento), not from
 * the data. The method has no catch, so exceptions reach the caller.
 */
using PDFGenerator.BusinessLayer.DataSection;
using System;
using System.Collections.Generic;
using System.Data;
using System.Web;

namespace PDFGenerator.BusinessLayer.DataSection
{
    public class DSS80EvoluzionePiramideBisogni : IDataSection
    {
        // Methods
        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
        {
            DataSectionResult result = new DataSectionResult();
            FormatNum num = new FormatNum();
            DataTable dataSection = (DataTable)SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);
            DataSetS80 set = new DataSetS80();
            DataView dv = new DataView(dataSection);
            // The distinct projection keeps only Fase and the four amount columns. The phase
            // selects below run on this projection, while DataFase is read from the full table.
            DataTable table = dv.ToTable("DatiTabella", true, new string[] { "Fase", "Controvalorecomplessivo", "Partita_viaggiante", "Risorsenonallocate", "Contocorrente" });
            int rows = table.Rows.Count;
            if (rows > 1)
            {
                DateTime? nullable = null;
                DateTime? nullable2 = null;
                DataView view = new DataView(dataSection);
                view.RowFilter = "Fase = 1";
                if (view.Count > 0)
                {
                    DataRow row = view[0].Row;
                    nullable = new DateTime?(Convert.ToDateTime(row["DataFase"].ToString()));
                }
                DataView view2 = new DataView(dataSection);
                view2.RowFilter = "Fase = 2";
                if (view2.Count > 0)
                {
                    DataRow row2 = view2[0].Row;
                    nullable2 = new DateTime?(Convert.ToDateTime(row2["DataFase"].ToString()));
                }
                if (nullable.HasValue)
                {
                    set.DatiTabella.DescrizioneColumn.Caption = string.Empty;
                    set.DatiTabella.Fase1Column.Caption = "Avvio Monitoraggio <BR>(" + nullable.Value.ToShortDateString() + ")";
                }
                if (view2.Count > 0)
                {
                    // nullable2.Value is reached only when view2 found a phase 2 row, which is the
                    // same condition under which it was assigned.
                    set.DatiTabella.Fase2Column.Caption = "Precedente invio report <BR>(" + nullable2.Value.ToShortDateString() + ")";
                }
                else
                {
                    set.DatiTabella.Fase2Column.Caption = string.Empty;
                }
                set.DatiTabella.Fase3Column.Caption = "Situazione Corrente <BR>(" + dataThread.DataFineTrimestreCorrente.ToShortDateString() + ")";
                DataRow[] rowArray = table.Select(" fase  = 1");
                DataRow[] rowArray2 = table.Select(" fase  = 2");
                DataRow[] rowArray3 = table.Select(" fase  = 3");
                // Every amount starts at zero and stays zero for a missing phase or a DBNull cell.
                // num5–num7 hold controvalorecomplessivo, num8–num10 contocorrente and num11–num12
                // Partita_viaggiante for phases 1 and 2.
                decimal num2 = 0M;
                decimal num3 = 0M;
                decimal num4 = 0M;
                decimal num5 = 0M;
                decimal num6 = 0M;
                decimal num7 = 0M;
                decimal num8 = 0M;
                decimal num9 = 0M;
                decimal num10 = 0M;
                decimal num11 = 0M;
                decimal num12 = 0M;
                decimal num13 = 0M;
                if ((rowArray.Length != 0) && (rowArray[0]["controvalorecomplessivo"] != DBNull.Value))
                {
                    num5 = Convert.ToDecimal(rowArray[0]["controvalorecomplessivo"]);
                }
                if ((rowArray2.Length != 0) && (rowArray2[0]["controvalorecomplessivo"] != DBNull.Value))
                {
                    num6 = Convert.ToDecimal(rowArray2[0]["controvalorecomplessivo"]);
                }
                if ((rowArray3.Length != 0) && (rowArray3[0]["controvalorecomplessivo"] != DBNull.Value))
                {
                    num7 = Convert.ToDecimal(rowArray3[0]["controvalorecomplessivo"]);
                }
                if ((rowArray.Length != 0) && (rowArray[0]["contocorrente"] != DBNull.Value))
                {
                    num8 = Convert.ToDecimal(rowArray[0]["contocorrente"]);
                }
                if ((rowArray2.Length != 0) && (rowArray2[0]["contocorrente"] != DBNull.Value))
                {
                    num9 = Convert.ToDecimal(rowArray2[0]["contocorrente"]);
                }
                if ((rowArray3.Length != 0) && (rowArray3[0]["contocorrente"] != DBNull.Value))
                {
                    num10 = Convert.ToDecimal(rowArray3[0]["contocorrente"]);
                }
                if ((rowArray.Length != 0) && (rowArray[0]["Partita_viaggiante"] != DBNull.Value))
                {
                    num11 = Convert.ToDecimal(rowArray[0]["Partita_viaggiante"]);
                }
                if ((rowArray2.Length != 0) && (rowArray2[0]["Partita_viaggiante"] != DBNull.Value))
                {
                    num12 = Convert.ToDecimal(rowArray2[0]["Partita_viaggiante"]);
                }
                // The phase 3 in-transit amount is taken from dataThread rather than from a row,
                // and it is taken even when phase 3 has no row.
                num13 = dataThread.PartiteViaggiantiInvestimento + dataThread.PartiteViaggiantiDisinvestimento;
                // This direct cast needs risorsenonallocate to be a decimal for every phase that
                // is present. A DBNull value is read as zero.
                decimal num14 = ((rowArray.Length == 0) || (rowArray[0]["risorsenonallocate"] == DBNull.Value)) ? decimal.Zero : ((decimal)rowArray[0]["risorsenonallocate"]);
                decimal num15 = ((rowArray2.Length == 0) || (rowArray2[0]["risorsenonallocate"] == DBNull.Value)) ? decimal.Zero : ((decimal)rowArray2[0]["risorsenonallocate"]);
                decimal num16 = ((rowArray3.Length == 0) || (rowArray3[0]["risorsenonallocate"] == DBNull.Value)) ? decimal.Zero : ((decimal)rowArray3[0]["risorsenonallocate"]);
                // Risorse finanziarie is controvalorecomplessivo minus contocorrente, and phase 2
                // also subtracts Partita_viaggiante. The totals add these back. Example:
                // controvalore 1000, conto 200 and partita 50 in every phase, with a dataThread
                // sum of 30, give resources of 800, 750 and 800. The totals are 1050, 1000 and
                // 1030.
                num5 -= num8;
                num6 = (num6 - num9) - num12;
                num7 -= num10;
                num2 = (num5 + num8) + num11;
                num3 = (num6 + num9) + num12;
                num4 = (num7 + num10) + num13;
                DataSetS80.DatiTabellaRow row3 = set.DatiTabella.NewDatiTabellaRow();
                row3.Descrizione = "Risorse finanziarie";
                row3.NumeroFasi = rows;
                // A Fase cell is written only for a phase that has a row, so missing phases stay
                // null. ConvertNum formats the amount with two decimals and a euro sign.
                if (rowArray.Length != 0)
                {
                    row3.Fase1 = ((rowArray.Length == 0) ? "0€" : (num.ConvertNum(num5, 2) + " €"));
                }
                if (rowArray2.Length != 0)
                {
                    row3.Fase2 = ((rowArray2.Length == 0) ? "0€" : (num.ConvertNum(num6, 2) + " €"));
                }
                if (rowArray3.Length != 0)
                {
                    row3.Fase3 = ((rowArray3.Length == 0) ? "0€" : (num.ConvertNum(num7, 2) + " €"));
                }
                row3.NumeroFasi = rows;
                // Risorse finanziarie is added when any of the three phases has a row.
                if (((rowArray.Length != 0) || (rowArray2.Length != 0)) || (rowArray3.Length != 0))
                {
                    set.DatiTabella.AddDatiTabellaRow(row3);
                }
                row3 = set.DatiTabella.NewDatiTabellaRow();
                row3.Descrizione = "Conto corrente";
                row3.NumeroFasi = rows;
                if (rowArray.Length != 0)
                {
                    // Conto corrente passes the raw cell text to ConvertNum. A DBNull cell
                    // therefore arrives as an empty string.
                    row3.Fase1 = ((rowArray.Length == 0) ? "0€" : (num.ConvertNum(rowArray[0]["contocorrente"].ToString(), 2) + " €"));
                }
                if (rowArray2.Length != 0)
                {
                    row3.Fase2 = ((rowArray2.Length == 0) ? "0€" : (num.ConvertNum(rowArray2[0]["contocorrente"].ToString(), 2) + " €"));
                }
                if (rowArray3.Length != 0)
                {
                    row3.Fase3 = ((rowArray3.Length == 0) ? "0€" : (num.ConvertNum(rowArray3[0]["contocorrente"].ToString(), 2) + " €"));
                }
                decimal num18 = 0M;
                decimal num19 = 0M;
                decimal num20 = 0M;
                if ((rowArray.Length != 0) && (rowArray[0]["contocorrente"] != DBNull.Value))
                {
                    num18 = Convert.ToDecimal(rowArray[0]["contocorrente"].ToString());
                }
                if ((rowArray2.Length != 0) && (rowArray2[0]["contocorrente"] != DBNull.Value))
                {
                    num19 = Convert.ToDecimal(rowArray2[0]["contocorrente"].ToString());
                }
                if ((rowArray3.Length != 0) && (rowArray3[0]["contocorrente"] != DBNull.Value))
                {
                    num20 = Convert.ToDecimal(rowArray3[0]["contocorrente"].ToString());
                }
                // Once this branch runs, the Conto corrente row is always added.
                set.DatiTabella.AddDatiTabellaRow(row3);
                row3 = set.DatiTabella.NewDatiTabellaRow();
                row3.Descrizione = Resource.PartiteViaggianti;
                row3.NumeroFasi = rows;
                if (rowArray.Length != 0)
                {
                    row3.Fase1 = ((rowArray.Length == 0) ? "0€" : (num.ConvertNum(rowArray[0]["Partita_viaggiante"].ToString(), 2) + " €"));
                }
                if (rowArray2.Length != 0)
                {
                    row3.Fase2 = ((rowArray2.Length == 0) ? "0€" : (num.ConvertNum(rowArray2[0]["Partita_viaggiante"].ToString(), 2) + " €"));
                }
                if (rowArray3.Length != 0)
                {
                    // Phase 3 shows the dataThread in-transit sum instead of the row's
                    // Partita_viaggiante.
                    row3.Fase3 = ((rowArray3.Length == 0) ? "0€" : (num.ConvertNum(dataThread.PartiteViaggiantiInvestimento + dataThread.PartiteViaggiantiDisinvestimento) + " €"));
                }
                decimal num21 = 0M;
                decimal num22 = 0M;
                decimal num23 = 0M;
                if (rowArray.Length != 0)
                {
                    if (rowArray[0]["Partita_viaggiante"] != DBNull.Value)
                    {
                        num21 = Convert.ToDecimal(rowArray[0]["Partita_viaggiante"]);
                    }
                    else
                    {
                        num21 = new decimal();
                    }
                }
                if (rowArray2.Length != 0)
                {
                    if (rowArray2[0]["Partita_viaggiante"] != DBNull.Value)
                    {
                        num22 = Convert.ToDecimal(rowArray2[0]["Partita_viaggiante"]);
                    }
                    else
                    {
                        num22 = new decimal();
                    }
                }
                if (rowArray3.Length != 0)
                {
                    num23 = dataThread.PartiteViaggiantiInvestimento + dataThread.PartiteViaggiantiDisinvestimento;
                }
                // The in-transit row is added only when the phase sums are positive. For example,
                // 0, 0 and 0 leave it out, while 50 in phase 1 alone adds it.
                if (((num21 + num22) + num23) > decimal.Zero)
                {
                    set.DatiTabella.AddDatiTabellaRow(row3);
                }
                // Totale Patrimonio goes into the separate DatiTotale table, and all three phases
                // are always filled. A missing phase 1 or 2 shows a total of 0, while phase 3
                // still shows the dataThread in-transit sum.
                DataSetS80.DatiTotaleRow row4 = set.DatiTotale.NewDatiTotaleRow();
                row4.Descrizione = "Totale Patrimonio";
                row4.Fase1 = num.ConvertNum(num2) + " €";
                row4.Fase2 = num.ConvertNum(num3) + " €";
                row4.Fase3 = num.ConvertNum(num4) + " €";
                set.DatiTotale.AddDatiTotaleRow(row4);
                // Esito counts only DatiTabella rows, so it changes with whether the Risorse
                // finanziarie and in-transit rows were added. DatiTotale is not counted.
                result.Esito = set.DatiTabella.Rows.Count;
            }
            else
            {
                result.Esito = 0;
            }
            result.DatiSezione = set;
            return result;
        }
    }
}
