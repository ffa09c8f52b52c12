/*
 * Draws a principal-products section that combines a table with a two-series chart. Each table row
 * gets a coloured rounded square with a letter for its need area. The table shows product, VaR,
 * relative weight and relative risk. To the right, a chart plots relative weight against relative
 * risk for each product. Below, a legend lists only the need areas present in the data. Private
 * helpers map an area code, case-insensitively, to a colour, a letter and a small x nudge. Pre,
 * Pre1 and Pre2 share one symbol. The document cursor ends fixed at 600.
 */
using System;
using System.Collections.Generic;

using ceTe.DynamicPDF.PageElements;
using ceTe.DynamicPDF.Merger;

using PDFGenerator.Presentation.Section.Tables;
using PDFGenerator.BusinessLayer.DataSection;
using PDFGenerator.BusinessLayer;

using System.Drawing;
using Dundas.Charting.WebControl;

namespace PDFGenerator.Presentation.Section
{
    /// <summary>
    /// The fields back the ISezione properties; writeSezione does not read them.
    /// </summary>
    class S133BIS : ISezione
    {
        #region Fields
        private TipoReport _tipologiaReport;
        private String _header = "";
        #endregion

        #region ISezione membri di

        public String Header
        {
            get
            {
                return _header;
            }
            set
            {
                _header = value;
            }
        }

        public TipoReport TipologiaReport
        {
            get
            {
                return _tipologiaReport;
            }
            set
            {
                _tipologiaReport = value;
            }

        }
        #endregion 
        
