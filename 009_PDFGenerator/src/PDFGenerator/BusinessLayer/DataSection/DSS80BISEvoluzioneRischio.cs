/*
 * Builds a risk-evolution section that compares up to three monitoring phases (Fase 1, 2 and 3)
 * side by side. getDataSection loads the section rows through SectionManager.GetDataSection and
 * takes the first row of each phase. It fills a DataSetS80BIS with one row each for VaR massimo
 * profilo finanziario, Rischio Mercato (VaR %), Copertura, Rischio Credito massimo and Rischio
 * Credito. Each of these rows holds a display string per phase and, where needed, a numeric value
 * and an OK/NO flag image read from WebConfigParameter. Column captions carry the phase dates. If
 * anything throws, the error is logged and the method returns null instead of a partial result.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Web.UI;

using ceTe.DynamicPDF;
using NLog;
using PDFGenerator.BusinessLayer.DataSection;

namespace PDFGenerator.BusinessLayer.DataSection
{
    /// <summary>
    /// Keeps no state apart from the static logger, so all the work happens inside getDataSection.
    /// </summary>
    internal class DSS80BISEvoluzioneRischio : IDataSection
    {
        // Fields
        private static Logger logger = LogManager.GetCurrentClassLogger();

        // Methods
        public DataSectionResult getDataSection(List<SessionStruct> tabelleSessione, string querySql, DataThread dataThread)
        {
            DataSectionResult result;
            try
            {
                result = new DataSectionResult();
                FormatNum num = new FormatNum();
                DataTable dataSection = (DataTable)SectionManager.GetDataSection(tabelleSessione, querySql, dataThread);
                DataSetS80BIS set = new DataSetS80BIS();
                DataView dv = new DataView(dataSection);
                // The distinct (Fase, varcomplessivo, copertura) combinations decide whether there
                // is anything to compare. With a single phase, or with several rows that agree on
                // all three columns, rows is 1 and the section is skipped.
                DataTable table = dv.ToTable("VaRMassimoProfiloFinanziario", true, new string[] { "Fase", "varcomplessivo", "copertura" });
                int rows = table.Rows.Count;
                if (rows > 1)
                {
                    // The phase 1 date is nullable so its caption is set only when that phase
                    // exists. The phase 2 date is guarded by view.Count instead, so its default
                    // DateTime value is never shown.
                    Nullable<DateTime> nullable = new Nullable<DateTime>();
                    DateTime time = new DateTime();
                    DataView view2 = new DataView(dataSection);
                    view2.RowFilter = "Fase = 1";
                    if (view2.Count > 0)
                    {
                        DataRow row = view2[0].Row;
                        // DataFase goes through ToString and Convert.ToDateTime, so it is parsed
                        // with the current culture.
                        nullable = new Nullable<DateTime>(Convert.ToDateTime(row["DataFase"].ToString()));
                    }
                    DataView view = new DataView(dataSection);
                    view.RowFilter = "Fase = 2";
                    if (view.Count > 0)
                    {
                        DataRow row2 = view[0].Row;
                        time = Convert.ToDateTime(row2["DataFase"].ToString());
                    }
                    // The selects run on the full table rather than the distinct projection, so
                    // DataFase, the risk class columns and VaRMassimoProfiloFinanziario can be
                    // read. Only element [0] of each phase is used below.
                    DataRow[] rowArray = dataSection.Select(" fase  = 1");
                    DataRow[] rowArray2 = dataSection.Select(" fase  = 2");
                    DataRow[] rowArray3 = dataSection.Select(" fase  = 3");
                    if (nullable.HasValue)
                    {
                        set.VaRMassimoProfiloFinanziario.DescrizioneColumn.Caption = string.Empty;
                        set.VaRMassimoProfiloFinanziario.Fase1Column.Caption = "Avvio Monitoraggio <BR>(" + nullable.Value.ToShortDateString() + ")";
                    }
                    if (view.Count > 0)
                    {
                        set.VaRMassimoProfiloFinanziario.Fase2Column.Caption = "Precedente invio report <BR>(" + time.ToShortDateString() + ")";
                    }
                    else
                    {
                        set.VaRMassimoProfiloFinanziario.Fase2Column.Caption = string.Empty;
                    }
                    // The current-phase caption always uses the quarter-end date from dataThread,
                    // even when no phase 3 row exists.
                    set.VaRMassimoProfiloFinanziario.Fase3Column.Caption = "Situazione Corrente <BR>(" + dataThread.DataFineTrimestreCorrente.ToShortDateString() + ")";
                    // For each phase that is present, Fase holds the text and ValoreFase the
                    // decimal, both taken through SoglieVar.ConvOld. An empty cell gives "0,00%"
                    // and zero. A missing phase leaves both cells null, and the IsFaseNNull checks
                    // further down depend on that.
                    DataSetS80BIS.VaRMassimoProfiloFinanziarioRow row3 = set.VaRMassimoProfiloFinanziario.NewVaRMassimoProfiloFinanziarioRow();
                    row3.Descrizione = "VaR massimo profilo finanziario";
                    if (rowArray.Length != 0)
                    {
                        string str = ((rowArray.Length == 0) || (rowArray[0]["VaRMassimoProfiloFinanziario"].ToString() == string.Empty)) ? "0,00%" : (num.ConvertNum(SoglieVar.ConvOld(rowArray[0]["VaRMassimoProfiloFinanziario"]), 2) + " %");
                        row3.Fase1 = str;
                        row3.ValoreFase1 = ((rowArray.Length == 0) || (rowArray[0]["VaRMassimoProfiloFinanziario"].ToString() == string.Empty)) ? decimal.Zero : Convert.ToDecimal(SoglieVar.ConvOld(rowArray[0]["VaRMassimoProfiloFinanziario"]));
                    }
                    if (rowArray2.Length != 0)
                    {
                        string str2 = ((rowArray2.Length == 0) || (rowArray2[0]["VaRMassimoProfiloFinanziario"].ToString() == string.Empty)) ? "0,00%" : (num.ConvertNum(SoglieVar.ConvOld(rowArray2[0]["VaRMassimoProfiloFinanziario"]), 2) + " %");
                        row3.Fase2 = str2;
                        row3.ValoreFase2 = ((rowArray2.Length == 0) || (rowArray2[0]["VaRMassimoProfiloFinanziario"].ToString() == string.Empty)) ? decimal.Zero : Convert.ToDecimal(SoglieVar.ConvOld(rowArray2[0]["VaRMassimoProfiloFinanziario"]));
                    }
                    if (rowArray3.Length != 0)
                    {
                        string str3 = ((rowArray3.Length == 0) || (rowArray3[0]["VaRMassimoProfiloFinanziario"].ToString() == string.Empty)) ? "0,00%" : (num.ConvertNum(SoglieVar.ConvOld(rowArray3[0]["VaRMassimoProfiloFinanziario"]), 2) + " %");
                        // For a professional client with RiskArea 5, only the displayed phase-3
                        // maximum is replaced with 50,00%. ValoreFase3 still receives the stored
                        // value.
                        if (dataThread.IsProffesionalClient && (dataThread.RiskArea == 5))
                        {
                            str3 = "50,00%";
                        }
                        row3.Fase3 = str3;
                        row3.ValoreFase3 = ((rowArray3.Length == 0) || (rowArray3[0]["VaRMassimoProfiloFinanziario"].ToString() == string.Empty)) ? decimal.Zero : Convert.ToDecimal(SoglieVar.ConvOld(rowArray3[0]["VaRMassimoProfiloFinanziario"]));
                    }
                    // NumeroFasi receives the distinct-combination count. It equals the number of
                    // phases only when each phase has a single combination.
                    row3.NumeroFasi = rows;
                    set.VaRMassimoProfiloFinanziario.AddVaRMassimoProfiloFinanziarioRow(row3);
                    string str4 = string.Empty;
                    string str5 = string.Empty;
                    string str6 = string.Empty;
                    if (rowArray.Length != 0)
                    {
                        // A varcomplessivo of -1000 is shown as n.c. for phase 1. ValoreFase1
                        // further down still becomes -1000, which is below both fixed thresholds
                        // used for professional clients.
                        if ((rowArray[0]["varcomplessivo"].ToString() != string.Empty) && (Convert.ToSingle(rowArray[0]["varcomplessivo"]) == -1000f))
                        {
                            str4 = "n.c.";
                        }
                        else
                        {
                            str4 = ((rowArray.Length == 0) || (rowArray[0]["varcomplessivo"].ToString() == string.Empty)) ? "0,00%" : (num.ConvertNum(rowArray[0]["varcomplessivo"], 2) + " %");
                        }
                    }
                    if (rowArray2.Length != 0)
                    {
                        str5 = ((rowArray2.Length == 0) || (rowArray2[0]["varcomplessivo"].ToString() == string.Empty)) ? "0,00%" : (num.ConvertNum(rowArray2[0]["varcomplessivo"], 2) + " %");
                    }
                    if (rowArray3.Length != 0)
                    {
                        str6 = ((rowArray3.Length == 0) || (rowArray3[0]["varcomplessivo"].ToString() == string.Empty)) ? "0,00%" : (num.ConvertNum(rowArray3[0]["varcomplessivo"], 2) + " %");
                    }
                    DataSetS80BIS.VaRRow row4 = set.VaR.NewVaRRow();
                    row4.Descrizione = "Rischio Mercato (VaR %)";
                    row4.Fase1 = str4;
                    row4.Fase2 = str5;
                    row4.Fase3 = str6;
                    // Numeric VaR values default to zero for a missing phase or an empty cell.
                    // They are what the flag images are compared on.
                    row4.ValoreFase1 = ((rowArray.Length == 0) || (rowArray[0]["varcomplessivo"].ToString() == string.Empty)) ? decimal.Zero : Convert.ToDecimal(rowArray[0]["varcomplessivo"]);
                    row4.ValoreFase2 = ((rowArray2.Length == 0) || (rowArray2[0]["varcomplessivo"].ToString() == string.Empty)) ? decimal.Zero : Convert.ToDecimal(rowArray2[0]["varcomplessivo"]);
                    row4.ValoreFase3 = ((rowArray3.Length == 0) || (rowArray3[0]["varcomplessivo"].ToString() == string.Empty)) ? decimal.Zero : Convert.ToDecimal(rowArray3[0]["varcomplessivo"]);
                    // Professional clients are measured against a fixed threshold, others against
                    // the same phase's VaR massimo in row3. Example: for a professional client, a
                    // phase with VaR 30 and a dataFase before ContractSubscriptionDate uses
                    // threshold 27, so 30 > 27 gives FlagNO_RIDOTTA. With a later dataFase the
                    // threshold is 50 and the phase gets FlagOK_RIDOTTA.
                    DateTime minValue = DateTime.MinValue;
                    if (dataThread.IsProffesionalClient)
                    {
                        try
                        {
                            // A failure reading ContractSubscriptionDate is logged with its own
                            // message and rethrown. The outer catch then logs it again and the
                            // method returns null.
                            minValue = dataThread.ContractSubscriptionDate;
                        }
                        catch (Exception exception)
                        {
                            logger.Error("Error in dataThread.ContractSubscriptionDate - missing data in vcontratti");
                            throw exception;
                        }
                        // IsFase1Null is false only when phase 1 had a row, which guarantees
                        // rowArray has an element here. The direct cast requires dataFase to hold
                        // a DateTime value.
                        if (!row3.IsFase1Null())
                        {
                            decimal num2 = new decimal(50);
                            DateTime time3 = (DateTime)rowArray[0]["dataFase"];
                            if (time3 < minValue)
                            {
                                num2 = new decimal(0x1b);
                            }
                            if (row4.ValoreFase1 <= num2)
                            {
                                row4.IMAGE_Fase1 = WebConfigParameter.getParameter("FlagOK_RIDOTTA");
                            }
                            else
                            {
                                row4.IMAGE_Fase1 = WebConfigParameter.getParameter("FlagNO_RIDOTTA");
                            }
                        }
                        if (!row3.IsFase2Null())
                        {
                            decimal num3 = new decimal(50);
                            DateTime time4 = (DateTime)rowArray2[0]["dataFase"];
                            if (time4 < minValue)
                            {
                                num3 = new decimal(0x1b);
                            }
                            if (row4.ValoreFase2 <= num3)
                            {
                                row4.IMAGE_Fase2 = WebConfigParameter.getParameter("FlagOK_RIDOTTA");
                            }
                            else
                            {
                                row4.IMAGE_Fase2 = WebConfigParameter.getParameter("FlagNO_RIDOTTA");
                            }
                        }
                        if (!row3.IsFase3Null())
                        {
                            decimal num4 = new decimal(50);
                            DateTime time5 = (DateTime)rowArray3[0]["dataFase"];
                            if (time5 < minValue)
                            {
                                num4 = new decimal(0x1b);
                            }
                            if (row4.ValoreFase3 <= num4)
                            {
                                row4.IMAGE_Fase3 = WebConfigParameter.getParameter("FlagOK_RIDOTTA");
                            }
                            else
                            {
                                row4.IMAGE_Fase3 = WebConfigParameter.getParameter("FlagNO_RIDOTTA");
                            }
                        }
                    }
                    else
                    {
                        // Example for a non-professional client: VaR 4,5 against a VaR massimo of
                        // 6 gives FlagOK_RIDOTTA, and 7 against 6 gives FlagNO_RIDOTTA. Equal
                        // values count as OK.
                        if (!row3.IsFase1Null())
                        {
                            if (row4.ValoreFase1 <= row3.ValoreFase1)
                            {
                                row4.IMAGE_Fase1 = WebConfigParameter.getParameter("FlagOK_RIDOTTA");
                            }
                            else
                            {
                                row4.IMAGE_Fase1 = WebConfigParameter.getParameter("FlagNO_RIDOTTA");
                            }
                        }
                        if (!row3.IsFase2Null())
                        {
                            if (row4.ValoreFase2 <= row3.ValoreFase2)
                            {
                                row4.IMAGE_Fase2 = WebConfigParameter.getParameter("FlagOK_RIDOTTA");
                            }
                            else
                            {
                                row4.IMAGE_Fase2 = WebConfigParameter.getParameter("FlagNO_RIDOTTA");
                            }
                        }
                        if (!row3.IsFase3Null())
                        {
                            if (row4.ValoreFase3 <= row3.ValoreFase3)
                            {
                                row4.IMAGE_Fase3 = WebConfigParameter.getParameter("FlagOK_RIDOTTA");
                            }
                            else
                            {
                                row4.IMAGE_Fase3 = WebConfigParameter.getParameter("FlagNO_RIDOTTA");
                            }
                        }
                    }
                    set.VaR.AddVaRRow(row4);
                    // Coverage text follows the same pattern as VaR, except that an empty cell
                    // shows "0,00 %" with a space.
                    DataSetS80BIS.CoperturaRow row5 = set.Copertura.NewCoperturaRow();
                    row5.Descrizione = "Copertura";
                    if (rowArray.Length != 0)
                    {
                        // A copertura of -1000 marks phase 1 as n.c. The cell text is parsed with
                        // Convert.ToSingle here, so it must hold a number.
                        if (Convert.ToSingle(rowArray[0]["copertura"].ToString()) == -1000f)
                        {
                            row5.Fase1 = "n.c.";
                        }
                        else
                        {
                            row5.Fase1 = ((rowArray.Length == 0) || (rowArray[0]["copertura"].ToString() == string.Empty)) ? "0,00 %" : (num.ConvertNum(rowArray[0]["copertura"], 2) + " %");
                        }
                    }
                    if (rowArray2.Length != 0)
                    {
                        row5.Fase2 = ((rowArray2.Length == 0) || (rowArray2[0]["copertura"].ToString() == string.Empty)) ? "0,00 %" : (num.ConvertNum(rowArray2[0]["copertura"], 2) + " %");
                    }
                    if (rowArray3.Length != 0)
                    {
                        row5.Fase3 = ((rowArray3.Length == 0) || (rowArray3[0]["copertura"].ToString() == string.Empty)) ? "0,00 %" : (num.ConvertNum(rowArray3[0]["copertura"], 2) + " %");
                    }
                    // Coverage values default to 100 for a missing phase or an empty cell and are
                    // rounded to two decimals. The Copertura row is added only when the three
                    // values sum to less than 300. Example: 100, 100 and 85 sum to 285, so the row
                    // appears. When every phase is at 100 or missing, the sum is 300 and the row
                    // is left out.
                    decimal num5 = new decimal(100);
                    decimal num6 = new decimal(100);
                    decimal num7 = new decimal(100);
                    if (rowArray.Length != 0)
                    {
                        num5 = ((rowArray.Length == 0) || (rowArray[0]["copertura"].ToString() == string.Empty)) ? new decimal(100) : decimal.Round(Convert.ToDecimal(rowArray[0]["copertura"].ToString()), 2);
                    }
                    if (rowArray2.Length != 0)
                    {
                        num6 = ((rowArray2.Length == 0) || (rowArray2[0]["copertura"].ToString() == string.Empty)) ? new decimal(100) : decimal.Round(Convert.ToDecimal(rowArray2[0]["copertura"].ToString()), 2);
                    }
                    if (rowArray3.Length != 0)
                    {
                        num7 = ((rowArray3.Length == 0) || (rowArray3[0]["copertura"].ToString() == string.Empty)) ? new decimal(100) : decimal.Round(Convert.ToDecimal(rowArray3[0]["copertura"].ToString()), 2);
                    }
                    if ((num5 + num6) + num7 < new decimal(300))
                    {
                        set.Copertura.AddCoperturaRow(row5);
                    }
                    // The maximum credit-risk text prefers RiskClassMaxString. When that is empty
                    // it falls back to the GetRiskCreditClassName name, or to an empty string when
                    // RiskClassMax is "0". riskCreditClassName is reset for phases 2 and 3 so a
                    // name from an earlier phase never carries over.
                    string str7 = string.Empty;
                    string str8 = string.Empty;
                    string str9 = string.Empty;
                    string riskCreditClassName = string.Empty;
                    if (rowArray.Length != 0)
                    {
                        if (rowArray[0]["RiskClassMax"].ToString() != "0")
                        {
                            riskCreditClassName = UtilityBusinessLayer.GetRiskCreditClassName(rowArray[0]["RiskClassMax"].ToString());
                        }
                        str7 = ((rowArray.Length == 0) || (rowArray[0]["RiskClassMaxString"].ToString() == string.Empty)) ? riskCreditClassName : rowArray[0]["RiskClassMaxString"].ToString();
                    }
                    if (rowArray2.Length != 0)
                    {
                        riskCreditClassName = string.Empty;
                        if (rowArray2[0]["RiskClassMax"].ToString() != "0")
                        {
                            riskCreditClassName = UtilityBusinessLayer.GetRiskCreditClassName(rowArray2[0]["RiskClassMax"].ToString());
                        }
                        str8 = ((rowArray2.Length == 0) || (rowArray2[0]["RiskClassMaxString"].ToString() == string.Empty)) ? riskCreditClassName : rowArray2[0]["RiskClassMaxString"].ToString();
                    }
                    if (rowArray3.Length != 0)
                    {
                        riskCreditClassName = string.Empty;
                        if (rowArray3[0]["RiskClassMax"].ToString() != "0")
                        {
                            riskCreditClassName = UtilityBusinessLayer.GetRiskCreditClassName(rowArray3[0]["RiskClassMax"].ToString());
                        }
                        str9 = ((rowArray3.Length == 0) || (rowArray3[0]["RiskClassMaxString"].ToString() == string.Empty)) ? riskCreditClassName : rowArray3[0]["RiskClassMaxString"].ToString();
                    }
                    DataSetS80BIS.RiskClassMaxRow row6 = set.RiskClassMax.NewRiskClassMaxRow();
                    row6.Descrizione = "Rischio Credito massimo";
                    row6.Fase1 = str7;
                    row6.Fase2 = str8;
                    row6.Fase3 = str9;
                    // ValoreFase holds the numeric class only when the text column is empty. A
                    // descriptive string or a missing phase gives 0, and 0 switches off the class
                    // comparison further down. In the numeric case, Convert.ToInt32 requires
                    // RiskClassMax to be an integer.
                    row6.ValoreFase1 = ((rowArray.Length == 0) || (rowArray[0]["RiskClassMaxString"].ToString() != string.Empty)) ? 0 : Convert.ToInt32(rowArray[0]["RiskClassMax"]);
                    row6.ValoreFase2 = ((rowArray2.Length == 0) || (rowArray2[0]["RiskClassMaxString"].ToString() != string.Empty)) ? 0 : Convert.ToInt32(rowArray2[0]["RiskClassMax"]);
                    row6.ValoreFase3 = ((rowArray3.Length == 0) || (rowArray3[0]["RiskClassMaxString"].ToString() != string.Empty)) ? 0 : Convert.ToInt32(rowArray3[0]["RiskClassMax"]);
                    set.RiskClassMax.AddRiskClassMaxRow(row6);
                    // The actual credit class follows the same rules as the maximum: the
                    // RiskClassString text first, then the GetRiskCreditClassName name. str13 is
                    // shared across phases and reset before phases 2 and 3.
                    string str10 = string.Empty;
                    string str11 = string.Empty;
                    string str12 = string.Empty;
                    string str13 = string.Empty;
                    if (rowArray.Length != 0)
                    {
                        if (rowArray[0]["RiskClass"].ToString() != "0")
                        {
                            str13 = UtilityBusinessLayer.GetRiskCreditClassName(rowArray[0]["RiskClass"].ToString());
                        }
                        str10 = ((rowArray.Length == 0) || (rowArray[0]["RiskClassString"].ToString() == string.Empty)) ? str13 : rowArray[0]["RiskClassString"].ToString();
                    }
                    if (rowArray2.Length != 0)
                    {
                        str13 = string.Empty;
                        if (rowArray2[0]["RiskClass"].ToString() != "0")
                        {
                            str13 = UtilityBusinessLayer.GetRiskCreditClassName(rowArray2[0]["RiskClass"].ToString());
                        }
                        str11 = ((rowArray2.Length == 0) || (rowArray2[0]["RiskClassString"].ToString() == string.Empty)) ? str13 : rowArray2[0]["RiskClassString"].ToString();
                    }
                    if (rowArray3.Length != 0)
                    {
                        str13 = string.Empty;
                        if (rowArray3[0]["RiskClass"].ToString() != "0")
                        {
                            str13 = UtilityBusinessLayer.GetRiskCreditClassName(rowArray3[0]["RiskClass"].ToString());
                        }
                        str12 = ((rowArray3.Length == 0) || (rowArray3[0]["RiskClassString"].ToString() == string.Empty)) ? str13 : rowArray3[0]["RiskClassString"].ToString();
                    }
                    DataSetS80BIS.RiskClassRow row7 = set.RiskClass.NewRiskClassRow();
                    row7.Descrizione = "Rischio Credito";
                    row7.Fase1 = str10;
                    row7.Fase2 = str11;
                    row7.Fase3 = str12;
                    row7.ValoreFase1 = ((rowArray.Length == 0) || (rowArray[0]["RiskClassString"].ToString() != string.Empty)) ? 0 : Convert.ToInt32(rowArray[0]["RiskClass"]);
                    row7.ValoreFase2 = ((rowArray2.Length == 0) || (rowArray2[0]["RiskClassString"].ToString() != string.Empty)) ? 0 : Convert.ToInt32(rowArray2[0]["RiskClass"]);
                    row7.ValoreFase3 = ((rowArray3.Length == 0) || (rowArray3[0]["RiskClassString"].ToString() != string.Empty)) ? 0 : Convert.ToInt32(rowArray3[0]["RiskClass"]);
                    // A phase whose actual class text is n.a. gets the OK image. The numeric check
                    // after it runs only when both the actual and the maximum class are nonzero,
                    // and then it decides the image. Example: class 3 against a maximum of 4 is
                    // OK, and 5 against 4 is NO. A 0 on either side leaves the image as it already
                    // was.
                    if (str10 == "n.a.")
                    {
                        row7.IMAGE_Fase1 = WebConfigParameter.getParameter("FlagOK_RIDOTTA");
                    }
                    if ((row7.ValoreFase1 != 0) && (row6.ValoreFase1 != 0))
                    {
                        if (row7.ValoreFase1 <= row6.ValoreFase1)
                        {
                            row7.IMAGE_Fase1 = WebConfigParameter.getParameter("FlagOK_RIDOTTA");
                        }
                        else
                        {
                            row7.IMAGE_Fase1 = WebConfigParameter.getParameter("FlagNO_RIDOTTA");
                        }
                    }
                    if (str11 == "n.a.")
                    {
                        row7.IMAGE_Fase2 = WebConfigParameter.getParameter("FlagOK_RIDOTTA");
                    }
                    if ((row7.ValoreFase2 != 0) && (row6.ValoreFase2 != 0))
                    {
                        if (row7.ValoreFase2 <= row6.ValoreFase2)
                        {
                            row7.IMAGE_Fase2 = WebConfigParameter.getParameter("FlagOK_RIDOTTA");
                        }
                        else
                        {
                            row7.IMAGE_Fase2 = WebConfigParameter.getParameter("FlagNO_RIDOTTA");
                        }
                    }
                    if (str12 == "n.a.")
                    {
                        row7.IMAGE_Fase3 = WebConfigParameter.getParameter("FlagOK_RIDOTTA");
                    }
                    if ((row7.ValoreFase3 != 0) && (row6.ValoreFase3 != 0))
                    {
                        if (row7.ValoreFase3 <= row6.ValoreFase3)
                        {
                            row7.IMAGE_Fase3 = WebConfigParameter.getParameter("FlagOK_RIDOTTA");
                        }
                        else
                        {
                            row7.IMAGE_Fase3 = WebConfigParameter.getParameter("FlagNO_RIDOTTA");
                        }
                    }
                    set.RiskClass.AddRiskClassRow(row7);
                    // Esito is the VaR table's row count, and this path adds one row to it.
                    // DatiSezione is assigned only here, never on the rows <= 1 path.
                    result.DatiSezione = set;
                    result.Esito = set.VaR.Count;
                }
                else
                {
                    // With nothing to compare, Esito is 0 and this method never assigns
                    // DatiSezione.
                    result.Esito = 0;
                }
            }
            catch (Exception exception2)
            {
                // Logging sits in its own try, so a failure while building the message, for
                // example a null dataThread, cannot escape. The method then returns null instead
                // of a partially built result.
                try
                {
                    logger.Error(dataThread.CodiceFiscale + " " + exception2.Message + " " + querySql);
                }
                catch { }

                result = null;
            }
            return result;
        }
    }
}
