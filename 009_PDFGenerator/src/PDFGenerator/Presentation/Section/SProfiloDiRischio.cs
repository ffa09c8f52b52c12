/*
 * Draws the financial risk-profile table onto the current page of a DocumentPDF with DynamicPDF: a
 * grey header bar, then five coloured rows from profile 5 down to profile 1, each showing its VaR
 * threshold from SoglieVar, with the selected profile in bold. Every element is placed relative to
 * document.getLastPos() and getMargineLeft(), so the caller must position the document before
 * calling either drawing method. When dsParam.profiloIsAct is set, a grey band with an arrow tip
 * is drawn beside the selected row. disegnaS94 also places a red marker at the row whose VaR band
 * holds the user's VaR, using MarkPosition. It then shows an OK or NO icon and note by comparing
 * that VaR with getVarMassimo's limit for the chosen profile.
 */
using System;
using System.Drawing.Imaging;
using PDFGenerator.BusinessLayer;
using ceTe.DynamicPDF.PageElements;
using ceTe.DynamicPDF;
using ceTe.DynamicPDF.Text;
using ceTe.DynamicPDF.Merger;
using GardaZa.Utilities;
using System.Reflection;
using System.IO;
using Dundas.Charting.WebControl;
using LogFilePDF;     
using System.Web.Configuration;  

namespace PDFGenerator.Presentation.Section
{
        /// <summary>
        /// Every member is protected, so these drawing routines are reachable only from derived
        /// classes.
        /// </summary>
        public class SProfiloDiRischio
            {
                                
                /// <summary>
                /// Shared input for both drawing methods. Only its profiloIsAct flag is read here,
                /// and it is dereferenced without a null check, so it must be assigned before
                /// either method runs.
                /// </summary>
                protected DataThread dsParam;