        public void writeSezione(BusinessLayer.DataThread dataThread)
        {
            DocumentPDF document = dataThread.DocumentPDF;
            // Throws InvalidCastException if the section data is not a DataSetS133BIS.
            DataSetS133BIS datasource = (DataSetS133BIS)dataThread.Data.DatiSezione;
            DatiTabella tabSeziona133 = new DatiTabella();
            tabSeziona133.table = datasource.Tables["PrincipaliProdotti"];

            // Reserves room for the table, chart and legend by starting a new page when
            // checkMargin(180) is true.
            if (document.checkMargin(180))
                document.addPage();
            
            // The table, row symbols and chart all take their Y from the same getLastPos value.
            // Their alignment depends on nothing moving the cursor between here and tabella.Draw.
            Tabella tabella = new Tabella(document.getMargineLeft(), document.getLastPos());
        
            tabella.Header = true;
            tabella.HeaderFont = 8;
            
            tabella.Datasource = tabSeziona133.table;
            tabella.AltezzaCella = 15; 
            // Widths 262 + 60 + 95 + 95 = 512. The first column's data field names are read
            // directly from the rows further down. Renaming a DataTable column needs matching
            // changes in both places.
            tabella.Colonne.Add(new Colonna("DescrProdotto", "Prodotto", 262, TipoAllineamento.SINISTRA, false, 8, false , TipoColonna.IMMAGINE_E_TESTO)); ///Immagine Area Bisogno + testoNomeProdotto
            tabella.Colonne.Add(new Colonna("VaRProdotto", "Rischio<BR>(VaR%)", 60, TipoAllineamento.DESTRA, false, 8, false)); //var del Prodotto
            tabella.Colonne.Add(new Colonna("pesoRelativo", "Peso relativo %", 95, TipoAllineamento.DESTRA, false, 8, false));  //Peso relativo
            tabella.Colonne.Add(new Colonna("rischioRelativo", "Rischio relativo %", 95, TipoAllineamento.SINISTRA, false, 8, false)); //barra percentuale del Rischio relativo.
            
            // Despite the name, this is a vertical offset. It starts at 13 to clear the header
            // row, then steps by 15 to follow AltezzaCella. Rows 0, 1 and 2 get symbols at lastPos
            // + 13, + 28 and + 43.
            Int32 offSetX = 13;
            String codiceAB = String.Empty;
            foreach (System.Data.DataRow dr in tabella.Datasource.Rows)
            {
                // A DBNull area code becomes "" through ToString. That gives a grey square and an
                // empty letter.
                document.getCurrentPage().Elements.Add(RecuperaSimboloAreaBisogno((float)document.getMargineLeft(), (float)document.getLastPos() + offSetX, dr["codiceAreaBisogno"].ToString()));
                // The letter is a 5-wide white label, centred over the 13-point square. Its x is
                // the margin plus 2, plus GetX's per-area nudge.
                document.getCurrentPage().Elements.Add(new Label(RecuperaLetteraSimboloAreaBisogno(dr["codiceAreaBisogno"].ToString()), GetX(dr["codiceAreaBisogno"].ToString(), (float) document.getMargineLeft() + 2), (float)document.getLastPos() + offSetX, 5, 10, Globals.OpenTypeFontVerdana, 10, ceTe.DynamicPDF.TextAlign.Center, ceTe.DynamicPDF.CmykColor.White));
                offSetX += 15;
            }
            tabella.Draw(tabSeziona133, document);
            
            //inizio disegno grafici
            //creo le due serie per le due colonne del grafico
            //prima leggo i dati
            List<IValoriSerie> listaValori, listaRischiValori;
            // The two lists run in parallel, with one entry per row in table order, each keyed by
            // the product description.
            listaValori = new List<IValoriSerie>();
            listaRischiValori = new List<IValoriSerie>();
            foreach (System.Data.DataRow dr in datasource.Tables["PrincipaliProdotti"].Rows)
            {
                IValoriSerie Valore;
                Valore = new IValoriSerie();
                Valore.chiave = dr["DescrProdotto"].ToString();
                // Convert.ToDecimal throws if pesoRelativo or rischioRelativo holds DBNull.
                Valore.valore = Convert.ToDecimal(dr["pesoRelativo"]);
                listaValori.Add(Valore);

                IValoriSerie Rischio;
                Rischio = new IValoriSerie();
                Rischio.chiave = dr["DescrProdotto"].ToString();
                Rischio.valore = Convert.ToDecimal(dr["rischioRelativo"]);
                listaRischiValori.Add(Rischio);
            }
            //ora che ho la lista dei valori posso disegnare le due serie
            SerieIstoFarfallaS133BIS SerieValori, SerieRischi;
            SerieValori = new SerieIstoFarfallaS133BIS();
            SerieRischi = new SerieIstoFarfallaS133BIS();
            SerieValori = new SerieIstoFarfallaS133BIS();
            SerieValori.Name = "pesoRelativo";
            SerieValori.Values = listaValori;
            // The chart area is split in percent. The left series spans 1% to 51.7% of the width
            // and the right one 49.3% to 100%. Both run from -5% to 100% vertically.
            SerieValori.ElementPosition = new ElementPosition(1, -5, 50.7f, 105);
            SerieValori.AxisY_CustumizedByValues = true;
            // Only the weight series reverses its Y axis; the risk series keeps the default
            // direction.
            SerieValori.ReverseAxisY = true;
            SerieRischi.Name = "rischioRelativo";
            SerieRischi.Values = listaRischiValori;
            SerieRischi.ElementPosition = new ElementPosition(49.3f, -5, 50.7f, 105);
            SerieRischi.AxisY_CustumizedByValues = true;
            
            //le aggiungo al grafico
            //ora posso creare il grafico
            Double height = 15 * (tabella.Datasource.Rows.Count + 0.5); 

            // Height is one 15-point cell per row plus half a row. For example, 4 rows give 15 *
            // 4.5 = 67.5.
            IstoFarfallaS133BIS Grafico1 = new IstoFarfallaS133BIS(200, height);
            Grafico1.DocumentPDF = document;
            Grafico1.PositionX = 365;
            // Uses +14 against the symbols' +13, so the bars start one point below the first
            // symbol. Convert.ToInt32 rounds the float to the nearest integer, with ties going to
            // the even value.
            Grafico1.PositionY = System.Convert.ToInt32(document.getLastPos() + 14);
            Grafico1.AxisY_LineColor = false;
            Grafico1.AxisY_Hide = true;

            Grafico1.AxysX_Increment = Convert.ToDecimal(1); //Step per ogni scalino, nel caso 1 equivale a 10%


            Grafico1.SerieList.Add(SerieValori);
            Grafico1.SerieList.Add(SerieRischi);
            Grafico1.Draw();
            //fine del disegno dei due grafici
            //aggiungo la legenda se serve
            float posX = (float)document.getMargineLeft(); 
            // Read after Draw, so AltezzaTabella reflects the drawn table and the legend sits just
            // under it.
            float posY = document.getLastPos() + (float)tabella.AltezzaTabella;

            /*
             * Area			    | Codice abbreviato  | Gruppo area di bisogno | COLORE (RGB) 
               INVESTIMENTO     | “I”                | Area 2.0               | #E5772B
               EXTRA RENDIMENTO | “E”                | Area 2.0               | #DE152C
               RISERVA          | “R”                | Area 3.0               | #898EB8
               LIQUIDITA'       | “L”                | Area 3.0               | #394184
               PREVIDENZA       | “P”                | Area 4.0               | #EDB414
               NON ALLOCATO     | “!”                | Non allocato           | #C0C0D8
             * 
             * */

            if (datasource.Tables["PrincipaliProdotti"].Select("codiceAreaBisogno='Ext'").Length > 0)
            {
                // Legend entries appear in a fixed order: Ext, Inv, Pre, Ris, Liq, Na. Each
                // present entry moves posX by a fixed width sized to its label. If only Inv and
                // Liq occur, Inv sits at the margin and Liq at margin + 81.
                document.getCurrentPage().Elements.Add(RecuperaSimboloAreaBisogno(posX, posY, "Ext"));
                document.getCurrentPage().Elements.Add(new Label("E", GetX("Ext", posX + 2), posY, 5, 10, Globals.OpenTypeFontVerdana, 10, ceTe.DynamicPDF.TextAlign.Center, ceTe.DynamicPDF.CmykColor.White));
                document.writeText(posX + 15, posY + 2, "Extra Rendimento", 8);
                posX += 100;
            }

            if (datasource.Tables["PrincipaliProdotti"].Select("codiceAreaBisogno='Inv'").Length > 0)
            {
                document.getCurrentPage().Elements.Add(RecuperaSimboloAreaBisogno(posX, posY, "Inv"));
                document.getCurrentPage().Elements.Add(new Label("I", GetX("Inv", posX + 2), posY, 5, 10, Globals.OpenTypeFontVerdana, 10, ceTe.DynamicPDF.TextAlign.Center, ceTe.DynamicPDF.CmykColor.White));
                document.writeText(posX + 15, posY + 2, "Investimento", 8);
                posX += 81;
            }
            

            // Pre, Pre1 and Pre2 rows share one legend entry, drawn with the Pre colour and
            // letter.
            if (datasource.Tables["PrincipaliProdotti"].Select("codiceAreaBisogno='Pre'").Length > 0 ||
                datasource.Tables["PrincipaliProdotti"].Select("codiceAreaBisogno='Pre1'").Length > 0||
                datasource.Tables["PrincipaliProdotti"].Select("codiceAreaBisogno='Pre2'").Length > 0 )
            {
                document.getCurrentPage().Elements.Add(RecuperaSimboloAreaBisogno(posX, posY, "Pre"));
                document.getCurrentPage().Elements.Add(new Label("P", GetX("Pre", posX + 2), posY, 5, 10, Globals.OpenTypeFontVerdana, 10, ceTe.DynamicPDF.TextAlign.Center, ceTe.DynamicPDF.CmykColor.White));
                document.writeText(posX + 15, posY + 2, "Previdenza", 8);
                posX += 71;
            }

            if (datasource.Tables["PrincipaliProdotti"].Select("codiceAreaBisogno='Ris'").Length > 0)
            {
                document.getCurrentPage().Elements.Add(RecuperaSimboloAreaBisogno(posX, posY, "Ris"));
                document.getCurrentPage().Elements.Add(new Label("R", GetX("Ris", posX + 2), posY, 5, 10, Globals.OpenTypeFontVerdana, 10, ceTe.DynamicPDF.TextAlign.Center, ceTe.DynamicPDF.CmykColor.White));
                document.writeText(posX + 15, posY + 2, "Riserva", 8);
                posX += 57;
            }

            if (datasource.Tables["PrincipaliProdotti"].Select("codiceAreaBisogno='Liq'").Length > 0)
            {
                document.getCurrentPage().Elements.Add(RecuperaSimboloAreaBisogno(posX, posY, "Liq"));
                document.getCurrentPage().Elements.Add(new Label("L", GetX("Liq", posX + 2), posY, 5, 10, Globals.OpenTypeFontVerdana, 10, ceTe.DynamicPDF.TextAlign.Center, ceTe.DynamicPDF.CmykColor.White));
                document.writeText(posX + 15, posY + 2, "Liquidità", 8);
                posX += 61;
            }

            if (datasource.Tables["PrincipaliProdotti"].Select("codiceAreaBisogno='Na'").Length > 0)
            {
                document.getCurrentPage().Elements.Add(RecuperaSimboloAreaBisogno(posX, posY, "Na"));
                document.getCurrentPage().Elements.Add(new Label("!", GetX("Na", posX + 2), posY, 5, 10, Globals.OpenTypeFontVerdana, 10, ceTe.DynamicPDF.TextAlign.Center, ceTe.DynamicPDF.CmykColor.White));
                // This is the last entry, so posX is not advanced.
                document.writeText(posX + 15, posY + 2, "Non Allocate", 8);
            }
            
            // The cursor is set to a fixed 600 regardless of how many rows were drawn.
            document.setLastPos(600);
         
            
        }

