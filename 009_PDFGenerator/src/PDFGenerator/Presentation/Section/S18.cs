/*
 * Draws a risk section. The inherited creaTabella lays out the profile chart, then creaTabellaS18
 * places VaR markers beside it, each at a vertical level computed by MarkPosition from a VaR
 * value. Two flags change the output and must be set before writeSezione. setIndice adds the
 * section title. setLegend switches from one Eltara marker to up to three portfolio markers and
 * suppresses the coverage footnote. writeSezione also sets the thread culture, which stays in
 * effect for later work on that thread, and always ends by setting the position to 160.
 */
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.Merger;
using ceTe.DynamicPDF.PageElements;
using ceTe.DynamicPDF.Text;
using GardaZa.Utilities;
using PDFGenerator.BusinessLayer;
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.Presentation.Section.Tables;
using System;
using System.Data;
using System.Globalization;
using System.Threading;
using Color = System.Drawing.Color;

namespace PDFGenerator.Presentation.Section
{
    public class S18 : SProfiloDiRischio, ISezione
    {
        #region "variable"

        /// <summary>
        /// Holds the RischioFinanziarioVarTotali table and is recreated on every writeSezione call.
        /// </summary>
        DatiTabella datitab;
        /// <summary>
        /// Set only through setIndice. When true, the section title is written.
        /// </summary>
        bool indice = false;
        /// <summary>
        /// Set only through setLegend. It selects the three-portfolio legend and hides the coverage
        /// footnote.
        /// </summary>
        bool legend = false;

        #endregion

        #region "Constructor"

        public S18() : base()
        { }
        #endregion

        #region "method"

        #region "public method"
        public void writeSezione(DataThread dataThread)
        {
            DocumentPDF document = dataThread.DocumentPDF;
            datitab = new DatiTabella();
            DataSetS18 set = (DataSetS18)dataThread.Data.DatiSezione;
            datitab.table = set.Tables["RischioFinanziarioVarTotali"];
            // The culture comes from the CultureToUse app setting, with the decimal separator
            // forced to a comma. Later number parsing and formatting on this thread follow it, and
            // the thread keeps this culture after the method returns.
            string CultureToUse = UtilityManager.getAppSetting("CultureToUse");
            Thread.CurrentThread.CurrentCulture = new CultureInfo(CultureToUse);
            Thread.CurrentThread.CurrentUICulture = new CultureInfo(CultureToUse);
            Thread.CurrentThread.CurrentCulture.NumberFormat.NumberDecimalSeparator = ",";

            // Starts a new page when checkMargin returns true for a height of 140.
            if (document.checkMargin(140)) document.addPage();

            if (indice)
                document.setSezTitolo(dataThread.SezioneReport.Titolo);
            // dsParam is inherited, and creaTabellaS18 reads it again for Rete.
            dsParam = dataThread;
            // With an active profile, the first row of RischioPatrimonioFinanziario must exist and
            // hold a boxed int in Profilo, otherwise the cast throws. Without an active profile,
            // the profile passed is 0.
            if (dsParam.profiloIsAct)
                creaTabellaS18(document, (int)set.RischioPatrimonioFinanziario.Rows[0]["Profilo"], datitab.table);
            else creaTabellaS18(document, 0, datitab.table);
            FormatNum f = new FormatNum();
            // The footnote appears only when GradoCopertura exists, has a row, legend mode is off
            // and totale is below 100. A totale of exactly 100 prints nothing.
            if (set.Tables["GradoCopertura"] != null)
                if (set.Tables["GradoCopertura"].Rows.Count > 0)
                    if (!legend && Convert.ToDecimal(set.Tables["GradoCopertura"].Rows[0]["totale"]) < 100)
                        document.setSezFooter("Grado di copertura: " + f.ConvertNum(set.Tables["GradoCopertura"].Rows[0]["totale"]) + "%", 150);

            // The position advances by a fixed 160 whatever was drawn above.
            document.setLastPos(160);

        }
        /// <summary>
        /// Call before writeSezione to have the section title written.
        /// </summary>
        public void setIndice()
        {
            indice = true;
        }