                /// <summary>
                /// Per la profilatura S24
                /// </summary>
                /// <param name="document"></param>
                /// <param name="var"></param>
                protected void creaTabella(DocumentPDF document, float @var)
                     {
                        // currY starts one point above the last position. The header goes at currY
                        // - 7, and each of the five rows is stepY (27) lower, so profile 5's label
                        // sits at lastPos + 26 and profile 1's at lastPos + 134.
                        float currY = document.getLastPos() - 1;
                        float stepY = 27;
                        float x1 = document.getMargineLeft() + 110;
                        float x2 = x1 + 100;
                        float x1P = document.getMargineLeft() + 163;
                        float x2P = x1 + 88;
                        float rectY = (currY) - 4;
                        // Reference for the highlight band, whose top is rectProfiloY - 5 + (5 -
                        // var) * 27, always 7 points above row var's label. For example, var = 3
                        // gives lastPos + 73, against that row's label at lastPos + 80.
                        float rectProfiloY = document.getLastPos() + 24;
                        float rectProfiloHeigth = 31;
                        float rectP = 21;
                        float rectWidth = 120;
                        float rectVarWidth = 80;
                        float rfFont = 9;
                        float rfCFont = 11;
                        OpenTypeFont font;
                        OpenTypeFont fontVar = Globals.OpenTypeFontVerdana;
                        FormatNum num = new FormatNum();

                        // Profilatura
                        ImportedPage page = document.getCurrentPage();
                        if (dsParam.profiloIsAct)
                        {
                              // The band's y uses the same (5 - var) offset as the rows, so a
                              // value outside 1–5 puts it away from every row.
                              page.Elements.Add(new Rectangle(document.getMargineLeft() + 5, rectProfiloY - 5 + (5 - @var) * stepY, rectWidth - 35, stepY, 0, new RgbColor(232, 236, 237)));
                              // A square of side stepY / 1.414 (about 19.1) turned 45 degrees has
                              // a diagonal of about 27, the band's height, so it reads as a
                              // pointed tip at the band's right end.
                              Rectangle ra = new Rectangle(document.getMargineLeft() + rectWidth - 30, rectProfiloY - 5 + (5 - @var) * stepY, stepY / 1.414f, stepY / 1.414f, 0, new RgbColor(232, 236, 237));
                              ra.Angle = 45;
                              page.Elements.Add(ra);
                              // Text y is band top + 7, which equals the selected row's label y,
                              // so the caption lines up with that row.
                              page.Elements.Add(new Label("Profilo finanziario", document.getMargineLeft() + 10, rectProfiloY - 5 + (5 - @var) * stepY + 7, rectWidth + 70, rfCFont, Globals.OpenTypeFontVerdana, rfFont));
                        }
                        // Grey header bar, 523 wide and 22 high, starting 12 above lastPos so it
                        // frames the header labels drawn at lastPos - 8.
                        page.Elements.Add(new Rectangle(document.getMargineLeft() - 5, document.getLastPos() - 12, 523, 22, 0, new RgbColor(232, 236, 237)));
                        

                        page.Elements.Add(new Label("Profilo finanziario", x1 - 20, currY - 7, rectWidth, rfCFont, Globals.OpenTypeFontVerdanaB, rfFont, CmykColor.Red));
                        page.Elements.Add(new Label("VaR massimo", x2 + 10, currY - 7, rectVarWidth, rfCFont, Globals.OpenTypeFontVerdanaB, rfFont, TextAlign.Right,CmykColor.Red));
                        // Moves down to the first row. Rows run in descending order, with profile
                        // 5 at the top.
                        currY = currY + stepY;
                        
                        
                        // var is a float compared for exact equality with each row number. Only a
                        // whole value from 1 to 5 makes a row bold; any other value leaves every
                        // row regular.
                        if (@var == 5)
                            font = Globals.OpenTypeFontVerdanaB;
                        else
                            font = Globals.OpenTypeFontVerdana;
                        page.Elements.Add(new Label("5 Aggressivo", x1, currY, rectWidth + 60, rfCFont, font, rfFont));
                       
                        // Each row gets a 31x21 rounded swatch, 4 points above the label's y,
                        // coloured from red for profile 5 to green for profile 1. The threshold
                        // text is right-aligned in an 80-wide box starting at x2.
                        Rectangle r = new Rectangle(x2P, currY - 4, rectProfiloHeigth, rectP, 0, new RgbColor(247, 30, 13));
                        r.CornerRadius = 4;
                        page.Elements.Add(r);
                        // The threshold from SoglieVar is joined to " %" using its default string
                        // form.
                        page.Elements.Add(new Label((SoglieVar.sVar5) + " %", x2, currY, rectVarWidth, rfCFont, fontVar, rfFont, TextAlign.Right));
                        
                        
                        currY = currY + stepY;
                        if (@var == 4)
                            font = Globals.OpenTypeFontVerdanaB;
                        else
                            font = Globals.OpenTypeFontVerdana;
                        page.Elements.Add(new Label("4 Dinamico", x1, currY, rectWidth + 60, rfCFont, font, rfFont));
                        r = new Rectangle(x2P, currY - 4, rectProfiloHeigth, rectP, 0, new RgbColor(241, 153, 53));
                        r.CornerRadius = 4;
                        page.Elements.Add(r);
                        page.Elements.Add(new Label((SoglieVar.sVar4) + " %", x2, currY, rectVarWidth, rfCFont, fontVar, rfFont, TextAlign.Right));
                       
                       
                        currY = currY + stepY;
                        if (@var == 3)
                            font = Globals.OpenTypeFontVerdanaB;
                        else
                            font = Globals.OpenTypeFontVerdana;
                        page.Elements.Add(new Label("3 Equilibrato", x1, currY, rectWidth + 60, rfCFont, font, rfFont));
                        r = new Rectangle(x2P, currY - 4, rectProfiloHeigth, rectP, 0, new RgbColor(242, 187, 49));
                        r.CornerRadius = 4;
                        page.Elements.Add(r);
                        page.Elements.Add(new Label((SoglieVar.sVar3) + " %", x2, currY, rectVarWidth, rfCFont, fontVar, rfFont, TextAlign.Right));
                        
                       
                        
                        currY = currY + stepY;
                        if (@var == 2)
                            font = Globals.OpenTypeFontVerdanaB;
                        else
                            font = Globals.OpenTypeFontVerdana;
                        page.Elements.Add(new Label("2 Moderato", x1, currY, rectWidth + 60, rfCFont, font, rfFont));
                        r = new Rectangle(x2P, currY - 4, rectProfiloHeigth, rectP, 0, new RgbColor(192, 226, 31));
                        r.CornerRadius = 4;
                        page.Elements.Add(r);
                        page.Elements.Add(new Label((SoglieVar.sVar2) + " %", x2, currY, rectVarWidth, rfCFont, fontVar, rfFont, TextAlign.Right));

                        currY = currY + stepY;
                        if (@var == 1)
                            font = Globals.OpenTypeFontVerdanaB;
                        else
                            font = Globals.OpenTypeFontVerdana;
                        page.Elements.Add(new Label("1 Prudente", x1, currY, rectWidth + 60, rfCFont, font, rfFont));
                        r = new Rectangle(x2P, currY - 4, rectProfiloHeigth, rectP, 0, new RgbColor(66, 156, 39));
                        r.CornerRadius = 4;
                        page.Elements.Add(r);
                        page.Elements.Add(new Label((SoglieVar.sVar1) + " %", x2, currY, rectVarWidth, rfCFont, fontVar, rfFont, TextAlign.Right));
                      
                     }