        /// <summary>
        /// Builds the 13 x 13 rounded square for an area. Its fill comes from GetColors and it has
        /// no border.
        /// </summary>
        private ceTe.DynamicPDF.PageElements.Rectangle RecuperaSimboloAreaBisogno(float x, float y, String area)
        {
            Color ColoreArea = this.GetColors(area);
            ceTe.DynamicPDF.PageElements.Rectangle riquadro = new ceTe.DynamicPDF.PageElements.Rectangle(x, y, 13, 13, 1, new ceTe.DynamicPDF.RgbColor(ColoreArea.R, ColoreArea.G, ColoreArea.B));
            riquadro.CornerRadius = 1;
            riquadro.BorderWidth = 0;
            return riquadro;
        }

        /// <summary>
        /// Codes are upper-cased, so "inv" and "INV" both give "I". Pre1 and Pre2 share "P", and
        /// any other code gives an empty string. A null area throws NullReferenceException.
        /// </summary>
        private String RecuperaLetteraSimboloAreaBisogno(String area)
        {
            String lettera = String.Empty;

            switch (area.ToString().ToUpper())
            {
                case "INV":
                    lettera = "I";
                    break;
                case "EXT":
                    lettera = "E";
                    break;
                case "RIS":
                    lettera = "R";
                    break;
                case "LIQ":
                    lettera = "L";
                    break;
                case "PRE":
                    lettera = "P";
                    break;
                case "PRE1":
                    lettera = "P";
                    break;
                case "PRE2":
                    lettera = "P";
                    break;
                case "NA":
                    lettera = "!";
                    break;
                default:
                    lettera = "";
                    break;
            }

            return lettera;
        }