        #endregion "public method"

        #region "private method"
        /// <summary>
        /// Draws the chart through creaTabella, then the VaR markers on the current page. A
        /// marker's top is yTolabelStart + (livelloMax - level) * dimFont. With the position at
        /// 400, yTolabelStart is 427, so level 4 draws at 427 and level 2 at 427 + 2 * 27 = 481.
        /// Labels sit one point higher than their marker.
        /// </summary>
        private void creaTabellaS18(DocumentPDF document, float profilo, DataTable tab)
        {
            float y = document.getLastPos() - 1;
            float dimFont = 27;
            float xTo50labelStart = document.getMargineLeft() + 110;
            float xinizioGrafico = xTo50labelStart + 110;
            // Marker column. Inside the loop it shifts right by 70 whenever a marker shares a
            // level with one already drawn, and the shift carries over to later rows.
            float x = document.getMargineLeft() + 143;
            float xTo75labelStart = xTo50labelStart + 98;
            float yTo50labelStart = y - 4;
            float yTolabelStart = document.getLastPos() + 27;
            float istrW = 120; // (Instructions width)--- istruzioni larghezza
            float labelFontSize = 9;
            float flowchartFontSize = 11;
            ceTe.DynamicPDF.Text.OpenTypeFont OpenTypeFontVerdana = Globals.OpenTypeFontVerdana;
            FormatNum fornum = new FormatNum();
            ImportedPage page = document.getCurrentPage();
            Rectangle rettongolo;
            int livelloMax = 4;
            // These record which rows have been drawn. The total portfolio row draws only after
            // both, so it must come after them in the table.
            Boolean FideTrovato = false;
            Boolean AltriTrovato = false;

            creaTabella(document, profilo);

            if (legend)
            {
                // -1 stays when Var is null or zero. The same-level checks below skip a partner
                // still at -1.
                float varfide = -1, varaltri = -1, varcompl = -1;
                string stringFide = "VaR ", stringAltri = "VaR ", stringCompl = "VaR ";
                foreach (DataRow dr in tab.Rows)
                {

                    // Rows are matched by exact Descrizione text. Any other text falls to default
                    // and is skipped.
                    switch (dr["Descrizione"].ToString())
                    {
                        case "Portafoglio Eltara":
                            // A null or zero Var shows the row's VarString instead of a
                            // percentage, and varfide stays -1 for MarkPosition.
                            if (dr["Var"] == DBNull.Value || Convert.ToSingle(dr["Var"]) == 0)
                                stringFide += dr["VarString"].ToString();
                            else
                            {
                                varfide = Convert.ToSingle(dr["Var"]);
                                stringFide += fornum.ConvertNum(varfide) + "%";
                            }

                            // The Eltara marker is three 7.0721354-point squares turned 45 degrees
                            // into diamonds, coloured red, white and black, five points apart.
                            rettongolo = new Rectangle(x + 155, yTolabelStart + (livelloMax - MarkPosition(varfide)) * dimFont, 7.0721354f, 7.0721354f, 0.0f
                                    , new RgbColor(255, 0, 0));
                            rettongolo.Angle = 45f;
                            page.Elements.Add(rettongolo);

                            rettongolo = new Rectangle(x + 160, yTolabelStart + (livelloMax - MarkPosition(varfide)) * dimFont, 7.0721354f, 7.0721354f, 0.0f
                                    , new RgbColor(255, 255, 255));
                            rettongolo.Angle = 45f;
                            page.Elements.Add(rettongolo);

                            rettongolo = new Rectangle(x + 165, yTolabelStart + (livelloMax - MarkPosition(varfide)) * dimFont, 7.0721354f, 7.0721354f, 0.0f
                                    , new RgbColor(0, 0, 0));
                            rettongolo.Angle = 45f;
                            page.Elements.Add(rettongolo);

                            // The label starts at x + 173, to the right of the last diamond.
                            page.Elements.Add(
                               new ceTe.DynamicPDF.PageElements.Label(stringFide
                                   , x + 173, yTolabelStart - 5 + (livelloMax - MarkPosition(varfide)) * dimFont + 4, istrW + 70, flowchartFontSize, Globals.OpenTypeFontVerdana
                                 , labelFontSize)
                            );
                            FideTrovato = true;
                            break;
                        case "Portafoglio Altri Istituti":
                            if (dr["Var"] == DBNull.Value || Convert.ToSingle(dr["Var"]) == 0)
                            {
                                stringAltri += dr["VarString"].ToString();
                                // Unlike the Eltara row, a zero Var here still gets level 0 and
                                // an explicit "0,00%" after VarString. A null Var leaves -1.
                                if (dr["Var"] != DBNull.Value && Convert.ToSingle(dr["Var"]) == 0)
                                {
                                    varaltri = Convert.ToSingle(dr["Var"]);
                                    stringAltri += "0,00%";
                                }
                            }
                            else
                            {
                                varaltri = Convert.ToSingle(dr["Var"]);
                                stringAltri += fornum.ConvertNum(varaltri) + "%";
                            }

                            // On the same level as the Eltara marker, the label moves 70 to the
                            // right and the red and white diamonds are not drawn again. The shift
                            // of x stays for the rows that follow.
                            if (varfide != -1 && MarkPosition(varfide) == MarkPosition(varaltri))
                                x += 70;
                            else
                            {
                                rettongolo = new Rectangle(x + 155, yTolabelStart + (livelloMax - MarkPosition(varaltri)) * dimFont, 7.0721354f, 7.0721354f, 0.0f
                                    , new RgbColor(255, 0, 0));
                                rettongolo.Angle = 45f;
                                page.Elements.Add(rettongolo);

                                rettongolo = new Rectangle(x + 160, yTolabelStart + (livelloMax - MarkPosition(varaltri)) * dimFont, 7.0721354f, 7.0721354f, 0.0f
                                        , new RgbColor(255, 255, 255));
                                rettongolo.Angle = 45f;
                                page.Elements.Add(rettongolo);
                            }

                            // The other-institutes marker ends in a 10-point black circle, made as
                            // a square with CornerRadius 5, at x + 160 after any shift.
                            rettongolo = new Rectangle(x + 160, yTolabelStart + (livelloMax - MarkPosition(varaltri)) * dimFont, 10f, 10f, 0.0f
                                    , new RgbColor(0, 0, 0));
                            rettongolo.CornerRadius = 5;
                            page.Elements.Add(rettongolo);

                            page.Elements.Add(
                               new ceTe.DynamicPDF.PageElements.Label(stringAltri
                                   , x + 173, yTolabelStart - 5 + (livelloMax - MarkPosition(varaltri)) * dimFont + 4, istrW + 70, flowchartFontSize, Globals.OpenTypeFontVerdana
                                 , labelFontSize)
                                );
                            AltriTrovato = true;
                            break;
                        case "Portafoglio Complessivo":
                            // Needs both earlier rows to have been seen in this loop, otherwise
                            // the total row draws nothing at all.
                            if (AltriTrovato && FideTrovato)
                            {
                                if (dr["Var"] == DBNull.Value || Convert.ToSingle(dr["Var"]) == 0)
                                    stringCompl += dr["VarString"].ToString();
                                else
                                {
                                    varcompl = Convert.ToSingle(dr["Var"]);
                                    stringCompl += fornum.ConvertNum(varcompl) + "%";
                                }

                                // The other-institutes level is checked first, then the Eltara
                                // level, so x moves by 70 at most once for this row.
                                if (varaltri != -1 && MarkPosition(varaltri) == MarkPosition(varcompl))
                                    x += 70;
                                else
                                    if (varfide != -1 && MarkPosition(varfide) == MarkPosition(varcompl))
                                        x += 70;
                                    else
                                    {
                                        rettongolo = new Rectangle(x + 155, yTolabelStart + (livelloMax - MarkPosition(varcompl)) * dimFont, 7.0721354f, 7.0721354f, 0.0f
                                            , new RgbColor(255, 0, 0));
                                        rettongolo.Angle = 45f;
                                        page.Elements.Add(rettongolo);

                                        rettongolo = new Rectangle(x + 160, yTolabelStart + (livelloMax - MarkPosition(varcompl)) * dimFont, 7.0721354f, 7.0721354f, 0.0f
                                                , new RgbColor(255, 255, 255));
                                        rettongolo.Angle = 45f;
                                        page.Elements.Add(rettongolo);
                                    }


                                // The total marker ends in an 8-point black square at x + 161, one
                                // point lower than the diamonds.
                                rettongolo = new Rectangle(x + 161, yTolabelStart + 1 + (livelloMax - MarkPosition(varcompl)) * dimFont, 8f, 8f, 0.0f
                                       , new RgbColor(0, 0, 0));
                                page.Elements.Add(rettongolo);

                                page.Elements.Add(
                                   new ceTe.DynamicPDF.PageElements.Label(stringCompl
                                       , x + 173, yTolabelStart - 5 + (livelloMax - MarkPosition(varcompl)) * dimFont + 4, istrW + 70, flowchartFontSize, Globals.OpenTypeFontVerdana
                                     , labelFontSize)
                               );
                            }
                            break;
                        // Inside a switch within foreach, continue moves on to the next row, just
                        // as break does here.
                        default: continue;
                    }
                }
            }
            else
            {
                // An empty table draws no marker.
                if (tab.Rows.Count != 0)
                {
                    float varcompl = -1;
                    string stringCompl = "Portafoglio Eltara VaR ";
                    // Without the legend only the first row is read. The (float) unboxing needs
                    // Var to hold a float exactly, or it throws InvalidCastException. A null or
                    // zero Var shows VarString and leaves -1 for MarkPosition.
                    if (tab.Rows[0]["Var"] == DBNull.Value || (float)tab.Rows[0]["Var"] == 0)
                        stringCompl += tab.Rows[0]["VarString"].ToString();
                    else
                    {
                        varcompl = (float)tab.Rows[0]["Var"];
                        stringCompl += fornum.ConvertNum(varcompl) + "%";
                    }
                    // Only the red and white diamonds are drawn here, with no black part, and the
                    // label starts at x + 170.
                    rettongolo = new Rectangle(x + 155, yTolabelStart + (livelloMax - MarkPosition(varcompl)) * dimFont, 7.0721354f, 7.0721354f, 0.0f
                         , new RgbColor(255, 0, 0));
                    rettongolo.Angle = 45f;
                    page.Elements.Add(rettongolo);

                    rettongolo = new Rectangle(x + 160, yTolabelStart + (livelloMax - MarkPosition(varcompl)) * dimFont, 7.0721354f, 7.0721354f, 0.0f
                            , new RgbColor(255, 255, 255));
                    rettongolo.Angle = 45f;
                    page.Elements.Add(rettongolo);


                    if (dsParam.Rete == "F")
                        page.Elements.Add(
                           new ceTe.DynamicPDF.PageElements.Label(stringCompl
                               , x + 170, yTolabelStart - 5 + (livelloMax - MarkPosition(varcompl)) * dimFont + 4, istrW + 70, flowchartFontSize, Globals.OpenTypeFontVerdana
                             , labelFontSize)
                      );
                    else page.Elements.Add(
                               new ceTe.DynamicPDF.PageElements.Label(stringCompl
                                   , x + 170, yTolabelStart - 5 + (livelloMax - MarkPosition(varcompl)) * dimFont + 4, istrW + 70, flowchartFontSize, Globals.OpenTypeFontVerdana
                                 , labelFontSize)
                       );
                }

            }
        }

        /// <summary>
        /// Public despite its region. Call it before writeSezione to get the three-portfolio
        /// legend.
        /// </summary>
        public void setLegend()
        {
            legend = true;
        }
        #endregion "private method"
        #endregion "method"
    }
}