                /// <summary>
                /// Draws the same table as creaTabella, 30 points further right and with a narrower
                /// band that also carries the update date. It then adds a marker for
                /// varRisorseFinanziarie and a verdict comparing it with the limit for
                /// profilofinanziario. A gradoCopertura below 100 adds a coverage line beside the
                /// marker.
                /// </summary>
                protected void disegnaS94(DocumentPDF document, int profilofinanziario, DateTime dataAggiornamento, decimal varRisorseFinanziarie, decimal gradoCopertura)
                     {                        
                        float currY = document.getLastPos() - 1;
                        float stepY = 27;
                        float x1 = document.getMargineLeft() + 140;
                        float x2 = x1 + 100;
                        float x1P = document.getMargineLeft() + 163;
                        float x2P = x1 + 88;
                        float rectY = (currY) - 4;
                        float rectProfiloY = document.getLastPos() + 24;
                        float rectProfiloHeigth = 31;
                        float rectP = 21;
                        float rectWidth = 100;
                        float rectVarWidth = 80;
                        float rfFont = 9;
                        float rfCFont = 11;
                        OpenTypeFont font;
                        OpenTypeFont fontVar = Globals.OpenTypeFontVerdana;
                        FormatNum num = new FormatNum();

                        // Profilatura
                        ImportedPage page = document.getCurrentPage();
                        if (dsParam.profiloIsAct)
                        {
                            // Here the band is rectWidth (100) wide, and the rotated tip starts at
                            // margin + 106, just past the band's right edge.
                            page.Elements.Add(new Rectangle(document.getMargineLeft() + 5, rectProfiloY - 5 + (5 - profilofinanziario) * stepY, rectWidth, stepY, 0, new RgbColor(232, 236, 237)));
                            Rectangle ra = new Rectangle(document.getMargineLeft() + rectWidth + 6, rectProfiloY - 5 + (5 - profilofinanziario) * stepY, stepY / 1.414f, stepY / 1.414f, 0, new RgbColor(232, 236, 237));
                            ra.Angle = 45;
                            page.Elements.Add(ra);
                            // Two 7-point lines sit inside the band: the title at band top + 4,
                            // and the date at + 14 in the current culture's short-date pattern.
                            page.Elements.Add(new Label("Profilo finanziario", document.getMargineLeft() + 10, rectProfiloY - 5 + (5 - profilofinanziario) * stepY + 4, rectWidth + 70, rfCFont, Globals.OpenTypeFontVerdanaB, 7));
                            page.Elements.Add(new Label("Aggiornato il " + dataAggiornamento.ToShortDateString(), document.getMargineLeft() + 10, rectProfiloY - 5 + (5 - profilofinanziario) * stepY + 14, rectWidth + 70, rfCFont, Globals.OpenTypeFontVerdana, 7));
                        }
                        // The header bar is 512 wide here, against 523 in creaTabella.
                        page.Elements.Add(new Rectangle(document.getMargineLeft() - 5, document.getLastPos() - 12, 512, 22, 0, new RgbColor(232, 236, 237)));


                        // Unlike creaTabella, the header title starts at x1 with no 20-point shift
                        // to the left.
                        page.Elements.Add(new Label("Profilo finanziario", x1, currY - 7, rectWidth, rfCFont, Globals.OpenTypeFontVerdanaB, rfFont, CmykColor.Red));
                        page.Elements.Add(new Label("VaR massimo", x2 + 10, currY - 7, rectVarWidth, rfCFont, Globals.OpenTypeFontVerdanaB, rfFont, TextAlign.Right, CmykColor.Red));
                        currY = currY + stepY;


                        if (profilofinanziario == 5)
                            font = Globals.OpenTypeFontVerdanaB;
                        else
                            font = Globals.OpenTypeFontVerdana;
                        page.Elements.Add(new Label("5 Aggressivo", x1, currY, rectWidth + 60, rfCFont, font, rfFont));

                        Rectangle r = new Rectangle(x2P, currY - 4, rectProfiloHeigth, rectP, 0, new RgbColor(247, 30, 13));
                        r.CornerRadius = 4;
                        page.Elements.Add(r);
                        page.Elements.Add(new Label((SoglieVar.sVar5) + " %", x2, currY, rectVarWidth, rfCFont, fontVar, rfFont, TextAlign.Right));


                        currY = currY + stepY;
                        if (profilofinanziario == 4)
                            font = Globals.OpenTypeFontVerdanaB;
                        else
                            font = Globals.OpenTypeFontVerdana;
                        page.Elements.Add(new Label("4 Dinamico", x1, currY, rectWidth + 60, rfCFont, font, rfFont));
                        r = new Rectangle(x2P, currY - 4, rectProfiloHeigth, rectP, 0, new RgbColor(241, 153, 53));
                        r.CornerRadius = 4;
                        page.Elements.Add(r);
                        page.Elements.Add(new Label((SoglieVar.sVar4) + " %", x2, currY, rectVarWidth, rfCFont, fontVar, rfFont, TextAlign.Right));


                        currY = currY + stepY;
                        if (profilofinanziario == 3)
                            font = Globals.OpenTypeFontVerdanaB;
                        else
                            font = Globals.OpenTypeFontVerdana;
                        page.Elements.Add(new Label("3 Equilibrato", x1, currY, rectWidth + 60, rfCFont, font, rfFont));
                        r = new Rectangle(x2P, currY - 4, rectProfiloHeigth, rectP, 0, new RgbColor(242, 187, 49));
                        r.CornerRadius = 4;
                        page.Elements.Add(r);
                        page.Elements.Add(new Label((SoglieVar.sVar3) + " %", x2, currY, rectVarWidth, rfCFont, fontVar, rfFont, TextAlign.Right));




                        currY = currY + stepY;
                        if (profilofinanziario == 2)
                            font = Globals.OpenTypeFontVerdanaB;
                        else
                            font = Globals.OpenTypeFontVerdana;
                        page.Elements.Add(new Label("2 Moderato", x1, currY, rectWidth + 60, rfCFont, font, rfFont));
                        r = new Rectangle(x2P, currY - 4, rectProfiloHeigth, rectP, 0, new RgbColor(192, 226, 31));
                        r.CornerRadius = 4;
                        page.Elements.Add(r);
                        page.Elements.Add(new Label((SoglieVar.sVar2) + " %", x2, currY, rectVarWidth, rfCFont, fontVar, rfFont, TextAlign.Right));

                        currY = currY + stepY;
                        if (profilofinanziario == 1)
                            font = Globals.OpenTypeFontVerdanaB;
                        else
                            font = Globals.OpenTypeFontVerdana;
                        page.Elements.Add(new Label("1 Prudente", x1, currY, rectWidth + 60, rfCFont, font, rfFont));
                        r = new Rectangle(x2P, currY - 4, rectProfiloHeigth, rectP, 0, new RgbColor(66, 156, 39));
                        r.CornerRadius = 4;
                        page.Elements.Add(r);
                        page.Elements.Add(new Label((SoglieVar.sVar1) + " %", x2, currY, rectVarWidth, rfCFont, fontVar, rfFont, TextAlign.Right));

                       
                        #region Aggiunta porzione del grafico con icona rossa per indicare la posizione del VaR massimo inserito
                        // la vaibile varRisorseFinanziarie contiene il VaR massimo che il utente intende investire 
               
                        float fMarker = rectProfiloY + ((4 - MarkPosition(Convert.ToSingle(varRisorseFinanziarie))) * stepY);

                        // The marker's y is rectProfiloY + (4 - MarkPosition(VaR)) * 27, which
                        // lands 2 points above the label of row MarkPosition + 1. For example, a
                        // VaR between sVar2 and sVar3 gives index 2, so the marker sits at lastPos
                        // + 78 beside row 3 at lastPos + 80. Each square's side of about 7.07
                        // gives a diagonal of about 10 once rotated.
                        r = new Rectangle(x1P + 175, fMarker , 7.0721353848845f, 7.0721353848845f, 0, new RgbColor(255, 0, 0));
                        r.Angle = 45;
                        page.Elements.Add(r);
                        // The white square is drawn after the red one and 5 points further right,
                        // so it paints over part of it and only a portion of the red shape stays
                        // visible.
                        r = new Rectangle(x1P + 180 , fMarker , 7.0721353848845f, 7.0721353848845f, 0, new RgbColor(255, 255, 255));
                        r.Angle = 45;
                        page.Elements.Add(r);
                        // Below 100 % coverage, the VaR caption moves up 5 and a coverage line
                        // goes 5 below the marker. Otherwise only the VaR caption is drawn, level
                        // with the marker. Both decimals are joined with their default ToString.
                        if (gradoCopertura < 100) {
                           page.Elements.Add(new Label("Risorse finanziarie (VaR "+varRisorseFinanziarie+"%)", x1P + 185, fMarker - 5, 200, rfCFont, Globals.OpenTypeFontVerdanaB, 7));
                           page.Elements.Add(new Label("Copertura "+gradoCopertura + " %", x1P + 185, fMarker + 5, 200, rfCFont,Globals.OpenTypeFontVerdana,7));
                        } 
                        else page.Elements.Add(new Label("Risorse finanziarie (VaR " + varRisorseFinanziarie + "%)", x1P + 185, fMarker , 200, rfCFont, Globals.OpenTypeFontVerdanaB, 7));

                        #endregion

                        #region Aggiunta indicazioni grafiche se OK investire su questo profilo oppure no e la lista dei profili insieme al VaR

                        // These app settings hold the manifest resource names of the two icons,
                        // which are then looked up in the executing assembly.
                        string keyFlagOK = UtilityManager.getAppSetting("FlagOK");
                        string keyFlagNO = UtilityManager.getAppSetting("FlagNO");
                        Assembly a = Assembly.GetExecutingAssembly();
                        Stream imageStream = null;


                        // No verdict is drawn when either the VaR or the profile is zero, and
                        // currY is then left unchanged.
                        if(varRisorseFinanziarie!=0 && profilofinanziario!=0)
                          { 
                            // The limit comes from getVarMassimo's fixed literals, not from the
                            // SoglieVar thresholds printed in the table. A profile outside 1–5
                            // returns -1, so any positive VaR then gets the NO icon.
                            decimal massimo = getVarMassimo(profilofinanziario);
                            // The comparison is inclusive. With profile 3 (limit 7.5), a VaR of
                            // 7.5 gets OK and a VaR of 8 gets NO.
                            if (varRisorseFinanziarie <= massimo)
                            {
                                imageStream = a.GetManifestResourceStream(keyFlagOK);
                                // The += inside the argument moves currY 25 below the last row
                                // (profile 1) before the icon is placed at scale 0.13. The note
                                // then goes to its right at margin + 30, on the same y.
                                page.Elements.Add(new Image(imageStream, document.getMargineLeft() + 10, (currY += 25), 0.13F)); //x, y, scale
                                page.Elements.Add(new Label(Resource.S94_Nota_OK, document.getMargineLeft() + 30, currY, 500, rfCFont, Globals.OpenTypeFontVerdana, rfFont));
                            }
                            else
                            {
                                imageStream = a.GetManifestResourceStream(keyFlagNO);
                                page.Elements.Add(new Image(imageStream, document.getMargineLeft() + 10, (currY += 25), 0.13F)); //x, y, scale
                                page.Elements.Add(new Label(Resource.S94_Nota_NO, document.getMargineLeft() + 30, currY, 500, rfCFont, Globals.OpenTypeFontVerdana, rfFont));
                            }
                        }

                        #endregion


                    }

 
             /// <summary>
             /// Maps a VaR value to a band index from 0 to 4, using the four SoglieVar thresholds
             /// converted to float. Values up to sVar1 give 0, values in (sVar1, sVar2] give 1, and
             /// so on, and anything above sVar4 gives 4.
             /// </summary>
             protected int MarkPosition(Single var)
             {
                 int i=0;
                 // Upper bounds are inclusive, so a value exactly equal to sVar2 gives 1, not 2.
                 // Every check runs, so a later match overwrites an earlier one.
                 if (var <= Convert.ToSingle(SoglieVar.sVar1)) i = 0;
                 if (Convert.ToSingle(SoglieVar.sVar1) < var && var <= Convert.ToSingle(SoglieVar.sVar2)) i = 1;
                 if (Convert.ToSingle(SoglieVar.sVar2) < var && var <= Convert.ToSingle(SoglieVar.sVar3)) i = 2;
                 if (Convert.ToSingle(SoglieVar.sVar3) < var && var <= Convert.ToSingle(SoglieVar.sVar4)) i = 3;
                 // A NaN fails every comparison and returns the initial 0.
                 if (Convert.ToSingle(SoglieVar.sVar4) < var) i = 4;
                 return i;
             }

            /// <summary>
            /// Returns the maximum VaR percentage allowed for profiles 1 to 5 as fixed decimals.
            /// disegnaS94 uses it to decide between the OK and NO verdicts.
            /// </summary>
            protected decimal getVarMassimo(int profilofinanziario)
             {
                     switch (profilofinanziario)
                         {
                             case 1:
                                     return (decimal)1.5;
                             case 2:
                                     return (decimal)3.5;
                             case 3:
                                     return (decimal)7.5;
                             case 4:
                                     return (decimal)12;
                             case 5:
                                     return 23;  
                             // Any profile number outside 1–5, including 0, yields -1.
                             default:
                                     return -1;
                    }
            }
        }
}