        /// <summary>
        /// Every branch overwrites the initial black. Pre1 and Pre2 reuse the Pre colour, and any
        /// unknown code, including "", gets grey (166, 166, 166).
        /// </summary>
        private Color GetColors(String area)
        {
            Color ColoreArea = System.Drawing.Color.FromArgb(0, 0, 0);

            switch (area.ToLower())
            {
                case "inv":
                    ColoreArea = System.Drawing.Color.FromArgb(229, 119, 43);
                    break;
                case "ext":
                    ColoreArea = System.Drawing.Color.FromArgb(222, 21, 44);
                    break;
                case "ris":
                    ColoreArea = System.Drawing.Color.FromArgb(137, 142, 184);
                    break;
                case "liq":
                    ColoreArea = System.Drawing.Color.FromArgb(57, 65, 132);
                    break;
                case "pre":
                    ColoreArea = System.Drawing.Color.FromArgb(237, 180, 20);
                    break;
                case "pre1":
                    ColoreArea = System.Drawing.Color.FromArgb(237, 180, 20);
                    break;
                case "pre2":
                    ColoreArea = System.Drawing.Color.FromArgb(237, 180, 20);
                    break;
                case "na":
                    ColoreArea = System.Drawing.Color.FromArgb(192, 192, 216);
                    break;
                default:
                    ColoreArea = System.Drawing.Color.FromArgb(166, 166, 166);
                    break;
            }
            return ColoreArea;
        }

        /// <summary>
        /// Adds a per-area nudge to an x the caller has already moved 2 right of the square's edge.
        /// With a margin of 40, the Inv letter lands at 44, the Ext letter at 43, and an unknown
        /// code at 42.
        /// </summary>
        private float GetX(String area, float x)
        {
            float position = x;
            switch (area.ToLower())
            {
                case "inv":
                    position = x + 2;
                    break;
                case "ext":
                    position = x + 1;
                    break;
                case "ris":
                    position = x + 1;
                    break;
                case "liq":
                    position = x + 1;
                    break;
                case "pre":
                    position = x + 1;
                    break;
                case "pre1":
                    position = x + 1;
                    break;
                case "pre2":
                    position = x + 1;
                    break;
                case "na":
                    position = x + 2;
                    break;
                default:
                    position = x;
                    break;
            }
            return position;
        }
    }
}
